using System.Linq;
using BrireVel;
using UnityEngine;
using Xunit;

/// One short test a job of the game, driven through the player's scenes.
public class JobTests : Game
{
	[Fact]
	public void StartOpensTheMenuInEnglishAndAsksTheServices()
	{
		Run("load newmenu", "frames 60");
		Assert.Equal("START", Text("lbStart"));
		Assert.Equal("SETTING", Text("lbSetting"));
		Assert.Equal(new Vector3(0, 0, 0), At("pStart"));
		Assert.Null(Find("backButton"));
		Assert.Contains("net.solnozo.tools.Main.register()", output.ToString());
		Assert.Contains("Billing inventory query: pm_theme_2, pm_theme_3", output.ToString());
		Assert.Contains("Ad network popup asked for (False)", output.ToString());
		Run("click btnStart", "frames 60");
		Assert.NotNull(Find("backButton"));
		Run("load newmenu");
		Assert.Equal(2, PlayerPrefs.GetInt("PlayCount"));
	}

	[Fact]
	public void MenuNavigationStepsBackOneScreenAtATime()
	{
		Run("load newmenu", "frames 60", "click btnStart", "frames 60");
		Assert.Equal(new Vector3(-300, 0, 0), At("thema02"));
		Run("click thema02", "frames 60");
		Assert.Equal(new Vector3(0, 0, 0), At("pLevelSelect"));
		Run("click backButton", "frames 60");
		Assert.Equal(new Vector3(0, 1000, 0), At("pLevelSelect"));
		Assert.Equal(new Vector3(-300, 0, 0), At("thema02"));
		Run("click backButton", "frames 60");
		Assert.Equal(new Vector3(-1000, 0, 0), At("thema02"));
		Assert.Equal(new Vector3(0, 0, 0), At("pStart"));
		Run("click btnSetting", "frames 60");
		Assert.Equal(new Vector3(0, 0, 0), At("setting"));
		Run("click backButton", "frames 60");
		Assert.Equal(new Vector3(0, 1000, 0), At("setting"));
		Assert.Equal(new Vector3(0, 0, 0), At("pStart"));
		Run("click btnExit");
		Assert.True(Host.quit);
	}

	[Fact]
	public void ThemesUnlockByStars()
	{
		Run("load newmenu");
		Assert.Equal("thema_1_lock", Sprite("thema01"));
		Assert.Equal("", Text("thema1_label"));
		Run("click thema01");
		Assert.NotNull(Find("themaInfo02"));
		Run("click themaInfo02/close");
		Assert.Null(Find("themaInfo02"));
		Assert.Equal("thema_3_lock", Sprite("thema03"));
		Assert.NotNull(Find("buy_thema3"));
		Run("click thema03");
		Assert.NotNull(Find("themaInfo03"));
		Assert.Null(Find("themaInfo03/themaBuy03Alt"));

		PlayerPrefs.SetInt("TOTALSTARS1", 50);
		PlayerPrefs.SetInt("TOTALSTARS2", 80);
		PlayerPrefs.SetInt("LASTLEVEL_2", 3);
		Run("load newmenu");
		Assert.Equal("thema_1_norm", Sprite("thema01"));
		Assert.Equal("03/30", Text("thema1_label"));
		Assert.Equal("80/90", Text("thema1_star_label"));
		Assert.Equal("thema_3_norm", Sprite("thema03"));
		Assert.Null(Find("buy_thema3"));
	}

	[Fact]
	public void LevelSelectOpensPlayedAndNextLevelsOnly()
	{
		PlayerPrefs.SetInt("LASTLEVEL_1", 2);
		PlayerPrefs.SetInt("THEMA_1_LEVEL_1", 3);
		PlayerPrefs.SetInt("THEMA_1_LEVEL_2", 1);
		Run("load newmenu", "frames 60", "click btnStart", "frames 60", "click thema02", "frames 60");
		Assert.NotNull(Find("lv_25"));
		Assert.Null(Find("lv_26"));
		Assert.Equal("level_open_state_3", Sprite("lv_01"));
		Assert.Equal("level_open_state_1", Sprite("lv_02"));
		Assert.Equal("level_open_state", Sprite("lv_03"));
		Assert.Equal("level_lock_state", Sprite("lv_04"));
		Run("click lv_04", "frames 2");
		Assert.Equal("newmenu", Host.scene);
		Run("click sellNext", "frames 40");
		Assert.Equal(new Vector3(0, 0, 0), At("page2"));
		Assert.Equal("lsNavigation_norm", Sprite("sellBack"));
		Run("click lv_03");
		Assert.NotNull(Find("loadingSlider"));
		Run("frames 1");
		Assert.Equal("T2_3", Host.scene);
	}

	[Fact]
	public void SettingsSwitchLanguageControlAndSound()
	{
		Run("load newmenu", "frames 60", "click btnSetting", "frames 60", "click lang_tr");
		Assert.Equal("BASLAT", Text("lbStart"));
		Assert.Equal("DIGER", Text("lbMore"));
		Assert.Equal("tr", Sprite("lang_tr"));
		Assert.Equal("en_pasif", Sprite("lang_en"));
		Run("click gyro");
		Assert.Equal(1, PlayerPrefs.GetInt("CONTROL"));
		Assert.Equal("mn_gyro", Sprite("gyro"));
		Assert.Equal("mn_direksiyon_pasif", Sprite("drks"));
		Run("slide setting/soundSlider 0.3");
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("SOUND"));
		Assert.Equal("03", Text("setting/soundValue"));
		Run("load T1_1");
		Assert.All(Find("gokart_car").GetComponents<AudioSource>(), s => Assert.Equal(0.3f, s.volume));
	}

	[Fact]
	public void BuyingAThemeFailsUnpaidAndUnlocksOncePaid()
	{
		Run("load newmenu", "click buy_thema3", "frames 1");
		Assert.Contains("purchase failed", output.ToString());
		Assert.Equal("thema_3_lock", Sprite("thema03"));
		Assert.False(PlayerPrefs.HasKey("pm_theme_3"));

		GoogleIAB.paidForTest.Add("pm_theme_3");
		Run("click buy_thema3", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("pm_theme_3"));
		Assert.Equal("thema_3_norm", Sprite("thema03"));
		Assert.Null(Find("buy_thema3"));

		PlayerPrefs.DeleteKey("pm_theme_3");
		Run("load newmenu", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("pm_theme_3"));
		Assert.Equal("thema_3_norm", Sprite("thema03"));
	}

	[Fact]
	public void RateUsMoreGamesAndTheAdIcon()
	{
		PlayerPrefs.SetInt("PlayCount", 6);
		Run("load newmenu");
		Assert.Equal(LNG.LNG_TABLE[0, LNG.RATE_INFO], Text("rateMenu/ratePanelText"));
		Run("click rateMenu/no");
		Assert.Null(Find("rateMenu"));
		Run("load newmenu");
		Assert.Null(Find("rateMenu"));

		PlayerPrefs.SetInt("PlayCount", 16);
		Run("load newmenu", "click rateMenu/yes");
		Assert.Equal(1, PlayerPrefs.GetInt("RATEUS_"));
		Assert.Equal(1, PlayerPrefs.GetInt("AlreadyRated"));
		Assert.Equal("thema_1_norm", Sprite("thema01"));
		Assert.Contains("OpenURL market://details?id=com.example.app", output.ToString());
		Run("click btnMore");
		Assert.Contains("OpenURL market://search?q=pub:ExamplePublisher", output.ToString());
		Assert.Null(Find("networkIcon/spinner"));
		Run("click networkIcon", "frames 3");
		Assert.Contains("Ad network popup asked for (True)", output.ToString());
		Assert.NotEqual(0f, Find("networkIcon/spinner").transform.localEulerAngles.z);
	}

	[Fact]
	public void TheOlderMenuOpensALevelAndItsSettings()
	{
		Run("load start");
		Assert.Equal("START", Text("lbStart"));
		Run("click btnStart", "frames 40");
		Assert.Equal(240f, At("thema01").y);
		Run("click thema01", "frames 40");
		Assert.Equal("T1_", PlayerPrefs.GetString("THEMA"));
		Assert.Equal(new Vector3(3.3f, 0, 0), At("pa"));
		Run("click pa/level05", "frames 21");
		Assert.Equal("T1_5", Host.scene);

		Run("load start", "click btnSetting", "frames 40", "click panelsetting/sound", "frames 40");
		Assert.Equal(new Vector3(150, 10, 0), At("panelsound"));
		Run("click panelsetting/language", "frames 40");
		Assert.Equal(new Vector3(150, 10, 0), At("panellanguage"));
		Assert.Equal(new Vector3(1200, 10, 0), At("panelsound"));
		Run("click back", "frames 40");
		Assert.Equal(new Vector3(-800, 0, 0), At("panelsetting"));
		Assert.Equal(new Vector3(1200, 10, 0), At("panellanguage"));
		Run("key escape", "frames 1");
		Assert.True(Host.quit);
	}

	[Fact]
	public void DrivingTheGokart()
	{
		Run("load T1_1", "click camselect");
		TurnWheel(6);
		float steer = Wheel("gokart_car/tekerOnSol").steerAngle;
		Assert.True(steer > 0 && steer <= 36);
		Assert.NotEqual(0f, Find("direksiyonTexture").transform.localEulerAngles.z);
		Run("touch 1 0 0 ended", "frames 30");
		Assert.Equal(0f, Wheel("gokart_car/tekerOnSol").steerAngle);

		Run("touch 2 720 100 began", "frames 10");
		float gas = Get<gazfrengear>("gazfren").gazValue;
		Assert.True(gas > 0 && gas <= 1.05f);
		Assert.Equal(10 * gas, Wheel("gokart_car/tekerArkaSag").motorTorque);
		Assert.False(Get<camselectbutton>("camselect").togle);
		Assert.NotEqual(1f, Find("gokart_car").GetComponents<AudioSource>()[0].pitch);
		Run("touch 2 720 100 ended", "frames 1", "touch 3 580 60 began", "frames 1");
		Assert.Equal(500f, Wheel("gokart_car/tekerArkaSag").brakeTorque);
		Run("touch 3 580 60 ended", "touch 4 720 250 began", "frames 1", "touch 4 720 250 ended", "touch 2 720 100 began", "frames 2");
		Assert.Equal("vites_geri", Sprite("gear"));
		Assert.Equal(-8f, Wheel("gokart_car/tekerOnSol").motorTorque);

		PlayerPrefs.SetInt("CONTROL", 1);
		Run("load T1_1", "tilt 0.5", "frames 1");
		Assert.Equal(30f, Wheel("gokart_car/tekerOnSag").steerAngle);
	}

	[Fact]
	public void DrivingTheJeepWithTraffic()
	{
		Run("load T2_1", "touch 2 720 100 began", "frames 5");
		Assert.True(Wheel("jeep/tekerOnSol").motorTorque < 0);
		Run("trigger carTrigger jeep", "frames 3");
		Assert.True(Wheel("trafficCar/tekerOnSol").motorTorque < 0);
		Run("trigger trafficCar sol", "frames 1");
		Assert.Equal(-20f, Wheel("trafficCar/tekerOnSol").steerAngle);
		Run("trigger trafficCar sag", "frames 1");
		Assert.Equal(20f, Wheel("trafficCar/tekerOnSol").steerAngle);
		Run("collide trafficCar jeep", "frames 1");
		Assert.Equal(0f, Wheel("trafficCar/tekerOnSol").motorTorque);
		Assert.Equal(60f, Wheel("trafficCar/tekerOnSol").brakeTorque);
		Run("trigger trafficCar devam", "frames 1");
		Assert.Equal(0f, Wheel("trafficCar/tekerArkaSol").brakeTorque);
		Assert.True(Wheel("trafficCar/tekerArkaSol").motorTorque < 0);
		Run("trigger barrier jeep", "collide elevator jeep", "frames 40");
		Assert.Equal(270f, Find("barrier/giriscikis").transform.localEulerAngles.z);
		Assert.Equal(10f, At("elevator").y);
	}

	[Fact]
	public void DrivingTheForkliftAndDroppingItsLoad()
	{
		Run("load T3_1");
		TurnWheel(6);
		Assert.True(Wheel("forklift/tekerArkaSol").steerAngle < 0);
		Assert.Equal(0f, Wheel("forklift/tekerOnSol").steerAngle);
		Run("touch 1 0 0 ended", "touch 4 720 250 began", "frames 1", "touch 4 720 250 ended", "touch 2 720 100 began", "frames 20");
		Assert.Equal(8f, Wheel("forklift/tekerOnSol").motorTorque);
		Assert.True(Find("forklift").GetComponents<AudioSource>()[4].isPlaying);
		Run("frames 250");
		Assert.Equal(0f, Wheel("forklift/tekerOnSol").motorTorque);

		Run("load T3_1", "trigger dropZone yuk", "frames 40");
		Assert.NotNull(Find("finishpanel"));
		Assert.Equal(0.0592f, At("forklift/palet").y, 4);
		Run("load T3_1", "collide yuk zemin");
		Assert.NotNull(Find("gameover"));
	}

	[Fact]
	public void CrashShowsGameOver()
	{
		PlayerPrefs.SetInt("LANG", 1);
		Run("load T1_1", "collide gokart_car engel", "frames 1");
		Assert.Equal("KAZA", Text("gameover/Label"));
		Assert.Null(Find("gazfren"));
		Assert.Null(Find("direksiyonControl"));
		Assert.Equal(0.2f, Get<Light>("Directional light").intensity);
		Assert.True(Find("gokart_car").GetComponents<AudioSource>()[1].isPlaying);
		Assert.Contains("Interstitial ad shown", output.ToString());
		Assert.Equal(500f, Wheel("gokart_car/tekerOnSol").brakeTorque);
	}

	[Fact]
	public void FinishShowsStarsAndStoresProgress()
	{
		PlayerPrefs.SetInt("LANG", 1);
		Run("load T1_1", "collide gokart_car finish");
		Assert.Equal("! BASARDIN !", Text("lbSucc"));
		Assert.Equal("000\"", Text("labelSN"));
		Assert.NotNull(Find("finishpanel/star3"));
		Assert.Equal(1, PlayerPrefs.GetInt("LASTLEVEL_2"));
		Assert.Equal(3, PlayerPrefs.GetInt("THEMA_2_LEVEL_1"));
		Assert.Equal(3, PlayerPrefs.GetInt("TOTALSTARS2"));

		PlayerPrefs.SetInt("TOTALSTARS1", 72);
		Run("load T2_25", "collide jeep finish");
		Assert.Null(Find("btn_next"));
		Transform panel = Find("finishpanel").transform;
		string[] banners = Host.objects.Where(o => o.transform.parent == panel && o.name == "UILabel").Select(o => o.GetComponent<UILabel>().text).ToArray();
		Assert.Equal(new[] { LNG.LNG_TABLE[1, LNG.ENDTHEMA], LNG.LNG_TABLE[1, LNG.OPENTHEMA] }, banners);
	}

	[Fact]
	public void AfterALevelNextReplayOrMenu()
	{
		Run("load T1_1", "collide gokart_car finish", "click btn_next", "frames 1");
		Assert.Equal("T1_2", Host.scene);
		Run("collide gokart_car engel", "click btn_replay", "frames 1");
		Assert.Equal("T1_2", Host.scene);
		Run("collide gokart_car engel", "click gameover/btn_menu", "frames 1");
		Assert.Equal("newmenu", Host.scene);
		Run("frames 40");
		Assert.Equal(new Vector3(0, 0, 0), At("pLevelSelect"));
		Assert.NotNull(Find("lv_30"));
		Assert.Equal(0, PlayerPrefs.GetInt("REPLAYTHEMA"));
		Run("click backButton", "frames 60");
		Assert.Equal(new Vector3(-300, 0, 0), At("thema02"));
		Run("click backButton", "frames 60");
		Assert.Null(Find("backButton"));
	}

	[Fact]
	public void PauseContinueAndPauseAgain()
	{
		Run("load T2_1", "click pause");
		Assert.Equal("PAUSE", Text("pauseback/lbPause"));
		Assert.Equal(0.2f, Get<Light>("Directional light").intensity);
		Assert.Equal(500f, Wheel("jeep/tekerOnSol").brakeTorque);
		Run("click pauseView/continue");
		Assert.Null(Find("pauseView"));
		Assert.Equal(0.8f, Get<Light>("Directional light").intensity);
		Assert.Equal(0f, Wheel("jeep/tekerOnSol").brakeTorque);
		Run("click pause");
		Assert.NotNull(Find("pauseView"));
		Run("click pauseView/replay", "frames 1");
		Assert.Equal("T2_1", Host.scene);
		Assert.Null(Find("pauseView"));
		Run("click pause", "click pauseView/menu", "frames 1");
		Assert.Equal("newmenu", Host.scene);
		Run("load T2_1", "key escape", "frames 2");
		Assert.Equal("newmenu", Host.scene);
	}

	[Fact]
	public void CamerasAndTheirZoom()
	{
		Run("load T1_1", "click camselect", "frames 40");
		Assert.Equal(new Vector3(0, 160, 0), At("camcontrolpanel"));
		Run("click camcontrolpanel/cam1");
		Assert.True(Get<Camera>("Camera1").enabled);
		Assert.False(Get<Camera>("MainCam").enabled);
		Assert.True(Get<AudioListener>("Camera1").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("CAMSELECT"));
		Assert.Contains("AdMob banner", output.ToString());
		Run("slide camcontrolpanel/Slider 0.2");
		Assert.Equal(66f, Get<Camera>("Camera1").fieldOfView);
		Run("click camcontrolpanel/cam0", "click camcontrolpanel/cam1");
		Assert.Equal(66f, Get<Camera>("Camera1").fieldOfView);
		Assert.Equal(0.2f, Get<UISlider>("camcontrolpanel/Slider").sliderValue);
	}

	[Fact]
	public void KeyboardDrivingInTheEditor()
	{
		Run("platform WindowsEditor", "load T3_1", "axis Vertical 1", "axis Horizontal 1", "hold space", "frames 1");
		foreach (string wheel in new[] { "tekerOnSol", "tekerOnSag", "tekerArkaSol", "tekerArkaSag" })
			Assert.Equal(-10f, Wheel("forklift/" + wheel).motorTorque);
		Assert.Equal(-20f, Wheel("forklift/tekerArkaSag").steerAngle);
		Assert.Equal(90f, Wheel("forklift/tekerOnSol").brakeTorque);
		Run("load T1_1", "frames 1");
		Assert.Equal(10f, Wheel("gokart_car/tekerArkaSag").motorTorque);
		Assert.Equal(20f, Wheel("gokart_car/tekerOnSag").steerAngle);
	}

	[Fact]
	public void TheControlTries()
	{
		Run("load test", "touch 1 730 100 began", "touch 2 585 60 began", "frames 5");
		touchGasFren pedals = Get<touchGasFren>("touchGasFren");
		Assert.False(pedals.isGaz());
		Assert.False(pedals.isFren());
		Assert.Equal(10f, pedals.gazValue);
		Assert.Equal("True", Text("Label"));
		Run("touch 1 730 100 ended", "touch 2 585 60 ended", "frames 2");
		Assert.Equal("False", Text("Label"));
		Run("touch 1 730 100 began", "frames 1", "touch 1 400 300 moved", "frames 1", "touch 1 400 300 ended", "frames 1");
		Assert.True(pedals.isGaz());
		Run("touch 3 200 200 began", "frames 1", "touch 3 220 200 moved", "frames 1");
		Assert.Equal(0.8f, Get<touchManager>("touchManager").difAngle, 3);
		Run("mouse 200 200", "frames 1", "mouse 190 210", "frames 1");
		Assert.StartsWith("cur : ", Text("testLabel"));
		Assert.NotEqual(0f, Find("test/spr").transform.rotation.eulerAngles.z);
		Run("slide zoom 0.3");
		Assert.Contains("0.3", output.ToString());
	}

	[Fact]
	public void UserPrefsStoreEncodedAndMovePlainKeys()
	{
		UserPrefs.SetInt("coins", -42);
		UserPrefs.SetFloat("volume", 0.25f);
		UserPrefs.SetString("name", "Şoför");
		UserPrefs.SetString("empty", "");
		Assert.False(PlayerPrefs.HasKey("coins"));
		Assert.DoesNotContain(PlayerPrefs.values.Values, v => v.ToString().Contains("42") || v.ToString().Contains("Şoför"));
		Assert.Equal(-42, UserPrefs.GetInt("coins"));
		Assert.Equal(0.25f, UserPrefs.GetFloat("volume"));
		Assert.Equal("Şoför", UserPrefs.GetString("name"));
		Assert.Equal("", UserPrefs.GetString("empty", "unset"));

		PlayerPrefs.SetInt("plain", 7);
		Assert.False(UserPrefs.HasKey("plain"));
		Assert.Equal(7, UserPrefs.GetInt("plain", 0));
		Assert.False(PlayerPrefs.HasKey("plain"));
		Assert.True(UserPrefs.HasKey("plain"));
		UserPrefs.DeleteKey("plain");
		Assert.False(UserPrefs.HasKey("plain"));
		UserPrefs.DeleteAll();
		Assert.Equal(5, UserPrefs.GetInt("coins", 5));
	}

	[Fact]
	public void ToolsMeasureAndHitTest()
	{
		Assert.Equal(100f, Tools.GetNewSize(50, 200));
		Assert.Equal(350f, Tools.GetCenter_X(100, 800));
		Assert.Equal(190f, Tools.GetCenter_Y(100, 480));
		Rect box = new Rect(0, 0, 100, 100);
		Assert.True(Tools.IsToucTexture(box, new Touch { position = new Vector2(50, 430) }));
		Assert.False(Tools.IsToucTexture(box, new Touch { position = new Vector2(50, 50) }));
		Assert.True(Tools.IsToucMouseTexture(box, new Vector2(10, 470)));
	}
}
