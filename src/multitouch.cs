using UnityEngine;
/// <summary>
/// The level's touch controls: publishes whether a touch lies on the accelerator, the brake or the
/// steering wheel, for JControlledCar to read. The controls stay hidden until the start tap.
/// </summary>
public class multitouch : MonoBehaviour {
	public static bool accelG;
	public static bool deAccelG;
	public static bool isSteeringControl;
	public static GameObject controls;
	GUITexture accelerator;
	GUITexture brake;
	GUITexture steering;

	void Awake () {
		controls = gameObject;
		accelerator = GameObject.Find("accelerator").guiTexture;
		brake = GameObject.Find("brake").guiTexture;
		steering = GameObject.Find("steering").guiTexture;
		accelG = false;
		deAccelG = false;
		isSteeringControl = false;
		controls.SetActive(false);
	}

	// Read in FixedUpdate, before the car's own FixedUpdate reads the flags.
	void FixedUpdate () {
		accelG = Touched(accelerator);
		deAccelG = Touched(brake);
		isSteeringControl = Touched(steering);
	}

	bool Touched (GUITexture button) {
		foreach (Touch touch in Input.touches) {
			if (button.GetScreenRect().Contains(touch.position)) return true;
		}
		return false;
	}
}
