/*
 * Plays the game from Home with the example's text commands, clicking at points on the 1280 by 720
 * screen. It checks level loads, the GUI each frame draws, the timer's outcome, saved values, and
 * how many ad, URL and quit lines were written. A frame that takes a click has already recorded
 * what it drew, so a check on the drawn GUI runs one frame after the click.
 */
using UnityEngine;
using Xunit;

public class GameTests : GameTest
{
	[Fact]
	public void PlayLoadsTheLevelNamed()
	{
		Run("click 600 600");
		// Scene8 is index 2 in the build order.
		Assert.Equal((2, "Scene8"), (Application.loadedLevel, Application.loadedLevelName));
	}

	[Fact]
	public void StoreButtonsOpenTheGameAndMakerPages()
	{
		Run("click 300 650", "click 900 650");
		Assert.Equal(1, Lines("OpenURL https://play.google.com/store/apps/details?id=com.example.game"));
		Assert.Equal(1, Lines("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio"));
	}

	[Fact]
	public void EscapeTogglesTheExitBoxWithAnAdEachPressAndYesQuits()
	{
		Run("key Escape");
		Assert.True(Drawn("exit box"));
		Run("key Escape");
		Assert.False(Drawn("exit box"));
		// The extra frame draws the state that the click left behind.
		Run("key Escape", "click 400 430", "wait 0.02");
		Assert.False(Drawn("exit box"));
		Assert.Equal(0, Lines("Quit"));
		Run("key Escape", "click 400 340");
		Assert.Equal(1, Lines("Quit"));
		// Four presses give four StartApp lines: one per press, whether the press opens or closes
		// the box.
		Assert.Equal(4, Lines("StartApp ad shown"));
	}

	[Fact]
	public void MuteAndUnmuteSwapTheOneButtonDrawn()
	{
		Run("click 1190 60", "wait 0.02");
		Assert.True(AudioListener.pause);
		Assert.Equal((true, false), (Drawn("unmute"), Drawn("mute")));
		Run("click 1190 60", "wait 0.02");
		Assert.False(AudioListener.pause);
		Assert.Equal((false, true), (Drawn("unmute"), Drawn("mute")));
	}

	[Fact]
	public void CountdownShowsTheWholeSecondsLeft()
	{
		// Clicking Play takes two frames: one for the load and one for Scene8's first. After 25
		// more frames the timer has run 0.52 s and shows 2; at 1.02 s it shows 1.
		Run("click 600 600", "wait 0.5");
		Assert.Equal("2", Find<Timer>().GUI_text.text);
		Run("wait 0.5");
		Assert.Equal("1", Find<Timer>().GUI_text.text);
		Assert.Contains(Player.drawn, d => d.kind == "Label" && d.text == " 1");
	}

	[Fact]
	public void WonScene8IsSavedWithOneVideo()
	{
		Run("click 600 600", "wait 2");
		Assert.True(Find<Timer>().GameSucced);
		Assert.Equal(1, PlayerPrefs.GetInt("Scene8"));
		Assert.Equal(1, Lines("Heyzap video shown"));
		Assert.Equal(0, Lines("AdMob interstitial requested"));
	}

	[Fact]
	public void WonMenuGoesNextOrHomeAndLostMenuRetries()
	{
		Run("click 600 600", "wait 2");
		// Frames still run at timeScale 0, so the won menu's buttons work.
		Assert.Equal(0, Time.timeScale);
		Run("click 600 340");
		Assert.Equal("Scene10", Application.loadedLevelName);
		Run("wait 2", "click 600 440");
		Assert.Equal("Home", Application.loadedLevelName);

		Run("load Scene11");
		Timer lost = Find<Timer>();
		// Scene11 is lost as soon as it loads, because layout places two stags and the level needs
		// three.
		Assert.True(lost.GameFailed);
		Assert.Equal(0, Time.timeScale);
		Run("click 600 340");
		Assert.Equal("Scene11", Application.loadedLevelName);
		// A load removes every object and lays the level out again, so a new Timer shows that the
		// level was reloaded.
		Assert.NotSame(lost, Find<Timer>());
	}

	[Fact]
	public void PauseStopsTimeWithAnAdAndResumeGoesOn()
	{
		Run("click 600 600", "click 100 60");
		Timer timer = Find<Timer>();
		float left = timer.timer;
		Run("wait 0.5");
		// At timeScale 0 each frame's deltaTime is 0, so the countdown holds.
		Assert.Equal((0f, left), (Time.timeScale, timer.timer));
		Assert.True(Drawn("paused box"));
		Assert.Equal(1, Lines("Unity ad shown"));

		Run("click 600 310", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.True(timer.timer < left);
		Assert.False(Drawn("paused box"));
	}

	[Theory]
	[InlineData("Scene8", 1, true)]
	[InlineData("Scene8", 0, false)]
	[InlineData("Scene10", 2, true)]
	[InlineData("Scene10", 1, false)]
	[InlineData("Scene11", 3, true)]
	[InlineData("Scene11", 2, false)]
	[InlineData("Scene12", 2, true)]
	[InlineData("Scene12", 1, false)]
	[InlineData("Scene13", 1, true)]
	[InlineData("Scene13", 0, false)]
	[InlineData("Scene14", 1, true)]
	[InlineData("Scene14", 0, false)]
	public void StagsLeftDecideTheOutcomeAndWinsBeforeScene14AreSaved(string level, int stags, bool won)
	{
		// This runs a single frame instead of Run. The frame lays the level out at its end, and
		// the level's scripts have not started yet. That leaves time to add or untag stags before
		// any script runs.
		Application.LoadLevel(level);
		Player.Frame(0.02f);
		GameObject[] laidOut = GameObject.FindGameObjectsWithTag("stag");
		for (int i = laidOut.Length; i < stags; i++)
			new GameObject("Stag") { tag = "stag" };
		for (int i = stags; i < laidOut.Length; i++)
			laidOut[i].tag = "Untagged";

		Run("wait 2");
		Timer timer = Find<Timer>();
		Assert.Equal((won, !won), (timer.GameSucced, timer.GameFailed));
		Assert.Equal(won && level != "Scene14" ? 1 : 0, PlayerPrefs.GetInt(level));
	}

	[Fact]
	public void LostWhenTimeRunsOutWithLionsLeftWithOneAdPerLoad()
	{
		Run("load Scene10");
		Find<StagScript>().userDirection = new Vector3(0, 0, 0);
		Run("wait 1.5");
		Assert.False(Find<Timer>().GameFailed);
		Run("wait 1");
		Assert.True(Find<Timer>().GameFailed);
		Assert.Equal(1, Lines("AdMob interstitial requested"));

		Run("click 600 340");
		// The reload made a new lion, so its userDirection is set again.
		Find<StagScript>().userDirection = new Vector3(0, 0, 0);
		Run("wait 2.5");
		// Two losses give two AdMob lines: one request per loaded level, not one per frame after
		// losing.
		Assert.Equal(2, Lines("AdMob interstitial requested"));
	}
}
