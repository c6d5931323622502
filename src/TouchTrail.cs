/*
 * Reports whether any finger is currently on the screen.
 */
using UnityEngine;

public static class TouchTrail {

	public static bool TouchPressed { get { return Input.touchCount > 0; } }
}
