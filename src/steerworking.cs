using UnityEngine;
/// <summary>
/// The steering wheel: while a touch lies on it, wheelAngle is the angle in degrees from the wheel's
/// top round its centre to the touch, clockwise; 0 once released. OnGUI draws the wheel turned.
/// </summary>
public class steerworking : MonoBehaviour {
	public static float wheelAngle;
	public Texture2D wheelTexture;

	void FixedUpdate () {
		wheelAngle = 0;
		Rect wheel = guiTexture.GetScreenRect();
		foreach (Touch touch in Input.touches) {
			if (wheel.Contains(touch.position)) {
				Vector2 offset = touch.position - wheel.center;
				wheelAngle = Mathf.Atan2(offset.x, offset.y) * Mathf.Rad2Deg;
			}
		}
	}

	void OnGUI () {
		Rect wheel = guiTexture.GetScreenRect();
		Rect position = new Rect(wheel.x, Screen.height - wheel.y - wheel.height, wheel.width, wheel.height);
		Matrix4x4 matrix = GUI.matrix;
		GUIUtility.RotateAroundPivot(wheelAngle, position.center);
		GUI.DrawTexture(position, wheelTexture);
		GUI.matrix = matrix;
	}
}
