/// <summary>
/// PlayerPrefs keys of unlocked trucks, levels, score and sharing.
/// </summary>
public static class GameEnums {
	public const string Truck2unlocked = "Truck2unlocked";
	public const string Truck3unlocked = "Truck3unlocked";
	public const string Truck4unlocked = "Truck4unlocked";
	public const string Truck5unlocked = "Truck5unlocked";
	public const string TotalUnlockedLevs = "TotalUnlockedLevs";
	public const string Score = "Score";
	public const string gplusclicked = "gplusclicked";
}
