using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One shop item's button: shows the item's price and whether it can be bought, and buys it.
/// </summary>
public class BuyItemController : MonoBehaviour {

	public static List<BuyItemController> All = new List<BuyItemController>();

	public Bonus Item;
	public Text PriceText;
	public bool CanBuy;

	void Awake () {
		All.Add(this);
	}

	// currencies: the items' currencies; onlyTypes: their bonus types, null for any; exceptTypes: types left out; showPrice: false updates only CanBuy.
	public static void Refresh (List<GameCurrency> currencies, List<BonusType> onlyTypes = null, List<BonusType> exceptTypes = null, bool showPrice = true) {
		foreach (var controller in All) {
			var item = controller.Item;
			if (!currencies.Contains(item.Currency) || (onlyTypes != null && !onlyTypes.Contains(item.Type)) || (exceptTypes != null && exceptTypes.Contains(item.Type)))
				continue;
			if (showPrice)
				controller.PriceText.text = item.Price + " " + item.Currency;
			controller.CanBuy = PlayerData.Instance.GetMoney(item.Currency) >= item.Price;
		}
	}

	public static void RefreshSingleCurrency (GameCurrency currency) {
		Refresh(new List<GameCurrency> { currency });
	}

	// Real money is never in the balance: there is no billing service, so those items never sell.
	public void Buy () {
		if (PlayerData.Instance.GetMoney(Item.Currency) < Item.Price)
			return;
		PlayerData.Instance.Money[Item.Currency] -= Item.Price;
		PlayerData.Instance.GainBonus(Item);
		UIManager.Instance.MainMenu.RefreshAll(true);
		UIManager.Instance.MainMenu.UpdateCardMenu();
		UIManager.Instance.Accounting.UpdateUI();
	}
}
