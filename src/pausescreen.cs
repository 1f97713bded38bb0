/*
 * Handles clicks on the pause overlay. Start stretches the blur texture over the screen and
 * resizes the board and the retry, home, more-games and close buttons through
 * ScaleController.scaledRect. Update passes left clicks to MovementControl unless
 * WebViewTest.ismoreGamesShowing is set. Retry reloads the current level, close resumes and hides
 * this object, more-games calls the ads manager, and home loads NewMenu.
 */
using UnityEngine;

public class pausescreen : MonoBehaviour {
	
	private Vector3 resetBtnpos = new Vector3(190,130);
	GUITexture menuBg;
	GUITexture resetBtn;
	GUITexture homeBtn;
	GUITexture mGamesBtn;
	GUITexture closeBtn;
	public GUITexture blurBoard;
	GUITexture BoardMain;
	public string levelName;
	bool mgamesclicked;
	public Color selectedOverColor;
	
	void Start () {
		levelName = Application.loadedLevelName;

		blurBoard.pixelInset = new Rect(0,0, Screen.width, Screen.height);
		BoardMain = GameObject.Find("BoardMain").GetComponent<GUITexture>();
		BoardMain.pixelInset = ScaleController.scaledRect(0,0, BoardMain.pixelInset.width, BoardMain.pixelInset.height);

		
		resetBtn = GameObject.Find("retry").GetComponent<GUITexture>();
		resetBtn.pixelInset = ScaleController.scaledRect(0,0, resetBtn.pixelInset.width, resetBtn.pixelInset.height);
		
		homeBtn = GameObject.Find("home").GetComponent<GUITexture>();
		homeBtn.pixelInset = ScaleController.scaledRect(0,0, homeBtn.pixelInset.width, homeBtn.pixelInset.height);
		
		mGamesBtn = GameObject.Find("mgames").GetComponent<GUITexture>();
		mGamesBtn.pixelInset = ScaleController.scaledRect(0,0, mGamesBtn.pixelInset.width, mGamesBtn.pixelInset.height);

		closeBtn = GameObject.Find("close").GetComponent<GUITexture>();
		closeBtn.pixelInset = ScaleController.scaledRect(0,0, closeBtn.pixelInset.width, closeBtn.pixelInset.height);
	}
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{ 
			if(!WebViewTest.ismoreGamesShowing)
			MovementControl(Input.mousePosition);
			
		}
	}
	/// <summary>
	/// Each button is hit-tested separately in screen pixels, so overlapping rects would fire more
	/// than one action per click.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		if(resetBtn.GetScreenRect().Contains(position)){
           		
			JControlledCar.started = false;
			Application.LoadLevel(levelName);
			// LoadLevel completes at the end of the frame, so these lines still run; timeScale
			// carries across level loads, so it is reset to 1 here and volume set to match
			// mute.mute1.
			Time.timeScale = 1;
			if (mute.mute1) {
				AudioListener.volume = 0;						
			}
			else {
				AudioListener.volume = 1;
			}
		}
		
		if(closeBtn.GetScreenRect().Contains(position)){
			
			JControlledCar.gamepause = false;
			Time.timeScale = 1;
			PauseController.SharedInstance.IsPauseDisbled();
			this.gameObject.SetActive(false);
			if (mute.mute1) {
				AudioListener.volume = 0;						
			}
			else {
				AudioListener.volume = 1;
			}
		}		
		if(mGamesBtn.GetScreenRect().Contains(position) && !mgamesclicked){
			
			OBMENOAdsManager.Instance.ShowMoreGames();
		}
		
		if(homeBtn.GetScreenRect().Contains(position)){
			Time.timeScale = 1;
			Application.LoadLevel("NewMenu");
			if (mute.mute1) {
				AudioListener.volume = 0;						
			}
			else {
				AudioListener.volume = 1;
			}
		}
		
	}
}
