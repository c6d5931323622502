/*
 * Turns pointer input over one income maker into IncomeMaker.Touch calls. A press touches a locked
 * maker, or any maker in the editor, and sliding onto an unlocked maker while pressed touches it
 * outside build mode. In build mode, Update runs ResolveBuildAction each frame while the press is
 * held over the maker. Releasing or leaving resets the hold counters.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class IncomeMakerTouchInputHandler : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler {
	public IncomeMaker IncomeMaker;

	public bool Touch { get; private set; }

	public bool MouseOver { get; private set; }

	private float buildCounter = 0;
	private float buildPostDelayUnits = 0;
	private float initialBuildCounter = 0;

	void Update() {

		// Releasing the press clears the hold, so the next press starts with an immediate touch.
		if (!TouchTrail.TouchPressed) {
			MouseOver = false;
			initialBuildCounter = 0;
			buildPostDelayUnits = 0;
			buildCounter = 0;
		}

		if (MouseOver) {
			ResolveBuildAction();
		}
	}

	public void OnPointerDown(PointerEventData eventData) {
		if (PopupManager.PopupIsShown || MainMenuManager.IsActive) {
			return;
		}

		// MouseOver is true only while a press is held, and it gates the per-frame build handling
		// in Update.
		MouseOver = TouchTrail.TouchPressed;
		if (!IncomeMaker.Unlocked || Application.isEditor) {
			IncomeMaker.Touch();
		}
	}

	public void OnPointerEnter(PointerEventData eventData) {
		if (PopupManager.PopupIsShown || MainMenuManager.IsActive) {
			return;
		}

		MouseOver = TouchTrail.TouchPressed;
		if (MouseOver && IncomeMaker.Unlocked && GameManager.Mode != FarmMode.Build) {
			IncomeMaker.Touch();
		}
	}

	public void OnPointerExit(PointerEventData eventData) {
		initialBuildCounter = 0;
		buildPostDelayUnits = 0;
		buildCounter = 0;

		MouseOver = false;
	}

	public void ResolveBuildAction() {
		if (GameManager.Mode != FarmMode.Build) {
			return;
		}

		// On devices, the first touch's phase decides: a new touch always counts, a moving or held
		// touch counts only on an unlocked maker, and any other phase stops.
		if (!Application.isEditor && Application.isMobilePlatform) {
			Touch touch = Input.GetTouch(0);
			switch (touch.phase){
				case TouchPhase.Began:
					Touch = true;
					break;
				
				case TouchPhase.Moved:
					Touch = IncomeMaker.Unlocked;
					break;
				
				case TouchPhase.Stationary:
					Touch = IncomeMaker.Unlocked;
					break;
				
				default:
					Touch = false;
					break;
			}
		} else if (Application.isEditor) {
			Touch = IncomeMaker.Unlocked;
		}



		if (Touch) {
			if (initialBuildCounter <= 0.5f) {
				// The first frame, with the counter at 0, touches at once; time then accumulates
				// until it reaches 0.5 s, and a second touch fires.
				if (initialBuildCounter == 0 || initialBuildCounter == 0.5f) {
					IncomeMaker.Touch();
					initialBuildCounter += Time.deltaTime;
				} else {
					initialBuildCounter += Time.deltaTime;
					if (initialBuildCounter >= 0.5f) {
						IncomeMaker.Touch();
					}
				}
			} else if (initialBuildCounter > 0.5f) {
				float limitTime = 5f;
				// The repeat delay shrinks with each touch: 0.1, 0.08, 0.06, 0.04 and 0.02 s, then
				// 0.01 s once five units are counted.
				float buildDelay = buildPostDelayUnits < limitTime ? (limitTime - buildPostDelayUnits) * 0.02f : 0.01f;
				if (buildCounter < buildDelay) {
					buildCounter += Time.deltaTime;
				} else {
					if (buildPostDelayUnits < limitTime)
						buildPostDelayUnits += 1;

					buildCounter = 0;
					IncomeMaker.Touch(buildDelay);
				}
			}
		}
	}

}
