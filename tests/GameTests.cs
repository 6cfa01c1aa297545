using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game from its first scene, as the example does, and plays it with typed commands.</summary>
public class GameTests
{
	/// <summary>
	/// Each product id is this prefix plus a suffix such as unlockall or noads.
	/// </summary>
	const string Sku = "com.ball.robot.transform.war.game.";
	readonly StringWriter log = new StringWriter();

	void Launch(params string[] owned)
	{
		// Reset comes first because it clears Objects, prefs and GoogleIAB.paid; the axes are
		// zeroed because Reset leaves CrossPlatformInputManager alone, so an earlier test's scroll
		// would carry over; the console is captured before Splash is built so its Awake output is
		// counted.
		Engine.Reset();
		CrossPlatformInputManager.SetAxis("Horizontal", 0);
		CrossPlatformInputManager.SetAxis("Vertical", 0);
		GoogleIAB.paid.AddRange(owned);
		log.GetStringBuilder().Clear();
		Console.SetOut(log);
		Scenes.Register();
		Engine.LoadScene("Splash");
	}

	static void Do(params string[] commands)
	{
		foreach (var command in commands) Program.Command(command);
	}

	/// <summary>
	/// Counts literal occurrences; Regex.Escape keeps the dots and plus signs in addresses from
	/// acting as patterns.
	/// </summary>
	int Logged(string text) => Regex.Matches(log.ToString(), Regex.Escape(text)).Count;

	static string Scene => SceneManager.GetActiveScene().name;
	/// <summary>
	/// Gives null for inactive objects too, so Assert.Null means gone or inactive, and ScaleX on
	/// such an object throws.
	/// </summary>
	static GameObject Find(string name) => GameObject.Find(name);
	static int Pref(string key) => PlayerPrefs.GetInt(key);
	static float ScaleX(string name) => Find(name).transform.localScale.x;

	/// <summary>From launch, past the menu's first ad, to the level, unlocked, with ball 1.</summary>
	void Play(int level)
	{
		Launch();
		// The unlocked count is set before the menus read it; wait 3 gets past Splash and the
		// menu's intro, and each 0.1 wait lets the queued scene load and its scripts start.
		PlayerPrefs.SetInt("TotalLevelsUnlocked", level);
		Do("wait 3", "press PlayBtn", "press Ball1Select", "wait 0.1", "press Level" + level, "wait 0.1");
		Assert.Equal("GameScene", Scene);
	}

	/// <summary>Runs frames until the condition holds, for at most the given seconds.</summary>
	static bool Until(Func<bool> condition, float seconds = 6)
	{
		// Checks before each frame and once more at the end, so 6 seconds allows at most 360
		// frames and a condition met on the last one still passes.
		for (int i = 0; i < seconds * 60 && !condition(); i++) Engine.Frame();
		return condition();
	}

	[Fact]
	public void Launch_KeepsConfigsMarksFirstLaunchRequestsAdStartsBillingAndLoadsMenu()
	{
		Launch();
		// Splash is still showing at 0.4 s, and Menu is showing by 0.6 s.
		Do("wait 0.4");
		Assert.Equal("Splash", Scene);
		Assert.Equal(1, Pref("isFirstTimeLaunch"));
		Assert.Equal(1, Logged("AdMob: interstitial requested"));
		Assert.Equal(1, Logged("total purchases: 0, total skus: 4"));
		Assert.True(Advertisement.isInitialized);
		Do("wait 0.2");
		Assert.Equal("Menu", Scene);
		Assert.NotNull(Find("GameConfigs"));
	}

	[Fact]
	public void Menu_SetsSoundIconAnimatesInAndSkipsTheFirstAd()
	{
		Launch();
		Do("wait 0.6");
		Assert.Equal("MusicOn", Find("Sounds").GetComponent<RawImage>().texture.name);
		Assert.True(Find("Title").transform.localPosition.y > 0);
		// PlayBtn is at scale 0 at 0.6 s and at 1 by 3.1 s.
		Assert.Equal(0, ScaleX("PlayBtn"));
		Do("wait 2.5");
		Assert.Equal(0, Find("Title").transform.localPosition.y);
		Assert.Equal(1, ScaleX("PlayBtn"));
		Assert.Equal(2, Pref("isFirstTimeLaunch"));
		Assert.Equal(0, Logged("shown"));
	}

	[Fact]
	public void SoundsBtn_MutesAndUnmutesAndSwapsTheIcon()
	{
		Launch();
		Do("wait 0.6", "press SoundsBtn");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("MusicOff", Find("Sounds").GetComponent<RawImage>().texture.name);
		// The round trip through Store rebuilds Menu, and the icon still reads MusicOff.
		Do("press StoreBtn", "press HomeBtn", "wait 0.1");
		Assert.Equal("MusicOff", Find("Sounds").GetComponent<RawImage>().texture.name);
		Do("press SoundsBtn");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("MusicOn", Find("Sounds").GetComponent<RawImage>().texture.name);
	}

	[Fact]
	public void MoreGamesAndRating_OpenTheStorePages()
	{
		Launch();
		Do("wait 0.6", "press MoreBtn");
		Assert.Equal(1, Logged("OpenURL https://play.google.com/store/apps/developer?id=Sample+Developer"));
		PlayerPrefs.SetInt("CurrentLevel", 2);
		// SceneManager.LoadScene only queues the scene, and the end of the next frame builds it.
		SceneManager.LoadScene("LevelComplete");
		Do("wait 0.3");
		Assert.Equal(1, ScaleX("RatePopUp"));
		Do("press RateLater", "wait 0.2");
		Assert.Equal(0, ScaleX("RatePopUp"));
		Assert.Equal(1, Pref("UserRated"));
		SceneManager.LoadScene("LevelComplete");
		Do("wait 0.3", "press RateNow", "wait 0.2");
		Assert.Equal(0, ScaleX("RatePopUp"));
		Assert.Equal(2, Pref("UserRated"));
		Assert.Equal(1, Logged("OpenURL https://play.google.com/store/apps/details?id=com.ball.robot.transform.war.game"));
	}

	[Fact]
	public void Navigation_ButtonsAndLoadingReachTheirScenes()
	{
		Launch();
		Do("wait 0.6", "press PlayBtn");
		Assert.Equal("BallSelect", Scene);
		Do("press HomeBtn");
		Assert.Equal("Loading", Scene);
		Do("wait 0.1");
		Assert.Equal("Menu", Scene);
		Do("press StoreBtn");
		Assert.Equal("Store", Scene);
		Loading.Levelname = string.Empty;
		SceneManager.LoadScene("Loading");
		Do("wait 0.1");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void BallSelect_SeedsLocksSlidesAndSelectsUnlockedBalls()
	{
		Launch();
		Do("wait 0.6", "press PlayBtn", "wait 0.1");
		Assert.Equal(1, Pref("TotalBallsUnlocked"));
		Assert.NotNull(Find("Lock2"));
		var balls = Find("Balls").transform;
		for (int i = 0; i < 7; i++) Do("press BallSelNext", "wait 0.7");
		// Seven Next presses reach -6000, six steps of 1000, so the seventh press stops at the
		// last icon; 0.7 s lets each slide finish.
		Assert.Equal(-6000, balls.localPosition.x);
		for (int i = 0; i < 7; i++) Do("press BallSelPrev", "wait 0.7");
		Assert.Equal(0, balls.localPosition.x);
		PlayerPrefs.SetInt("TotalBallsUnlocked", 3);
		Do("press HomeBtn", "wait 0.1", "press PlayBtn", "wait 0.1");
		Assert.Null(Find("Lock3"));
		Assert.NotNull(Find("Lock4"));
		Do("press Ball3Select", "wait 0.1");
		Assert.Equal(3, Pref("BallSelected"));
		Assert.Equal("LevelSelect", Scene);
	}

	[Fact]
	public void LevelSelect_SeedsLocksSlidesToNewestAndStartsUnlockedLevels()
	{
		Launch();
		Do("wait 0.6", "press PlayBtn", "press Ball1Select", "wait 0.3");
		Assert.Equal(1, Pref("TotalLevelsUnlocked"));
		Assert.NotNull(Find("Lock2"));
		var levels = Find("Levels").transform;
		Assert.Equal(0, levels.localPosition.x);
		for (int i = 0; i < 15; i++) Do("press LevelSelNext", "wait 0.7");
		// Fifteen presses stop at -14000, level 15, and one Prev steps back 1000.
		Assert.Equal(-14000, levels.localPosition.x);
		Do("press LevelSelPrev", "wait 0.7");
		Assert.Equal(-13000, levels.localPosition.x);
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 3);
		Do("press HomeBtn", "wait 0.1", "press PlayBtn", "press Ball1Select", "wait 0.3");
		// With three levels unlocked, the strip opens at -2000, showing level 3, the newest.
		Assert.Equal(-2000, Find("Levels").transform.localPosition.x);
		Assert.Null(Find("Lock3"));
		Assert.NotNull(Find("Lock4"));
		Do("press Level3", "wait 0.1");
		Assert.Equal("GameScene", Scene);
		// Level 3 stores its number, 60 seconds and a target of 5.
		Assert.Equal(new[] { 3, 60, 5 }, new[] { Pref("CurrentLevel"), Pref("LevelTime"), Pref("LevelTarget") });
	}

	[Fact]
	public void GameStart_ShowsSelectedBallThenRobotFlipThenControlsAndHelp()
	{
		Launch();
		PlayerPrefs.SetInt("TotalBallsUnlocked", 2);
		Do("wait 0.6", "press PlayBtn", "press Ball2Select", "wait 0.1", "press Level1", "wait 0.2");
		Assert.NotNull(Find("Ball2"));
		Assert.Null(Find("Ball1"));
		Assert.Equal("00 : 40", GameManager.instance.TimeText.text);
		Assert.Equal("0 / 2", GameManager.instance.TargetText.text);
		Assert.Null(Find("CommonCanvas"));
		Assert.Equal(0, ScaleX("MobileControls"));
		Assert.Null(Find("RoboCanvas"));
		Do("wait 1");
		Assert.NotNull(Find("RoboCanvas"));
		Assert.NotNull(Find("HelpImage1"));
		Do("press TransformButton");
		Assert.True(Find("Robo").GetComponent<Animation>().IsPlaying("RB_EnforcerFront Flip1"));
		Assert.Null(Find("HelpImage1"));
		Do("wait 1.6");
		Assert.Null(Find("Robo"));
		Assert.NotNull(Find("CommonCanvas"));
		Assert.Equal(1, ScaleX("MobileControls"));
		Do("wait 1");
		Assert.NotNull(Find("HelpImage2"));
		Do("wait 2");
		// The clock stays at 40 while HelpImage2 shows and runs only after the continue button.
		Assert.Equal("00 : 40", GameManager.instance.TimeText.text);
		Do("press Help2ContinueBtn", "wait 2.1");
		Assert.Null(Find("HelpImage2"));
		Assert.Equal("00 : 39", GameManager.instance.TimeText.text);
	}

	[Fact]
	public void Countdown_TicksEachSecondThenFailsTheLevel()
	{
		Play(1);
		Do("wait 1", "press TransformButton", "wait 2.6", "press Help2ContinueBtn", "wait 5.5");
		Assert.Equal("00 : 36", GameManager.instance.TimeText.text);
		// Thirty-five seconds from 36 leave 01, and one more second fails the level.
		Do("wait 35");
		Assert.Equal("GameScene", Scene);
		Assert.Equal("00 : 01", GameManager.instance.TimeText.text);
		Do("wait 1");
		Assert.Equal("LevelFail", Scene);
	}

	[Fact]
	public void Steering_ScrollbarsPushTheBall()
	{
		Play(1);
		Do("wait 1.1");
		Assert.NotNull(Find("EventSystem").GetComponent<EventSystem>());
		Assert.NotNull(Find("HorizontalScrollbar"));
		Do("scroll Horizontal 1", "scroll Vertical 0", "wait 1");
		// Horizontal at 1 and Vertical at 0 must carry Ball1 more than 4 units toward +x and -z
		// within a second.
		Assert.True(Find("Ball1").transform.position.x > 4);
		Assert.True(Find("Ball1").transform.position.z < -4);
	}

	[Fact]
	public void CameraAndPause_FlipPauseResumeRetryAndHome()
	{
		Play(1);
		Do("wait 1.1", "press FlipCameraFunc");
		Assert.Null(Find("Camera1"));
		Assert.NotNull(Find("Camera2"));
		Assert.Equal(2, Pref("CameraVal"));
		Do("press FlipCameraFunc");
		Assert.NotNull(Find("Camera1"));
		Assert.Equal(1, Pref("CameraVal"));
		Do("press PauseBtn");
		Assert.NotNull(Find("PausePage"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Time.timeScale);
		Do("press PlayBtn");
		Assert.Null(Find("PausePage"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, Time.timeScale);
		Do("press PauseBtn", "press RetryBtn", "wait 0.1");
		Assert.Equal("GameScene", Scene);
		Assert.Equal(1, Time.timeScale);
		Do("press PauseBtn", "press HomeBtn", "wait 0.1");
		Assert.Equal("Menu", Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Enemies_PatrolAndCountWhenHit()
	{
		Play(1);
		var car = Find("Car").transform;
		// The car must pass x 44 and come back under x 1, each within 6 seconds.
		Assert.True(Until(() => car.position.x > 44, 6));
		Assert.True(Until(() => car.position.x < 1, 6));
		Assert.True(Find("Enemy").GetComponent<Animation>().IsPlaying("Walking"));
		// Ball1 starts rolling along +x from the origin, toward the walker that the scene placed
		// at x 20.
		Do("scroll Horizontal 1");
		Assert.True(Until(() => Find("Enemy").GetComponent<Animation>().IsPlaying("Running")));
		Assert.True(Until(() => Find("BloodParticles").GetComponent<ParticleSystem>().isPlaying));
		Assert.True(Find("DeadSound").GetComponent<AudioSource>().isPlaying);
		// The walker goes between 0.45 and 0.55 s after the blood starts, and the hit counts as 1
		// of 2.
		Do("wait 0.45");
		Assert.NotNull(Find("EnemyCharacter"));
		Do("wait 0.1");
		Assert.Null(Find("EnemyCharacter"));
		Assert.Equal("1 / 2", GameManager.instance.TargetText.text);
		Assert.False(Find("BloodParticles").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Until(() => Find("Smoke").GetComponent<ParticleSystem>().isPlaying));
		Assert.True(Find("BlastSound").GetComponent<AudioSource>().isPlaying);
		// The vehicle goes between 0.95 and 1.05 s after the smoke, and the second hit completes
		// the level.
		Do("wait 0.95");
		Assert.NotNull(Find("EnemyVehicle"));
		Do("wait 0.1");
		Assert.Equal(2, Pref("TargetDone"));
		Assert.Equal("LevelComplete", Scene);
	}

	[Fact]
	public void LevelComplete_UnlocksNextPopsButtonsShowsAdAndNavigates()
	{
		Play(1);
		Do("wait 1.1", "scroll Horizontal 1");
		Assert.True(Until(() => Scene == "LevelComplete"));
		Do("wait 0.1");
		Assert.Equal(2, Pref("TotalLevelsUnlocked"));
		Assert.Equal(0, ScaleX("HomeBtn"));
		// There is no interstitial at 0.1 s, and there is one by 1.6 s, once the buttons are at
		// full scale.
		Assert.Equal(0, Logged("AdMob: interstitial shown"));
		Do("wait 1.5");
		Assert.Equal(1, ScaleX("HomeBtn"));
		Assert.Equal(1, Logged("AdMob: interstitial shown"));
		Do("press LcNextBtn", "wait 0.1");
		Assert.Equal("LevelSelect", Scene);
		SceneManager.LoadScene("LevelComplete");
		Do("wait 0.1", "press LcRetryBtn", "wait 0.1");
		Assert.Equal("GameScene", Scene);
	}

	[Fact]
	public void LevelFail_PopsButtonsShowsAdAndNavigates()
	{
		Launch();
		Do("wait 3");
		SceneManager.LoadScene("LevelFail");
		Do("wait 0.1");
		Assert.Equal(0, ScaleX("HomeBtn"));
		Do("wait 1.5");
		Assert.Equal(1, ScaleX("HomeBtn"));
		Assert.Equal(1, Logged("AdMob: interstitial shown"));
		Do("press LcRetryBtn", "wait 0.1");
		Assert.Equal("GameScene", Scene);
		SceneManager.LoadScene("LevelFail");
		Do("wait 0.1", "press StoreBtn");
		Assert.Equal("Store", Scene);
		SceneManager.LoadScene("LevelFail");
		Do("wait 0.1", "press HomeBtn", "wait 0.1");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void Store_UnpaidPurchasesFailAndQueryAgain()
	{
		Launch();
		Do("wait 0.6", "press StoreBtn", "press NoAds", "press UnlockLevels", "press UnlockBalls", "press UnlockAll");
		Assert.Equal(1, Logged("GoogleIAB: purchase " + Sku + "unlockall"));
		// Five lines: one at launch and one more after each of the four unpaid purchases.
		Assert.Equal(5, Logged("total purchases: 0, total skus: 4"));
		Assert.False(PlayerPrefs.HasKey("NoAdsBuy"));
		Assert.False(PlayerPrefs.HasKey("TotalBallsUnlocked"));
		Assert.False(PlayerPrefs.HasKey("TotalLevelsUnlocked"));
	}

	[Fact]
	public void Ads_SkipFirstCallThenInterstitialAndRequestNextAfterTwoMinutes()
	{
		Launch();
		Do("wait 3");
		Assert.Equal(0, Logged("shown"));
		Do("press StoreBtn", "press HomeBtn", "wait 2.5");
		// The first menu visit shows no ad, and returning from Store shows the AdMob interstitial.
		Assert.Equal(1, Logged("AdMob: interstitial shown"));
		Assert.Equal(1, Logged("AdMob: interstitial requested"));
		Do("wait 119");
		Assert.Equal(1, Logged("AdMob: interstitial requested"));
		Do("wait 1.2");
		// The next request is not made within 119 more seconds, but it is made 1.2 s after that.
		Assert.Equal(2, Logged("AdMob: interstitial requested"));
	}

	/// <summary>
	/// Gives the angle between the rotations before and after, in degrees, as 2 acos of the
	/// absolute dot product; the absolute value treats q and -q as one rotation, and Min keeps
	/// rounding above 1 from turning Acos into NaN. A quarter turn about y gives a dot of 0.7071
	/// and 90 degrees.
	/// </summary>
	static double Turned(Transform t, float seconds)
	{
		Quaternion a = t.rotation;
		Do("wait " + seconds);
		Quaternion b = t.rotation;
		double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		return 2 * Math.Acos(Math.Min(1, Math.Abs(dot))) * 180 / Math.PI;
	}

	[Fact]
	public void Spinning_TurnsAtEachRate()
	{
		Launch();
		Do("wait 0.6", "press PlayBtn");
		// Precision 0 compares after rounding to whole degrees: 50 times root 2, about 70.7,
		// rounds to 71; the wheel must turn 150 degrees in 0.3 s, and the pickup about 56.1
		// degrees in a second.
		Assert.Equal(50 * Math.Sqrt(2), Turned(Find("BallIcon1").transform, 1), 0);
		Do("press Ball1Select", "wait 0.1", "press Level1", "wait 0.1");
		Assert.Equal(150, Turned(Find("Wheel1").transform, 0.3f), 0);
		Assert.Equal(Math.Sqrt(15 * 15 + 30 * 30 + 45 * 45), Turned(Find("Pickup").transform, 1), 0);
	}

	[Fact]
	public void LockRules_HighCountsUnlockAllAndLockedButtonsDoNothing()
	{
		Launch();
		// Counts above the 7 balls and 15 levels that exist unlock everything without sliding the
		// level strip past 0.
		PlayerPrefs.SetInt("TotalBallsUnlocked", 8);
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 16);
		Do("wait 0.6", "press PlayBtn", "wait 0.1");
		for (int i = 2; i <= 7; i++) Assert.Null(Find("Lock" + i));
		Do("press Ball7Select", "wait 0.3");
		for (int i = 2; i <= 15; i++) Assert.Null(Find("Lock" + i));
		Assert.Equal(0, Find("Levels").transform.localPosition.x);

		Launch();
		// After a fresh launch, pressing the locked Ball2 and Level2 buttons leaves the scene and
		// the prefs unchanged.
		Do("wait 0.6", "press PlayBtn", "wait 0.1", "press Ball2Select", "wait 0.1");
		Assert.Equal("BallSelect", Scene);
		Assert.False(PlayerPrefs.HasKey("BallSelected"));
		Do("press Ball1Select", "wait 0.1", "press Level2", "wait 0.1");
		Assert.Equal("LevelSelect", Scene);
		Assert.False(PlayerPrefs.HasKey("CurrentLevel"));
	}

	[Fact]
	public void LevelCompleteRules_ReplayKeepsProgressAndRatePopUpStaysHidden()
	{
		Launch();
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 5);
		PlayerPrefs.SetInt("CurrentLevel", 3);
		Do("wait 0.6");
		SceneManager.LoadScene("LevelComplete");
		Do("wait 0.5");
		// Finishing level 3 with 5 already unlocked keeps 5; the rate pop-up stays at scale 0 for
		// level 3, and also for level 2 once UserRated is 2.
		Assert.Equal(5, Pref("TotalLevelsUnlocked"));
		Assert.Equal(0, ScaleX("RatePopUp"));
		PlayerPrefs.SetInt("CurrentLevel", 2);
		PlayerPrefs.SetInt("UserRated", 2);
		SceneManager.LoadScene("LevelComplete");
		Do("wait 0.5");
		Assert.Equal(0, ScaleX("RatePopUp"));
	}

	[Fact]
	public void ClockRules_OtherLevelsStartByThemselvesAndPauseStopsTheClock()
	{
		Play(2);
		// Level 2 clears its help screen by itself with no continue press; at 49 the pause holds
		// the clock for 5 s, and one second after resuming it reads 48.
		Do("wait 1.1", "press TransformButton", "wait 4.6");
		Assert.Null(Find("HelpImage2"));
		Assert.Equal("00 : 49", GameManager.instance.TimeText.text);
		Do("press PauseBtn", "wait 5");
		Assert.Equal("00 : 49", GameManager.instance.TimeText.text);
		Do("press PlayBtn", "wait 1");
		Assert.Equal("00 : 48", GameManager.instance.TimeText.text);
	}

	[Fact]
	public void SteeringRules_ForceFlipsWithTheCamera()
	{
		Play(1);
		Do("wait 1.1", "press FlipCameraFunc", "scroll Horizontal 1", "wait 1");
		// After the camera flips, the same full-right scroll sends Ball1 toward -x.
		Assert.True(Find("Ball1").transform.position.x < -4);
	}

	[Fact]
	public void AdRules_NoAdsBuyShowsNoneAndUnityAdsFillInWithinTwoMinutes()
	{
		Launch();
		// NoAdsBuy is set before any frame runs, and then no AdMob line of any kind and no ad may
		// appear.
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		Do("wait 3", "press StoreBtn", "press HomeBtn", "wait 2.5");
		Assert.Equal(0, Logged("AdMob:"));
		Assert.Equal(0, Logged("shown"));

		Launch();
		// Without it, the first return from Store shows the AdMob interstitial and the second a
		// Unity ad.
		Do("wait 3", "press StoreBtn", "press HomeBtn", "wait 2.5", "press StoreBtn", "press HomeBtn", "wait 2.5");
		Assert.Equal(1, Logged("AdMob: interstitial shown"));
		Assert.Equal(1, Logged("Unity Ads: ad shown"));
	}

	[Fact]
	public void StoreRules_PaidProductsUnlockAndRestoreOnRestart()
	{
		Launch();
		Do("wait 0.6", "press StoreBtn");
		// Paying is simulated by adding the product to GoogleIAB.paid before the button is
		// pressed.
		GoogleIAB.paid.Add(Sku + "unlockall");
		Do("press UnlockAll");
		Assert.Equal(7, Pref("TotalBallsUnlocked"));
		Assert.Equal(15, Pref("TotalLevelsUnlocked"));

		// A launch with noads already owned sets NoAdsBuy within 0.1 s, with no store press.
		Launch(Sku + "noads");
		Do("wait 0.1");
		Assert.Equal(1, Pref("NoAdsBuy"));
	}
}
