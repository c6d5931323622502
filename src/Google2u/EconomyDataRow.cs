using System.Globalization;

namespace Google2u {
	/// <summary>
	/// One line of the economy table: Number, InitialProfit, InitialPrice, InitialTime,
	/// PriceMultiplier, UnlockPrice. Money stays text, since IncomeMakerEconomy reads it in two forms.
	/// </summary>
	public class EconomyDataRow : IGoogle2uRow {
		public int _Number;
		public string _InitialProfit;
		public string _InitialPrice;
		public float _InitialTime;
		public double _PriceMultiplier;
		public string _UnlockPrice;

		public EconomyDataRow(string[] cells) {
			_Number = int.Parse(cells[0], CultureInfo.InvariantCulture);
			_InitialProfit = cells[1];
			_InitialPrice = cells[2];
			_InitialTime = float.Parse(cells[3], CultureInfo.InvariantCulture);
			_PriceMultiplier = double.Parse(cells[4], CultureInfo.InvariantCulture);
			_UnlockPrice = cells[5];
		}
	}
}
