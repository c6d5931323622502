/*
 * Drives a fresh game through typed input lines and checks the fields: the first status text,
 * opening a field, harvesting by tap and by swipe, planting in build mode with a tap or a held
 * touch, an open menu pausing touches and automatic harvest, and reading economy rows. Each test
 * gets its own newly loaded game from Play.
 */
using System;
using Google2u;
using Xunit;

public class FieldTests : Play {

	[Fact]
	public void NewGameShowsTheFirstGoal () {
		var state = Run("state");
		Assert.Contains("coins 0, seeds 0, gems 0; mode Default", state);
		// Split returns one more piece than there are matches, so subtracting one counts the
		// locked fields, here nine.
		Assert.Equal(9, state.Split("locked, opens for").Length - 1);
		Assert.Contains("goal \"Tap the field to open it\", finger on Area1", state);
		Assert.Contains("menu: closed", state);
		Assert.Contains("main menu hidden", state);
	}

	[Fact]
	public void TapOpensAFieldThenHarvestsAndASwipeHarvestsEachOpenField () {
		Run("tap Area1");
		Assert.True(Host.Scene.Areas[0].Unlocked);
		Assert.Equal(1, Host.Scene.Areas[0].UnitsCount);
		Run("tap Area1");
		// The first tap opened the field with one unit, and this second tap harvests it for one
		// coin.
		Assert.Equal("1", Coins);
		GameManager.GainIncome(99);
		Run("tap Area2");
		// Coins reach 100, and opening Area2 spends all of them.
		Assert.Equal("0", Coins);
		Run("swipe Area1 Area2 Area3");
		// One swipe harvests the open fields and brings coins from 0 to 11.
		Assert.Equal("11", Coins);
	}

	[Fact]
	public void FieldStaysLockedWhileCoinsFallShort () {
		Run("tap Area1", "tap Area1", "tap Area2");
		Assert.False(Host.Scene.Areas[1].Unlocked);
		// The failed unlock leaves the one harvested coin untouched.
		Assert.Equal("1", Coins);
	}

	[Fact]
	public void BuildModePlantsAtTheUnitPriceInsteadOfHarvesting () {
		Run("tap Area1");
		GameManager.GainIncome(100);
		Run("click GameManager SwitchBuild", "tap Area1");
		Assert.Equal(FarmMode.Build, GameManager.Mode);
		Assert.Equal(2, Host.Scene.Areas[0].UnitsCount);
		// Coins fall from 100 to 95.72, so this unit cost 4.28, and the next one is priced higher
		// at 4.58.
		Assert.Equal("95.72", Coins);
		Assert.Equal("4.58", Host.Scene.Areas[0].CurrentUnitPrice.ToString());
	}

	[Fact]
	public void HoldPlantsAtOnceThenAfterHalfASecondThenFasterWhileCoinsLast () {
		Run("tap Area1");
		GameManager.GainIncome(10000);
		Run("click GameManager SwitchBuild", "hold Area1 0.45");
		Assert.Equal(2, Host.Scene.Areas[0].UnitsCount);
		Run("hold Area1 0.55");
		Assert.Equal(4, Host.Scene.Areas[0].UnitsCount);
		// 0.5 s, then 0.1 s falling by 0.02 s a unit down to 0.01 s: 2 + 5 + about 32 units in 2 s.
		Run("hold Area1 2");
		Assert.InRange(Host.Scene.Areas[0].UnitsCount, 4 + 35, 4 + 42);
		Run("hold Area1 3");
		Assert.True(Data.GetMoney(GameCurrency.Coins) < Host.Scene.Areas[0].CurrentUnitPrice);
	}

	[Fact]
	public void OpenMenuStopsTouchesAndAutomaticHarvest () {
		Run("tap Area1");
		GameManager.GainIncome(500);
		Run("click AutoProgress1 Buy", "wait 2.01");
		Assert.Equal("2", Coins);
		Run("click MainMenuManager ShowCoinMenu", "tap Area1", "tap Area2", "wait 3");
		Assert.Equal("2", Coins);
		Run("key Escape", "wait 1.01");
		Assert.Equal("3", Coins);
	}

	[Fact]
	public void EconomyReadsPlainAndExponentValuesAndRejectsOthers () {
		// The row's cells map to income, price, income speed and unlock money, and the exponent
		// forms 2.1E+9 and 1.28E+11 come back as whole numbers.
		var economy = new IncomeMakerEconomy(new EconomyDataRow("9,21000000,2.1E+9,256,1.15,1.28E+11".Split(',')));
		Assert.Equal("21000000", economy.BasicIncome.ToString());
		Assert.Equal("2100000000", economy.BasicPrice.ToString());
		Assert.Equal("128000000000", economy.MoneyToUnlock.ToString());
		Assert.Equal(256f, economy.BasicIncomeSpeed);
		Assert.Throws<FormatException>(() => new IncomeMakerEconomy(new EconomyDataRow("9,1.5,2,256,1.15,0".Split(','))));
	}
}
