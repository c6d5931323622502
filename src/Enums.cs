/// <summary>
/// Enumerations the game shares: currencies, farm modes, bonus kinds, card levels and popups.
/// </summary>
public enum GameCurrency { Coins, Seeds, Gems, RealMoney }

public enum FarmMode { Default, Build, Harvest, AddFriendFarmers }

// TutorialManager counts steps in this order, from 1.
public enum TutorEvent { UnlockArea1 = 1, Gain20, Plant5Units, UnlockArea2, Gain1K, AutoProgress1, Cloud, Gain100K, Sun, Gain21M, UnlockArea6 }

public enum BonusType { AutoProgress, AddShoeBoxes, NewCard }

/// <summary>
/// Order counts: PlayerData compares levels with &gt;= and raises them with ++.
/// </summary>
public enum AdditionalBonusLevel { Unlocked, Bronze, Silver, Gold, Platinum }

public enum PopupType { PreRain, PreSun }
