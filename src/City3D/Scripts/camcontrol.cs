/*
 * Switches among three scene cameras that share one zoom slider, keeping a field-of-view offset
 * per camera in PlayerPrefs. Start records each camera's base field of view, then restores the
 * saved selection through SetCam in init mode. SetCam enables one camera and its audio listener,
 * applies the base plus zoom times sens, and loads that camera's saved zoom into the slider.
 * OnSliderChange then applies slider moves through SetZoom and saves them under the active
 * camera's key.
 */
using UnityEngine;

public class camcontrol : MonoBehaviour {

	public GameObject MainCam;
	public GameObject Camera1;
	public GameObject Camera2;
	public GameObject NGuiCamera;
	private float fieldOfView_cam1;
	private float fieldOfView_cam2;
	private float fieldOfView_cam3;
	
	/// <summary>
	/// Degrees added at full slider: a value of 0.5 on a base of 60 gives 75.
	/// </summary>
	private float sens = 30f;

	/// <summary>
	/// Active camera index; SetZoom and OnSliderChange use it to pick the camera and the zoom key.
	/// </summary>
	private int aCam;

	UISlider slide;
	// Use this for initialization
	void Start () {
		GameObject g = GameObject.Find("Slider");
		slide = g.GetComponent<UISlider>();

				// Defaults to 0, the main camera, when nothing is saved.
				int camSelect = PlayerPrefs.GetInt ("CAMSELECT", 0);

		fieldOfView_cam1 = MainCam.GetComponent<Camera> ().fieldOfView;
		fieldOfView_cam2 = Camera1.GetComponent<Camera> ().fieldOfView;
		fieldOfView_cam3 = Camera2.GetComponent<Camera> ().fieldOfView;

		MainCam.GetComponent<Camera> ().fieldOfView =  fieldOfView_cam1 + slide.sliderValue*sens;
	SetCam (camSelect, true);
	}

	public void SetCam(int cam, bool initMod = false){

	
		// Switched off only during the swap and back on at the end. An index outside 0 to 2 just
		// sets aCam and saves nothing.
		NGuiCamera.SetActive(false);
		Debug.Log("Select "+cam);
		aCam = cam;
		switch(cam){
		case 0:
			PlayerPrefs.SetInt("CAMSELECT", 0);
		Camera2.GetComponent<Camera> ().enabled = false;
			Camera1.GetComponent<Camera> ().enabled = false;
			MainCam.GetComponent<Camera> ().enabled = true;

			Camera1.GetComponent<AudioListener> ().enabled = false;
			Camera2.GetComponent<AudioListener> ().enabled = false;
			MainCam.GetComponent<AudioListener> ().enabled = true;

			// In normal calls the slider still holds the previous camera's value here, since it is
			// overwritten only afterwards. Init mode reads the stored zoom instead.
			if(!initMod){
			
				MainCam.GetComponent<Camera> ().fieldOfView =  fieldOfView_cam1 + slide.sliderValue*sens;
			}else{
				MainCam.GetComponent<Camera> ().fieldOfView =  fieldOfView_cam1 + PlayerPrefs.GetFloat("CAM01ZOOM", .5f)*sens;
			}
			slide.sliderValue = PlayerPrefs.GetFloat("CAM01ZOOM", .5f);
			slide.enabled=false;
			slide.enabled=true;
			break;
		case 1:
			PlayerPrefs.SetInt("CAMSELECT", 1);
			Camera2.GetComponent<Camera> ().enabled = false;
			MainCam.GetComponent<Camera> ().enabled = false;
			Camera1.GetComponent<Camera> ().enabled = true;
			Camera2.GetComponent<AudioListener> ().enabled = false;
			MainCam.GetComponent<AudioListener> ().enabled = false;
			Camera1.GetComponent<AudioListener> ().enabled = true;
			
						if(!initMod){
			
							Camera1.GetComponent<Camera> ().fieldOfView =  fieldOfView_cam2 + slide.sliderValue*sens;
			}else{
				Camera1.GetComponent<Camera> ().fieldOfView =  fieldOfView_cam2 + PlayerPrefs.GetFloat("CAM02ZOOM", .5f)*sens;
			}
			slide.sliderValue = PlayerPrefs.GetFloat("CAM02ZOOM", .5f);
			slide.enabled=false;
			slide.enabled=true;
			break;
		case 2:
			PlayerPrefs.SetInt("CAMSELECT", 2);
			Camera1.GetComponent<Camera> ().enabled = false;
			MainCam.GetComponent<Camera> ().enabled = false;
			Camera2.GetComponent<Camera> ().enabled = true;
			MainCam.GetComponent<AudioListener> ().enabled = false;
			Camera1.GetComponent<AudioListener> ().enabled = false;
			Camera2.GetComponent<AudioListener> ().enabled = true;
			if(!initMod){
			
				Camera2.GetComponent<Camera> ().fieldOfView =  fieldOfView_cam3 + slide.sliderValue*sens;
			}else{
				Camera2.GetComponent<Camera> ().fieldOfView =  fieldOfView_cam3 + PlayerPrefs.GetFloat("CAM03ZOOM", .5f)*sens;
			}
			slide.sliderValue = PlayerPrefs.GetFloat("CAM03ZOOM", .5f);
			slide.enabled=false;
			slide.enabled=true;
			break;
		}
		NGuiCamera.SetActive(true);
	}

	/// <summary>
	/// Takes an offset already scaled by sens, in degrees over the active camera's base.
	/// </summary>
	public void SetZoom(float val){
		switch(aCam){
		case 0:
			MainCam.GetComponent<Camera> ().fieldOfView =  fieldOfView_cam1 + val;
			break;
		case 1:
			Camera1.GetComponent<Camera> ().fieldOfView =  fieldOfView_cam2 + val;
			break;
		case 2:
			Camera2.GetComponent<Camera> ().fieldOfView =  fieldOfView_cam3 + val;
			break;
		}
	}

	void OnSliderChange(){
		// Any exception while applying or saving the zoom is silently swallowed.
		try{
			SetZoom(slide.sliderValue*sens);
			switch(aCam){
			case 0:
				PlayerPrefs.SetFloat("CAM01ZOOM", slide.sliderValue);
				break;
			case 1:
				PlayerPrefs.SetFloat("CAM02ZOOM", slide.sliderValue);
				break;
			case 2:
				PlayerPrefs.SetFloat("CAM03ZOOM", slide.sliderValue);
				break;
			}

		}catch{}
	}
}
