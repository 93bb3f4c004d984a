/*
 * Shows the end-of-level result. ShowStars compares the finish time with a target for that theme
 * and level and turns it into one, two or three stars. It saves the best star count and a running
 * star total in PlayerPrefs, and may add a theme-unlock or end-of-theme banner. Afterwards,
 * star.OnComp triggers RunAnm to replay this panel's scale tween, and OnFinishTween swings the
 * cursor to the angle ShowStars stored in curPos, so ShowStars must run before that tween starts.
 */
using UnityEngine;

public class finishpanel : MonoBehaviour
{
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	private GameObject cursor;
	private TweenRotation tw;
	private float curPos;
	private int lng;
	
	/// <summary>
	/// Target seconds for theme 2, indexed by levelNo - 1; its 30 entries match level 30, the last
	/// level isEndThema checks for this theme.
	/// </summary>
	private uint[] thema02=new uint[] { 5, 9, 14, 14, 17, 5,
		10, 16, 20, 30, 18, 14,
		20, 30, 19, 20, 24, 28,
		48, 38, 44, 40, 65, 40,
		38, 130, 75, 120, 280, 400 };
	/// <summary>
	/// Theme 1 targets: 25 entries, matching the last level 25 in isEndThema.
	/// </summary>
	private uint[] thema01=new uint[] { 10, 16, 24, 30, 28, 38,
		36, 38, 30, 33, 45, 70,
		65, 80, 66, 98, 90, 90,
		100, 100, 130, 115, 125, 135,
		95 };
	/// <summary>
	/// Theme 3 targets: 20 entries, matching the last level 20 in isEndThema.
	/// </summary>
	private uint[] thema03=new uint[] { 18, 26, 58, 46, 50, 50,
		62, 52, 60, 70, 42, 60,
		25, 60, 36, 72, 95, 100,
		70, 250 };

	/// <summary>
	/// Cursor z angles for one, two and three stars; OnFinishTween rotates from -50.21 to whichever
	/// one ShowStars picked.
	/// </summary>
	private float pos1 = 36.5f;
	private float pos2 = 0.76f;
	private float pos3 = -33.83f;

	// Use this for initialization
	void Start ()
	{
		// Row index into LNG.LNG_TABLE, 0 when the key has never been set.
		lng = PlayerPrefs.GetInt ("LANG", 0);
	}

	void RunAnm ()
	{
		// Reset rewinds the tween, so each call replays it from the start instead of leaving it at
		// its end state.
		this.GetComponent<TweenScale> ().Reset ();
		this.GetComponent<TweenScale> ().Play (true);
	}

	void OnFinishAlpha ()
	{
	}

	void OnFinishTween ()
	{
		cursor = GameObject.Find ("cursor");
		tw = cursor.GetComponent<TweenRotation> ();
		// Names the method the tween invokes once this rotation ends.
		tw.callWhenFinished = "OnFinishTween_2";
		tw.method=UITweener.Method.EaseOut;
		tw.delay=0f;
		tw.duration=1.2f;	
		tw.animationCurve = new AnimationCurve(new Keyframe(0.1f, 0.1f), new Keyframe( 0.5f, 1f) );
		
		tw.from=new Vector3 (0, 0, -50.21f);
		// curPos holds the value set by the last ShowStars call, or 0 if there has been none.
		tw.to=new Vector3 (0, 0, curPos);
		tw.Reset ();
		tw.Play (true);		
	}
	void OnFinishTween_2 ()
	{
		
	}

	/// <summary>
	/// Shows the stars.
	/// </summary>
	public void ShowStars (int levelNo, ulong time, int thema)
	{
		lng = PlayerPrefs.GetInt ("LANG", 0);
		GameObject.Find ("lbSucc").GetComponent<UILabel> ().text = LNG.LNG_TABLE [lng, LNG.SUCCEED];
		// Pads the time to at least three digits and appends a double-quote mark, e.g. 7 becomes
		// 007".
		GameObject.Find ("labelSN").GetComponent<UILabel> ().text = time.ToString ("000") + "\"";
		// All stars start hidden; each branch below turns on one, two or three of them.
		star1.SetActive (false);
		star2.SetActive (false);
		star3.SetActive (false);
		// Stored star total for this theme, before this result is counted.
		int ts=PlayerPrefs.GetInt ("TOTALSTARS" + thema.ToString (), 0);

		int lvl = PlayerPrefs.GetInt ("LASTLEVEL_" + thema.ToString (), 0);
		
		// Only raises the furthest level reached; replaying an earlier level leaves it unchanged.
		if (lvl < levelNo) {
			PlayerPrefs.SetInt ("LASTLEVEL_" + thema.ToString (), levelNo);
		}

		uint totsec = 0;
		// For a theme other than 1 to 3 the target stays 0, so only a time of 0 earns three stars
		// and any other time earns one. levelNo must be between 1 and the table length, or the
		// array index throws.
		switch (thema) {
		case 1:
			totsec = thema01 [levelNo - 1];
			break;
		case 2:
			totsec = thema02 [levelNo - 1];
			break;
		case 3:
			totsec = thema03 [levelNo - 1];
			break;
		}
		
		// Example for theme 1, level 1: the target is 10, so 8 s gives three stars, 15 s gives two
		// (the limit is 20) and 25 s gives one.
		uint totsec2 = totsec * 2;
		if (time <= totsec) {
			ts += 3;
			curPos = pos3;
			star1.SetActive (true);
			star2.SetActive (true);
			star3.SetActive (true);
			// Stars saved earlier for this level, 0 if it has never been finished.
			int sl=PlayerPrefs.GetInt ("THEMA_"+thema.ToString ()+"_LEVEL_"+levelNo.ToString (), 0);
			// A first completion adds the full 3; otherwise only the gain is added, e.g. an old
			// best of 1 gives total + 3 - 1.
			if(sl==0){
				PlayerPrefs.SetInt ("TOTALSTARS" + thema.ToString (), ts);
			}
			else
			{
				PlayerPrefs.SetInt ("TOTALSTARS" + thema.ToString (), ts-sl);
				
			}
			
			PlayerPrefs.SetInt ("THEMA_"+thema.ToString ()+"_LEVEL_"+levelNo.ToString (), 3);
			


			// Both checks run in every branch, so the end banner and unlock test happen whatever
			// the star count.
			isEndThema(thema,levelNo);
			isOpenThema(thema);
		} else if (time <= totsec2 && time > totsec) {
			ts += 2;
			curPos = pos2;
			star1.SetActive (true);
			star2.SetActive (true);
			star3.SetActive (false);
			int sl=PlayerPrefs.GetInt ("THEMA_"+thema.ToString ()+"_LEVEL_"+levelNo.ToString (), 0);
			// If the old best is already 2 or 3, nothing is written, so an equal or worse result
			// never lowers the stored stars or adds to the total.
			if(sl==0)
			{
				PlayerPrefs.SetInt ("TOTALSTARS" + thema.ToString (), ts);
				PlayerPrefs.SetInt ("THEMA_"+thema.ToString ()+"_LEVEL_"+levelNo.ToString (), 2);
			}
			else if(sl<2)
			{
				PlayerPrefs.SetInt ("TOTALSTARS" + thema.ToString (), ts-sl);
				PlayerPrefs.SetInt ("THEMA_"+thema.ToString ()+"_LEVEL_"+levelNo.ToString (), 2);
			}
			isEndThema(thema,levelNo);
			isOpenThema(thema);
		} else if (time > totsec2) {
			ts += 1;
			curPos = pos1;
			star1.SetActive (true);
			star2.SetActive (false);
			star3.SetActive (false);
			int sl=PlayerPrefs.GetInt ("THEMA_"+thema.ToString ()+"_LEVEL_"+levelNo.ToString (), 0);
			// A level that already has stars keeps its record; only a first completion adds one
			// star to the total.
			if(sl==0)
			{
				PlayerPrefs.SetInt ("TOTALSTARS" + thema.ToString (), ts);
				PlayerPrefs.SetInt ("THEMA_"+thema.ToString ()+"_LEVEL_"+levelNo.ToString (), 1);
			}
			else if(sl<1)
			{
				PlayerPrefs.SetInt ("TOTALSTARS" + thema.ToString (), ts-sl);
				PlayerPrefs.SetInt ("THEMA_"+thema.ToString ()+"_LEVEL_"+levelNo.ToString (), 1);
			}
			isEndThema(thema,levelNo);
			isOpenThema(thema);
		}
		
	}
	/// <summary>
	/// Shows an unlock banner once, when cumulative stars reach 50 in theme 1 (for theme 2) or 130
	/// across themes 1 and 2 (for theme 3). An OPENINFO key of 1 blocks repeats, and a THEMALOCK
	/// key of 1 skips the check.
	/// </summary>
	void isOpenThema(int thema ){

		Debug.Log ("==============> Stars.... thema "+ thema.ToString ());
		Debug.Log ("==============> Stars.... thema "+ thema.ToString ());
		Debug.Log ("==============> Stars.... thema "+ thema.ToString ());
		
		if (thema == 1) {

			Debug.Log ("==============>thema 1 Stars.... "+ PlayerPrefs.GetInt("THEMALOCK_2",0)+" / "+PlayerPrefs.GetInt("THEMA2OPENINFO",0));
			
			if(PlayerPrefs.GetInt("THEMALOCK_2",0)==1){
				
				return;
				
			}

				if(PlayerPrefs.GetInt("THEMA2OPENINFO",0)==0){

					int stars=PlayerPrefs.GetInt ("TOTALSTARS1",0);

					if(stars>=50){
					
						PlayerPrefs.SetInt ("THEMA2OPENINFO",1);	
						OpenThema("THEMA 2 ACILDI !");
					}
				
				}

		}
		else if (thema == 2) {

			Debug.Log ("==============> thema 2 Stars.... "+ PlayerPrefs.GetInt("THEMALOCK_3",0)+" / "+PlayerPrefs.GetInt("THEMA3OPENINFO",0));
			
			if(PlayerPrefs.GetInt("THEMALOCK_3",0)==1){
				
				return;
				
			}

				if(PlayerPrefs.GetInt("THEMA3OPENINFO",0)==0){

					int stars=PlayerPrefs.GetInt ("TOTALSTARS1",0);

					int stars2=PlayerPrefs.GetInt ("TOTALSTARS2",0);

					if((stars2+stars)>=130){
							
						PlayerPrefs.SetInt ("THEMA3OPENINFO",1);	
						OpenThema("THEMA 3 ACILDI !");
						
					}
					
				}
				
		}
	}

	/// <summary>
	/// Adds a banner sprite and a label as children of finishpanel. It reuses the cursor's atlas
	/// and labelSN's font, and gives the label depth 6 above the sprite's 4 so the text draws on
	/// top.
	/// </summary>
	void OpenThema(string text){

		cursor=GameObject.Find("cursor");
		GameObject fin=GameObject.Find("finishpanel");
		UIAtlas atlas=cursor.GetComponent<UISprite>().atlas;
		UISprite s=NGUITools.AddWidget<UISprite>(fin);
		UILabel l=GameObject.Find("labelSN").GetComponent<UILabel>();
		UILabel l2=NGUITools.AddWidget<UILabel>(fin);
		l2.text=LNG.LNG_TABLE[lng, LNG.OPENTHEMA];
		l2.font=l.font;
		l2.color=Color.black;
		l2.transform.localPosition=new Vector3(0,210,0);
		l2.depth=6;
		l2.MakePixelPerfect();
		s.atlas=atlas;
		s.spriteName="TemaAcilisBanner";
		s.transform.localPosition=new Vector3(0,215,0);
		s.depth=4;
		s.MakePixelPerfect();
		
	}

	/// <summary>
	/// Builds the same banner at the same spot as OpenThema, but with the end-of-theme text from
	/// the language table.
	/// </summary>
	void EndThema(){
		
		cursor=GameObject.Find("cursor");
		GameObject fin=GameObject.Find("finishpanel");
		UIAtlas atlas=cursor.GetComponent<UISprite>().atlas;
		UISprite s=NGUITools.AddWidget<UISprite>(fin);
		UILabel l=GameObject.Find("labelSN").GetComponent<UILabel>();
		UILabel l2=NGUITools.AddWidget<UILabel>(fin);
		l2.text=LNG.LNG_TABLE[lng, LNG.ENDTHEMA];
		l2.font=l.font;
		l2.color=Color.black;
		l2.transform.localPosition=new Vector3(0,210,0);
		l2.depth=6;
		l2.MakePixelPerfect();
		s.atlas=atlas;
		s.spriteName="TemaAcilisBanner";
		s.transform.localPosition=new Vector3(0,215,0);
		s.depth=4;
		s.MakePixelPerfect();
		
	}

	/// <summary>
	/// On a theme's last level (25, 30 or 20), hides the next button and shows the end banner.
	/// </summary>
	void isEndThema(int thema,int levelNo){

		if (thema == 1) {

			if(levelNo==25){

				GameObject.Find("btn_next").SetActive(false);
				EndThema();
			}

		}
		else if (thema == 2) {

			if(levelNo==30){

				GameObject.Find("btn_next").SetActive(false);
				EndThema();
			}

		}
		else if (thema == 3) {

			if(levelNo==20){
				
				GameObject.Find("btn_next").SetActive(false);
				EndThema();
			}

		}

	}

}
