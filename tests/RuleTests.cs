using System.Linq;
using UnityEngine;
using Xunit;

/// The rules that the jobs rest on: stars, locks, the old menu's back count, the controls, the pause.
public class RuleTests : Game
{
	static int Stars(ulong seconds)
	{
		GameObject panel = Host.objects.First(o => o.name == "finishpanel");
		panel.SetActive(true);
		panel.GetComponent<finishpanel>().ShowStars(1, seconds, 2);
		return new[] { "star1", "star2", "star3" }.Count(s => Find("finishpanel/" + s) != null);
	}

	[Fact]
	public void StarsFollowTheLevelsTimeAndAReplayAddsOnlyWhatItBetters()
	{
		Run("load T1_1");
		Assert.Equal(1, Stars(11));
		Assert.Equal(1, PlayerPrefs.GetInt("TOTALSTARS2"));
		Assert.Equal(2, Stars(6));
		Assert.Equal(2, PlayerPrefs.GetInt("TOTALSTARS2"));
		Assert.Equal(2, PlayerPrefs.GetInt("THEMA_2_LEVEL_1"));
		Assert.Equal(1, Stars(12));
		Assert.Equal(2, PlayerPrefs.GetInt("TOTALSTARS2"));
		Assert.Equal(2, PlayerPrefs.GetInt("THEMA_2_LEVEL_1"));
		Assert.Equal(3, Stars(5));
		Assert.Equal(3, PlayerPrefs.GetInt("TOTALSTARS2"));
		Assert.Equal(3, Stars(0));
		Assert.Equal(3, PlayerPrefs.GetInt("TOTALSTARS2"));
		Assert.Equal(1, PlayerPrefs.GetInt("LASTLEVEL_2"));
	}

	[Fact]
	public void ThemesStayLockedBelowTheirThresholds()
	{
		PlayerPrefs.SetInt("TOTALSTARS1", 49);
		PlayerPrefs.SetInt("TOTALSTARS2", 80);
		Run("load newmenu");
		Assert.Equal("thema_1_lock", Sprite("thema01"));
		Assert.Equal("thema_3_lock", Sprite("thema03"));

		PlayerPrefs.SetInt("RATEUS_", 1);
		Run("load newmenu");
		Assert.Equal("thema_1_norm", Sprite("thema01"));
		Assert.Equal("thema_3_lock", Sprite("thema03"));

		PlayerPrefs.SetInt("pm_theme_3", 1);
		Run("load newmenu");
		Assert.Equal("thema_3_norm", Sprite("thema03"));
	}

	[Fact]
	public void TheForkliftListHasTwoPagesAndOpensFromItsLevels()
	{
		Run("load T3_4", "collide forklift container", "click gameover/btn_menu", "frames 40");
		Assert.Equal(new Vector3(0, 0, 0), At("pLevelSelect"));
		Assert.NotNull(Find("lv_20"));
		Assert.Null(Find("lv_21"));
		Run("click sellNext", "frames 40", "click sellNext", "frames 40");
		Assert.Equal(new Vector3(0, 0, 0), At("page2"));
		Assert.Equal("lsNavigation_disable", Sprite("sellNext"));
		Run("click sellBack", "frames 40");
		Assert.Equal(new Vector3(0, 0, 0), At("page1"));
		Assert.Equal("lsNavigation_disable", Sprite("sellBack"));
		Run("click lv_01", "frames 1");
		Assert.Equal("T3_1", Host.scene);
	}

	[Fact]
	public void TheOldMenuStepsBackByItsCountAndWaitsForItsAnimations()
	{
		Run("load start", "click btnStart", "frames 40", "click thema02", "frames 40", "click back", "click back", "frames 40");
		Assert.Equal(new Vector3(3.3f, 500, 0), At("pa"));
		Assert.Equal(240f, At("thema01").y);
		Run("key escape", "frames 40");
		Assert.Equal(1000f, At("thema01").y);
		Assert.Equal(300f, At("btnStart").y);
		Assert.False(Host.quit);
		Run("click back");
		Assert.True(Host.quit);
	}

	[Fact]
	public void TheSteeringWheelStopsAt36AndComesBackByTwo()
	{
		Run("load T1_1");
		TurnWheel(71);
		Assert.Equal(36f, Wheel("gokart_car/tekerOnSol").steerAngle);
		Run("touch 1 0 0 ended", "frames 1");
		Assert.Equal(34f, Wheel("gokart_car/tekerOnSol").steerAngle);
		Run("frames 20");
		Assert.Equal(0f, Wheel("gokart_car/tekerOnSol").steerAngle);
	}

	[Fact]
	public void TheGearTakesOneTouchIn300msAndReversesTheGas()
	{
		Run("load T1_1", "touch 4 720 250 began", "frames 1", "touch 4 720 250 ended", "frames 1", "touch 4 720 250 began", "frames 1");
		Assert.Equal("vites_geri", Sprite("gear"));
		Assert.True(Get<gear>("gear").gearStatus);
		Run("touch 4 720 250 ended", "wait 0.4", "touch 4 720 250 began", "frames 1", "touch 4 720 250 ended", "touch 2 720 100 began", "frames 3");
		Assert.Equal("vites_ileri", Sprite("gear"));
		Assert.True(Get<gazfrengear>("gazfren").gazValue > 0);
	}

	[Fact]
	public void PauseIsIgnoredWhileTheLightIsDimmed()
	{
		Run("load T1_1", "click pause", "click pause");
		Assert.NotNull(Find("pauseView"));
		Assert.Equal(0.2f, Get<Light>("Directional light").intensity);
		Run("load T1_1", "collide gokart_car kaldirim", "click pause");
		Assert.Null(Find("pauseView"));
		Assert.NotNull(Find("gameover"));
	}
}
