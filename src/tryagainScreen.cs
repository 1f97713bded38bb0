/*
 * Try-again overlay that places each GUITexture at fixed fractions of the screen. It sizes each
 * one from its authored pixel size using a 1280 reference width and a 480 minimum-screen value.
 * Clicks are handled as in the other try-again page, but the home button loads "Menu" and
 * more-games calls gameConfigs.moreGames.
 */
using UnityEngine;
public class tryagainScreen : MonoBehaviour {
	GUITexture tryagainHomeBtn,tryagainText,tryagainBtn,tryMGamesBtn,blurBoardTryagain,tryAgainBoard;
	/// <summary>
	/// These are shared scratch values written by buttoncalculations and read right after each
	/// call.
	/// </summary>
	float xval, xdashval, ydashval, zval;
	public string levelName;
	bool mgamesclicked;
	public Color selectedOverColor;
	// Use this for initialization
	void Start () {
	
		levelName = Application.loadedLevelName;
		
		tryagainText=GameObject.Find("tryagainText").guiTexture;
		// buttoncalculations must run before each rect is built, because it overwrites ydashval
		// and zval for that specific texture.
		buttoncalculations(tryagainText.pixelInset.width,tryagainText.pixelInset.height,1280,480);
		tryagainText.pixelInset=new Rect(Screen.width/6.8f,Screen.height/2.1f,Screen.width/ydashval,Screen.width/zval);
		
		tryagainBtn=GameObject.Find("tryagainBtn").guiTexture;
		buttoncalculations(tryagainBtn.pixelInset.width,tryagainBtn.pixelInset.height,1280,480);
		tryagainBtn.pixelInset=new Rect(Screen.width/7f,Screen.height/3.5f,Screen.width/ydashval,Screen.width/zval);
		
		tryagainHomeBtn=GameObject.Find("tryagainHomeBtn").guiTexture;
		buttoncalculations(tryagainHomeBtn.pixelInset.width,tryagainHomeBtn.pixelInset.height,1280,480);
		tryagainHomeBtn.pixelInset=new Rect(Screen.width/2.93f,Screen.height/3.5f,Screen.width/ydashval,Screen.width/zval);
		
		tryMGamesBtn=GameObject.Find("tryMGamesBtn").guiTexture;
		buttoncalculations(tryMGamesBtn.pixelInset.width,tryMGamesBtn.pixelInset.height,1280,480);
		tryMGamesBtn.pixelInset=new  Rect(Screen.width/6.4f,Screen.height/9f,Screen.width/ydashval,Screen.width/zval);
		
		tryAgainBoard=GameObject.Find("tryAgainBoard").guiTexture ;
		buttoncalculations(tryAgainBoard.pixelInset.width,tryAgainBoard.pixelInset.height,1280,480);
		tryAgainBoard.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
			
	}
	void Update () {
		if (Input.GetMouseButtonDown(0) && WebViewTest.ismoreGamesShowing == false)
		{
			MovementControl (Input.mousePosition);
		}
	}
	void xfun(float buttonwidth, float buttonheight)
	{
		xval=buttonwidth/buttonheight;
	}
	void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		xdashval=buttonwidth*minscreen/pageres;
	}
	void ydashfun(float minscreen, float xdashval)
	{
		ydashval=minscreen/xdashval;
	}
	void zfun()
	{
		zval=xval*ydashval;
	}	
	/// <summary>
	/// For a 256x128 button: xval=2, xdashval=256*480/1280=96, ydashval=480/96=5 and zval=2*5=10.
	/// The rect is then Screen.width/5 wide and Screen.width/10 high, which keeps the 2:1 aspect
	/// and the 1/5 share of a 1280-wide screen.
	/// </summary>
	void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		xfun(buttonwidth, buttonheight);
		xdashfun(buttonwidth, pageres, minscreen);
		ydashfun(minscreen, xdashval);
		zfun();
	}
	void MovementControl(Vector2 position)
	{
		// Each button is tested independently and only while the try-again state is showing.
		if(tryMGamesBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing)
		{
			gameConfigs.moreGames();
		}
		if(tryagainBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing)
		{
			JControlledCar.started = false;
			Application.LoadLevel(levelName);
			// Time.timeScale survives the scene load, so it is reset to 1 here to unpause the
			// reloaded level.
			Time.timeScale=1;
			if(mute.mute1==false)
				AudioListener.volume = 1;
			else
				AudioListener.volume=0;
			JControlledCar.mee.tryAgainBg.SetActive (false);
			JControlledCar.isTryagainShowing=false;
		}
		if(tryagainHomeBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing)
		{			
			Time.timeScale=1;
			Application.LoadLevel("Menu");
			if(mute.mute1==false)
				AudioListener.volume = 1;
			else
				AudioListener.volume=0;
			JControlledCar.mee.tryAgainBg.SetActive (false);
		}
				
	}
	
}
