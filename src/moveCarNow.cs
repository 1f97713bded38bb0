using UnityEngine;
/// <summary>
/// Set by the start tap, so that the level's moving obstacles set off.
/// </summary>
public class moveCarNow : MonoBehaviour {
	public static bool startnow1;
}
