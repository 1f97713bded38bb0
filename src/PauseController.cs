using UnityEngine;
/// <summary>
/// Moves the camera button and the timer, which add currentPositionX to their x, off the screen
/// while the pause screen shows, and back when it closes.
/// </summary>
public class PauseController : MonoBehaviour {
	public static PauseController SharedInstance;
	public float currentPositionX = 0;

	void Awake () {
		SharedInstance = this;
	}

	public void IsPauseEnabled () {
		currentPositionX = -Screen.width * 2;
	}

	public void IsPauseDisbled () {
		currentPositionX = 0;
	}
}
