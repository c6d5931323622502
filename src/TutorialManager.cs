/*
 * Runs a fixed sequence of tutorial steps. The step in progress is the TutorEvent whose number is
 * one more than the count of events recorded in PlayerData.TutorialEvents, and eleven recorded
 * events end the tutorial. SetupCurrentEvent sets the goal text and the finger target
 * (activeObject), then shows the panel. TryFinishTutorStep checks the goal or forces it, records
 * the event, hides the panel and queues SetupCurrentEvent in setupEvent, which Update runs once
 * AnimationIsPlayed is false. The switch methods move activeObject as the player changes mode or
 * menu; they hide the finger, and Update points it again after a short quiet delay.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using FullSerializer;
using Big;
using DG.Tweening;

public class TutorialManager : MonoBehaviour {

	/// <summary>
	/// Only the first instance to wake is stored; a later one leaves Instance unchanged.
	/// </summary>
	public static TutorialManager Instance { get; private set; }

	void Awake () {
		if (Instance == null)
			Instance = this;
		
		// The animators are cached here because SetupCurrentEvent, TryFinishTutorStep and the
		// finger methods use them without null checks.
		tutorAnimator = GetComponent<Animator>();
		fingerPanelAnimator = FingerPanel.GetComponent<Animator>();
	}

	void Start () {
		//Check event status
		if (PlayerData.Instance.TutorialEvents.Count == 11) {
			// With all eleven events already recorded, Update idles from the first frame and the
			// rays object is destroyed for good.
			finishedTutorial = true;
			DestroyImmediate(BuildButtonRays);
		}
	}
		
	public GameObject FingerPanel, FingerRoot;
	public GameObject TutorGoalObject;
	public Text TutorText;
	public Image DoneImage;

	/// <summary>
	/// While true, Update holds back setupEvent. This class only ever sets it to true, around the
	/// panel's show and hide animations.
	/// </summary>
	[HideInInspector]
	public bool AnimationIsPlayed;
	Animator tutorAnimator, fingerPanelAnimator;
	/// <summary>
	/// A one-shot callback: Update runs it once and clears it, so each completed step queues
	/// exactly one setup of the next.
	/// </summary>
	Action setupEvent;

	/// <summary>
	/// The current finger target. Null means no finger, and PointFinger and EnableFinger then do
	/// nothing.
	/// </summary>
	GameObject activeObject;
	/// <summary>
	/// Seconds to wait before the finger appears after a target is chosen.
	/// </summary>
	float pointerDelay = 0.7f;
	public GameObject BuildButtonRays;

	public BuyItemController AutoProgress1;
	public GameObject SunPointer;
	public GameObject CloudPointer;

	/// <summary>
	/// These targets are looked up on every access, so comparisons with activeObject always use the
	/// live scene objects.
	/// </summary>
	GameObject Area1 { get { return GameManager.GetIncomeMaker(1).gameObject; } }
	GameObject PlantButton { get { return UIManager.Instance.BuildButton.gameObject; } }
	GameObject Area2 { get { return GameManager.GetIncomeMaker(2).gameObject; } }
	GameObject Area6 { get { return GameManager.GetIncomeMaker(6).gameObject; } }
	/// <summary>
	/// Bonus objects are matched by type string; the cloud step looks for the "Rain" type.
	/// </summary>
	BonusObject Sun { get { return BonusObject.AllObjects.Find(b => b.Type == "Sun"); } }
	BonusObject Cloud { get { return BonusObject.AllObjects.Find(b => b.Type == "Rain"); } }
	Animator MainMenuButton { get { return UIManager.Instance.MainMenu.MainMenuButton; } }

	bool finishedTutorial;

	void Update () {
		if (finishedTutorial)
			return;
		//Animation is finished > apply setup event
		if (!AnimationIsPlayed && setupEvent != null) {
			setupEvent();
			setupEvent = null;
		}
		//Switch delay
		if (currentSwitchDelay > 0) {
			currentSwitchDelay -= Time.deltaTime;
			if (currentSwitchDelay <= 0) {
				clickSwitchCount = 0;
				currentSwitchDelay = 0;
				//Check progress
				TryFinishTutorStep();
				//Switch finger
				if (activeObject != null && PlayerData.Instance.TutorialEvents.Count + 1 == (int)currentSwitchEvent)
					PointFinger(activeObject);
			}
		}
	}

	/// <summary>
	/// Prepares the step in progress: goal text, finger target and any delayed pointing. It then
	/// plays the panel show animation and checks the goal once that animation ends.
	/// </summary>
	public void SetupCurrentEvent () {
		if (PlayerData.Instance.TutorialEvents == null || PlayerData.Instance.TutorialEvents.Count < 11) {
			gameObject.SetActive(true);
			//Setup current event
			activeObject = null;
			// For example, with two recorded events the step in progress is event number 3.
			TutorEvent curEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);
			Debug.Log("Setup Event: " + curEvent);
			switch (curEvent) {
			case TutorEvent.UnlockArea1:
				activeObject = Area1;
				TutorText.text = TF.Get("Locale/tutorial.goal.01");
				PointFinger(activeObject);
				break;
			case TutorEvent.Gain20:
				activeObject = Area1;
				TutorText.text = string.Format(TF.Get("Locale/tutorial.goal.03"), 20);
				PointFinger(activeObject);
				break;
			// No finger is pointed here; PreTutorStep points it once the build button has finished
			// its show animation.
			case TutorEvent.Plant5Units:
				activeObject = PlantButton;
				TutorText.text = string.Format(TF.Get("Locale/tutorial.goal.04"), 5);
				break;			
			case TutorEvent.UnlockArea2:
				TutorText.text = TF.Get("Locale/tutorial.goal.02");
				// The finger goes to area 2 only when it can be afforded in default mode; in build
				// mode it points to the plant button so the player leaves build mode first. In any
				// other case no finger is shown until UpdateUnlockArea sets one.
				if (PlayerData.Instance.GetMoney(GameCurrency.Coins) >= GameManager.GetIncomeMaker(2).Economy.MoneyToUnlock && GameManager.Mode == FarmMode.Default) {
					activeObject = Area2;
					GameManager.Instance.InvokeWithDelay(() => {
						PointFinger(activeObject);
					}, pointerDelay);
				} else if (GameManager.Mode == FarmMode.Build) {
					activeObject = PlantButton;
					GameManager.Instance.InvokeWithDelay(() => {
						PointFinger(activeObject);
					}, pointerDelay);
				}
				break;
			case TutorEvent.Gain1K:
				// The target amounts are passed in as ready-formatted strings, not computed from
				// the threshold used in TryFinishTutorStep.
				TutorText.text = string.Format(TF.Get("Locale/tutorial.goal.032"), "1.00K");
				GameManager.Instance.InvokeWithDelay(() => {
					BuildButtonRays.gameObject.SetActive(true);
				}, pointerDelay);
				break;
			case TutorEvent.AutoProgress1:
				TutorText.text = TF.Get("Locale/tutorial.goal.05");
				activeObject = MainMenuButton.gameObject;
				break;
			case TutorEvent.Cloud:
				TutorText.text = TF.Get("Locale/tutorial.goal.07");
				activeObject = CloudPointer;
				// The finger waits until the cloud's own show callback has run plus pointerDelay.
				// It is skipped while the main menu is open, and UpdateCloudAppearance points it
				// later.
				Cloud.Show(() => {
					GameManager.Instance.InvokeWithDelay(() => {
						if (!MainMenuManager.IsActive)
							PointFinger(activeObject);					
					}, pointerDelay);
				});
				break;
			case TutorEvent.Gain100K:
				TutorText.text = string.Format(TF.Get("Locale/tutorial.goal.032"), "100K");
				GameManager.Instance.InvokeWithDelay(() => {
					BuildButtonRays.gameObject.SetActive(true);
				}, pointerDelay);
				break;
			case TutorEvent.Sun:
				TutorText.text = TF.Get("Locale/tutorial.goal.08");
				activeObject = SunPointer;
				Sun.Show(() => {
					GameManager.Instance.InvokeWithDelay(() => {
						PointFinger(activeObject);					
					}, pointerDelay);
				});
				break;
			case TutorEvent.Gain21M:
				TutorText.text = string.Format(TF.Get("Locale/tutorial.goal.032"), "21.0M");
				GameManager.Instance.InvokeWithDelay(() => {
					BuildButtonRays.gameObject.SetActive(true);
				}, pointerDelay);
				break;
			case TutorEvent.UnlockArea6:
				// A long single-line goal is split into two lines, after the first ", " if there
				// is one and otherwise after the first space. For example, "Unlock six fields,
				// then harvest your crop now" (45 chars) gives idx 18 and becomes "Unlock six
				// fields, " plus "then harvest your crop now". Text with no space at all is left
				// unsplit.
				string txt = TF.Get("Locale/tutorial.goal.06");
				if (txt.Length > 40 && !txt.Contains(Environment.NewLine)) {
					int idx = txt.IndexOf(',');
					if (idx > 0 && txt.Length > idx + 1 && txt[idx + 1] == ' ')
						idx++;
					else
						idx = txt.IndexOf(' ');
					if (idx > 0) {
						var first = txt.Substring(0, idx + 1);
						var second = txt.Substring(idx + 1, txt.Length - idx - 1);
						txt = first + Environment.NewLine + second;
					}
				}

				TutorText.text = txt;
				break;
			}
			//Announce and activate setup
			AnimationIsPlayed = true;
			PreTutorStep(curEvent);
			// The goal is checked right away because it may already be met, for example when
			// enough coins are held.
			GameManager.Instance.InvokeAfterAnim(tutorAnimator, "TutorShowAnim", () => {
				TryFinishTutorStep();
			});
		}
	}

	/// <summary>
	/// Without force, this only records the step when its goal is met. With force, most steps
	/// perform their goal action (grant coins, unlock, build, grant a bonus) and return without
	/// recording, so a later call finds the goal met. Cloud and Sun have no such action and are
	/// simply marked done.
	/// </summary>
	public void TryFinishTutorStep (bool force = false) {
		if (PlayerData.Instance.TutorialEvents.Count < 11) {
			TutorEvent curEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);

			bool done = false;
			switch (curEvent) {
			case TutorEvent.UnlockArea1:
				done = GameManager.GetIncomeMaker(1).Unlocked;
				if (force && !done) {
					GameManager.GetIncomeMaker(1).Unlock(true);
					return;
				}
				break;
			case TutorEvent.Gain20:
				done = PlayerData.Instance.GetMoney(GameCurrency.Coins) >= Big.BigDouble.create(20);
				if (force && !done) {
					GameManager.GainIncome(BigDouble.create(20));
					return;
				}
				break;
			case TutorEvent.Plant5Units:
				done = GameManager.GetIncomeMaker(1).UnitsCount >= 5;
				if (force && !done) {
					// Builds one unit at a time until area 1 has five units, and grants at least
					// the current unit price before any build it could not afford.
					while (GameManager.GetIncomeMaker(1).UnitsCount < 5) {
						if (PlayerData.Instance.Money[GameCurrency.Coins] < GameManager.GetIncomeMaker(1).CurrentUnitPrice)
							GameManager.GainIncome(GameManager.GetIncomeMaker(1).CurrentUnitPrice);
						GameManager.GetIncomeMaker(1).BuildUnit(1);
					}
					return;
				}
				break;
			case TutorEvent.UnlockArea2:
				done = GameManager.GetIncomeMaker(2).Unlocked;
				if (force && !done) {
					// When coins are short, the whole unlock price is granted, not just the
					// difference.
					if (PlayerData.Instance.Money[GameCurrency.Coins] < GameManager.GetIncomeMaker(2).Economy.MoneyToUnlock) {
						GameManager.GainIncome(GameManager.GetIncomeMaker(2).Economy.MoneyToUnlock);
					}
					GameManager.GetIncomeMaker(2).Unlock(true);
					return;
				}
				break;
			case TutorEvent.Gain1K:
				done = PlayerData.Instance.GetMoney(GameCurrency.Coins) >= Big.BigDouble.create(1000);
				if (force && !done) {
					GameManager.GainIncome(BigDouble.create(1000));
					return;
				}
				break;
			case TutorEvent.AutoProgress1:
				// Met once any gained bonus is an auto-progress bonus for area 1.
				done = PlayerData.Instance.GainedBonuses.Any(b => b.ForArea == 1 && b.Type == BonusType.AutoProgress);
				if (force && !done) {
					PlayerData.Instance.GainBonus(Bonus.BuyItems.Find(b => b.ForArea == 1 && b.Type == BonusType.AutoProgress));
					return;
				}
				break;
			case TutorEvent.Cloud:
				// Counts as met once rain is running or its pre-rain popup is open, so opening the
				// popup is enough.
				done = BonusObject.AllObjects.Find(c => c.Type == "Rain").IsPerforming || PopupManager.Popups.Find(p => p.PopupType == PopupType.PreRain).IsActive;
				break;
			case TutorEvent.Gain100K:
				done = PlayerData.Instance.GetMoney(GameCurrency.Coins) >= Big.BigDouble.create(100000);
				if (force && !done) {
					GameManager.GainIncome(BigDouble.create(100000));
					return;
				}
				break;
			case TutorEvent.Sun:
				done = BonusObject.AllObjects.Find(c => c.Type == "Sun").IsPerforming || PopupManager.Popups.Find(p => p.PopupType == PopupType.PreSun).IsActive;
				break;
			case TutorEvent.Gain21M:
				done = PlayerData.Instance.GetMoney(GameCurrency.Coins) >= Big.BigDouble.create(21000000);
				if (force && !done) {
					GameManager.GainIncome(BigDouble.create(21000000));
					return;
				}
				break;
			case TutorEvent.UnlockArea6:
				// Counts unlocked areas among 1 to 9, so any six unlocked areas meet the goal, not
				// only areas 1 to 6.
				int unlockedCount = 0;
				for (int i = 1; i <= 9; i++) {
					if (GameManager.GetIncomeMaker(i).Unlocked)
						unlockedCount++;
				}
				done = unlockedCount >= 6;
				if (force && !done) {
					// Forcing unlocks whichever of areas 1 to 6 are still locked, granting each
					// one's full price first when coins are short.
					for (int i = 1; i <= 6; i++) {
						if (GameManager.GetIncomeMaker(i).Unlocked)
							continue;
						if (PlayerData.Instance.Money[GameCurrency.Coins] < GameManager.GetIncomeMaker(i).Economy.MoneyToUnlock) {
							GameManager.GainIncome(GameManager.GetIncomeMaker(i).Economy.MoneyToUnlock);
						}
						GameManager.GetIncomeMaker(i).Unlock(false);
					}
					return;
				} else if (done) {
					// Finishing this last step shows the tractor. After its appear animation, the
					// harvest button is shown if harvesting is possible and no active bonus object
					// hides it. HarvestCounter is set to 86400, which is 24*60*60.
					UIManager.Instance.Tractor.gameObject.SetActive(true);
					GameManager.Instance.InvokeAfterAnim(UIManager.Instance.Tractor, "TractorAppear", () => {
						if (GameManager.CanHarvest && !BonusObject.ActiveObjects.Any(o => o.HideHarvestButton))
							UIManager.Instance.HarvestButton.Play("HarvestButtonShow");
					});

					PlayerData.Instance.HarvestCounter = 24 * 60 * 60;
				}
				break;
			}
			// Reached with force only for Cloud and Sun, or when the goal was already met; every
			// other forced step returned above.
			if (!done && force)	
				done = force;
			if (done) {
				SFX.TutorComplete();
				// Recording the event advances Count, so Count + 1 now names the next step.
				PlayerData.Instance.TutorialEvents.Add(curEvent);
				//Reset switcher
				clickSwitchCount = 0;				
				showFinger = false;
				//Update active event
				PostTutorStep(curEvent);
				DisableFinger();
				FarmEvent.LogTutorialProgress(TutorText.text, (int)curEvent);

				AnimationIsPlayed = true;
				activeObject = null;
				// After one second the panel hides and the next setup is queued. Update runs it
				// only once AnimationIsPlayed has been cleared.
				GameManager.Instance.InvokeWithDelay(() => {
					tutorAnimator.Play("TutorHideAnim");
					setupEvent = SetupCurrentEvent;
				}, 1f);
			}								
		}
	}

	/// <summary>
	/// Delayed callers pass activeObject as read when the delay ends. If the target changed
	/// meanwhile, the finger goes to the new one; if the target was cleared, nothing happens.
	/// </summary>
	void PointFinger (GameObject obj) {
		if (activeObject == null)
			return;		
		// Marking the finger as wanted lets EnableFinger pass without force.
		showFinger = true;
		FingerRoot.transform.position = obj.transform.position;
		EnableFinger();
	}

	bool showFinger;

	bool fingerEnabled;
	int clickSwitchCount;
	TutorEvent currentSwitchEvent = TutorEvent.Gain20;
	float currentSwitchDelay;
	float switchDelay = 1;
	bool switchEnabled;

	/// <summary>
	/// The finger is rotated by target: 75 degrees for the plant button, -50 for the main menu
	/// button and the cloud, and none otherwise. This happens only on the change from hidden to
	/// shown. A call while the finger is already shown neither rotates nor replays it, so
	/// PointFinger then only moves it.
	/// </summary>
	public void EnableFinger (bool force = false) {
		if (activeObject != null && (showFinger || force)) {
			if (!fingerEnabled) {
				if (activeObject == PlantButton)
					FingerRoot.transform.eulerAngles = new Vector3(0, 0, 75);
				else if (activeObject == MainMenuButton.gameObject || activeObject == CloudPointer)
					FingerRoot.transform.eulerAngles = new Vector3(0, 0, -50);
				else
					FingerRoot.transform.eulerAngles = Vector3.zero;
				fingerEnabled = true;
				fingerPanelAnimator.Play("FingerShowAnim", 0, 0);
			}
		}
	}

	/// <summary>
	/// Safe to call repeatedly, because the hide animation plays only on the change from shown to
	/// hidden.
	/// </summary>
	public void DisableFinger () {
		if (!fingerEnabled)
			return;
		fingerEnabled = false;
		fingerPanelAnimator.Play("FingerHideAnim", 0, 0);
	}

	/// <summary>
	/// Acts only while the sun is the target. It shows the finger when the sun appears and no menu
	/// or tutorial-hiding popup is open, and hides it in every other case.
	/// </summary>
	public void UpdateSunAppearance (bool appeared) {
		if (activeObject == SunPointer) {
			if (appeared && !MainMenuManager.IsActive && !PopupManager.Popups.Any(p => p.IsActive && p.HideTutorial)) {
				GameManager.Instance.InvokeWithDelay(() => {
					PointFinger(activeObject);
				}, pointerDelay);
			} else {
				DisableFinger();
			}
		}
	}

	public void UpdateCloudAppearance (bool appeared) {
		if (activeObject == CloudPointer) {
			if (appeared && !MainMenuManager.IsActive && !PopupManager.Popups.Any(p => p.IsActive && p.HideTutorial)) {
				GameManager.Instance.InvokeWithDelay(() => {
					PointFinger(activeObject);
				}, pointerDelay);
			} else {
				DisableFinger();
			}
		}
	}

	/// <summary>
	/// A click on area 1 hides the finger on the first click of a burst, and each click restarts
	/// the one-second delay. For example, clicks at 0 s and 0.5 s hide the finger at 0 s, and
	/// Update points it again at 1.5 s. The delay check is always true right after assignment, so
	/// the click count alone decides.
	/// </summary>
	public void SwitchFinger () {
		if (activeObject == Area1) {
			clickSwitchCount++;
			currentSwitchEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);
			currentSwitchDelay = switchDelay;
			if (clickSwitchCount == 1 && currentSwitchDelay == switchDelay) {
				DisableFinger();
			}
		}
	}

	/// <summary>
	/// switchEnabled means "hidden by request". It is first synced to the opposite of fingerEnabled
	/// when they disagree with that, and a request matching the current state is ignored. For
	/// example, with the finger shown, hide=true hides it, and a later hide=false points it again
	/// after pointerDelay.
	/// </summary>
	public void SwitchFingerHide (bool hide) {
		if (activeObject == null || PlayerData.Instance.TutorialEvents.Count == 11)
			return;
		
		if (switchEnabled == fingerEnabled)
			switchEnabled = !fingerEnabled;

		if (switchEnabled == hide)
			return;
		switchEnabled = hide;

		if (switchEnabled)
			DisableFinger();
		else {
			GameManager.Instance.InvokeWithDelay(() => {
				PointFinger(activeObject);
			}, pointerDelay);
		}
	}

	/// <summary>
	/// Side effects when a step starts: for some steps it shows UI elements needed for the step,
	/// for others it schedules the finger.
	/// </summary>
	void PreTutorStep (TutorEvent evt) {
		switch (evt) {
		case TutorEvent.Plant5Units:
			GameManager.Instance.InvokeAfterAnim(UIManager.Instance.BuildButtonAnimator, "BuildButtonShow", () => {
				GameManager.Instance.InvokeWithDelay(() => {
					PointFinger(activeObject);
				}, pointerDelay);
			});
			break;
		case TutorEvent.AutoProgress1:
			UIManager.Instance.MainMenu.ShowAlert();
			if (GameManager.Mode != FarmMode.Harvest)
				UIManager.Instance.MainMenu.ShowMainMenuButton();
			UIManager.Instance.Accounting.UpdateUI();
			break;
		case TutorEvent.Gain100K:
			UIManager.Instance.FacebookButtonAnimator.Play("BuildButtonShow");
			break;
		case TutorEvent.UnlockArea6:
			UIManager.Instance.Mole.SetActive(true);
			UIManager.Instance.UpdateMole();
			break;
		}
	}

	/// <summary>
	/// The rays are hidden after each money step and destroyed after the last one. Start destroys
	/// them too when the tutorial is already complete.
	/// </summary>
	void PostTutorStep (TutorEvent evt) {
		switch (evt) {
		case TutorEvent.Gain1K:
			GameManager.Instance.InvokeWithDelay(() => {
				BuildButtonRays.gameObject.SetActive(false);
			}, pointerDelay);
			break;
		case TutorEvent.Gain100K:
			GameManager.Instance.InvokeWithDelay(() => {
				BuildButtonRays.gameObject.SetActive(false);
			}, pointerDelay);
			break;
		case TutorEvent.Gain21M:
			GameManager.Instance.InvokeWithDelay(() => {
				BuildButtonRays.gameObject.SetActive(false);
				DestroyImmediate(BuildButtonRays);
			}, pointerDelay);
			break;
		}
	}

	/// <summary>
	/// Works only while auto-progress is the step in progress. Inside the main menu, the target
	/// becomes the auto-progress buy item when on the home menu and it is affordable; otherwise the
	/// target is removed. Outside the main menu, the target is the main menu button.
	/// </summary>
	public void SwitchAutoProgressState (bool homeMenu) {
		if (PlayerData.Instance.TutorialEvents == null || PlayerData.Instance.TutorialEvents.Contains(TutorEvent.AutoProgress1))
			return;
		if (PlayerData.Instance.TutorialEvents.Count + 1 != (int)TutorEvent.AutoProgress1)
			return;
		//Check current menu
		if (MainMenuManager.IsActive) {
			if (homeMenu && PlayerData.Instance.GetMoney(GameCurrency.Coins) >= AutoProgress1.Item.Price) {
				activeObject = AutoProgress1.gameObject;
				clickSwitchCount++;
				currentSwitchEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);
				currentSwitchDelay = switchDelay;
				if (clickSwitchCount == 1 && currentSwitchDelay == switchDelay) {
					DisableFinger();
				}
			} else {		
				activeObject = null;
				DisableFinger();
			}
		} else {
			//Not main
			activeObject = MainMenuButton.gameObject;
			clickSwitchCount++;
			currentSwitchEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);
			currentSwitchDelay = switchDelay;
			if (clickSwitchCount == 1 && currentSwitchDelay == switchDelay) {
				DisableFinger();
			}
		}
	}

	/// <summary>
	/// Moves the target between the plant button and the step's real target as build mode is
	/// entered or left, for the three steps that need it, reusing the switch delay so the finger
	/// hides and then returns.
	/// </summary>
	public void UpdateBuildMode () {
		TutorEvent curEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);
		switch (curEvent) {
		case TutorEvent.Plant5Units:
			if (activeObject == PlantButton && GameManager.Mode == FarmMode.Build) {
				activeObject = Area1;
				clickSwitchCount++;
				currentSwitchEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);
				currentSwitchDelay = switchDelay;
				if (clickSwitchCount == 1 && currentSwitchDelay == switchDelay) {
					DisableFinger();
				}
			} else if (activeObject == Area1 && GameManager.Mode != FarmMode.Build) {
				activeObject = PlantButton;
				clickSwitchCount++;
				currentSwitchEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);
				currentSwitchDelay = switchDelay;
				if (clickSwitchCount == 1 && currentSwitchDelay == switchDelay) {
					DisableFinger();
				}
			}
			break;
		case TutorEvent.UnlockArea2:
			// Entering build mode during this step points at the plant button so the player leaves
			// build mode. When area 2 cannot be afforded, it points directly after pointerDelay;
			// otherwise it goes through the switch delay.
			if (activeObject != PlantButton && GameManager.Mode == FarmMode.Build) {
				activeObject = PlantButton;
				if (PlayerData.Instance.GetMoney(GameCurrency.Coins) < GameManager.GetIncomeMaker(2).Economy.MoneyToUnlock) {
					GameManager.Instance.InvokeWithDelay(() => {
						PointFinger(activeObject);
					}, pointerDelay);
				} else {
					clickSwitchCount++;
					currentSwitchEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);
					currentSwitchDelay = switchDelay;
					if (clickSwitchCount == 1 && currentSwitchDelay == switchDelay) {
						DisableFinger();
					}
				}
			} else if (activeObject == PlantButton && GameManager.Mode != FarmMode.Build) {
				// Leaving build mode without enough coins removes the target, leaving
				// UpdateUnlockArea to set area 2 once coins suffice.
				if (PlayerData.Instance.GetMoney(GameCurrency.Coins) < GameManager.GetIncomeMaker(2).Economy.MoneyToUnlock) {
					activeObject = null;
					DisableFinger();
				} else {
					activeObject = Area2;
					clickSwitchCount++;
					currentSwitchEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);
					currentSwitchDelay = switchDelay;
					if (clickSwitchCount == 1 && currentSwitchDelay == switchDelay) {
						DisableFinger();
					}
				}
			}
			break;
		case TutorEvent.AutoProgress1:
			if (activeObject == MainMenuButton.gameObject && GameManager.Mode == FarmMode.Build) {
				activeObject = PlantButton;
				clickSwitchCount++;
				currentSwitchEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);
				currentSwitchDelay = switchDelay;
				if (clickSwitchCount == 1 && currentSwitchDelay == switchDelay) {
					DisableFinger();
				}
			} else if (activeObject == PlantButton && GameManager.Mode != FarmMode.Build) {
				activeObject = MainMenuButton.gameObject;
				clickSwitchCount++;
				currentSwitchEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);
				currentSwitchDelay = switchDelay;
				if (clickSwitchCount == 1 && currentSwitchDelay == switchDelay) {
					DisableFinger();
				}
			}
			break;
		}
	}

	/// <summary>
	/// Points at area 2 once coins reach its unlock price in default mode, but only when no target
	/// is set yet.
	/// </summary>
	public void UpdateUnlockArea () {
		if (PlayerData.Instance.TutorialEvents == null || PlayerData.Instance.TutorialEvents.Count < 11) {		
			TutorEvent curEvent = (TutorEvent)(PlayerData.Instance.TutorialEvents.Count + 1);
			// The null check keeps this from overriding a target that another method has already
			// set, such as the plant button in build mode.
			if (curEvent == TutorEvent.UnlockArea2 && activeObject == null && GameManager.Mode == FarmMode.Default && PlayerData.Instance.GetMoney(GameCurrency.Coins) >= GameManager.GetIncomeMaker(2).Economy.MoneyToUnlock) {
				activeObject = Area2;
				GameManager.Instance.InvokeWithDelay(() => {
					PointFinger(activeObject);
				}, pointerDelay);
			}
		}
	}
}
