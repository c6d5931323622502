using System;
using System.Collections.Generic;
using System.Linq;
using Big;

/// <summary>
/// The player's progress: tutorial steps, balances, bonuses and puzzle cards.
/// </summary>
public class PlayerData {

	public static PlayerData Instance;

	public List<TutorEvent> TutorialEvents = new List<TutorEvent>();
	public Dictionary<GameCurrency, BigDouble> Money = new Dictionary<GameCurrency, BigDouble>();
	public List<Bonus> GainedBonuses = new List<Bonus>();
	public List<PuzzleCard> GainedPuzzleCards = new List<PuzzleCard>();
	public int ShoeBoxCount;
	public float HarvestCounter;

	public PlayerData () {
		foreach (GameCurrency currency in Enum.GetValues(typeof(GameCurrency)))
			Money[currency] = 0;
	}

	public bool OpenedAllAreas { get { return GameManager.Instance.IncomeMakers.All(i => i.Unlocked); } }

	public BigDouble GetMoney (GameCurrency currency) {
		return Money[currency];
	}

	public void GainBonus (Bonus bonus) {
		GainedBonuses.Add(bonus);
		if (bonus.Type == BonusType.AddShoeBoxes)
			ShoeBoxCount += bonus.Amount;
		if (bonus.Type == BonusType.NewCard) {
			var card = GainedPuzzleCards.Find(c => c.ForArea == bonus.ForArea);
			if (card == null)
				GainedPuzzleCards.Add(new PuzzleCard { ForArea = bonus.ForArea, Level = AdditionalBonusLevel.Bronze });
			else if (card.Level == AdditionalBonusLevel.Platinum)
				card.PlatinumLevel++;
			else {
				card.Level++;
				if (card.Level == AdditionalBonusLevel.Platinum)
					card.PlatinumLevel = 1;
			}
		}
		TutorialManager.Instance.TryFinishTutorStep();
	}

	/// <summary>
	/// Unlocked counts the open fields; any other level counts the cards at that level or above, and
	/// with a platinum level, the Platinum cards at that platinum level or above.
	/// </summary>
	public int GetUnlockedIncomeMakersCount (AdditionalBonusLevel level, long platinumLevel = 0) {
		if (level == AdditionalBonusLevel.Unlocked)
			return GameManager.Instance.IncomeMakers.Count(i => i.Unlocked);
		return GainedPuzzleCards.Count(c => c.Level >= level && c.PlatinumLevel >= platinumLevel);
	}
}

public class PuzzleCard {
	public int ForArea;
	public AdditionalBonusLevel Level;
	public long PlatinumLevel;
}
