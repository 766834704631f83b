// The example: it plays the engine's part for the game's scripts on the engine stand-in. It builds
// each scene's objects with blank placeholder art, runs frames, plays the user's steps and prints
// what a player would see.
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
	public const float Frame = 1 / 30f;

	/// <summary>dotnet run --project example -- SCENE [STEP ...]</summary>
	public static void Main(string[] args)
	{
		Play(args.Length > 0 ? args[0] : "Logo", args.Skip(1).ToArray());
		Print();
	}

	/// <summary>Starts in the scene, then runs each step followed by 2 s of frames.</summary>
	public static void Play(string scene, params string[] steps)
	{
		Start(scene);
		Frames(2);
		Steps(steps);
	}

	public static void Steps(params string[] steps)
	{
		foreach (string step in steps)
		{
			Do(step);
			Frames(2);
		}
	}

	/// <summary>
	/// From a cleared engine, creates what lives across loads, then loads the scene at the end of a
	/// first frame.
	/// </summary>
	public static void Start(string scene)
	{
		Engine.Reset();
		GoogleIAB.reset();
		PlayGameServices.reset();
		WebViewTest.ismoreGamesShowing = GSConfig.isSignedIn = Menu.IsSinglePlayer = GUI_Menu.Gamestarted = PlayerController.RestrictTap = false;
		PlayerCollision.Score = 0;
		Engine.SceneLoader = Build;
		Add<AllSounds>("AllSounds", s => { s.BGSounds = Clips("BGSound", 3); s.OtherSounds = Clips("OtherSound", 6); });
		Add<SoundManager>("SoundManager");
		Add<BGSoundManager>("BGSoundManager");
		Add<exitPop>("exitPop");
		GameObject ads = Obj("AdsSdk");
		ads.AddComponent<gameConfigs>();
		ads.AddComponent<bannerConfigs>();
		ads.AddComponent<GameConfigs2015>();
		GameObject services = Obj("Services");
		services.AddComponent<GSConfig>();
		services.AddComponent<InAppPurchaseManager>();
		GameObject.DontDestroyOnLoad(services);
		Application.LoadLevel(scene);
		Engine.Step(0);
	}

	/// <summary>The engine's loader: builds the named scene.</summary>
	static void Build(string scene)
	{
		switch (scene)
		{
			case "Logo":
				Add<IntegerLogo>("IntegerLogo", Fill);
				Add<loadRotater>("loadRotater", Fill);
				break;
			case "gameConfigsDllJar":
				Application.LoadLevel("Menu");
				break;
			case "Menu":
				Add<Menu>("Menu", m => { Fill(m); m.moveLength = 3; m.CharacterRotAngle = 2; m.Settings_PopUp.SetActive(false); m.buyTransBG.SetActive(false); });
				break;
			case "Menu1":
				Add<Menu1>("Menu1");
				break;
			case "Game":
				MainCamera();
				Add<BackGround>("BackGround");
				GameObject player = Obj("Player");
				player.AddComponent<PlayerController>();
				player.AddComponent<PlayerCollision>();
				Add<GUI_Menu>("GUI_Menu", g => { g.MyPlayerClone = player; Hud(g); });
				Button("TapNPlay");
				GameObject ball = Add<EnemyBallController>("EnemyBall", b => b.Is_Turn = true).gameObject;
				ball.AddComponent<BoxCollider>();
				ball.AddComponent<Rigidbody>().isKinematic = true;
				foreach (string name in new[] { "Collider_Left", "Ball_Fall", "Stripe1", "Stripe2" })
					Obj(name).AddComponent<BoxCollider>().isTrigger = true;
				Add<DestroyInPos>("RisingCoin");
				iTween.MoveTo(Find("RisingCoin"), iTween.Hash("y", 16, "time", 3));
				Add<DestroyInSec>("Spark");
				Add<DestroyStrip>("Strip").gameObject.AddComponent<BoxCollider>();
				Add<rotateBomb>("Bomb");
				Add<rotateCoins>("Coin");
				Add<rotateCharHand>("Hand", h => { h.str = "z"; h.charAngle = 0; });
				Add<HoverEffect>("HoverBtn", Fill);
				break;
			case "GameOver":
				Add<GUI_Menu>("GUI_Menu", Hud);
				Add<GameOver>("GameOver", Fill);
				break;
			case "MultiplayerDemoScene":
				string[] buttons = { "Home", "Profile", "QuickRun", "PlayWithFriends", "Invitation", "Close_Profile" };
				for (int i = 0; i < buttons.Length; i++)
					Obj(buttons[i], 0, 4 - 1.5f * i).AddComponent<BoxCollider>();
				Camera camera = MainCamera();
				Add<ButtonsHandler>("ButtonsHandler", h => { h.UICamera = camera; Fill(h); h.ProgressIndicator.SetActive(false); });
				break;
			default:
				Console.WriteLine("The project has no scene named " + scene);
				break;
		}
	}

	/// <summary>
	/// One step: NAME taps that object, wait:SECONDS runs frames, gui:LABEL clicks an OnGUI button,
	/// enter:B:A sends A what the engine sends when B's collider enters it, offline cuts the
	/// internet, KEY=VALUE sets a PlayerPrefs value.
	/// </summary>
	public static void Do(string step)
	{
		string[] parts = step.Split(':');
		int number;
		if (parts[0] == "wait")
			Frames(float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture));
		else if (parts[0] == "gui")
		{
			GUI.clicked = parts[1];
			Engine.Step(Frame);
		}
		else if (parts[0] == "enter")
			Enter(parts[1], parts[2]);
		else if (step == "offline")
			Application.internetReachability = NetworkReachability.NotReachable;
		else if (step.Contains("="))
		{
			string[] pair = step.Split('=');
			if (int.TryParse(pair[1], out number))
				PlayerPrefs.SetInt(pair[0], number);
			else
				PlayerPrefs.SetString(pair[0], pair[1]);
		}
		else
			Tap(step);
	}

	public static void Frames(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Frame); i > 0; i--)
			Engine.Step(Frame);
	}

	public static GameObject Find(string name)
	{
		return Engine.Objects.FirstOrDefault(o => o.name == name);
	}

	/// <summary>
	/// A lobby button is touched where it stands, for ButtonsHandler to read; any other object gets
	/// OnMouseDown, and a button of that name is added where the scene has none.
	/// </summary>
	static void Tap(string name)
	{
		GameObject target = Find(name) ?? Button(name);
		if (!target.activeInHierarchy)
			Console.WriteLine(name + " is not shown");
		else if (target.GetComponent<Collider>() != null && target.GetComponent<OnMouseDownFun>() == null)
		{
			Input.touches = new[] { new Touch { position = Camera.main.WorldToScreenPoint(target.transform.position) } };
			Input.mouseButtonUp = true;
			Engine.Step(Frame);
			Input.touches = new Touch[0];
			Input.mouseButtonUp = false;
		}
		else
			target.SendMessage("OnMouseDown");
	}

	static void Enter(string moving, string receiver)
	{
		GameObject b = Find(moving), a = Find(receiver);
		if (b == null || a == null)
		{
			Console.WriteLine("No object named " + (b == null ? moving : receiver));
			return;
		}
		Collider bc = b.GetComponent<Collider>(), ac = a.GetComponent<Collider>();
		if (bc.isTrigger || ac != null && ac.isTrigger)
			a.SendMessage("OnTriggerEnter", bc);
		else
			a.SendMessage("OnCollisionEnter", new Collision(bc));
	}

	static GameObject Obj(string name, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		go.AddComponent<Renderer>();
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static Camera MainCamera()
	{
		GameObject go = Obj("Main Camera");
		go.transform.position = new Vector3(0, 0, -10);
		return go.AddComponent<Camera>();
	}

	static GameObject Button(string name)
	{
		GameObject go = Obj(name);
		go.AddComponent<OnMouseDownFun>();
		return go;
	}

	/// <summary>Adds the script to a new object and sets its fields before it wakes, as a scene does.</summary>
	static T Add<T>(string name, Action<T> set = null) where T : Component
	{
		GameObject go = Obj(name);
		go.SetActive(false);
		var script = go.AddComponent<T>();
		set?.Invoke(script);
		go.SetActive(true);
		return script;
	}

	/// <summary>Sets each empty object, component and texture field to a placeholder named after it.</summary>
	static void Fill(Component script)
	{
		foreach (var field in script.GetType().GetFields())
		{
			Type type = field.FieldType;
			if (field.IsStatic || field.GetValue(script) != null)
				continue;
			if (type == typeof(GameObject))
				field.SetValue(script, Find(field.Name) ?? Button(field.Name));
			else if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = Find(field.Name) ?? Obj(field.Name);
				field.SetValue(script, go.GetComponent(type) ?? go.AddComponent(type));
			}
			else if (type == typeof(Texture))
				field.SetValue(script, new Texture { name = field.Name });
		}
	}

	static void Hud(GUI_Menu hud)
	{
		Fill(hud);
		hud.SaveMePopUp.SetActive(false);
		hud.BuyCoinsPopUp.SetActive(false);
	}

	static AudioClip[] Clips(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => new AudioClip { name = name + i, length = 1 }).ToArray();
	}

	/// <summary>Each live object, the PlayerPrefs and the loaded level.</summary>
	public static void Print()
	{
		foreach (var go in Engine.Objects)
		{
			string line = go.name + (go.activeSelf ? "" : " (hidden)") + " at " + go.transform.position + " scale " + go.transform.localScale;
			if (go.GetComponent<Renderer>() != null)
				line += " alpha " + go.GetComponent<Renderer>().material.color.a.ToString("0.##");
			if (go.GetComponent<TextMesh>() != null)
				line += " text \"" + go.GetComponent<TextMesh>().text + "\"";
			Console.WriteLine(line);
		}
		Console.WriteLine("PlayerPrefs: " + string.Join(", ", Engine.Prefs.Select(p => p.Key + "=" + p.Value)));
		Console.WriteLine("Level: " + Application.loadedLevelName);
	}
}
