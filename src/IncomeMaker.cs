using System;
using System.Linq;
using UnityEngine;
using Big;

/// <summary>
/// One field. A touch opens it when locked, plants a unit in build mode and harvests otherwise; with
/// its AutoProgress bonus it harvests by itself every BasicIncomeSpeed seconds while enabled.
/// </summary>
public class IncomeMaker : MonoBehaviour {

	public int Number;
	public IncomeMakerEconomy Economy;
	public bool Unlocked;
	public int UnitsCount;

	float autoProgressTime;

	public BigDouble CurrentUnitPrice { get { return Economy.BasicPrice * Math.Pow(Economy.PriceMultiplier, UnitsCount); } }

	void Update () {
		if (!Unlocked || !PlayerData.Instance.GainedBonuses.Any(b => b.Type == BonusType.AutoProgress && b.ForArea == Number))
			return;
		autoProgressTime += Time.deltaTime;
		if (autoProgressTime >= Economy.BasicIncomeSpeed) {
			autoProgressTime -= Economy.BasicIncomeSpeed;
			Harvest();
		}
	}

	public void Unlock (bool tutorial) {
		PlayerData.Instance.Money[Economy.CurrencyToUnlock] -= Economy.MoneyToUnlock;
		Unlocked = true;
		UnitsCount = 1;
		UIManager.Instance.Accounting.UpdateUI();
		UIManager.Instance.UpdateMole();
		if (tutorial)
			TutorialManager.Instance.TryFinishTutorStep();
	}

	public void BuildUnit (int count) {
		for (int i = 0; i < count; i++) {
			PlayerData.Instance.Money[GameCurrency.Coins] -= CurrentUnitPrice;
			UnitsCount++;
		}
		UIManager.Instance.Accounting.UpdateUI();
		TutorialManager.Instance.TryFinishTutorStep();
	}

	public void Touch () {
		if (!Unlocked) {
			if (PlayerData.Instance.GetMoney(Economy.CurrencyToUnlock) >= Economy.MoneyToUnlock)
				Unlock(true);
		} else if (GameManager.Mode == FarmMode.Build) {
			if (PlayerData.Instance.GetMoney(GameCurrency.Coins) >= CurrentUnitPrice)
				BuildUnit(1);
		} else
			Harvest();
		TutorialManager.Instance.SwitchFinger();
	}

	// The same touch, made by a finger held in build mode; the delay is the current repeat rate.
	public void Touch (float buildDelay) {
		Touch();
	}

	void Harvest () {
		GameManager.GainIncome(Economy.BasicIncome * UnitsCount);
	}
}
