using UnityEngine;
/// <summary>
/// What the truck-selection scene chose; selectedbike stays null until a truck is chosen.
/// </summary>
public class selectedBikeData : MonoBehaviour {
	public static selectedBikeData mee;
	public static string selectedbike;
	public bool cameFromTruckSel;

	void Awake () {
		mee = this;
	}
}
