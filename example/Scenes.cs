// The host's part where Unity would load a scene file: each builder makes just the objects that
// the scene's scripts look up by name or tag, or bind through public fields.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Scenes
{
	/// <summary>
	/// LoadScene runs each builder with Engine.building set, so AddComponent here wakes nothing;
	/// new objects get Awake and OnEnable only after the builder returns, which is why fields
	/// assigned after AddComponent are already set when a script wakes.
	/// </summary>
	public static void Register()
	{
		Engine.Scenes["Splash"] = () =>
		{
			var g = Make("GameConfigs");
			g.AddComponent<GameConfigs>();
			g.AddComponent<AndroidInApps>();
			g.AddComponent<UnityAdsExample>();
		};
		Engine.Scenes["Menu"] = () =>
		{
			var menu = Canvas().AddComponent<MenuAnim>();
			menu.Title = Make("Title");
			menu.PlayBtn = Make("PlayBtn");
			menu.StoreBtn = Make("StoreBtn");
			menu.SoundBtn = Make("Sounds");
			menu.SoundBtn.AddComponent<RawImage>();
			menu.MoreBtn = Make("MoreBtn");
		};
		Engine.Scenes["Store"] = () => Canvas();
		Engine.Scenes["BallSelect"] = () =>
		{
			var locks = Canvas().AddComponent<CheckBallLocks>();
			locks.HomeBtn = Make("HomeBtn");
			locks.StoreBtn = Make("StoreBtn");
			var balls = Make("Balls");
			// Icons sit 1000 apart along x under Balls, BallIcon1 at 0 and BallIcon7 at 6000; each
			// icon from 2 up gets a child LockN, stored through reflection in the CheckBallLocks
			// field of that name, and a missing field would throw NullReferenceException.
			for (int i = 1; i <= 7; i++)
			{
				var ball = Make("BallIcon" + i, (i - 1) * 1000, 0, balls);
				ball.AddComponent<RotateBall>();
				if (i > 1) typeof(CheckBallLocks).GetField("Lock" + i).SetValue(locks, Make("Lock" + i, 0, 0, ball));
			}
		};
		Engine.Scenes["LevelSelect"] = () =>
		{
			var locks = Canvas().AddComponent<CheckLevelLocks>();
			locks.HomeBtn = Make("HomeBtn");
			locks.StoreBtn = Make("StoreBtn");
			var levels = Make("Levels");
			// Lock2 to Lock15 sit at x 1000 to 14000 under Levels, and level 1 gets no lock.
			for (int i = 2; i <= 15; i++) typeof(CheckLevelLocks).GetField("Lock" + i).SetValue(locks, Make("Lock" + i, (i - 1) * 1000, 0, levels));
		};
		Engine.Scenes["Loading"] = () => Make("Loading").AddComponent<Loading>();
		Engine.Scenes["GameScene"] = GameScene;
		Engine.Scenes["LevelComplete"] = () =>
		{
			var anim = Canvas().AddComponent<LevelCompleteAnim>();
			anim.NextBtn = Make("NextBtn");
			anim.RetryBtn = Make("RetryBtn");
			anim.HomeBtn = Make("HomeBtn");
			// RatePopUp starts at scale zero, so it stays hidden until something scales it up.
			Make("RatePopUp").transform.localScale = Vector3.zero;
		};
		Engine.Scenes["LevelFail"] = () =>
		{
			var anim = Canvas().AddComponent<LevelFailAnims>();
			anim.RetryBtn = Make("RetryBtn");
			anim.StoreBtn = Make("StoreBtn");
			anim.HomeBtn = Make("HomeBtn");
		};
	}

	/// <summary>
	/// Places the object at (x, 0, z) relative to its parent, or in world space for a root; y is
	/// always 0.
	/// </summary>
	static GameObject Make(string name, float x = 0, float z = 0, GameObject parent = null)
	{
		var g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, 0, z);
		return g;
	}

	/// <summary>The scene's canvas, whose buttons call ButtonActions.</summary>
	static GameObject Canvas()
	{
		var canvas = Make("Canvas");
		canvas.AddComponent<ButtonActions>();
		return canvas;
	}

	/// <summary>The ball starts at the origin; both enemies patrol the x axis ahead of it.</summary>
	static void GameScene()
	{
		// Ball1 to Ball7 all start at the origin as Player-tagged bodies with speed 10 and a
		// collider of the default 0.5 radius.
		var game = Make("GameManager").AddComponent<GameManager>();
		game.CommonCanvas = Make("CommonCanvas");
		game.TimeText = Make("TimeText", 0, 0, game.CommonCanvas).AddComponent<Text>();
		game.TargetText = Make("TargetText", 0, 0, game.CommonCanvas).AddComponent<Text>();
		game.MobileControls = Make("MobileControls");
		game.MobileControls.AddComponent<MobileControlRig>();
		foreach (var axis in new[] { "Horizontal", "Vertical" })
			Make(axis + "Scrollbar", 0, 0, game.MobileControls).AddComponent<InputAxisScrollbar>().axis = axis;
		game.Robo = Make("Robo", 0, -10);
		game.Robo.AddComponent<Animation>();
		game.RoboCamera = Make("RoboCamera");
		game.RoboCanvas = Make("RoboCanvas");
		game.HelpImage1 = Make("HelpImage1");
		game.HelpImage2 = Make("HelpImage2");
		for (int i = 1; i <= 7; i++)
		{
			var ball = Make("Ball" + i);
			ball.tag = "Player";
			ball.AddComponent<Rigidbody>();
			ball.AddComponent<SphereCollider>();
			ball.AddComponent<PlayerController>().speed = 10;
			typeof(GameManager).GetField("Ball" + i).SetValue(game, ball);
		}

		var cameras = Make("Cameras").AddComponent<FlipCamera>();
		cameras.Camera1 = Make("Camera1");
		cameras.Camera2 = Make("Camera2");
		cameras.PausePage = Make("PausePage");

		var walker = Make("EnemyCharacter", 20);
		// A radius of 1.5 plus a ball's 0.5 makes contact whenever the two centres are within 2
		// units.
		walker.AddComponent<SphereCollider>().radius = 1.5f;
		var character = walker.AddComponent<EnemyCharacter>();
		character.Enemy = Make("Enemy", 0, 0, walker);
		character.Enemy.AddComponent<Animation>();
		character.mt_endPoint = Make("EnemyCharacterEnd", 35).transform;
		character.mf_carSpeed = 5;
		character.DeadSound = Make("DeadSound").AddComponent<AudioSource>();

		var truck = Make("EnemyVehicle", 40);
		// The vehicle has the same contact distance as the walker, starting at x 40 with its end
		// point at x 60.
		truck.AddComponent<SphereCollider>().radius = 1.5f;
		var vehicle = truck.AddComponent<EnemyVehicle>();
		vehicle.mt_endPoint = Make("EnemyVehicleEnd", 60).transform;
		vehicle.mf_carSpeed = 5;
		vehicle.BlastSound = Make("BlastSound").AddComponent<AudioSource>();

		// The car has no collider, so Physics never reports it touching anything; its end point is
		// (50, 0, 30).
		var car = Make("Car", 0, 30);
		var driving = car.AddComponent<CarDriving>();
		driving.mt_endPoint = Make("CarEnd", 50, 30).transform;
		driving.mf_carSpeed = 10;
		for (int i = 1; i <= 4; i++) Make("Wheel" + i, 0, 0, car).AddComponent<RotateWheel>();
		Make("Pickup", 0, -20).AddComponent<Rotator>();

		var blood = Make("BloodParticles");
		// These are tagged as well as named, so FindWithTag can find them; the smoke carries the
		// tag fire.
		blood.tag = "blood";
		blood.AddComponent<ParticleSystem>();
		var smoke = Make("Smoke");
		smoke.tag = "fire";
		smoke.AddComponent<ParticleSystem>();
	}
}
