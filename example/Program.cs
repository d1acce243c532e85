// The console player: it builds each scene's objects as the engine would load them, runs frames and takes typed input.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public static void Main () {
		Run (Console.In, Console.Out);
	}

	public static void Run (TextReader input, TextWriter output) {
		Player.scenes[0] = Menusahnesi;
		Player.Start ();
		Read (input, output);
	}

	public static void Read (TextReader input, TextWriter output) {
		Player.Out = output;
		string line;
		while (!Player.quit && (line = input.ReadLine ()) != null) {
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
		string[] w = line.Trim ().Split (' ');
		string rest = line.Contains (' ') ? line.Substring (line.IndexOf (' ') + 1) : "";
		int number;
		switch (w[0]) {
		case "frames":
			for (int i = int.Parse (w[1]); i > 0 && !Player.quit; i--)
				Player.Frame ();
			Ekran (output);
			break;
		case "press":
			Player.Press (w[1]);
			break;
		case "release":
			Player.Release (w[1]);
			break;
		case "click":
			if (w.Length > 2 && int.TryParse (w[w.Length - 1], out number))
				Player.Click (rest.Substring (0, rest.LastIndexOf (' ')), number);
			else
				Player.Click (rest, 1);
			break;
		case "type":
			Player.Type (rest);
			break;
		case "send":
			GameObject.Find (w[1]).SendMessage (w[2]);
			break;
		case "set":
			foreach (Component c in GameObject.Find (w[1]).GetComponents<Component> ())
				if (c.GetType ().Name == w[2]) {
					FieldInfo field = c.GetType ().GetField (w[3]);
					field.SetValue (c, Convert.ChangeType (w[4], field.FieldType, CultureInfo.InvariantCulture));
				}
			break;
		case "trigger":
			GameObject.Find (w[1]).SendMessage ("OnTriggerEnter", GameObject.Find (w[2]).GetComponent<Collider> ());
			break;
		case "show":
			Goster (GameObject.Find (w[1]), output);
			break;
		case "scene":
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
			foreach (FieldInfo field in c.GetType ().GetFields ())
				if (field.DeclaringType != typeof(Component) && field.DeclaringType != typeof(UnityEngine.Object))
					output.Write (" " + field.Name + "=" + Convert.ToString (field.GetValue (c), CultureInfo.InvariantCulture));
			output.WriteLine ();
		}
	}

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
}
