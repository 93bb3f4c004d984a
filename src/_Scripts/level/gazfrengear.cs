/*
 * Each frame, reads touches into brake and throttle flags and, while the throttle is held, moves
 * gazValue forward or reverse according to the gear object's gearStatus. On frames with no
 * throttle touch, gazValue is left as it was.
 */
using UnityEngine;

public class gazfrengear : MonoBehaviour
{
	private gear _gear;
	public Camera kamera;
	public bool frenStatus, gazStatus;
	private bool frenStatus_temp, gazStatus_temp;
	public float gazValue;
	private float speedLimit = 1;
	private float step_gazValue = 0.05f;
	
	// Use this for initialization
	void Start ()
	{
		_gear = GameObject.Find ("gear").GetComponent<gear> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The flags are rebuilt every frame, so they drop to false as soon as no touch hits the
		// pedal.
		frenStatus_temp = false;
		gazStatus_temp = false;
		
		for (int i = 0; i < Input.touchCount; i++) {
			Touch t = Input.GetTouch (i);
			if (TouchInFren (t) == true) {
				frenStatus_temp = true;	
			}
			if (TouchInGaz (t) == true) {
				gazStatus_temp = true;	
			}
		}
		
		gazStatus = gazStatus_temp;
		frenStatus = frenStatus_temp;
		
		if (gazStatus == true) {
			// Forward: a leftover negative value resets to 0, then rises by 0.05 per frame while
			// it is at most speedLimit, so it stops between 1 and 1.05.
			if (_gear.gearStatus == false) {
				if (gazValue < 0)
					gazValue = 0;			
				if (gazValue <= speedLimit)
					gazValue += step_gazValue;		
			} else {
				// Reverse: any value from -10 upward is set straight to -0.8.
				if (gazValue >= -10)
					gazValue = -0.8f;	
			}
		}
	}
	
	
	
	bool TouchInFren (Touch drag)
	{
		RaycastHit rayHit;
		Ray ray = kamera.ScreenPointToRay (drag.position);
		if (Physics.Raycast (ray.origin, ray.direction, out rayHit, 100)) {
			if ((rayHit.collider.gameObject.transform).tag == "fren")
				return true;
			else
				return false;
		} else
			return false;
	}
	
	bool TouchInGaz (Touch drag)
	{
		RaycastHit rayHit;
		Ray ray = kamera.ScreenPointToRay (drag.position);
		if (Physics.Raycast (ray.origin, ray.direction, out rayHit, 100)) {
			if ((rayHit.collider.gameObject.transform).tag == "gaz")
				return true;
			else
				return false;
		} else
			return false;
	}
}
