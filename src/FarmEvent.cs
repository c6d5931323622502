using UnityEngine;

// There is no analytics service here, so progress is logged.
public static class FarmEvent {

	public static void LogTutorialProgress (string text, int step) {
		Debug.Log("Tutorial step " + step + " done: " + text);
	}
}
