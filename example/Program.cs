// The console player: it builds each scene's objects as the engine would load them, runs frames and takes typed input.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using CnControls;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Water;

public static class Program {

	public static void Main () {
		Run (Console.In, Console.Out);
	}

	/// <summary>
	/// Builders are registered before Player.Start, which resets prefs and time and builds scene 0
	/// at once; that scene's scripts get Awake and Start only on the first frame.
	/// </summary>
	public static void Run (TextReader input, TextWriter output) {
		Player.scenes[0] = Menusahnesi;
		Player.scenes[1] = Yarissahnesi;
		Player.scenes[2] = Arabasahnesi;
		Player.Start ();
		Read (input, output);
	}

	public static void Read (TextReader input, TextWriter output) {
		Player.Out = output;
		string line;
		// Ends at end of input or after a script calls Application.Quit; quit is checked before
		// each read, so no later line is consumed.
		while (!Player.quit && (line = input.ReadLine ()) != null) {
			// A failing command, such as a missing word, a bad number or an unknown object name
			// (GameObject.Find then gives null), prints its message and reading goes on.
			try {
				Komut (line, output);
			} catch (Exception e) {
				output.WriteLine ("Error: " + e.Message);
			}
		}
		if (Player.quit)
			output.WriteLine ("The player has quit.");
	}

	static void Komut (string line, TextWriter output) {
		// rest is everything after the first space of the untrimmed line, so "type hello world"
		// gives "hello world"; doubled spaces give empty words in w.
		string[] w = line.Trim ().Split (' ');
		string rest = line.Contains (' ') ? line.Substring (line.IndexOf (' ') + 1) : "";
		int number;
		switch (w[0]) {
		case "frames":
			// Stops early if a frame sets quit; the screen is printed once afterwards, even for
			// "frames 0".
			for (int i = int.Parse (w[1]); i > 0 && !Player.quit; i--)
				Player.Frame ();
			Ekran (output);
			break;
		// Input.GetKeyDown sees the key only during the next frame, because each Frame takes the
		// waiting set and starts a fresh one.
		case "press":
			Player.Press (w[1]);
			break;
		case "release":
			Player.Release (w[1]);
			break;
		case "click":
			// A numeric last word picks among buttons with the same label: "click Start Game 2"
			// presses the second button labelled "Start Game", while "click Start Game" presses
			// the first.
			if (w.Length > 2 && int.TryParse (w[w.Length - 1], out number))
				Player.Click (rest.Substring (0, rest.LastIndexOf (' ')), number);
			else
				Player.Click (rest, 1);
			break;
		case "type":
			Player.Type (rest);
			break;
		case "send":
			// Every component of the object gets the method, without an argument; an exception
			// inside a script is logged by Player.Call and does not reach the catch here.
			GameObject.Find (w[1]).SendMessage (w[2]);
			break;
		case "set":
			foreach (Component c in GameObject.Find (w[1]).GetComponents<Component> ())
				if (c.GetType ().Name == w[2]) {
					// Only public fields are found; the invariant culture means decimals are
					// written with a point, as in 0.5.
					FieldInfo field = c.GetType ().GetField (w[3]);
					field.SetValue (c, Convert.ChangeType (w[4], field.FieldType, CultureInfo.InvariantCulture));
				}
			break;
		case "trigger":
			// The other object's first Collider is passed as the argument, so that object needs
			// one.
			GameObject.Find (w[1]).SendMessage ("OnTriggerEnter", GameObject.Find (w[2]).GetComponent<Collider> ());
			break;
		case "show":
			Goster (GameObject.Find (w[1]), output);
			break;
		case "scene":
			// Loads at once and drops the current objects, unlike SceneManager.LoadScene from a
			// script, which waits for the end of the frame.
			Player.LoadScene (int.Parse (w[1]));
			break;
		case "":
			break;
		default:
			output.WriteLine ("Commands: frames N, press KEY, release KEY, click LABEL [N], type TEXT, send OBJECT METHOD, set OBJECT COMPONENT FIELD VALUE, trigger OBJECT OTHER, show OBJECT, scene N");
			break;
		}
	}

	// The GUI controls of the last frame and the text of each UI Text.
	static void Ekran (TextWriter output) {
		// Each frame adds 0.02 s at timeScale 1, so 50 frames from the start show 1.00.
		output.WriteLine ("-- time " + Time.time.ToString ("F2", CultureInfo.InvariantCulture) + " --");
		foreach (string control in Player.drawn)
			output.WriteLine (control);
		foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text> ())
			output.WriteLine ("Text " + text.gameObject.name + ": " + text.text);
	}

	// Its position and forward, and the public fields of its components.
	static void Goster (GameObject o, TextWriter output) {
		output.WriteLine (o.name + ": position " + o.transform.position + ", forward " + o.transform.forward + ", scale " + o.transform.localScale);
		foreach (Component c in o.GetComponents<Component> ()) {
			output.Write ("  " + c.GetType ().Name + ":");
			// Only public fields are listed, leaving out name and gameObject, which come from
			// Object and Component; the Transform is not among the components, which is why the
			// line above prints it.
			foreach (FieldInfo field in c.GetType ().GetFields ())
				if (field.DeclaringType != typeof(Component) && field.DeclaringType != typeof(UnityEngine.Object))
					output.Write (" " + field.Name + "=" + Convert.ToString (field.GetValue (c), CultureInfo.InvariantCulture));
			output.WriteLine ();
		}
	}

	/// <summary>
	/// The new object joins the current scene's list and stays until the next LoadScene; each
	/// frame, scripts run in the order their objects and components are created here.
	/// </summary>
	static GameObject Nesne (string ad, float x = 0, float y = 0, float z = 0) {
		GameObject o = new GameObject (ad);
		o.transform.position = new Vector3 (x, y, z);
		return o;
	}

	// Build index 0: the menu.
	static void Menusahnesi () {
		Nesne ("Menuscene").AddComponent<Menuscene> ();
		Nesne ("MyInterstitial").AddComponent<AdMobBannerInterstitial> ();
		Nesne ("TimeImg");
		GameObject menu = Nesne ("Menu");
		menu.AddComponent<Menu> ();
		menu.AddComponent<Wserversor> ();
		menu.AddComponent<Extipsor> ();
	}

	// Build index 1: the race, with the STI and its controls.
	static void Yarissahnesi () {
		GameObject control = Nesne ("CarControl");
		// Its public fields are filled before any frame runs, so the script's Awake and Start
		// already see them.
		EngineRun run = control.AddComponent<EngineRun> ();
		control.AddComponent<Engine> ();
		control.AddComponent<Direksiyon> ();
		control.AddComponent<SoldanDireksiyon> ();
		Nesne ("STI-Prefab", 0, 0.5f, 0).AddComponent<Rigidbody> ();
		run.Govede = Nesne ("Govde", 0, 0.5f, 0);
		run.Burun = Nesne ("burun", 0, 0.5f, 2);
		run.LF = Nesne ("LF", -1, 0.3f, 1.5f);
		run.RF = Nesne ("RF", 1, 0.3f, 1.5f);
		run.LR = Nesne ("LR", -1, 0.3f, -1.5f);
		run.RR = Nesne ("RR", 1, 0.3f, -1.5f);
		// These textures hold only a name, so the screen's DrawTexture lines show which one was
		// drawn.
		run.AsphaltRace1lap = new Texture { name = "AsphaltRace1lap" };
		run.AsphaltRace3lap = new Texture { name = "AsphaltRace3lap" };
		run.Slalom1 = new Texture { name = "Slalom1" };
		run.ForestTex = new Texture { name = "ForestTex" };
		run.NoneText = new Texture { name = "NoneText" };
		GameObject govdeCol = Nesne ("GovdeCol", 0, 0.5f, 0);
		govdeCol.AddComponent<GovdeColSc> ();
		govdeCol.AddComponent<Collider> ();
		Nesne ("MyCarGho", 0, 0.5f, 0);
		// Turned 90° about up, its forward is (1, 0, 0), pointing along +x.
		Nesne ("MyCarGho2", 200, 0.5f, 0).transform.Rotate (Vector3.up, 90);
		Nesne ("MyCarGho3", 0, 0.5f, 400);
		for (int i = 1; i <= 4; i++)
			Nesne ("Checkpoint" + i, 0, 0.5f, 100 * i).AddComponent<Collider> ();
		foreach (string ad in new[] { "StartBut", "Canvasici", "FGEUD", "FD", "HandBreakButton", "GearUpButton", "GearDownButton", "Tekerler", "OnTekerYon" })
			Nesne (ad);
		Nesne ("LFS", -1, 0.3f, 1.5f);
		Nesne ("RFS", 1, 0.3f, 1.5f);
		Nesne ("Devirgoster", 100, 50, 0);
		Nesne ("DevirZero", 60, 50, 0);
		Nesne ("Hizgoster", 300, 50, 0);
		Nesne ("HizZero", 260, 50, 0);
		Nesne ("Camera", 0, 3, -6);
		Nesne ("Camin", 0, 1.2f, 0.2f);
		Nesne ("Camout", 0, 3, -6);
		Nesne ("MyInterstitial").AddComponent<AdMobBannerInterstitial> ();
		Nesne ("Joystick").AddComponent<SimpleJoystick> ();
		foreach (string ad in new[] { "KMTx", "VitesTx", "VitesMode", "TimerTXT" })
			Nesne (ad).AddComponent<Text> ();
		GameObject water = Nesne ("Water", 0, -1, 0);
		// The chained assignment makes waterMaterial the renderer's own sharedMaterial, so the
		// values set next belong to the renderer.
		Material waterMaterial = water.AddComponent<Renderer> ().sharedMaterial = new Material ();
		waterMaterial.SetVector ("WaveSpeed", new Vector4 (19, 9, -16, -7));
		waterMaterial.SetFloat ("_WaveScale", 0.118f);
		water.AddComponent<WaterBasic> ();
		Nesne ("Scene1").AddComponent<Scene1Sc> ();
	}

	// Build index 2: the simple car.
	static void Arabasahnesi () {
		CarcontrolSc car = Nesne ("Car").AddComponent<CarcontrolSc> ();
		car.Mycar = Nesne ("Mycar", 0, 0.5f, 0);
		car.Mycar.AddComponent<Rigidbody> ();
		car.Govede = Nesne ("Govde", 0, 0.5f, 0);
		car.Burun = Nesne ("Burun", 0, 0.5f, 2);
		car.LF = Nesne ("LF", -1, 0.3f, 1.5f);
		car.RF = Nesne ("RF", 1, 0.3f, 1.5f);
		car.LR = Nesne ("LR", -1, 0.3f, -1.5f);
		car.RR = Nesne ("RR", 1, 0.3f, -1.5f);
		Nesne ("Byon");
		Nesne ("KMTx").AddComponent<Text> ();
		Nesne ("VitesTx").AddComponent<Text> ();
	}
}
