/*
 * One static IsActive flag, shared by every puzzle popup instance.
 */
using UnityEngine;

public class PuzzlePopup : MonoBehaviour {

	public static bool IsActive;
}
