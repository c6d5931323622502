using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// The sun or the rain cloud over the farm. It stays active and is only shown or not; a touch on a
/// shown one opens its pre-popup.
/// </summary>
public class BonusObject : MonoBehaviour, IPointerDownHandler {

	public static List<BonusObject> AllObjects = new List<BonusObject>();
	public static IEnumerable<BonusObject> ActiveObjects { get { return AllObjects.Where(o => o.Shown); } }

	public string Type;
	public bool IsPerforming;
	public bool HideHarvestButton;
	public bool Shown;

	void Awake () {
		AllObjects.Add(this);
	}

	public void Show (Action onShown) {
		Shown = true;
		transform.localScale = Vector3.zero;
		transform.DOScale(1f, 0.5f).OnComplete(() => {
			onShown();
			if (Type == "Sun")
				TutorialManager.Instance.UpdateSunAppearance(true);
			else
				TutorialManager.Instance.UpdateCloudAppearance(true);
		});
	}

	public void OnPointerDown (PointerEventData eventData) {
		if (!Shown)
			return;
		PopupManager.Instance.ShowPopup(Type == "Sun" ? PopupType.PreSun : PopupType.PreRain);
		TutorialManager.Instance.TryFinishTutorStep();
	}
}
