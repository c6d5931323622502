using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Opens and closes the game's popups. Each popup registers itself on Awake.
/// </summary>
public class PopupManager : MonoBehaviour {

	public static PopupManager Instance { get; private set; }
	public static List<Popup> Popups = new List<Popup>();
	// No daily-double or puzzle popup exists here, so both stay false.
	public static bool DailyDoubleShown;
	public static bool PuzzleShown;

	public static bool PopupIsShown { get { return Popups.Any(p => p.IsActive); } }

	void Awake () {
		Instance = this;
	}

	public void ShowPopup (PopupType type) {
		SFX.PopUpOpen();
		Popups.Find(p => p.PopupType == type).IsActive = true;
	}

	public void ClosePopup () {
		foreach (var popup in Popups)
			popup.IsActive = false;
	}
}
