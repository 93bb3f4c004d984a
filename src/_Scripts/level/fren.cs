/*
 * Each frame, sets frenStatus to true when any touch lands on a collider tagged fren, and shows
 * the result as True or False on the object named Label.
 */
using UnityEngine;

public class fren : MonoBehaviour
{
	private UILabel lbg;
	public Camera kamera;
	public bool frenStatus;
	
	// Use this for initialization
	void Start ()
	{		
		GameObject lb=GameObject.Find ("Label");
		lbg = lb.GetComponent<UILabel> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		frenStatus = false;
		for (int i = 0; i < Input.touchCount; i++) {
			Touch t = Input.GetTouch (i);
			if (TouchIn (t) == true) {
				frenStatus = true;	
			}
		}	
		lbg.text = "" + frenStatus;
	}

	void OnClick ()
	{
		
		
	}

	
	/// <summary>
	/// Casts a ray from the touch through kamera for up to 100 units; only the first hit counts, so
	/// any collider in front hides the fren one.
	/// </summary>
	bool TouchIn (Touch drag)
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
}
