// The host's part: each scene's objects, built in code as the scene files held them.
// UI objects sit at their screen pixel: the UI camera at (400, 240, -10) sees pixel (x, y) at world (x, y).
// The 3D world sits at z 500, out of the UI rays' reach.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// The builder of a scene, or null when there is none of that name.
	public static Action Find(string name)
	{
		if (name == "newmenu")
			return NewMenu;
		if (name == "start")
			return OldMenu;
		if (name == "test")
			return Test;
		int theme, level;
		string[] parts = name.Split('_');
		if (parts.Length == 2 && parts[0].Length == 2 && parts[0][0] == 'T' && int.TryParse(parts[0].Substring(1), out theme)
			&& int.TryParse(parts[1], out level) && theme >= 1 && theme <= 3 && level >= 1 && level <= new[] { 30, 25, 20 }[theme - 1])
			return () => Level(theme, level);
		return null;
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	static UILabel Label(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<UILabel>();
	}

	/// A button of the new menu: standartcontrol sends its message to "mainmenu".
	static GameObject Button(string name, GameObject parent, string message, float x = 0, float y = 0)
	{
		GameObject go = Obj(name, parent, x, y);
		go.AddComponent<standartcontrol>().sendMessage = message;
		return go;
	}

	static void ImageButton(GameObject go, string sprite)
	{
		go.AddComponent<UISprite>().spriteName = sprite;
		UIImageButton button = go.AddComponent<UIImageButton>();
		button.normalSprite = button.hoverSprite = button.pressedSprite = button.disabledSprite = sprite;
	}

	static T Tween<T>(GameObject go, GameObject receiver, string call, int group = 0) where T : UITweener
	{
		T tween = go.AddComponent<T>();
		tween.enabled = false;
		tween.eventReceiver = receiver;
		tween.callWhenFinished = call;
		tween.tweenGroup = group;
		return tween;
	}

	static GameObject Target(string name, GameObject parent, string tag, float x, float y, float width, float height)
	{
		GameObject go = Obj(name, parent, x, y);
		go.tag = tag;
		go.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
		return go;
	}

	static Camera UICamera()
	{
		return Obj("UICamera", null, 400, 240, -10).AddComponent<Camera>();
	}

	/// The sound slider and its value label (sound_value), which gets the slider's changes.
	static void SoundSlider(GameObject parent)
	{
		UISlider slider = Obj("soundSlider", parent).AddComponent<UISlider>();
		UILabel value = Label("soundValue", parent);
		value.gameObject.AddComponent<sound_value>().slider = slider;
		slider.eventReceiver = value.gameObject;
	}

	static void NewMenu()
	{
		List<UITweener> toMainmenu = new List<UITweener>();
		GameObject select = Obj("pLevelSelect", null, 0, 1000);
		select.AddComponent<lvPanel>();
		toMainmenu.Add(Tween<TweenPosition>(select, null, "levelSelect_End"));
		for (int page = 1; page <= 3; page++)
		{
			GameObject pageObj = Obj("page" + page, select, 0, page == 1 ? 0 : 1200);
			Tween<TweenPosition>(pageObj, select, "EndTween");
			for (int i = 1; i <= 10; i++)
			{
				int no = (page - 1) * 10 + i;
				GameObject lv = Obj("lv_" + no.ToString("00"), pageObj, 100 + i * 50, 300);
				lv.AddComponent<levelButton>().levelNo = no;
				ImageButton(lv, "level_lock_state");
			}
		}
		GameObject back = Obj("sellBack", select, 50, 100);
		ImageButton(back, "lsNavigation_disable");
		back.AddComponent<pageNextBack>().Msj = "back";
		GameObject next = Obj("sellNext", select, 750, 100);
		ImageButton(next, "lsNavigation_norm");
		next.AddComponent<pageNextBack>().Msj = "next";

		GameObject pStart = Obj("pStart", null, 1000, 0);
		toMainmenu.Add(Tween<TweenPosition>(pStart, null, "EndPStart"));
		Label("lbStart", Button("btnStart", pStart, "OnClick_BStart"));
		Label("lbSetting", Button("btnSetting", pStart, "OnClick_BSetting"));
		Button("btnExit", pStart, "OnExit");
		UILabel mainmenuRate = Label("lbRate", Button("btnRate", pStart, "BtnRate"));
		UILabel mainmenuMoreGame = Label("lbMore", Button("btnMore", pStart, "BtnMore"));
		toMainmenu.Add(Tween<TweenPosition>(Obj("parking_logo", null, -35, 72), null, null));

		string[] themeSprites = { "thema_1_norm", "thema_2_norm", "thema_3_norm" };
		int[,] stars = { { 2, 30 }, { 1, 25 }, { 3, 20 } };
		for (int t = 1; t <= 3; t++)
		{
			GameObject theme = Button("thema0" + t, null, "OnClick_Thema0" + t, 0, 1000);
			ImageButton(theme, themeSprites[t - 1]);
			toMainmenu.Add(Tween<TweenPosition>(theme, null, null));
			readStars reader = Label("thema" + t + "_label", theme).gameObject.AddComponent<readStars>();
			reader.themaNo = stars[t - 1, 0];
			reader.totalLevel = stars[t - 1, 1];
			reader.lbStar = Label("thema" + t + "_star_label", theme);
		}
		GameObject buy3 = Button("buy_thema3", null, "BuyThema03_Click", 300, 60);
		ImageButton(buy3, "buy_thema3");
		Label("lbBuy_thema3", buy3);
		Label("lbBuy_thema2", Button("buy_thema2", null, "BuyThema02_Click", -300, 60));
		Button("backButton", null, "OnClick_Back", 40, 440);

		GameObject setting = Obj("setting", null, 0, 1000);
		toMainmenu.Add(Tween<TweenPosition>(setting, null, null));
		ImageButton(Button("lang_tr", setting, "OnClick_langTR"), "tr_pasif");
		ImageButton(Button("lang_en", setting, "OnClick_langEN"), "en");
		ImageButton(Button("drks", setting, "OnClick_Wheel"), "mn_direksiyon");
		ImageButton(Button("gyro", setting, "OnClick_Gyro"), "mn_gyro_pasif");
		Label("sound_label", setting);
		Label("language_label", setting);
		Label("controls_label", setting);
		SoundSlider(setting);

		GameObject loadingSlider = Hidden(Obj("loadingSlider"));
		loadingSlider.AddComponent<UISlider>();
		GameObject rateMenu = Hidden(Obj("rateMenu"));
		UILabel ratePanelText = Label("ratePanelText", rateMenu);
		UILabel rateYes = Label("lbYes", Button("yes", rateMenu, "BtnRate"));
		UILabel rateNo = Label("lbNo", Button("no", rateMenu, "BtnRateCancel"));
		GameObject info2 = Hidden(Obj("themaInfo02"));
		UILabel labelInfoTh2 = Label("labelInfoTh2", info2);
		UILabel labelVeyaTh1 = Label("labelVeyaTh1", info2);
		UILabel labelRateTh2 = Label("labelRateTh2", Button("rate", info2, "BtnRate"));
		UILabel labelBuyTh2 = Label("labelBuyTh2", Button("buy", info2, "BuyThema02_Click"));
		Button("close", info2, "ClosePopup02");
		GameObject info3 = Hidden(Obj("themaInfo03"));
		UILabel labelInfoTh3 = Label("labelInfoTh3", info3);
		UILabel labelVeyaTh2 = Label("labelVeyaTh2", info3);
		UILabel labelBuyTh3 = Label("labelBuyTh3", Button("buy", info3, "BuyThema03_Click"));
		Button("close", info3, "ClosePopup03");
		GameObject buyAlt = Obj("themaBuy03Alt", info3);
		UILabel labelBuyPopupTh3 = Label("labelBuyPopupTh3", buyAlt);

		GameObject icon = Obj("networkIcon", null, 760, 440);
		NetworkPopup_Icon networkIcon = icon.AddComponent<NetworkPopup_Icon>();
		networkIcon.uiTexture = icon.AddComponent<UITexture>();
		networkIcon.uiButtonMessage = icon.AddComponent<UIButtonMessage>();
		networkIcon.uiButtonMessage.functionName = "buttonClicked";
		networkIcon.spinner = Obj("spinner", icon);
		networkIcon.spinnerTexture = networkIcon.spinner.AddComponent<UITexture>();
		Obj("mainmenulanguage").AddComponent<mainmenulanguage>();
		Obj("push").AddComponent<Push>();
		Obj("storekit").AddComponent<storekit>();

		GameObject mainObj = Obj("mainmenu");
		mainmenu main = mainObj.AddComponent<mainmenu>();
		foreach (UITweener tween in toMainmenu)
			tween.eventReceiver = mainObj;
		main.loadingSlider = loadingSlider;
		main.rateMenu = rateMenu;
		main.ratePanelText = ratePanelText;
		main.rateYes = rateYes;
		main.rateNo = rateNo;
		main.labelRateTh2 = labelRateTh2;
		main.labelBuyTh2 = labelBuyTh2;
		main.labelInfoTh2 = labelInfoTh2;
		main.labelVeyaTh1 = labelVeyaTh1;
		main.labelVeyaTh2 = labelVeyaTh2;
		main.labelBuyTh3 = labelBuyTh3;
		main.labelInfoTh3 = labelInfoTh3;
		main.labelBuyPopupTh3 = labelBuyPopupTh3;
		main.themaInfo02 = info2;
		main.themaInfo03 = info3;
		main.themaBuy03Alt = buyAlt;
		main.mainmenuRate = mainmenuRate;
		main.mainmenuMoreGame = mainmenuMoreGame;
	}

	/// Two tweens on the object: group 1 opens it, group 2 closes it, each calling "OnFinish" on it.
	static void OpenClose(GameObject go, float shownY, float hiddenY)
	{
		float x = go.transform.localPosition.x;
		TweenPosition open = Tween<TweenPosition>(go, go, "OnFinish", 1);
		open.from = new Vector3(x, hiddenY);
		open.to = new Vector3(x, shownY);
		TweenPosition close = Tween<TweenPosition>(go, go, "OnFinish", 2);
		close.from = open.to;
		close.to = open.from;
	}

	static void OldMenu()
	{
		GameObject menuObj = Obj("menu");
		level_selects menu = menuObj.AddComponent<level_selects>();
		GameObject startObj = Obj("btnStart", null, 400, 300);
		OpenClose(startObj, 300, -500);
		Label("lbStart", startObj);
		GameObject settingObj = Obj("btnSetting", null, 400, 200);
		OpenClose(settingObj, 200, -500);
		Label("lbSetting", settingObj);
		btnStart start = startObj.AddComponent<btnStart>();
		btnSetting setting = settingObj.AddComponent<btnSetting>();
		start.bSetting = setting;
		setting.bStart = start;

		thema[] themes = new thema[3];
		for (int t = 0; t < 3; t++)
		{
			GameObject themeObj = Obj("thema0" + (t + 1), null, 200 + t * 200, 1000);
			OpenClose(themeObj, 240, 1000);
			themes[t] = themeObj.AddComponent<thema>();
			themes[t].themaNo = t + 1;
		}
		for (int t = 0; t < 3; t++)
		{
			themes[t].thema2 = themes[(t + 1) % 3];
			themes[t].thema3 = themes[(t + 2) % 3];
		}

		GameObject pa = Obj("pa", null, 3.3f, 500);
		level_panel panel = pa.AddComponent<level_panel>();
		Tween<TweenPosition>(pa, pa, "OnEndTween");
		panel.loading = Hidden(Obj("loading", pa));
		panel.slider = Hidden(Obj("slider", pa));
		panel.slider.AddComponent<UISlider>();
		for (int i = 1; i <= 30; i++)
			Obj("level" + i.ToString("00"), pa).AddComponent<level_select_button>().levelNo = i;

		GameObject panelsettingObj = Obj("panelsetting", null, -800, 0);
		panelsettingObj.AddComponent<panelsetting>();
		Tween<TweenPosition>(panelsettingObj, null, null);
		GameObject sound = Obj("sound", panelsettingObj);
		sound.AddComponent<soundButton>();
		Label("sound_label", sound);
		GameObject language = Obj("language", panelsettingObj);
		language.AddComponent<languageButton>();
		Label("language_label", language);
		GameObject controls = Obj("controls", panelsettingObj);
		controls.AddComponent<controlsButton>();
		Label("controls_label", controls);
		GameObject panelsoundObj = Obj("panelsound", null, 1200, 10);
		panelsoundObj.AddComponent<panelsound>();
		Tween<TweenPosition>(panelsoundObj, null, null);
		SoundSlider(panelsoundObj);
		GameObject panellanguageObj = Obj("panellanguage", null, 1200, 10);
		panellanguageObj.AddComponent<panellanguage>();
		Tween<TweenPosition>(panellanguageObj, null, null);
		GameObject panelcontrolsObj = Obj("panelcontrols", null, 1200, 10);
		panelcontrolsObj.AddComponent<panelcontrols>();
		Tween<TweenPosition>(panelcontrolsObj, null, null);

		Obj("back", null, 40, 440).AddComponent<closebutton>().backControl = menuObj;
		Label("lbBuy_thema3", Obj("buy_thema3"));
		Obj("mainmenulanguage").AddComponent<mainmenulanguage>();

		menu.panelsetting = panelsettingObj;
		menu.panel = pa;
		menu.startButton = startObj;
		menu.settingButton = settingObj;
		menu.thema01 = themes[0].gameObject;
		menu.thema02 = themes[1].gameObject;
		menu.thema03 = themes[2].gameObject;
	}

	/// Sets the script's public field, as the scene file did.
	static void Set(Component script, string field, object value)
	{
		script.GetType().GetField(field).SetValue(script, value);
	}

	/// Four wheel colliders and four model wheels, under the names that the vehicles' scripts give them.
	static void Wheels(Component vehicle)
	{
		foreach (string wheel in new[] { "OnSol", "OnSag", "ArkaSol", "ArkaSag" })
		{
			Set(vehicle, "teker" + wheel, Obj("teker" + wheel, vehicle.gameObject).AddComponent<WheelCollider>());
			Set(vehicle, "modelTeker" + wheel, Obj("modelTeker" + wheel, vehicle.gameObject).transform);
		}
	}

	/// Theme 1 gokart ("T1_"), 2 jeep ("T2_"), 3 forklift ("T3_").
	static void Level(int theme, int level)
	{
		Obj("Directional light").AddComponent<Light>().intensity = 0.8f;
		Camera ui = UICamera();
		GameObject[] cams = new GameObject[3];
		string[] camNames = { "MainCam", "Camera1", "Camera2" };
		for (int i = 0; i < 3; i++)
		{
			cams[i] = Obj(camNames[i], null, 0, 5, 480 - i * 10);
			cams[i].AddComponent<Camera>();
			cams[i].AddComponent<AudioListener>();
		}
		GameObject camcontrolObj = Obj("camcontrol");
		camcontrol cc = camcontrolObj.AddComponent<camcontrol>();
		cc.MainCam = cams[0];
		cc.Camera1 = cams[1];
		cc.Camera2 = cams[2];
		cc.NGuiCamera = ui.gameObject;

		GameObject wheelControl = Obj("direksiyonControl");
		GameObject wheel = Target("direksiyon", wheelControl, "direksiyon", 125, 125, 250, 250);
		direksiyon_01 steering = wheel.AddComponent<direksiyon_01>();
		steering.kamera = ui;
		steering.direksiyon = wheel;
		steering.direksiyonTexture = Obj("direksiyonTexture", wheelControl, 125, 125);
		steering.direksiyonTexture.AddComponent<UITexture>();
		GameObject gasBrake = Obj("gazfren");
		gasBrake.AddComponent<gazfrengear>().kamera = ui;
		Target("gaz", gasBrake, "gaz", 720, 100, 100, 150);
		Target("fren", gasBrake, "fren", 580, 60, 150, 100);
		GameObject gearObj = Target("gear", null, "gear", 720, 250, 60, 120);
		gearObj.AddComponent<gear>();
		ImageButton(gearObj, "vites_ileri");

		GameObject panelObj = Obj("camcontrolpanel", null, 0, 420);
		camcontrolpanel panel = panelObj.AddComponent<camcontrolpanel>();
		Tween<TweenPosition>(panelObj, null, null);
		for (int i = 0; i < 3; i++)
		{
			camclick click = Obj("cam" + i, panelObj, 300 + i * 100, 0).AddComponent<camclick>();
			click.camNo = i;
			click.cControl = cc;
		}
		UISlider zoom = Obj("Slider", panelObj, 700, 0).AddComponent<UISlider>();
		zoom.eventReceiver = camcontrolObj;
		Obj("camselect", null, 760, 440).AddComponent<camselectbutton>().camControlPanel = panel;

		GameObject pauseView = Obj("pauseView");
		Label("lbPause", Obj("pauseback", pauseView));
		Obj("continue", pauseView).AddComponent<pauseEndPause>();
		Obj("replay", pauseView).AddComponent<pauseReplayMenu>();
		Obj("menu", pauseView).AddComponent<pauseBackMenu>();
		Obj("pause", null, 40, 440).AddComponent<pausemenu>().pauseView = Hidden(pauseView);

		GameObject finishObj = Obj("finishpanel");
		finishpanel finish = finishObj.AddComponent<finishpanel>();
		finishObj.AddComponent<UIPanel>();
		Tween<TweenScale>(finishObj, finishObj, "OnFinishTween");
		Label("lbSucc", finishObj);
		Label("labelSN", finishObj).font = finishObj.AddComponent<UIFont>();
		GameObject cursor = Obj("cursor", finishObj);
		cursor.AddComponent<UISprite>().atlas = finishObj.AddComponent<UIAtlas>();
		Tween<TweenRotation>(cursor, finishObj, null);
		Obj("btn_next", finishObj).AddComponent<finishpanel_next>();
		Obj("btn_replay", finishObj).AddComponent<finishpanel_replay>();
		Obj("btn_menu", finishObj).AddComponent<finishpanel_backmenu>();
		GameObject[] starObjs = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			starObjs[i] = Obj("star" + (i + 1), finishObj);
			starObjs[i].AddComponent<star>();
		}
		Tween<TweenScale>(starObjs[0], starObjs[0], "OnComp").enabled = true;
		finish.star1 = starObjs[0];
		finish.star2 = starObjs[1];
		finish.star3 = starObjs[2];
		GameObject gameover = Obj("gameover");
		gameover.AddComponent<UIPanel>();
		Label("Label", gameover);
		Obj("btn_replay", gameover).AddComponent<finishpanel_replay>();
		Obj("btn_menu", gameover).AddComponent<finishpanel_backmenu>();

		Obj("finish", null, 0, 0, 600).tag = "finish";
		if (theme == 3)
		{
			Obj("container", null, 20, 0, 550).tag = "container";
			Obj("box", null, -20, 0, 550).tag = "box";
		}
		else
		{
			Obj("engel", null, 20, 0, 550).tag = "engel";
			Obj("kaldirim", null, -20, 0, 550).tag = "kaldirim";
		}

		GameObject car = Obj(new[] { "gokart_car", "jeep", "forklift" }[theme - 1], null, 0, 0, 500);
		car.AddComponent<Rigidbody>();
		car.AddComponent<BoxCollider>();
		for (int i = 0; i < (theme == 3 ? 5 : 3); i++)
			car.AddComponent<AudioSource>();
		Component vehicle = car.AddComponent(new[] { "CarControl", "CarControlJeep", "forklift" }[theme - 1]);
		Wheels(vehicle);
		Set(vehicle, "level", level);
		Set(vehicle, "finishpanel", finishObj);
		Set(vehicle, "gameover", gameover);
		if (theme == 2)
		{
			car.tag = "jeep";
			GameObject traffic = Obj("trafficCar", null, 30, 0, 520);
			traffic.AddComponent<Rigidbody>();
			traffic.AddComponent<BoxCollider>();
			animasyoncar a = traffic.AddComponent<animasyoncar>();
			Wheels(a);
			GameObject start = Obj("carTrigger", null, 10, 0, 510);
			start.AddComponent<BoxCollider>();
			start.AddComponent<caranmTrigger>()._car = a;
			foreach (string turn in new[] { "sol", "sag", "dur", "devam" })
			{
				GameObject t = Obj(turn, null, 40, 0, 530);
				t.tag = turn;
				t.AddComponent<BoxCollider>();
			}
			GameObject barrier = Obj("barrier", null, 0, 0, 540);
			barrier.AddComponent<BoxCollider>();
			GameObject arm = Obj("giriscikis", barrier);
			Tween<TweenRotation>(arm, null, null);
			barrier.AddComponent<barAnimasyon>().giriscikis = arm;
			GameObject lift = Obj("elevator", null, 0, 0, 560);
			lift.AddComponent<asansor>();
			TweenPosition up = Tween<TweenPosition>(lift, null, null);
			up.from = lift.transform.localPosition;
			up.to = new Vector3(0, 10, 560);
		}
		else if (theme == 3)
		{
			Set(vehicle, "paletTween", Tween<TweenPosition>(Obj("palet", car, 0, 0.7669046f, 3.450415f), car, null));
			GameObject load = Obj("yuk", car, 0, 1, 3.45f);
			load.tag = "yuk";
			load.AddComponent<BoxCollider>();
			load.AddComponent<yuk>();
			Obj("zemin", null, 0, -1, 500).tag = "zemin";
			Obj("container2", null, 30, 0, 550).tag = "container2";
			GameObject drop = Obj("dropZone", null, 0, 0, 580);
			drop.AddComponent<BoxCollider>();
			drop.AddComponent<finishThema03>();
		}
		Hidden(finishObj);
		Hidden(gameover);
	}

	/// The scripts made to try the controls.
	static void Test()
	{
		Camera ui = UICamera();
		Target("wheel", null, "direksiyon", 125, 125, 240, 240);
		Target("brake", null, "fren", 580, 60, 150, 100);
		GameObject testObj = Obj("test");
		UISlider sensitive = Obj("sensitive", testObj).AddComponent<UISlider>();
		sensitive.eventReceiver = testObj;
		test t = testObj.AddComponent<test>();
		t.kamera = ui;
		t.sensitiveSlider = sensitive;
		t.spr = Obj("spr", testObj, 125, 125);
		t.gSpr = Obj("gSpr", testObj);
		t.label = Label("testLabel", testObj);
		Label("Label", null);
		Obj("fren").AddComponent<fren>().kamera = ui;
		Obj("touchGasFren").AddComponent<touchGasFren>();
		Obj("touchManager").AddComponent<touchManager>();
		GameObject zoom = Obj("zoom", null, 400, 40);
		zoom.AddComponent<UISlider>();
		zoom.AddComponent<zoomcontrol>();
	}
}
