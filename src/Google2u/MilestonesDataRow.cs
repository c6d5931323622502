namespace Google2u {
	/// <summary>
	/// One imported line of the milestones sheet: its 13 cells in column order, the first being the
	/// row's id.
	/// </summary>
	public class MilestonesDataRow : IGoogle2uRow {
		public string[] Cells;

		public MilestonesDataRow(string _0, string _1, string _2, string _3, string _4, string _5, string _6, string _7, string _8, string _9, string _10, string _11, string _12) {
			Cells = new string[] { _0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12 };
		}
	}
}
