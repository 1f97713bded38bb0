/*
 * Try-again overlay shown inside a level. Start looks up the overlay's GUITexture objects by name
 * and resizes them through ScaleController. Update hit-tests each mouse press against the button
 * screen rects. The more-games, retry and home buttons only act while
 * JControlledCar.isTryagainShowing is true. Retry reloads the current scene and home loads
 * "NewMenu". Both restore time scale, apply the mute setting to the listener volume and hide the
 * try-again background. OnGUI adds a text warning when JControlledCar.isRequestToChangeTruck is
 * set.
 */
using UnityEngine;



public class newTryagainPage : MonoBehaviour {

	GUITexture newTryagainBtn;
	
	GUITexture newTryagainHomeBtn;
	
	GUITexture newTryagainblurBoard;
	
	GUITexture newTryagainMGamesBtn;
	
	GUITexture newTryagainAgainBoard;
	
	public string levelName;
	public GUIStyle lableStyle;

	void Awake()
	{
	        
	}
	
	void OnEnable () 
	{			


	}
	
	void Start () {
		
		// The scene is captured at Start so that retry reloads whichever level this overlay was
		// placed in.
		levelName = Application.loadedLevelName;
		Debug.Log("levelname====="+Application.loadedLevelName);

		newTryagainblurBoard = GameObject.Find("newTryagainblurBoard").guiTexture;
		// The blur board is stretched to cover the whole screen, behind the buttons.
		newTryagainblurBoard.pixelInset = new Rect(0, 0, Screen.width, Screen.height);

		newTryagainBtn = GameObject.Find("newTryagainBtn").guiTexture;
		// Each button keeps its authored width and height, passed through
		// ScaleController.scaledRect with a 0,0 origin.
		newTryagainBtn.pixelInset = ScaleController.scaledRect(0,0,newTryagainBtn.pixelInset.width,
		                                                          newTryagainBtn.pixelInset.height);	
		

		newTryagainHomeBtn = GameObject.Find("newTryagainHomeBtn").guiTexture;
		newTryagainHomeBtn.pixelInset = ScaleController.scaledRect(0,0,newTryagainHomeBtn.pixelInset.width,newTryagainHomeBtn.pixelInset.height);

		

		newTryagainMGamesBtn = GameObject.Find("newTryagainMGamesBtn").guiTexture;
		newTryagainMGamesBtn.pixelInset = ScaleController.scaledRect(0,0,newTryagainMGamesBtn.pixelInset.width,
		                                                          newTryagainMGamesBtn.pixelInset.height);

		newTryagainAgainBoard = GameObject.Find("newTryagainAgainBoard").guiTexture;
		newTryagainAgainBoard.pixelInset = ScaleController.scaledRect(0,0,newTryagainAgainBoard.pixelInset.width, 
		                                                            newTryagainAgainBoard.pixelInset.height);

		
	}
	
	
	void Update()
	{	
		// No press is handled while the more-games web view is open.
		if (Input.GetMouseButtonDown(0) && WebViewTest.ismoreGamesShowing == false)
		{
			MovementControl (Input.mousePosition);
		}
	}	
	
	
	void OnGUI()
	{	
		ScaleController.setGUIScale();

		// A depth of -1 draws this GUI in front of GUI code with a higher depth.
		GUI.depth = -1;			
		if(JControlledCar.isRequestToChangeTruck)
		{
		    GUI.Label(new Rect(0, 730, 1280, 0), "Truck not suitable for this level", lableStyle);
		}
	}

	void MovementControl(Vector2 position)
	{
		
		// The three buttons are separate if checks, not else-if, so a press inside overlapping
		// rects would trigger each matching action.
		if(newTryagainMGamesBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing)
		{
			OBMENOAdsManager.Instance.ShowMoreGames();
			
			Debug.Log("more game pressed");
			JControlledCar.levelfail = false;
		}
				
		if(newTryagainBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing)
		{
            // The Unity null check guards the case where no selection object exists, for example
            // when the level was started without the truck selection scene.
            if (selectedBikeData.mee)
            {
                selectedBikeData.mee.cameFromTruckSel = false;
            }
        	JControlledCar.started = false;

			JControlledCar.levelfail = false;
			// The load is not applied until later in the frame, so the statements below still run
			// in this call.
			Application.LoadLevel(levelName);				

			// Time.timeScale persists across scene loads, so it is reset to 1 here or the reloaded
			// level would stay paused.
			Time.timeScale = 1;
			
			if (mute.mute1)
				AudioListener.volume = 0;
			else
				AudioListener.volume = 1;

			JControlledCar.mee.tryAgainBg.SetActive (false);

			JControlledCar.isTryagainShowing = false;

		}
		
		// Home clears the fail flag and restores time and volume in the same way as retry, but
		// targets the "NewMenu" scene.
		if(newTryagainHomeBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing)
		{	
			Time.timeScale = 1;
			
			JControlledCar.levelfail = false;
			Application.LoadLevel("NewMenu");

			if (mute.mute1)
				AudioListener.volume = 0;
			else
				AudioListener.volume = 1;

			JControlledCar.mee.tryAgainBg.SetActive (false);
		}					
	}	


}
