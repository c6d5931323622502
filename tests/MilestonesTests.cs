/*
 * Writes a generated sheet of milestone rows to a temporary file and imports it, then checks
 * finding rows by id or by position, rejecting unknown ids, and replacing every row with a second
 * import.
 */
using System.IO;
using System.Linq;
using Xunit;

public class MilestonesTests : Play {

	string Sheet (string tag) {
		var file = Path.GetTempFileName();
		// Each line is a row id followed by twelve cells, tag1 to tag12.
		File.WriteAllLines(file, Host.Scene.Milestones.rowNames.Select(id => id + string.Concat(Enumerable.Range(1, 12).Select(c => "," + tag + c))));
		return file;
	}

	[Fact]
	public void ImportedRowsAreFoundByIdOrPositionAndReplacedByTheNextImport () {
		Run("milestones " + Sheet("a"));
		Assert.Contains("id_mile_2_25,a1,a2,a3,a4,a5,a6,a7,a8,a9,a10,a11,a12", Run("milestone id_mile_2_25"));
		Assert.Contains("id_mile_2_25,a1", Run("milestone 50"));
		foreach (var id in new[] { "ID_MILE_1_25", "nope" }) {
			var output = Run("milestone " + id);
			Assert.Contains(id + " is not a member of the rowIds enumeration.", output);
			Assert.Contains("no row", output);
		}
		Assert.Contains("450 rows", Run("milestones " + Sheet("b")));
		// Cells[12] holds the twelfth written value, so index 0 is the id.
		Assert.Equal("b12", Host.Scene.Milestones.GetRow(Google2u.MilestonesData.rowIds.id_mile_9_10000).Cells[12]);
	}
}
