/*
 * Converts one economy data row into an income maker's values: income, price, price multiplier,
 * income speed and unlock cost. Money strings containing "E" are parsed as BigDouble, and all
 * others must be whole numbers that fit in a long. The unlock currency is always Coins.
 */
using UnityEngine;
using Google2u;
using Big;

public class IncomeMakerEconomy
{
	public int Number;

	public Big.BigDouble BasicIncome { get; private set; }
	public Big.BigDouble BasicPrice { get; private set; }
	public double PriceMultiplier { get; private set; }
	public float BasicIncomeSpeed { get; private set; }
	public Big.BigDouble MoneyToUnlock { get; private set; }
	public GameCurrency CurrencyToUnlock { get; private set; }

	public IncomeMakerEconomy(EconomyDataRow row)
	{
		Number = row._Number;
		// For example, "2.5E15" goes through BigDouble.Parse, while "300" is parsed as a long and
		// widened.
		if (row._InitialProfit.Contains("E")) {
			BasicIncome = Big.BigDouble.Parse(row._InitialProfit);
		} else
			BasicIncome = long.Parse(row._InitialProfit);

		if (row._InitialPrice.Contains("E")) {
			BasicPrice = Big.BigDouble.Parse(row._InitialPrice);
		} else
			BasicPrice = long.Parse(row._InitialPrice);

		BasicIncomeSpeed = row._InitialTime;
		PriceMultiplier = row._PriceMultiplier;
		if (row._UnlockPrice.Contains("E")) {
			MoneyToUnlock = Big.BigDouble.Parse(row._UnlockPrice);
		} else
			MoneyToUnlock = long.Parse(row._UnlockPrice);

		CurrencyToUnlock = GameCurrency.Coins;
	}
}
