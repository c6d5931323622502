// Stand-in for the Big.BigDouble big-number plug-in. One double inside is enough for every value the
// game ships (the largest prices are near 1E+11), so only the calls the game makes are here.
using System;
using System.Globalization;

namespace Big {

	public struct BigDouble {
		double value;

		BigDouble (double value) {
			this.value = value;
		}

		public static BigDouble Parse (string text) {
			return new BigDouble(double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture));
		}

		public static BigDouble create (double value) {
			return new BigDouble(value);
		}

		public static implicit operator BigDouble (long value) {
			return new BigDouble(value);
		}

		public static implicit operator BigDouble (double value) {
			return new BigDouble(value);
		}

		public static BigDouble operator + (BigDouble a, BigDouble b) { return new BigDouble(a.value + b.value); }
		public static BigDouble operator - (BigDouble a, BigDouble b) { return new BigDouble(a.value - b.value); }
		public static BigDouble operator * (BigDouble a, BigDouble b) { return new BigDouble(a.value * b.value); }
		public static bool operator < (BigDouble a, BigDouble b) { return a.value < b.value; }
		public static bool operator > (BigDouble a, BigDouble b) { return a.value > b.value; }
		public static bool operator <= (BigDouble a, BigDouble b) { return a.value <= b.value; }
		public static bool operator >= (BigDouble a, BigDouble b) { return a.value >= b.value; }

		public override string ToString () {
			return Math.Round(value, 2).ToString(CultureInfo.InvariantCulture);
		}
	}
}
