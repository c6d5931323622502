using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Google2u;

public static class DbManager {

	static List<IncomeMakerEconomy> incomeMakerTypes;

	// The nine fields' economies, read once from Resources/Economy.csv.
	public static List<IncomeMakerEconomy> GetIncomeMakerTypes () {
		if (incomeMakerTypes == null)
			incomeMakerTypes = ReadTable("Economy").Select(cells => new IncomeMakerEconomy(new EconomyDataRow(cells))).ToList();
		return incomeMakerTypes;
	}

	// The cells of each line of a CSV table in Resources, after its header line.
	public static List<string[]> ReadTable (string name) {
		return Resources.Load<TextAsset>(name).text.Split('\n').Skip(1).Where(line => line.Trim() != "").Select(line => line.Trim().Split(',')).ToList();
	}
}
