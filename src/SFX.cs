/*
 * Plays named sound effects, loading the clip from Resources/Sounds on each call and playing it at
 * the origin.
 */
using UnityEngine;

public static class SFX {

	public static void TapButton () { Play("TapButton"); }
	public static void PopUpOpen () { Play("PopUpOpen"); }
	public static void BackToGame () { Play("BackToGame"); }
	public static void TutorComplete () { Play("TutorComplete"); }

	static void Play (string sound) {
		AudioSource.PlayClipAtPoint(Resources.Load<AudioClip>("Sounds/" + sound), Vector3.zero);
	}
}
