using UnityEngine;

public class barAnimasyon : MonoBehaviour {
	public GameObject giriscikis;
	private bool open;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Opens only once. The first trigger swings the bar from 0 to -90 on z, and Reset makes it
	/// start from the from value.
	/// </summary>
	void OnTriggerEnter(Collider other){

		if(!open){
		
			open = true;
			
			TweenRotation tr = giriscikis.GetComponent<TweenRotation> ();
			tr.from = new Vector3 (0, 0, 0);
			tr.to = new Vector3 (0, 0, -90);
			tr.Reset ();
			tr.Play (true);
		}
	}
}
