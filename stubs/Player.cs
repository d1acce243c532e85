// Stand-in for the Unity engine: the player loop. It loads scenes from their builders, runs the
// scripts' frames as Unity does (Awake and Start once, then Update and OnGUI each frame) and takes the
// input for the next frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public static class Player {
		public static TextWriter Out = Console.Out;
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		public static readonly List<string> drawn = new List<string> ();
		public static bool quit { get; internal set; }
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static int? nextScene;
		internal static string typed;
		internal static HashSet<string> keysDown = new HashSet<string> (), keysUp = new HashSet<string> ();
		static HashSet<string> nextDown = new HashSet<string> (), nextUp = new HashSet<string> ();
		static string clickLabel, nextClickLabel;
		static int clickNumber, nextClickNumber, buttonsSeen;

		// A new run of the player: nothing is kept from a run before.
		public static void Start () {
			quit = false;
			PlayerPrefs.ints.Clear ();
			PlayerPrefs.strings.Clear ();
			Time.timeScale = 1;
			Time.time = 0;
			QualitySettings.level = 2;
			GUI.defaultSkin = GUI.current = new GUISkin ();
			typed = nextClickLabel = null;
			nextDown.Clear ();
			nextUp.Clear ();
			LoadScene (0);
		}

		public static void LoadScene (int index) {
			nextScene = null;
			objects.Clear ();
			Action build;
			if (scenes.TryGetValue (index, out build))
				build ();
			else
				Out.WriteLine ("There is no scene " + index + ".");
		}

		public static void Press (string key) {
			nextDown.Add (key);
		}

		public static void Release (string key) {
			nextUp.Add (key);
		}

		public static void Click (string label, int number) {
			nextClickLabel = label;
			nextClickNumber = number;
		}

		public static void Type (string text) {
			typed = text;
		}

		public static void Frame () {
			keysDown = nextDown;
			keysUp = nextUp;
			nextDown = new HashSet<string> ();
			nextUp = new HashSet<string> ();
			clickLabel = nextClickLabel;
			clickNumber = nextClickNumber;
			nextClickLabel = null;
			buttonsSeen = 0;
			drawn.Clear ();
			Time.time += Time.deltaTime;

			MonoBehaviour[] live = Object.FindObjectsOfType<MonoBehaviour> ();
			foreach (MonoBehaviour b in live)
				if (!b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
				}
			foreach (MonoBehaviour b in live)
				if (!b.started) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (MonoBehaviour b in live)
				Call (b, "Update");
			foreach (MonoBehaviour b in live)
				Call (b, "OnGUI");
			if (nextScene != null)
				LoadScene (nextScene.Value);
		}

		// Calls a script's method by name, private or public, as the engine does; an error is logged and the frame goes on.
		internal static bool Call (Component target, string methodName, object value = null) {
			foreach (MethodInfo method in target.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				int count = method.GetParameters ().Length;
				if (method.Name != methodName || count > 1)
					continue;
				try {
					method.Invoke (target, count == 0 ? null : new object[] { value });
				} catch (TargetInvocationException e) {
					Out.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
				}
				return true;
			}
			return false;
		}

		// Keeps the control for the screen; a button is pressed when it is the clicked label's Nth this frame.
		internal static bool Draw (string kind, string label) {
			drawn.Add (kind + " " + label);
			return kind == "Button" && label == clickLabel && ++buttonsSeen == clickNumber;
		}
	}
}
