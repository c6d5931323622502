/*
 * Showing the settings menu only activates its game object.
 */
using UnityEngine;

public class SettingsMenuManager : MonoBehaviour {

	public void Show () {
		gameObject.SetActive(true);
	}
}
