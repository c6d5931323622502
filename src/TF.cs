using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's texts, read once from Resources/Locale.txt (key=value lines).
/// </summary>
public static class TF {

	static Dictionary<string, string> texts;

	public static string Get (string key) {
		if (texts == null)
			texts = Resources.Load<TextAsset>("Locale").text.Split('\n').Where(l => l.Contains("="))
				.ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1).TrimEnd('\r'));
		return texts[key];
	}
}
