// Stand-in for the DOTween plug-in (DG.Tweening): DOScale moves a transform's scale frame by frame
// over the given time, then runs its OnComplete callback.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening {

	public class Tweener {
		static List<Tweener> running = new List<Tweener>();

		Transform target;
		Vector3 from, to;
		float duration, elapsed;
		Action onComplete;

		internal Tweener (Transform target, Vector3 to, float duration) {
			this.target = target;
			this.from = target.localScale;
			this.to = to;
			this.duration = duration;
			running.Add(this);
		}

		public Tweener OnComplete (Action action) {
			onComplete = action;
			return this;
		}

		internal static void Advance (float seconds) {
			foreach (var tween in running.ToArray()) {
				tween.elapsed += seconds;
				// Progress is linear here, unlike DOTween, whose default ease is OutQuad.
				float t = Math.Min(1, tween.elapsed / tween.duration);
				tween.target.localScale = new Vector3(tween.from.x + (tween.to.x - tween.from.x) * t, tween.from.y + (tween.to.y - tween.from.y) * t, tween.from.z + (tween.to.z - tween.from.z) * t);
				if (t < 1)
					continue;
				running.Remove(tween);
				if (tween.onComplete != null)
					tween.onComplete();
			}
		}
	}

	public static class ShortcutExtensions {
		public static Tweener DOScale (this Transform target, float endValue, float duration) {
			return new Tweener(target, new Vector3(endValue, endValue, endValue), duration);
		}
	}
}
