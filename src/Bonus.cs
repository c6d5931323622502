using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Big;

/// <summary>
/// One item of the shop, read from Resources/BuyItems.csv (type, field, currency, price, amount).
/// </summary>
public class Bonus {

	public static List<Bonus> BuyItems = Resources.Load<TextAsset>("BuyItems").text.Split('\n').Skip(1)
		.Where(line => line.Trim() != "").Select(line => new Bonus(line.Trim().Split(','))).ToList();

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
