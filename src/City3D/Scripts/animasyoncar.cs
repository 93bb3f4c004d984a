/*
 * Drives a wheel-collider car along a course once its start flag is set. Each frame, Update picks
 * one of four actions from a state code that trigger zones and collisions change. Zones tagged
 * sol, sag, dur and devam select left steer, right steer, a braking stop and straight
 * acceleration. Touching an object tagged jeep also stops the car. Steering only changes wheel
 * angles, so motor torque set earlier by Devam stays applied while turning.
 */
using UnityEngine;

public class animasyoncar : MonoBehaviour {
	public WheelCollider tekerOnSol;
	public WheelCollider tekerOnSag;
	public WheelCollider tekerArkaSol;
	public WheelCollider tekerArkaSag;

	public Transform modelTekerOnSol;
	public Transform modelTekerOnSag;
	public Transform modelTekerArkaSol;
	public Transform modelTekerArkaSag;

	public float tourq = 10f;
	public float steerAngle = 20f;

	public float carspeedlimit = 10f; 

	private float cSpeed;

	/// <summary>
	/// State code read by Update: 0 is straight, 1 is right, 2 is left and 3 is stop. It starts at
	/// 0.
	/// </summary>
	private int rotation;
	public bool start;
	/// <summary>
	/// Throttle ramp from 0 up to about 1. Devam grows it and nothing resets it.
	/// </summary>
	private float speedStep;

	// Use this for initialization
	void Start () {
		rigidbody.centerOfMass = new Vector3(0.2f,0,0);
	}
	
	// Update is called once per frame
	void Update () {
		if(!start)return;
		// Circumference times rpm gives distance per minute; times 60 and divided by 1000 gives
		// km/h for a radius in metres. For example, radius 0.5 and rpm 100 give 18.85, which
		// rounds to 19.
		cSpeed = (2 * Mathf.PI * tekerOnSol.radius * tekerOnSag.rpm * 60 / 1000);
         cSpeed = Mathf.Round(cSpeed);
		switch (rotation) {
		case 0:
			Devam();
			break;
			
		case 1:
			Sag();
			break;
			
		case 2:
			Sol();
			break;

		case 3:
			Dur();
			break;
		}
	}
	
	void OnCollisionEnter(Collision other){
		if(other.gameObject.tag=="jeep"){
			Debug.Log("ÇARPTI");
			rotation = 3;

		}
	} 

	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag=="sol")
			rotation = 2;
		else if(other.gameObject.tag=="sag")
			rotation = 1;
		else if(other.gameObject.tag=="dur")
			rotation = 3;
		else if(other.gameObject.tag=="devam")
			rotation = 0;
	}
	
	void Sol(){
		tekerOnSol.steerAngle = -steerAngle;
		tekerOnSag.steerAngle = -steerAngle;
		// Sets the model wheel's yaw to the collider's steer angle minus its current x rotation,
		// keeping x and z as they are.
		modelTekerOnSol.localEulerAngles = new Vector3(modelTekerOnSol.localEulerAngles.x, tekerOnSol.steerAngle*1.0f - modelTekerOnSol.localEulerAngles.x, modelTekerOnSol.localEulerAngles.z);
		modelTekerOnSag.localEulerAngles = new Vector3(modelTekerOnSag.localEulerAngles.x, tekerOnSol.steerAngle*1.0f - modelTekerOnSag.localEulerAngles.x, modelTekerOnSag.localEulerAngles.z);
		
	}

	void Sag(){
		tekerOnSol.steerAngle = steerAngle;
		tekerOnSag.steerAngle = steerAngle;
		modelTekerOnSol.localEulerAngles = new Vector3(modelTekerOnSol.localEulerAngles.x, tekerOnSol.steerAngle*1.0f - modelTekerOnSol.localEulerAngles.x, modelTekerOnSol.localEulerAngles.z);
		modelTekerOnSag.localEulerAngles = new Vector3(modelTekerOnSag.localEulerAngles.x, tekerOnSol.steerAngle*1.0f - modelTekerOnSag.localEulerAngles.x, modelTekerOnSag.localEulerAngles.z);

	}

	void Dur(){
		tekerOnSol.motorTorque = 0;
		tekerOnSag.motorTorque = 0;
		tekerArkaSag.motorTorque = 0;
		tekerArkaSol.motorTorque = 0;
		
		// Fixed brake torque on all four wheels; Devam clears it back to zero.
		tekerArkaSag.brakeTorque = 60;
		tekerArkaSol.brakeTorque = 60;
		tekerOnSol.brakeTorque = 60;
		tekerOnSag.brakeTorque = 60;
	}

	void Devam(){
		tekerOnSol.steerAngle = 0;
		tekerOnSag.steerAngle = 0;
		modelTekerOnSol.localEulerAngles = new Vector3(modelTekerOnSol.localEulerAngles.x, tekerOnSol.steerAngle*1.0f - modelTekerOnSol.localEulerAngles.x, modelTekerOnSol.localEulerAngles.z);
		modelTekerOnSag.localEulerAngles = new Vector3(modelTekerOnSag.localEulerAngles.x, tekerOnSol.steerAngle*1.0f - modelTekerOnSag.localEulerAngles.x, modelTekerOnSag.localEulerAngles.z);
		// Negative torque scaled by the ramp: tourq 10 with speedStep 0.5 gives -5 per wheel. The
		// first call applies 0 because speedStep starts at 0.
		tekerOnSol.motorTorque = -(tourq*speedStep);
		tekerOnSag.motorTorque = -(tourq*speedStep);
		tekerArkaSag.motorTorque = -(tourq*speedStep);
		tekerArkaSol.motorTorque = -(tourq*speedStep);
		tekerArkaSag.brakeTorque = 0;
		tekerArkaSol.brakeTorque = 0;
		tekerOnSol.brakeTorque = 0;
		tekerOnSag.brakeTorque = 0;

		// Adds 0.05 per frame, so full torque comes after about 20 frames in this state.
		if(speedStep<1)
			speedStep += .05f;
	}
}
