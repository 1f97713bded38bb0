/*
 * Converts sizes laid out for a 1280x800 screen to the screen in use: as a scaled Rect, as a GUI
 * matrix that scales all later OnGUI drawing, or as an x scale matched to the screen's aspect.
 */
using UnityEngine;
/// <summary>
/// Scales what was authored for a 1280x800 screen to the screen in use.
/// </summary>
public static class ScaleController {
	private const float customWidth = 1280f;
	private const float customHeight = 800f;

	public static Rect scaledRect (float x, float y, float width, float height) {
		return new Rect(x * Screen.width / customWidth, y * Screen.height / customHeight,
		                width * Screen.width / customWidth, height * Screen.height / customHeight);
	}

	public static void setGUIScale () {
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / customWidth, Screen.height / customHeight, 1));
	}

	public static Vector3 setGameObjectScale (Transform target) {
		Vector3 scale = target.localScale;
		// At 1600x900 the aspect 1.778 divided by 1.6 gives 1.111, so a y scale of 9 yields an x
		// scale of 10.
		scale.x = scale.y * ((float)Screen.width / Screen.height) / (customWidth / customHeight);
		return scale;
	}
}
