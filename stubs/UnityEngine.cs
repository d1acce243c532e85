// Stand-in for the Unity engine: its objects, components and services, holding only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// True for any non-null reference, unlike Unity, where a destroyed object also tests
		/// false.
		/// </summary>
		public static implicit operator bool (Object o) {
			return !ReferenceEquals (o, null);
		}

		public override string ToString () {
			// Only the name, unlike Unity, which also adds the type in parentheses.
			return name;
		}

		public static T[] FindObjectsOfType<T> () where T : Component {
			return Player.objects.SelectMany (o => o.GetComponents<T> ()).ToArray ();
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			// The Transform is kept apart and not added to components, unlike Unity, so
			// GetComponent<Transform>() gives null and GetComponents lists no Transform.
			transform = new Transform { gameObject = this };
			Player.objects.Add (this);
		}

		public static GameObject Find (string name) {
			return Player.objects.Find (o => o.name == name);
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find (c => c is T);
		}

		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this, name = name };
			// As Unity's serializer does, a public string field starts empty, not null.
			foreach (FieldInfo field in typeof(T).GetFields ())
				if (field.FieldType == typeof(string) && field.GetValue (component) == null)
					field.SetValue (component, "");
			components.Add (component);
			return component;
		}

		public void SendMessage (string methodName, object value = null) {
			bool received = false;
			foreach (Component component in components.ToArray ())
				received |= Player.Call (component, methodName, value);
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		// Runs the coroutine through, waiting for each WWW that it yields.
		public void StartCoroutine (IEnumerator routine) {
			// The whole routine runs inside this call, unlike Unity, which resumes it on later
			// frames; only a yielded WWW makes it wait, blocking until the fetch ends.
			while (routine.MoveNext ()) {
				WWW www = routine.Current as WWW;
				if (www != null)
					www.Wait ();
			}
		}
	}

	// Transforms have no hierarchy here: the local position is the position.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
		}

		public Vector3 up {
			get { return rotation * Vector3.up; }
		}

		public void Translate (Vector3 translation) {
			position = position + rotation * translation;
		}

		public void Rotate (Vector3 axis, float angle) {
			rotation = rotation * Quaternion.AngleAxis (angle, axis);
		}

		// The old forms take radians: RotateAround about a world axis, RotateAroundLocal about a local one.
		public void RotateAround (Vector3 axis, float angle) {
			rotation = Quaternion.AngleAxis (angle * Mathf.Rad2Deg, axis) * rotation;
		}

		public void RotateAroundLocal (Vector3 axis, float angle) {
			Rotate (axis, angle * Mathf.Rad2Deg);
		}

		public void LookAt (Vector3 worldPosition) {
			Vector3 direction = worldPosition - position;
			if (direction.magnitude > 0)
				rotation = Quaternion.LookRotation (direction);
		}
	}

	// Nothing integrates the body: AddForce only changes its velocity.
	public class Rigidbody : Component {
		public float mass = 1;
		public Vector3 velocity;
		public bool freezeRotation;

		public void AddForce (Vector3 force) {
			velocity = velocity + force * (Time.fixedDeltaTime / mass);
		}
	}

	public class Collider : Component {
	}

	public class Renderer : Component {
		public Material sharedMaterial;
	}

	public class Material : Object {
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4> ();
		readonly Dictionary<string, float> floats = new Dictionary<string, float> ();

		public Vector4 GetVector (string name) {
			Vector4 value;
			vectors.TryGetValue (name, out value);
			return value;
		}

		public void SetVector (string name, Vector4 value) {
			vectors[name] = value;
		}

		public float GetFloat (string name) {
			float value;
			floats.TryGetValue (name, out value);
			return value;
		}

		public void SetFloat (string name, float value) {
			floats[name] = value;
		}

		public override string ToString () {
			List<string> values = new List<string> ();
			foreach (KeyValuePair<string, Vector4> v in vectors)
				values.Add (v.Key + " " + v.Value);
			foreach (KeyValuePair<string, float> f in floats)
				values.Add (f.Key + " " + f.Value);
			return "{" + string.Join (", ", values) + "}";
		}
	}

	public class Texture : Object {
	}

	public class NetworkView : Behaviour {
	}

	public static class Random {
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute {
	}

	// Kept in memory for the player's run.
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		internal static readonly Dictionary<string, string> strings = new Dictionary<string, string> ();

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static string GetString (string key) {
			string value;
			return strings.TryGetValue (key, out value) ? value : "";
		}

		public static void SetString (string key, string value) {
			strings[key] = value;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Player.Out.WriteLine (message);
		}
	}

	public static class Application {
		public static void Quit () {
			Player.quit = true;
		}

		public static void LoadLevel (int index) {
			SceneManagement.SceneManager.LoadScene (index);
		}
	}

	// Levels 0 to 5, as in a new Unity project; the stand-in logs each change, as nothing here draws.
	public static class QualitySettings {
		internal static int level = 2;

		public static void IncreaseLevel () {
			level = Math.Min (level + 1, 5);
			Debug.Log ("Quality level: " + level);
		}

		public static void DecreaseLevel () {
			level = Math.Max (level - 1, 0);
			Debug.Log ("Quality level: " + level);
		}
	}

	// A frame lasts 0.02 s of game time.
	public static class Time {
		public static float timeScale = 1;
		public static float time;
		public static readonly float fixedDeltaTime = 0.02f;

		public static float deltaTime {
			get { return fixedDeltaTime * timeScale; }
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 906 by 510, unlike Unity, where these follow the window or device screen.
		/// </summary>
		public static readonly int width = 906, height = 510;
	}

	public static class Input {
		public static bool GetKeyDown (string name) {
			return Player.keysDown.Contains (name);
		}

		public static bool GetKeyUp (string name) {
			return Player.keysUp.Contains (name);
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit {
	}

	// A flat ground at y = 0 stands in for the scene's colliders.
	public static class Physics {
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);

		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			// hitInfo is always empty, unlike Unity, which fills in the hit point, distance and
			// collider.
			hitInfo = new RaycastHit ();
			return ray.direction.y < 0 && ray.origin.y >= 0 && ray.origin.y / -ray.direction.y <= maxDistance;
		}
	}

	// Fetches its URL with HttpClient, which honours HttpClient.DefaultProxy (http_proxy).
	public class WWW {
		public string data, error;
		readonly System.Threading.Tasks.Task fetch;

		public WWW (string url) {
			if (!url.Contains ("://"))
				url = "http://" + url;
			fetch = Fetch (url);
		}

		async System.Threading.Tasks.Task Fetch (string url) {
			try {
				using (HttpClient client = new HttpClient ())
				using (HttpResponseMessage response = await client.GetAsync (url)) {
					data = await response.Content.ReadAsStringAsync ();
					if (!response.IsSuccessStatusCode)
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			} catch (Exception e) {
				data = "";
				error = e.Message;
			}
		}

		internal void Wait () {
			fetch.Wait ();
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// Takes effect at the end of the frame.
		public static void LoadScene (int sceneBuildIndex) {
			Player.nextScene = sceneBuildIndex;
		}

		// Loading a scene has already dropped the one before.
		public static void UnloadScene (int sceneBuildIndex) {
		}
	}
}
