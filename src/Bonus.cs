using System;
using System.Collections.Generic;
using System.Linq;
using Big;

/// <summary>
/// One item of the shop, read from Resources/BuyItems.csv (type, field, currency, price, amount).
/// </summary>
public class Bonus {

	public static List<Bonus> BuyItems = DbManager.ReadTable("BuyItems").Select(cells => new Bonus(cells)).ToList();

	public BonusType Type;
	public int ForArea;
	public GameCurrency Currency;
	public BigDouble Price;
	public int Amount;

	public Bonus (string[] cells) {
		Type = (BonusType)Enum.Parse(typeof(BonusType), cells[0]);
		ForArea = int.Parse(cells[1]);
		Currency = (GameCurrency)Enum.Parse(typeof(GameCurrency), cells[2]);
		Price = BigDouble.Parse(cells[3]);
		Amount = int.Parse(cells[4]);
	}
}
