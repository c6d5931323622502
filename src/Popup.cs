/*
 * Popup state flag; Awake adds each popup to PopupManager's shared list.
 */
using UnityEngine;

public class Popup : MonoBehaviour {

	public PopupType PopupType;
	public bool IsActive;
	public bool HideTutorial;

	void Awake () {
		PopupManager.Popups.Add(this);
	}
}
