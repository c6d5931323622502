using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Google2u;

public static class DbManager {

	static List<IncomeMakerEconomy> incomeMakerTypes;

	// The nine fields' economies, read once from Resources/Economy.csv.
	public static List<IncomeMakerEconomy> GetIncomeMakerTypes () {
		if (incomeMakerTypes == null)
			incomeMakerTypes = Resources.Load<TextAsset>("Economy").text.Split('\n').Skip(1).Where(line => line.Trim() != "")
				.Select(line => new IncomeMakerEconomy(new EconomyDataRow(line.Trim().Split(',')))).ToList();
		return incomeMakerTypes;
	}
}
