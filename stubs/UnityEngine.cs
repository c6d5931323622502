// Stand-in for the Unity engine's scripting API (UnityEngine): only the members that the game calls,
// written from those calls. Engine.cs runs the frames; the scene comes from Scene.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;

		// Only game objects are destroyed here: the object leaves the scene and never runs again.
		public static void DestroyImmediate (Object obj) {
			var go = (GameObject)obj;
			go.SetActive(false);
			Engine.Objects.Remove(go);
		}
	}

	public class GameObject : Object {
		List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T GetComponent<T> () {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T> () where T : Component, new() {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent (Type type) {
			var component = (Component)Activator.CreateInstance(type);
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	// Awake, Start, Update and LateUpdate are found by name and called by Engine.Frame.
	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 (float x, float y) : this(x, y, 0) {
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	// States have no clips: each lasts a fixed length (0.5 s unless SetLength says otherwise), and an
	// action given to OnStateEnd runs when the state ends, as a clip's keyframe would.
	public class Animator : Behaviour {
		string state;
		float time;
		Dictionary<string, float> lengths = new Dictionary<string, float>();
		Dictionary<string, Action> endActions = new Dictionary<string, Action>();

		public void Play (string stateName) {
			Play(stateName, 0, 0);
		}

		public void Play (string stateName, int layer, float normalizedTime) {
			state = stateName;
			time = normalizedTime * Length(stateName);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layer) {
			return new AnimatorStateInfo(state, state == null ? 0 : time / Length(state), state == null ? 0 : Length(state));
		}

		public void SetLength (string stateName, float seconds) {
			lengths[stateName] = seconds;
		}

		public void OnStateEnd (string stateName, Action action) {
			endActions[stateName] = action;
		}

		float Length (string stateName) {
			float seconds;
			return lengths.TryGetValue(stateName, out seconds) ? seconds : 0.5f;
		}

		internal void Advance (float seconds) {
			if (state == null)
				return;
			bool running = time < Length(state);
			time += seconds;
			Action action;
			if (running && time >= Length(state) && endActions.TryGetValue(state, out action))
				action();
		}
	}

	public struct AnimatorStateInfo {
		string state;

		public AnimatorStateInfo (string state, float normalizedTime, float length) {
			this.state = state;
			this.normalizedTime = normalizedTime;
			this.length = length;
		}

		public float normalizedTime { get; private set; }
		public float length { get; private set; }

		public bool IsName (string name) {
			return state == name;
		}
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class TextAsset : Object {
		public string text;
	}

	public class AudioSource : Behaviour {
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Debug.Log("Sound: " + clip.name);
		}
	}

	// Text assets are read from Resources/<path>.* beside the assembly; other assets (art and sound that
	// do not exist here) come back blank, named after their path.
	public static class Resources {
		public static T Load<T> (string path) where T : Object, new() {
			if (typeof(T) != typeof(TextAsset))
				return new T { name = path };
			string asset = Path.Combine(Path.GetDirectoryName(typeof(Resources).Assembly.Location), "Resources", path);
			string file = Directory.GetFiles(Path.GetDirectoryName(asset), Path.GetFileName(asset) + ".*").FirstOrDefault();
			if (file == null)
				return null;
			return new TextAsset { name = path, text = File.ReadAllText(file) } as T;
		}
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
	}

	public static class Input {
		internal static Touch? touch;
		internal static List<KeyCode> keysDown = new List<KeyCode>();

		public static int touchCount { get { return touch.HasValue ? 1 : 0; } }

		public static Touch GetTouch (int index) {
			return touch.Value;
		}

		public static bool GetKeyDown (KeyCode key) {
			return keysDown.Contains(key);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Application {
		public static bool isEditor { get; internal set; }
		public static bool isMobilePlatform { get; internal set; }
	}

	public static class Debug {
		// What was logged since the host last read it.
		public static List<string> Lines = new List<string>();

		public static void Log (object message) {
			Lines.Add(message.ToString());
		}

		public static void LogError (object message) {
			Lines.Add("Error: " + message);
		}
	}

	public class HideInInspector : Attribute {
	}
}
