/*
 * Xunit tests of the main menu that drive the game through Host commands with Run and then assert
 * either on the printed state or on scene objects directly. Some setup, such as money, unlocked
 * fields and card bonuses, is applied straight to the game classes rather than through commands.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	MainMenuManager Menu { get { return Host.Scene.MainMenu; } }

	BuyItemController Item (string name) {
		return Engine.Find(name).GetComponent<BuyItemController>();
	}

	/// <summary>
	/// Each locked area is given exactly its unlock price and then unlocked with false, without
	/// going through any menu or touch.
	/// </summary>
	void OpenAllFields () {
		foreach (var area in Host.Scene.Areas.Where(a => !a.Unlocked)) {
			GameManager.GainIncome(area.Economy.MoneyToUnlock);
			area.Unlock(false);
		}
	}

	[Fact]
	public void CoinMenuOpensOnTheCardPanelAndEscapeClosesIt () {
		// Opening the menu pauses every area, and closing it with Escape resumes them.
		var state = Run("click MainMenuManager ShowCoinMenu", "wait 1", "state");
		Assert.Contains("menu: open on CoinMenu", state);
		Assert.Contains("card panel: 0/9 \"Open fields\"", state);
		Assert.All(Host.Scene.Areas, a => Assert.False(a.enabled));
		Run("key Escape", "wait 1");
		Assert.False(Menu.MainMenu.activeSelf);
		Assert.All(Host.Scene.Areas, a => Assert.True(a.enabled));
		// The seed menu is requested 0.2 s after Escape, while the menu is closing. After a
		// further second, the menu must still be shown.
		Run("click MainMenuManager ShowCoinMenu", "key Escape", "wait 0.2", "click MainMenuManager ShowSeedMenu", "wait 1");
		Assert.True(Menu.MainMenu.activeSelf);
	}

	[Fact]
	public void TabsBeyondCoinSeedAndSettingsWaitForGain1K () {
		// None of these clicks may open the menu on a fresh game, while settings and seeds can
		// still be opened.
		foreach (var tab in new[] { "ShowCardMenu", "ShowGemMenu", "ShowShoeBoxMenu", "ShowIAPMenu" })
			Run("click MainMenuManager " + tab);
		Assert.False(MainMenuManager.IsActive);
		Run("click MainMenuManager ShowSettingsMenu");
		Assert.True(Menu.SettingsMenu.gameObject.activeSelf);
		Run("click MainMenuManager ShowSeedMenu");
		Assert.True(Menu.SeedMenu.activeSelf);
	}

	[Fact]
	public void MainMenuOpensHomeSwapsTabsAndClosingRestoresTheFarm () {
		Force(5);
		Run("click GameManager SwitchBuild", "click MainMenuManager ShowMainMenu");
		Assert.True(Menu.HomeMenu.activeSelf);
		// While the menu is open, the build button plays its hide animation, and it shows again
		// once the menu is closed.
		Assert.True(Playing(Host.Scene.UIManager.BuildButtonAnimator, "BuildButtonHide"));
		Assert.True(Playing(Menu.MainMenu.GetComponent<Animator>(), "ShowMainMenu"));
		Assert.False(Host.Scene.Areas[0].enabled);
		Run("click MainMenuManager ShowCardMenu");
		Assert.True(Menu.CardMenu.activeSelf && Menu.CardMenuLocker.activeSelf);
		Assert.False(Menu.HomeMenu.activeSelf);
		Run("click MainMenuManager HideMainMenu", "wait 1");
		Assert.False(Menu.MainMenu.activeSelf);
		Assert.Equal(FarmMode.Default, GameManager.Mode);
		Assert.True(Host.Scene.Areas[0].enabled);
		Assert.True(Playing(Host.Scene.UIManager.BuildButtonAnimator, "BuildButtonShow"));
		Assert.True(Playing(Menu.MainMenuButton, "MainMenuButtonShow"));
	}

	[Fact]
	public void EscapeDoesNothingWhilePopupIsOpen () {
		Run("click MainMenuManager ShowCoinMenu");
		// The popup is opened directly, and with it open Escape must leave the menu active.
		PopupManager.Instance.ShowPopup(PopupType.PreSun);
		Run("key Escape");
		Assert.True(MainMenuManager.IsActive);
	}

	[Fact]
	public void ShopShowsPricesAfterOpeningAndSellsOnlyWhatCanBePaid () {
		Assert.Equal("500 Coins", Item("AutoProgress1").PriceText.text);
		GameManager.GainIncome(600);
		// The items become buyable between 24 frames (0.4 s) and 30 frames (0.5 s) after the menu
		// opens.
		Run("click MainMenuManager ShowCoinMenu", "wait 0.4");
		Assert.False(Item("AutoProgress1").CanBuy);
		Run("wait 0.1");
		Assert.True(Item("AutoProgress1").CanBuy);
		Assert.False(Item("AutoProgress2").CanBuy);
		// With 600 coins, only AutoProgress1 at 500 can be paid, leaving "100". The other two
		// clicks must change neither the coins nor the bonuses.
		Run("click AutoProgress2 Buy", "click AddShoeBoxesRealMoney Buy", "click AutoProgress1 Buy");
		Assert.Equal("100", Coins);
		Assert.Single(Data.GainedBonuses);
		Assert.False(Item("AutoProgress1").CanBuy);
		Assert.Equal("100", Host.Scene.UIManager.Accounting.CoinsText.text);
	}

	[Fact]
	public void CardPanelFollowsTheTierBeingFilled () {
		GameManager.GainIncome(100000);
		Run("click AddShoeBoxes Buy");
		Assert.True(Menu.LockedBoxImage.enabled);
		Assert.False(Menu.MainMenuButtonBox.activeSelf);
		// The 9 granted cards plus 9 and then 3 bought cards leave the panel on the third tier at
		// 3/9. This is shown as gold on both the panel and the accounting badge.
		OpenAllFields();
		for (int i = 1; i <= 9; i++)
			Data.GainBonus(Bonus.BuyItems.Find(b => b.Type == BonusType.NewCard && b.ForArea == i));
		GameManager.GainIncome(100000);
		for (int i = 1; i <= 9; i++)
			Run("click NewCard" + i + " Buy");
		Run("click NewCard1 Buy", "click NewCard2 Buy", "click NewCard3 Buy");
		Run("click MainMenuManager ShowCoinMenu", "wait 1");
		Assert.Equal("3/9", Menu.CardProgressText.text);
		Assert.Equal("Gold crops", Menu.CardDescription.text);
		Assert.Equal("puzzle_gold", Menu.PuzzleSign.sprite.name);
		Assert.Equal("3/9", Host.Scene.UIManager.Accounting.PuzzleCounter.text);
		Assert.Equal("puzzle_gold", Host.Scene.UIManager.Accounting.PuzzleSign.sprite.name);
		Assert.True(Menu.MainMenuButtonBox.activeSelf);
		Assert.Equal("1", Menu.MainMenuButtonBoxCounter.text);
		Assert.False(Menu.LockedBoxImage.enabled);
		Assert.True(Playing(Menu.MainMenu.GetComponent<Animator>(), "MainMenuIdlePulse"));
	}

	[Fact]
	public void PlatinumShowsTheHighestLevelBeingFilled () {
		OpenAllFields();
		// Four full rounds of 9 cards plus 3 more (39 cards) must read as platinum level 2 at 3/9.
		for (int level = 0; level < 4; level++)
			for (int i = 1; i <= 9; i++)
				Data.GainBonus(Bonus.BuyItems.Find(b => b.Type == BonusType.NewCard && b.ForArea == i));
		for (int i = 1; i <= 3; i++)
			Data.GainBonus(Bonus.BuyItems.Find(b => b.Type == BonusType.NewCard && b.ForArea == i));
		// No command runs in this test, so the panel is refreshed by hand before it is read.
		Menu.UpdateCardMenu();
		Assert.Equal("2", Menu.PlatinumLevelText.text);
		Assert.Equal("3/9", Menu.CardProgressText.text);
		Assert.Equal("Platinum level", Menu.CardDescription.text);
	}

	[Fact]
	public void SeedMenuHidesTheMainMenuButton () {
		Force(5);
		Run("click MainMenuManager ShowSeedMenu");
		Assert.True(Playing(Menu.MainMenuButton, "MainMenuButtonHide"));
	}

	[Fact]
	public void StartFillsThePanelAndTheShopWithoutOpeningTheMenu () {
		// Right after loading, the panel and the shop prices are already filled while the menu
		// stays closed.
		Assert.Equal("0/9", Menu.CardProgressText.text);
		Assert.Equal("0.99 RealMoney", Item("AddShoeBoxesRealMoney").PriceText.text);
		Assert.True(Item("AutoProgress1").gameObject.activeSelf);
		Assert.False(Menu.MainMenu.activeSelf || MainMenuManager.IsActive);
	}
}
