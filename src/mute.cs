using UnityEngine;
/// <summary>
/// The settings screen's mute button: a tap toggles mute1 and the game's volume.
/// </summary>
public class mute : MonoBehaviour {
	public static bool mute1;

	void OnMouseDown () {
		mute1 = !mute1;
		AudioListener.volume = mute1 ? 0 : 1;
	}
}
