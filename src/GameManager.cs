/*
 * Holds the farm's global mode, the tutorial gates that open features, and a queue of deferred
 * actions. A queued call waits either for a countdown in frame time or for an animator state to
 * reach its end, and Update runs each one once it is due. GainIncome credits coins before it
 * refreshes the label and the tutorial, so their checks see the new balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Big;

/// <summary>
/// The start of the game: Awake makes the player's data and hands each income maker its economy,
/// Start fills the main menu and sets up the tutorial. Delayed calls run from Update.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager Instance { get; private set; }
	public static FarmMode Mode;

	/// <summary>
	/// Count + 1 is the current step: with two steps recorded, step 3 (Plant5Units) is current, so
	/// building opens.
	/// </summary>
	public static bool CanBuild { get { return PlayerData.Instance.TutorialEvents.Count + 1 >= (int)TutorEvent.Plant5Units; } }
	/// <summary>
	/// Opens once seven steps are recorded, when Gain100K (8) becomes current.
	/// </summary>
	public static bool FBAvailable { get { return PlayerData.Instance.TutorialEvents.Count + 1 >= (int)TutorEvent.Gain100K; } }
	/// <summary>
	/// Needs the UnlockArea6 step recorded, not merely current.
	/// </summary>
	public static bool CanHarvest { get { return PlayerData.Instance.TutorialEvents.Contains(TutorEvent.UnlockArea6); } }

	public IncomeMaker[] IncomeMakers;

	class Delayed {
		public float Time;
		public Animator Animator;
		public string State;
		public Action Action;
	}
	List<Delayed> delayed = new List<Delayed>();

	void Awake () {
		Instance = this;
		PlayerData.Instance = new PlayerData();
		var types = DbManager.GetIncomeMakerTypes();
		foreach (var incomeMaker in IncomeMakers)
			incomeMaker.Economy = types.Find(e => e.Number == incomeMaker.Number);
	}

	void Start () {
		UIManager.Instance.MainMenu.ImitateMainMenu();
		TutorialManager.Instance.SetupCurrentEvent();
	}

	void Update () {
		// Walks a copy, since entries are removed and actions may queue more during the loop.
		foreach (var call in delayed.ToList()) {
			bool due;
			if (call.Animator == null) {
				call.Time -= Time.deltaTime;
				due = call.Time <= 0;
			} else {
				var info = call.Animator.GetCurrentAnimatorStateInfo(0);
				// A state that another one replaced never ends, so its action is dropped.
				if (!info.IsName(call.State))
					delayed.Remove(call);
				// normalizedTime reaches 1 when the state has played its full length once.
				due = info.IsName(call.State) && info.normalizedTime >= 1;
			}
			if (due) {
				// Removed before the call, so an action that throws is not retried next frame.
				delayed.Remove(call);
				call.Action();
			}
		}
	}

	/// <summary>
	/// Throws when no field has that number.
	/// </summary>
	public static IncomeMaker GetIncomeMaker (int number) {
		return Instance.IncomeMakers.First(i => i.Number == number);
	}

	public static void GainIncome (BigDouble amount) {
		PlayerData.Instance.Money[GameCurrency.Coins] += amount;
		UIManager.Instance.Accounting.UpdateUI();
		TutorialManager.Instance.TryFinishTutorStep();
		TutorialManager.Instance.UpdateUnlockArea();
	}

	public void InvokeWithDelay (Action action, float seconds) {
		delayed.Add(new Delayed { Time = seconds, Action = action });
	}

	public void InvokeAfterAnim (Animator animator, string state, Action action) {
		animator.Play(state);
		delayed.Add(new Delayed { Animator = animator, State = state, Action = action });
	}

	public void DisableAllIncomeMakers () {
		foreach (var incomeMaker in IncomeMakers)
			incomeMaker.enabled = false;
	}

	public void EnableAllIncomeMakers () {
		foreach (var incomeMaker in IncomeMakers)
			incomeMaker.enabled = true;
	}

	/// <summary>
	/// From any mode other than Build, this enters Build.
	/// </summary>
	public void SwitchBuild () {
		if (Mode == FarmMode.Build) {
			Mode = FarmMode.Default;
			UIManager.Instance.MainMenu.ShowMainMenuButton();
		} else {
			Mode = FarmMode.Build;
			UIManager.Instance.MainMenu.HideMainMenuButton();
		}
		TutorialManager.Instance.UpdateBuildMode();
	}

	public void SwitchFriendFarmers () {
		Mode = Mode == FarmMode.AddFriendFarmers ? FarmMode.Default : FarmMode.AddFriendFarmers;
	}
}
