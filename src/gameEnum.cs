/// <summary>
/// PlayerPrefs keys of level progress and best times.
/// </summary>
public static class gameEnum {
	/// <summary>
	/// Read by GSConfig.checkAchievments with PlayerPrefs.GetInt, so it holds a number;
	/// TotalUnlockedLevs in GameEnums is a separate entry.
	/// </summary>
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string LevelsPurchased = "LevelsPurchased";
	/// <summary>
	/// Each level's best time is stored as two entries, whole minutes under bestLevelNMin and
	/// seconds under bestLevelNSec, for levels 1 to 12 as Scenes registers them.
	/// </summary>
	public const string bestLevel1Min = "bestLevel1Min";
	public const string bestLevel2Min = "bestLevel2Min";
	public const string bestLevel3Min = "bestLevel3Min";
	public const string bestLevel4Min = "bestLevel4Min";
	public const string bestLevel5Min = "bestLevel5Min";
	public const string bestLevel6Min = "bestLevel6Min";
	public const string bestLevel7Min = "bestLevel7Min";
	public const string bestLevel8Min = "bestLevel8Min";
	public const string bestLevel9Min = "bestLevel9Min";
	public const string bestLevel10Min = "bestLevel10Min";
	public const string bestLevel11Min = "bestLevel11Min";
	public const string bestLevel12Min = "bestLevel12Min";
	/// <summary>
	/// Each Sec key pairs with the Min key of the same level number; the two form one time only
	/// when read and written together.
	/// </summary>
	public const string bestLevel1Sec = "bestLevel1Sec";
	public const string bestLevel2Sec = "bestLevel2Sec";
	public const string bestLevel3Sec = "bestLevel3Sec";
	public const string bestLevel4Sec = "bestLevel4Sec";
	public const string bestLevel5Sec = "bestLevel5Sec";
	public const string bestLevel6Sec = "bestLevel6Sec";
	public const string bestLevel7Sec = "bestLevel7Sec";
	public const string bestLevel8Sec = "bestLevel8Sec";
	public const string bestLevel9Sec = "bestLevel9Sec";
	public const string bestLevel10Sec = "bestLevel10Sec";
	public const string bestLevel11Sec = "bestLevel11Sec";
	public const string bestLevel12Sec = "bestLevel12Sec";
}
