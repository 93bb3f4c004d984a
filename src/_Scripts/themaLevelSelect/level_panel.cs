/*
 * Level panel that slides in and out and loads the chosen scene. openLevel stores a scene name;
 * when a slide tween ends, OnEndTween shows the loading bar and starts an async load, and Update
 * copies its progress into the slider.
 */
using UnityEngine;

public class level_panel : MonoBehaviour
{
	public GameObject loading;
	public GameObject slider;
	private AsyncOperation loadLvl;
	private bool loadEn;
	private bool openEn;
	private UISlider sliderVal;
	private bool anmOk;
	private string levelNo = string.Empty;
	// Use this for initialization
	void Start ()
	{
		openEn = false;
		loadLvl = new AsyncOperation ();
		sliderVal = slider.GetComponent<UISlider> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (loadEn) {
			sliderVal.sliderValue = loadLvl.progress;
		}
	}

	/// <summary>
	/// Runs at the end of every slide, so it also clears the menu's lock through SetOk; loading
	/// starts only if openLevel has armed it.
	/// </summary>
	void OnEndTween ()
	{
		anmOk = false;
		GameObject.Find ("menu").SendMessage ("SetOk");
		
		if (openEn) {
			slider.SetActive (true);
			loading.SetActive (true);
			loadLvl = Application.LoadLevelAsync (levelNo);
			loadEn = true;
			Debug.Log(levelNo);
		}
	}

	void Close ()
	{
		if (!anmOk) {
			TweenPosition tw = this.GetComponent<TweenPosition> ();
			tw.to = new Vector3 (3.3f, 500, 0);
			tw.from = new Vector3 (3.3f, 0, 0);
			tw.duration = 0.6f;
			tw.Reset ();
			tw.Play (true);
		}	
	}
	
	void Open ()
	{
		if (!anmOk) {
			TweenPosition tw = this.GetComponent<TweenPosition> ();
			tw.from = new Vector3 (3.3f, 500, 0);
			tw.to = new Vector3 (3.3f, 0, 0);
			tw.Reset ();
			tw.Play (true);
		}
	}
	
	/// <summary>
	/// level_select_button sends Close and then this, so the name, e.g. T1_5, is set before the
	/// close tween ends.
	/// </summary>
	void openLevel (string level)
	{
		levelNo = level;
		openEn = true;
	}
}
