/*
 * Drives the main menu as a small state machine held in mState: 0 is the start screen, 1 theme
 * selection, 2 level selection and 3 settings. Button handlers check mState and the pross flag,
 * move panels with position tweens, and tween-finish callbacks clear pross so the next click is
 * accepted. Saved preferences decide which themes are unlocked, which language and control buttons
 * look active, whether the rate popup appears and whether Start jumps straight to a theme's level
 * list. Picking a level builds a scene name from the active theme and loads it asynchronously
 * while Update moves the loading slider.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	private GameObject Obj_PStart;			/// Ana menü nesnesi
	private GameObject thema01;			/// Tema 1 nesnesi
	private GameObject thema02;			/// Tema 2 nesnesi
	private GameObject thema03;			/// Tema 3 nesnesi
	/// <summary>
	/// Buy button for the third theme; RefreshThemaLock shows it only while that theme is locked.
	/// </summary>
	private GameObject buyThema03;
	private GameObject parking_logo;		/// logo nesnesi
	private GameObject pLevelSelect;		/// level select nesnesi
	private GameObject backButton;			/// Back nesnesi
	private GameObject pSetting;			/// Settings nesnesi

	private lvPanel levelPnl;				/// Levelselect componenti

	private UIImageButton tr_lang;			/// Türk dili için buton componenti
	private UIImageButton en_lang;			/// ingilizce dil için buton componenti
	
	private UIImageButton drks;				/// direksyion kontrol için buton componenti
	private UIImageButton gyro;				/// gyro kontrol için buton componenti

	/// <summary>
	/// Must be assigned in the inspector; Start reads its UISlider and loadThema makes it visible.
	/// </summary>
	public GameObject loadingSlider;		/// Bölüm yüklemesi için slider
	private UISlider loadingSlider_UISlider;/// slider nesnesi

	private AsyncOperation loadLvl;			/// bölüm yükleme
	/// <summary>
	/// Set only by loadThema, after loadLvl holds the real load, so Update reads progress only from
	/// then on.
	/// </summary>
	private bool loadEn;						/// bölüm yükleme
	/// <summary>
	/// OnClick_Back reads it to pick the previous screen; only the values 0 to 3 are used.
	/// </summary>
	private int mState;						/// menü state makinesi
	/// <summary>
	/// Theme 1 to 3 whose levels are listed, 0 until a theme is picked or Start jumps to one;
	/// loadThema builds the scene name from it.
	/// </summary>
	private int activeThema;

	private bool pStartStatus;				/// pStart ekranının görünürlüğü

	private bool parkingLogoStatus;			/// parkingLogo nesnesinin görünürlüğü
	private bool themasStatus;				/// tema seçeneği görünürlüğü
	/// <summary>
	/// Set when a panel transition starts and cleared by a tween finish callback; each handler that
	/// sets it also starts a tween carrying thema01_End or psetting_End.
	/// </summary>
	private bool pross;						/// menü process ettiğinde buton tetklenmez
	private bool pLevelSelect_status;		/// lavel select paneli görünürlüğü


	/// <summary>
	/// Latched on the first loadThema call so repeated level clicks start only one load; nothing in
	/// this class clears it.
	/// </summary>
	private bool loadLevelEnb;				/// Bölüm açıldığında multemelik önlemek için

	/// <summary>
	/// Static, so it keeps its value when the menu scene is loaded again during the same run.
	/// </summary>
	public static bool firstStart = true;
	
	
	/// <summary>
	/// AsyncOperation.progress runs from 0 to 1, the same range as the slider value, so it is
	/// copied over unchanged each frame.
	/// </summary>
	private void Update()
	{

						
		/// Yükleme ekranı
		if(loadEn)
			loadingSlider_UISlider.sliderValue = loadLvl.progress;
	}
	

	private void Start()
	{	

		FacebookCombo.init();

		/// Ayarlar
		loadingSlider_UISlider = loadingSlider.GetComponent<UISlider>();

		// GameObject.Find only returns active objects, so every panel looked up here must be
		// active when Start runs; backButton is hidden only after it has been found.
		Obj_PStart = GameObject.Find("pStart");
		thema01 = GameObject.Find("thema01");
		thema02 = GameObject.Find("thema02");
		thema03 = GameObject.Find("thema03");
		parking_logo = GameObject.Find("parking_logo");
		pLevelSelect = GameObject.Find("pLevelSelect");
		backButton = GameObject.Find("backButton");
		pSetting = GameObject.Find("setting");




		backButton.SetActive(false);
		levelPnl = pLevelSelect.GetComponent<lvPanel>();
		tr_lang = GameObject.Find("lang_tr").GetComponent<UIImageButton>();
		en_lang = GameObject.Find("lang_en").GetComponent<UIImageButton>();
		
		drks = GameObject.Find("drks").GetComponent<UIImageButton>();
		gyro = GameObject.Find("gyro").GetComponent<UIImageButton>();
		buyThema03 = GameObject.Find("buy_thema3");
		// Needs tr_lang and en_lang, so it has to come after those two lookups.
		OnLoad_Language();


		loadLvl = new AsyncOperation();


		// Sets thema2_enb, thema3_enb and the theme button sprites before any jump below opens a
		// level list.
		RefreshThemaLock();
		
		// Aşama atlama
		int state = PlayerPrefs.GetInt ("REPLAYTHEMA", 0);
		// REPLAYTHEMA picks the screen to open: 0 shows the start screen, 1 jumps to theme 2's
		// levels, 2 to theme 1's and 3 to theme 3's; any other value opens nothing.
		switch (state)
		{
		case 0:
			OpenClose_PStart(true);
			break;
		case 1:

			// The jump paths repeat the theme button handlers but also show the back button and
			// hide the logo; mState 2 makes Back lead to theme selection.
			backButton.SetActive(true);
			activeThema = 2;
			mState = 2;
			// i runs from 1 to 25 and ToString("00") pads it, so lv_01 to lv_25 are messaged; each
			// must exist and be active, since Find returns null otherwise and the call throws.
			for(int i=1; i != 26; i++)
			{
				GameObject.Find("lv_"+i.ToString("00")).SendMessage("Set_Loock",1);
			}
			pLevelSelect.SetActive(false);
			pLevelSelect.SetActive(true);
			// Reset to 0 so the jump happens once; the next menu load shows the start screen.
			PlayerPrefs.SetInt ("REPLAYTHEMA", 0);
			OpenLevelSelect(2);
			OpenClose_ParkingLogo(false);
			break;
		case 2:
			backButton.SetActive(true);
			activeThema = 1;
			mState = 2;
			for(int i=1; i != 31; i++)
			{
				GameObject.Find("lv_"+i.ToString("00")).SendMessage("Set_Loock",2);
			}
			pLevelSelect.SetActive(false);
			pLevelSelect.SetActive(true);
			PlayerPrefs.SetInt ("REPLAYTHEMA", 0);
			OpenLevelSelect(1);
			OpenClose_ParkingLogo(false);
			break;
		case 3:
			backButton.SetActive(true);
			activeThema = 3;
			mState = 2;
			for(int i=1; i != 21; i++)
			{
				GameObject.Find("lv_"+i.ToString("00")).SendMessage("Set_Loock",3);
			}
			pLevelSelect.SetActive(false);
			pLevelSelect.SetActive(true);
			PlayerPrefs.SetInt ("REPLAYTHEMA", 0);
			OpenLevelSelect(3);
			OpenClose_ParkingLogo(false);
			break;
		}
		
		// Rate us
		int playcont  =PlayerPrefs.GetInt("PlayCount",0);
		// PlayCount rises by one per menu Start, and the popup shows at counts 7, 17, 23, 33 and
		// 50 while AlreadyRated is 0: the seventh load shows it, the eighth does not, and once
		// BtnRate stores AlreadyRated it never shows again.
		int alreadyRated = PlayerPrefs.GetInt("AlreadyRated",0);
		playcont += 1;
		PlayerPrefs.SetInt("PlayCount",playcont);
		
		if(alreadyRated==0 && (playcont == 7 || playcont == 17 || playcont == 23 || playcont == 33 || playcont==50))
		{
			rateMenu.SetActive(true);
		}
		else
		{
			NetworkPopup_Controller.displayPopup(false);
		}
		
		// Runs once per app run because firstStart is static; later menu loads skip both prefab
		// instantiations.
		if(firstStart)
		{

			firstStart = false;	
			
			Instantiate(Resources.Load("Interstitials"));
            Instantiate(Resources.Load("WebSettings"));
		}
		
        
		
	}
	
	/// <summary>
	/// Flips pStartStatus and shows the back button only while that flag is false.
	/// </summary>
	private void EndPStart()
	{
			pStartStatus = !pStartStatus; 
		
		backButton.SetActive(!pStartStatus);
	}
	
	/// <summary>
	/// Finish callback of the first theme button's tween; clearing pross lets the next transition
	/// start.
	/// </summary>
	private void thema01_End()
	{
		pross = false;
			themasStatus = !themasStatus;
	}
	
	private void parkingLogo_End()
	{
			parkingLogoStatus = !parkingLogoStatus;
	}
	
	private void levelSelect_End()
	{
		pross = false;
			pLevelSelect_status = !pLevelSelect_status;
	}
	
	private void psetting_End()
	{
		pross = false;
	}
	
	
	// Ana menüden seçilen butonlar
	private void OnClick_BStart()
	{
		// Ignored while theme selection is already showing or a transition is still running.
		if(mState != 1 && pross==false)
		{
			Debug.Log ("Press Start");
			pross = true;
			OpenClose_PStart(false);
			OpenClose_ParkingLogo(false);
			OpenClose_Thema(true);
			mState = 1;
		}
	}
	
	private void OnClick_BSetting()
	{
		if(mState != 1 && pross==false)
		{
			// Restores the control buttons' sprites from CONTROL before the settings panel slides
			// in.
			onLoad_Control();
			pross = true;
			OpenClose_PStart(false);
			OpenClose_ParkingLogo(false);
			OpenClose_Setting(true);
			mState = 3;
		}
	}
	
	// Thema 1 seçilmiş. Bölüm seçilsin diye bakıyoruz.
	private void OnClick_Thema01()
	{
		// The first theme's button is gated by thema2_enb, which RefreshThemaLock sets; while it
		// is false a click only opens the themaInfo02 popup.
		if (thema2_enb==false)
		{
			themaInfo02.SetActive(true);
			return;
		}
		Debug.Log ("..."+(pross.ToString()));
		if(mState != 2 && pross==false)
		{
			activeThema = 1;
			mState = 2;
			OpenClose_Thema(false);
			OpenLevelSelect(1);
			// Theme 1 lists 30 level buttons, lv_01 to lv_30, and all of them must be active for
			// Find to return them.
			for(int i=1; i != 31; i++)
			{
				GameObject.Find("lv_"+i.ToString("00")).SendMessage("Set_Loock",2);
			}
			
			// Deactivating and reactivating the panel makes its components go through OnDisable
			// and OnEnable again after the level buttons were updated.
			pLevelSelect.SetActive(false);
			pLevelSelect.SetActive(true);
		}
	}
	
	// Thema 2 seçilmiş. Bölüm seçilsin diye bakıyoruz.
	private void OnClick_Thema02()
	{
		// Unlike the other two theme handlers this one has no lock check; it lists 25 levels,
		// lv_01 to lv_25.
		if(mState != 2 && pross==false)
		{
			Debug.Log ("Thema Click");
			activeThema = 2;
			mState = 2;
			OpenClose_Thema(false);
			OpenLevelSelect(2);
			for(int i=1; i != 26; i++)
			{
				GameObject.Find("lv_"+i.ToString("00")).SendMessage("Set_Loock",1);
			}
			
			pLevelSelect.SetActive(false);
			pLevelSelect.SetActive(true);
		}
	}
	
	
	private void OnClick_Thema03()
	{
		// While thema3_enb is false, shows themaInfo03 and hides themaBuy03Alt; ClosePopup03
		// reverses both.
		if (thema3_enb==false)
		{
			themaInfo03.SetActive(true);
			themaBuy03Alt.SetActive(false);
			return;
		}
		
		if(mState != 2 && pross==false)
		{
				activeThema = 3;
				mState = 2;
				OpenClose_Thema(false);
				OpenLevelSelect(3);
				// Theme 3 lists 20 levels, lv_01 to lv_20.
				for(int i=1; i != 21; i++)
				{
					GameObject.Find("lv_"+i.ToString("00")).SendMessage("Set_Loock",3);
				}
				
				pLevelSelect.SetActive(false);
				pLevelSelect.SetActive(true);
			
		}
	}
	
	
	
	// Üst paneldeki back butonu. 
	private void OnClick_Back()
	{
		// Back steps one screen: theme selection (1) and settings (3) return to the start screen,
		// level selection (2) returns to theme selection, and on the start screen (0) nothing
		// happens.
		if (pross == false)
		{
			switch(mState)
			{
			case 1:
				pross = true;
				mState = 0;
				OpenClose_Thema(false);
				OpenClose_PStart(true);
				OpenClose_ParkingLogo(true);
				break;
			case 2:
				pross = true;
				mState = 1;
				OpenClose_LevelSelect(false);
				OpenClose_Thema(true);
				break;
			case 3:
				pross = true;
				mState = 0;
				OpenClose_PStart(true);
				OpenClose_ParkingLogo(true);
				OpenClose_Setting(false);
				break;
			}
		}
	}
	
	/// UYgulama kapatılır.
	private void OnExit()
	{
		Application.Quit();
	}
	
	private void BuyThema02_Click()
	{
		// Purchases are handed to the storekit object by message; it must be active for Find to
		// return it.
		GameObject.Find("storekit").SendMessage("Thema02_Buy");
	}

	private void BuyThema03_Click()
	{
		GameObject.Find("storekit").SendMessage("Thema03_Buy");
	}
	
	
	/// Ana sayfadaki start butanini animasyonunu hareket ettirir
	private void OpenClose_PStart(bool mod)
	{
		// Slides the start panel between x 0 (shown) and x 1000 after 0.5 s either way; Reset then
		// Play(true) restarts the tween forward from the new from value.
		TweenPosition ttP_cStart = Obj_PStart.GetComponent<TweenPosition>();
		
		if (mod)
		{
			ttP_cStart.from = new Vector3 (1000, 0, 0);
			ttP_cStart.to   = new Vector3 (0, 0, 0);
			ttP_cStart.delay = 0.5f;
		}
		else
		{
			ttP_cStart.from = new Vector3 (0, 0, 0);
			ttP_cStart.to   = new Vector3 (1000, 0, 0);
			ttP_cStart.delay = 0.5f;
		}
		
		ttP_cStart.Reset();
		ttP_cStart.Play(true);
		
	}
	
	/// Thame seçeneği ana menü animasyon kontrolü
	private void OpenClose_Thema(bool mod)
	{
		// Theme 1 drops from y 1000 to 0, theme 2 slides from x -1000 to -300 and theme 3 from x
		// 1000 to 300; closing reverses each, opening waits 0.4 s and closing 0.1 s.
		TweenPosition ttP01 = thema01.GetComponent<TweenPosition>();
		TweenPosition ttP02 = thema02.GetComponent<TweenPosition>();
		TweenPosition ttP03 = thema03.GetComponent<TweenPosition>();

		if (mod)
		{
			// Runs before the tweens are set up and restarted, so the active toggle inside it
			// happens before they play.
			RefreshThemaLock();
		}
		
		if (mod)
		{
			ttP01.from = new Vector3(0, 1000, 0);
			ttP01.to   = new Vector3(0, 0, 0);
			ttP01.delay = 0.4f;
		}
		else
		{
			ttP01.from = new Vector3(0, 0, 0);
			ttP01.to   = new Vector3(0, 1000, 0);
			ttP01.delay = 0.1f;
		}
		
		if (mod)
		{
			ttP02.from = new Vector3(-1000, 0, 0);
			ttP02.to   = new Vector3(-300, 0, 0);
			ttP02.delay = 0.4f;
		}
		else
		{
			ttP02.from = new Vector3(-300, 0, 0);
			ttP02.to   = new Vector3(-1000, 0, 0);
			ttP02.delay = 0.1f;
		}
		
		if (mod)
		{
			ttP03.from = new Vector3(1000, 0, 0);
			ttP03.to   = new Vector3(300, 0, 0);
			ttP03.delay = 0.4f;
		}
		else
		{
			ttP03.from = new Vector3(300, 0, 0);
			ttP03.to   = new Vector3(1000, 0, 0);
			ttP03.delay = 0.1f;
		}
		
		// Only the first theme tween carries a finish callback, so thema01_End runs once per
		// transition instead of three times.
		ttP01.callWhenFinished = "thema01_End";
		ttP01.Reset();
		ttP01.Play(true);
		ttP02.Reset();
		ttP02.Play(true);
		ttP03.Reset();
		ttP03.Play(true);
	}
	
	/// Ana menu parkingLogo animasyon kontrolü
	private void OpenClose_ParkingLogo(bool mod)
	{
		// The logo keeps x -35 and moves between y 72 (shown) and 1000; opening starts after 0.1
		// s, closing after 0.4 s.
		TweenPosition ttP = parking_logo.GetComponent<TweenPosition>();
		
		if (mod)
		{
			ttP.from = new Vector3(-35, 1000, 0);
			ttP.to   = new Vector3(-35, 72, 0);
			ttP.delay = 0.1f;
			ttP.callWhenFinished = "parkingLogo_End";
		}
		else
		{
			ttP.from = new Vector3(-35, 72, 0);
			ttP.to   = new Vector3(-35, 1000, 0);
			ttP.delay = 0.4f;
			ttP.callWhenFinished = "parkingLogo_End";
		}
		
		ttP.Reset();
		ttP.Play(true);
	}
	
	/// Level seçeneği ana menü animasyon kontrolü
	private void OpenClose_LevelSelect(bool mod)
	{
		// No delay is set here, so the tween keeps whatever delay the component already has; the
		// settings tween below does the same.
		TweenPosition ttP = pLevelSelect.GetComponent<TweenPosition>();
		
		if (mod)
		{
			ttP.from = new Vector3(0, 1000, 0);
			ttP.to   = new Vector3(0, 0, 0);
		}
		else
		{
			ttP.from = new Vector3(0, 0, 0);
			ttP.to   = new Vector3(0, 1000, 0);
		}
		
		ttP.Reset();
		ttP.Play(true);
	}
	
	/// Ayarlar menü animasyon kontrolü
	private void OpenClose_Setting(bool mod)
	{
		TweenPosition ttP = pSetting.GetComponent<TweenPosition>();
		
		if (mod)
		{
			ttP.from = new Vector3(0, 1000, 0);
			ttP.to   = new Vector3(0, 0, 0);
		}
		else
		{
			ttP.from = new Vector3(0, 0, 0);
			ttP.to   = new Vector3(0, 1000, 0);
		}
		
		// psetting_End clears pross after both opening and closing.
		ttP.callWhenFinished = "psetting_End";
		ttP.Reset();
		ttP.Play(true);
	}
	
	/// Level seçenekler paneli açılır
	private void OpenLevelSelect(int thema)
	{
		// The panel is reactivated before InitLevels; a theme outside 1 to 3 leaves it active but
		// neither filled nor tweened.
		pLevelSelect.SetActive(false);
		pLevelSelect.SetActive(true);
		
		switch(thema)
		{
		case 1:
			levelPnl.InitLevels(1);
			OpenClose_LevelSelect(true);
			break;
		case 2:
			levelPnl.InitLevels(2);
			OpenClose_LevelSelect(true);
			break;
		case 3:
			levelPnl.InitLevels(3);
			OpenClose_LevelSelect(true);
			break;
		}
	}
	
	/// Türkçe dilini seçer
	private void OnClick_langTR()
	{
		// LANG 1 is written by this button and 0 by the English one; 0 is also the default when
		// nothing is saved.
		PlayerPrefs.SetInt("LANG", 1);
		RefreshLanguage();
		
		// UIImageButton applies its sprite names when enabled, so both buttons are switched off,
		// renamed and switched back on to show the change at once.
		en_lang.enabled = false;
		tr_lang.enabled = false;
		
		en_lang.normalSprite = "en_pasif";
		en_lang.hoverSprite = "en_pasif";
		en_lang.pressedSprite = "en_pasif";
		en_lang.disabledSprite = "en_pasif";
		
		tr_lang.normalSprite = "tr";
		tr_lang.hoverSprite = "tr";
		tr_lang.pressedSprite = "tr";
		tr_lang.disabledSprite = "tr";
		
		en_lang.enabled = true;
		tr_lang.enabled = true;
		
		LNG.RefreshLanguage();
	}
	
	
	/// ingilizce dilini seçilir
	private void OnClick_langEN()
	{
		PlayerPrefs.SetInt("LANG", 0);
		RefreshLanguage();
		
		en_lang.enabled = false;
		tr_lang.enabled = false;
		
		en_lang.normalSprite = "en";
		en_lang.hoverSprite = "en";
		en_lang.pressedSprite = "en";
		en_lang.disabledSprite = "en";
		
		tr_lang.normalSprite = "tr_pasif";
		tr_lang.hoverSprite = "tr_pasif";
		tr_lang.pressedSprite = "tr_pasif";
		tr_lang.disabledSprite = "tr_pasif";
		
		en_lang.enabled = true;
		tr_lang.enabled = true;
		
		LNG.RefreshLanguage();
	}
	
	
	/// <summary>
	/// Runs from Start; a LANG other than 0 or 1 keeps the sprites the buttons already had, while
	/// RefreshLanguage still uses it as a table row.
	/// </summary>
	private void OnLoad_Language()
	{
		en_lang.enabled = false;
		tr_lang.enabled = false;
		RefreshLanguage();
		
		if (PlayerPrefs.GetInt("LANG",0)==0)
		{
			en_lang.normalSprite = "en";
			en_lang.hoverSprite = "en";
			en_lang.pressedSprite = "en";
			en_lang.disabledSprite = "en";
			
			tr_lang.normalSprite = "tr_pasif";
			tr_lang.hoverSprite = "tr_pasif";
			tr_lang.pressedSprite = "tr_pasif";
			tr_lang.disabledSprite = "tr_pasif";
		}
		else
			if(PlayerPrefs.GetInt("LANG",0)==1)
		{
			en_lang.normalSprite = "en_pasif";
			en_lang.hoverSprite = "en_pasif";
			en_lang.pressedSprite = "en_pasif";
			en_lang.disabledSprite = "en_pasif";
			
			tr_lang.normalSprite = "tr";
			tr_lang.hoverSprite = "tr";
			tr_lang.pressedSprite = "tr";
			tr_lang.disabledSprite = "tr";
		}
		
		en_lang.enabled = true;
		tr_lang.enabled = true;
	}
	
	/// Direksiyon kontrol seçilir.
	private void OnClick_Wheel()
	{
		// CONTROL 0 selects the wheel and 1 the gyro; onLoad_Control reads the same key.
		PlayerPrefs.SetInt("CONTROL",0);
		
		drks.enabled = false;
		gyro.enabled = false;
		
		drks.normalSprite		= "mn_direksiyon";
		drks.hoverSprite		= "mn_direksiyon";
		drks.pressedSprite		= "mn_direksiyon";
		drks.disabledSprite		= "mn_direksiyon";
		
		gyro.normalSprite		= "mn_gyro_pasif";
		gyro.hoverSprite		= "mn_gyro_pasif";
		gyro.pressedSprite		= "mn_gyro_pasif";
		gyro.disabledSprite		= "mn_gyro_pasif";
		
		drks.enabled = true;
		gyro.enabled = true;
	}
	/// Gyro kontrol seçilir
	private void OnClick_Gyro()
	{
		PlayerPrefs.SetInt("CONTROL",1);
		
		drks.enabled = false;
		gyro.enabled = false;
		
		drks.normalSprite		= "mn_direksiyon_pasif";
		drks.hoverSprite		= "mn_direksiyon_pasif";
		drks.pressedSprite		= "mn_direksiyon_pasif";
		drks.disabledSprite		= "mn_direksiyon_pasif";
		
		gyro.normalSprite		= "mn_gyro";
		gyro.hoverSprite		= "mn_gyro";
		gyro.pressedSprite		= "mn_gyro";
		gyro.disabledSprite		= "mn_gyro";
		
		drks.enabled = true;
		gyro.enabled = true;
	}
	
	/// Ayarlar açıldığında kontrol ayarlarını eski haline getirir.
	private void onLoad_Control()
	{
		// Called when settings open so the highlighted button matches the saved CONTROL; other
		// values leave the sprites as they were.
		drks.enabled = false;
		gyro.enabled = false;
		
		if (PlayerPrefs.GetInt("CONTROL", 0) == 0)
		{
			drks.normalSprite		= "mn_direksiyon";
			drks.hoverSprite		= "mn_direksiyon";
			drks.pressedSprite		= "mn_direksiyon";
			drks.disabledSprite		= "mn_direksiyon";
			
			gyro.normalSprite		= "mn_gyro_pasif";
			gyro.hoverSprite		= "mn_gyro_pasif";
			gyro.pressedSprite		= "mn_gyro_pasif";
			gyro.disabledSprite		= "mn_gyro_pasif";
		}
		else
			if(PlayerPrefs.GetInt("CONTROL",0)==1)
		{
			drks.normalSprite		= "mn_direksiyon_pasif";
			drks.hoverSprite		= "mn_direksiyon_pasif";
			drks.pressedSprite		= "mn_direksiyon_pasif";
			drks.disabledSprite		= "mn_direksiyon_pasif";
			
			gyro.normalSprite		= "mn_gyro";
			gyro.hoverSprite		= "mn_gyro";
			gyro.pressedSprite		= "mn_gyro";
			gyro.disabledSprite		= "mn_gyro";
		}
		
		drks.enabled = true;
		gyro.enabled = true;
	}
	
	/// bölüym panellerini yükler. Menüdeki leveller kullanılır.
	public void loadThema(int level)
	{
		// The scene name joins the active theme and the unpadded level number: theme 2, level 5
		// loads T2_5.
		if(loadLevelEnb == false)
		{
			loadLevelEnb = true;
			
			string loadLvlName = "T"+activeThema.ToString()+"_"+level;
			
			loadLvl = Application.LoadLevelAsync(loadLvlName);
			loadEn = true;
			
			// Update copies progress into this slider from the next frame on.
			loadingSlider.SetActive(true);
		}

	}
	
	/// <summary>
	/// Returns 0 until a theme is chosen or a replay jump sets one.
	/// </summary>
	public int GetThema()
	{
		return activeThema;
	}
	


// ************* Rate Us ********************

	public GameObject rateMenu;
	
	public UILabel labelRateTh2;
	public UILabel labelBuyTh2;
	public UILabel labelInfoTh2;
	public UILabel labelVeyaTh1;
	public UILabel labelVeyaTh2;
	public UILabel labelBuyTh3;
	public UILabel labelInfoTh3;
	public UILabel labelBuyPopupTh3;

	/// <summary>
	/// Popups shown when a locked theme button is clicked; ClosePopup02 and ClosePopup03 hide them.
	/// </summary>
	public GameObject themaInfo02;
	public GameObject themaInfo03;
	public GameObject themaBuy03Alt;
	
	public UILabel ratePanelText;
	public UILabel rateYes;
	public UILabel rateNo;
	
	public UILabel mainmenuRate;
	public UILabel mainmenuMoreGame;

	/// <summary>
	/// Unlock flags for the first and third theme buttons; they start true and RefreshThemaLock
	/// rewrites them during Start.
	/// </summary>
	private bool thema2_enb = true;
	private bool thema3_enb = true;
	/// <summary>
	/// The first theme button unlocks if the player rated, has 50 or more stars in TOTALSTARS1,
	/// owns the product keyed by storekit.procut01, or THEMALOCK_2 is set; the third unlocks if
	/// TOTALSTARS1 plus TOTALSTARS2 reach 130, the product keyed by storekit.procut02 is owned, or
	/// THEMALOCK_3 is set.
	/// </summary>
	public void RefreshThemaLock()
	{
		bool thema2_st = false;
		bool thema3_st = false;
		
		int buy1 = PlayerPrefs.GetInt(storekit.procut01,0);
		int buy2 = PlayerPrefs.GetInt(storekit.procut02,0);
		
		int stars = PlayerPrefs.GetInt("TOTALSTARS1",0);
		int stars2 = PlayerPrefs.GetInt("TOTALSTARS2",0);
		
		// Rating and star unlocks are written to THEMALOCK_2 and THEMALOCK_3 so they persist;
		// purchase unlocks are read from their own keys each time instead.
		if (PlayerPrefs.GetInt("RATEUS_")==1)
		{
			PlayerPrefs.SetInt ("THEMALOCK_2", 1);
			thema2_st = true;
		}
		if(stars>=50)
		{
			PlayerPrefs.SetInt ("THEMALOCK_2", 1);
			thema2_st = true;
		}

		// With 40 and 95 stars the sum is 135, which unlocks the third theme although 40 is below
		// the 50 needed for the first.
		if(stars+stars2>= 130)
		{
			PlayerPrefs.SetInt ("THEMALOCK_3", 1);
			thema3_st = true;
		}
			
			
		if(buy1 == 1)
		{
			thema2_st = true;
		}
		if (buy2 == 1)
		{
			thema3_st = true;
		}
		if (PlayerPrefs.GetInt("THEMALOCK_2", 0)== 0)
		{
		}
		else
		{
			thema2_st = true;
		}
		if (PlayerPrefs.GetInt("THEMALOCK_3", 0)== 0)
		{
		}
		else
		{
			thema3_st = true;
		}
		
		
		GameObject.Find("thema1_label").SendMessage("RefreshData");
		UIImageButton thema02_btn = thema02.GetComponent<UIImageButton>();
		UIImageButton thema03_btn = thema03.GetComponent<UIImageButton>();
		
		UIImageButton thema01_btn = thema01.GetComponent<UIImageButton>();
		UIImageButton buyBtn = buyThema03.GetComponent<UIImageButton>();
		
		// While locked the button shows lock sprites, its labels are blanked and thema2_enb turns
		// false, so OnClick_Thema01 opens the info popup instead.
		if(thema2_st == false)
		{
			thema01_btn.normalSprite	= "thema_1_lock";
			thema01_btn.pressedSprite	= "thema_1_lock";
			thema01_btn.hoverSprite		= "thema_1_lock";

			GameObject.Find("thema1_label").GetComponent<UILabel>().text = string.Empty;
			GameObject.Find("thema1_star_label").GetComponent<UILabel>().text = string.Empty;
			thema2_enb = false;
		}
		else
		{
			thema01_btn.normalSprite	= "thema_1_norm";
			thema01_btn.pressedSprite	= "thema_1_click";
			thema01_btn.hoverSprite		= "thema_1_click";
			
			GameObject.Find("thema1_label").SendMessage("RefreshData");
			thema2_enb = true;
		}
		
		
		
		if(thema3_st == false)
		{
			thema03_btn.normalSprite		= "thema_3_lock";
			thema03_btn.pressedSprite		= "thema_3_lock";
			thema03_btn.hoverSprite			= "thema_3_lock";
			
			// The buy button is shown only while the third theme is locked.
			buyThema03.SetActive(true);
			
			GameObject.Find("thema3_label").GetComponent<UILabel>().text = string.Empty;
			GameObject.Find("thema3_star_label").GetComponent<UILabel>().text = string.Empty;
			thema3_enb = false;
		}
		else
		{
			thema03_btn.normalSprite		= "thema_3_norm";
			thema03_btn.pressedSprite		= "thema_3_click";
			thema03_btn.hoverSprite			= "thema_3_click";
			
			buyThema03.SetActive(false);

			GameObject.Find("thema3_label").SendMessage("RefreshData");
			thema3_enb = true;
		}
		
		// Toggling all three theme objects off and on makes their UIImageButton components apply
		// the new sprite names.
		thema01.SetActive(false);
		thema02.SetActive(false);
		thema03.SetActive(false);
		thema01.SetActive(true);
		thema02.SetActive(true);
		thema03.SetActive(true);
		
		
	}
	
	/// <summary>
	/// Unlocks the first theme button at once after rating, without recomputing the third theme's
	/// state.
	/// </summary>
	private void OpenThema02Lock()
	{
		PlayerPrefs.SetInt ("THEMA2OPENINFO", 1);

		UIImageButton thema01_btn = thema01.GetComponent<UIImageButton>();
		
		thema01_btn.normalSprite	= "thema_1_norm";
		thema01_btn.pressedSprite	= "thema_1_click";
		thema01_btn.hoverSprite		= "thema_1_click";
		
		GameObject.Find("thema1_label").SendMessage("RefreshData");
		thema2_enb = true;
		
		thema01.SetActive(false);
		thema02.SetActive(false);
		thema03.SetActive(false);
		thema01.SetActive(true);
		thema02.SetActive(true);
		thema03.SetActive(true);
		
		Debug.Log("--> UnLock Thema 2");
	}
	
	/// <summary>
	/// Same immediate unlock for the third theme, which also hides its buy button.
	/// </summary>
	private void OpenThema03Lock()
	{
		PlayerPrefs.SetInt ("THEMA3OPENINFO", 1);

		UIImageButton thema03_btn = thema03.GetComponent<UIImageButton>();
		
		thema03_btn.normalSprite		= "thema_3_norm";
		thema03_btn.pressedSprite		= "thema_3_click";
		thema03_btn.hoverSprite			= "thema_3_norm";
		
		buyThema03.SetActive(false);

		GameObject.Find("thema3_label").SendMessage("RefreshData");
		thema3_enb = true;
		
		thema01.SetActive(false);
		thema02.SetActive(false);
		thema03.SetActive(false);
		thema01.SetActive(true);
		thema02.SetActive(true);
		thema03.SetActive(true);
		
		Debug.Log("--> UnLock Thema 3");
	}
	
	
	public void BtnMore()
	{
		Application.OpenURL("market://search?q=pub:ExamplePublisher");
	}
	
	/// <summary>
	/// RATEUS_ becomes a lasting THEMALOCK_2 on the next RefreshThemaLock, and AlreadyRated stops
	/// the play-count popup; the button is unlocked and its info popup closed before the store page
	/// opens.
	/// </summary>
	public void BtnRate()
	{
		PlayerPrefs.SetInt("RATEUS_",1);
		PlayerPrefs.SetInt("AlreadyRated",1);
		rateMenu.SetActive(false);
		OpenThema02Lock();
		ClosePopup02();
		
		Application.OpenURL("market://details?id=com.example.app");
		
	}
	
	/// <summary>
	/// Records nothing, so the popup can appear again at the next listed play count.
	/// </summary>
	public void BtnRateCancel()
	{
		Debug.Log ("Cancel click");
		rateMenu.SetActive(false);
	}
	
	/// <summary>
	/// Each label reads LNG_TABLE with the saved LANG as row, so LANG must be a valid row index;
	/// the rate-us text fills three labels.
	/// </summary>
	public void RefreshLanguage()
	{
		int lang = PlayerPrefs.GetInt ("LANG",0);
		
		mainmenuMoreGame.text = LNG.LNG_TABLE [lang,LNG.MOREGAME];
		mainmenuRate.text = LNG.LNG_TABLE [lang,LNG.RATEUS];
		labelRateTh2.text = LNG.LNG_TABLE [lang,LNG.RATEUS];
		labelBuyTh2.text = LNG.LNG_TABLE [lang,LNG.BUY_THEMA2];
		labelBuyTh3.text = LNG.LNG_TABLE [lang,LNG.BUY_THEMA3_ALT];
		labelInfoTh2.text = LNG.LNG_TABLE [lang,LNG.THM2_INFO];
		labelInfoTh3.text = LNG.LNG_TABLE [lang,LNG.THM3_INFO];
		labelVeyaTh1.text = LNG.LNG_TABLE [lang,LNG.OR_POPUP];
		labelVeyaTh2.text = LNG.LNG_TABLE [lang,LNG.OR_POPUP];
		
		labelBuyPopupTh3.text = LNG.LNG_TABLE [lang,LNG.BUY_THEMA3];
		
		ratePanelText.text = LNG.LNG_TABLE [lang,LNG.RATE_INFO];
		rateYes.text = LNG.LNG_TABLE [lang,LNG.RATEUS];
		rateNo.text = LNG.LNG_TABLE [lang,LNG.RATENO];
			
	}
	
	public void ClosePopup02()
	{
		themaInfo02.SetActive(false);
	}
	
	/// <summary>
	/// Also shows themaBuy03Alt again, which OnClick_Thema03 hid.
	/// </summary>
	public void ClosePopup03()
	{
		themaInfo03.SetActive(false);
		themaBuy03Alt.SetActive(true);
	}
	
	
}
