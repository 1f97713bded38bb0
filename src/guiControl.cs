/// <summary>
/// Sizes a button authored at buttonwidth x buttonheight for a page of pageres: the caller divides
/// Screen.width by ydashval for the width and by zval for the height.
/// </summary>
public static class guiControl {
	public static float xval;
	public static float xdashval;
	public static float ydashval;
	public static float zval;

	public static void buttoncalculations (float buttonwidth, float buttonheight, float pageres, float minscreen) {
		xval = buttonwidth / buttonheight;
		xdashval = buttonwidth * minscreen / pageres;
		ydashval = minscreen / xdashval;
		zval = xval * ydashval;
	}
}
