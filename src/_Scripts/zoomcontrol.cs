using UnityEngine;

public class zoomcontrol : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Only logs the slider value, 0 to 1.
	/// </summary>
	void OnSliderChange ()
	{
		UISlider s = this.GetComponent<UISlider> ();
		Debug.Log (s.sliderValue);
	}
}
