// Stand-in for the Unity engine's own part, which is not rebuilt: it runs one frame at a time for the
// host and the tests, and takes the touch, the key and the kind of device that the host puts in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> Objects = new List<GameObject>();
		static HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		public static void SetPhone () {
			Application.isMobilePlatform = true;
			Application.isEditor = false;
		}

		// A finger down in the given phase, or none.
		public static void SetTouch (TouchPhase? phase) {
			Input.touch = phase.HasValue ? new Touch { phase = phase.Value } : (Touch?)null;
		}

		// The key counts as pressed in the next frame only.
		public static void SetKeyDown (KeyCode key) {
			Input.keysDown.Add(key);
		}

		public static GameObject Find (string name) {
			return Objects.FirstOrDefault(o => o.name == name);
		}

		// Awake once for each behaviour on an active object, all Awakes before any Start, Start once
		// before the first Update, then Update and LateUpdate, then animators and tweens advance.
		public static void Frame (float seconds) {
			Time.deltaTime = seconds;
			var behaviours = Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
			foreach (var behaviour in behaviours.Where(b => awoken.Add(b)).ToList())
				Call(behaviour, "Awake");
			foreach (var behaviour in behaviours.Where(b => b.enabled && started.Add(b)).ToList())
				Call(behaviour, "Start");
			foreach (var behaviour in behaviours.Where(Runs).ToList())
				Call(behaviour, "Update");
			foreach (var behaviour in behaviours.Where(Runs).ToList())
				Call(behaviour, "LateUpdate");
			foreach (var animator in Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<Animator>()).ToList())
				if (animator.enabled)
					animator.Advance(seconds);
			DG.Tweening.Tweener.Advance(seconds);
			Input.keysDown.Clear();
		}

		static bool Runs (MonoBehaviour behaviour) {
			return behaviour.enabled && behaviour.gameObject.activeSelf && started.Contains(behaviour) && Objects.Contains(behaviour.gameObject);
		}

		static void Call (MonoBehaviour behaviour, string method) {
			var info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (info == null)
				return;
			try {
				info.Invoke(behaviour, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
