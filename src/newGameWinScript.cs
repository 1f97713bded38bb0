/*
 * Runs the level-complete screen: Start seeds default best times for twelve levels, rates the run
 * by its elapsed seconds, adds the score, raises the unlocked-level count, sizes and animates the
 * GUITexture widgets with iTween, then records and shows the best time for the current level. Ads
 * are requested twice, once in Awake and again two seconds after Start through Invoke. Update
 * reads clicks and tests them against four buttons; a hit plays a short scale tween, and when it
 * finishes, RequestToLoadLevel acts on the index that SetToActiveButton stored. Input arrives
 * through static fields of JControlledCar and newsmoothfollow, and results leave through
 * PlayerPrefs and this class's static fields.
 */
using UnityEngine;
using System;

public class newGameWinScript : MonoBehaviour {
	

	/// <summary>
	/// Reference resolution that scaledRect scales against; insets written for 1280x800 are
	/// stretched to the real screen.
	/// </summary>
	float customWidth=1280f;
	float customHeight=800f;
	
	GUITexture levelUpText;
	GUITexture goodJobText;
	GUITexture Facebook;

	GUITexture HomeBtn;
	GUITexture moreGames;
	
	GUITexture board;
	GUITexture star1;
	GUITexture star2;
	GUITexture star3;
	GUITexture replayBtn;
	
	public static bool inviteOneTime = false;
	public GUIText yourTime;
	public GUIText bestTime;
	/// <summary>
	/// Star objects that showEffect activates in order; it indexes elements 0 to 2, so the array
	/// needs at least three entries.
	/// </summary>
	public GameObject[] stars;
	public static bool levelcomplete = false;
	public static int unlocklevel;
	public static int nextlevel = 0;
	public static bool cameFromLevelCompeter;
	bool draw2Stars;
	bool draw3Stars;
	bool draw1Stars;
	/// <summary>
	/// Static so the rating chosen in showRating stays readable after this screen; Start adds it to
	/// the stored total score.
	/// </summary>
	public static int levelscore = 0;
	/// <summary>
	/// Counter that showEffect advances; Start resets it so each visit to this screen shows stars
	/// from the first one again.
	/// </summary>
	int starsShown=0;
	float _totalSecs;
	string text;
	void Awake()
	{
		// The popup is requested only when the ads singleton exists, so the screen still works in
		// a scene that lacks it.
		if (OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
		}
	}
	void Start () 
	{
		// Seeds 100 minutes and 600 seconds for each level that has no best time yet; any run
		// under 100 minutes then passes the minutes-less test in storeBestTime on its first
		// completion.
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel1Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel1Min,100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel2Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel2Min,100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel3Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel3Min,100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel4Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel4Min,100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel5Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel5Min,100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel6Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel6Min,100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel7Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel7Min,100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel8Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel8Min,100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel9Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel9Min,100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel10Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel10Min,100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel11Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel11Min,100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel12Min)){
			PlayerPrefs.SetInt(gameEnum.bestLevel12Min,100);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel1Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel1Sec,600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel2Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel2Sec,600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel3Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel3Sec,600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel4Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel4Sec,600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel5Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel5Sec,600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel6Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel6Sec,600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel7Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel7Sec,600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel8Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel8Sec,600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel9Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel9Sec,600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel10Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel10Sec,600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel11Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel11Sec,600);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel12Sec)){
			PlayerPrefs.SetInt(gameEnum.bestLevel12Sec,600);
		}


		// Integer division ties the text size to the screen width, for example 1280 / 36 = 35 on a
		// 1280-wide screen.
		yourTime.fontSize=Screen.width/36;
		bestTime.fontSize=Screen.width/36;
		inviteOneTime = false;
		levelcomplete = true;
		
		// The level just finished becomes nextlevel, and the level after it becomes the unlock
		// target; clearing level 4 gives unlocklevel 5.
		nextlevel = JControlledCar.currentlevel;
		
		unlocklevel = nextlevel;
		unlocklevel++;
		
		// Must run before the score update below, because showRating is what sets levelscore;
		// otherwise the score from an earlier visit would be added.
		showRating ();
		

		PlayerPrefs.SetInt(GameEnums.Score, PlayerPrefs.GetInt(GameEnums.Score) + levelscore);
		// Only raises the unlocked count: a stored 3 becomes 5 after clearing level 4, but a
		// stored 7 stays 7, so replaying old levels never relocks anything.
		if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,unlocklevel);
		}
		
		starsShown = 0;
		
		// Each widget is found by its scene object name and gets a new inset scaled from its
		// authored size, with the origin at 0,0.
		levelUpText = GameObject.Find("levelUpText").guiTexture;
		
		levelUpText.pixelInset = scaledRect(0, 0, levelUpText.pixelInset.width, levelUpText.pixelInset.height);
		
		goodJobText = GameObject.Find("goodJobText").guiTexture;
		
		goodJobText.pixelInset = scaledRect(0, 0, goodJobText.pixelInset.width, goodJobText.pixelInset.height);
		
		Facebook = GameObject.Find("Facebook").guiTexture;
		
		Facebook.pixelInset = scaledRect(0, 0, Facebook.pixelInset.width, Facebook.pixelInset.height);
		
		HomeBtn = GameObject.Find("HomeBtn").guiTexture;
		
		// Buttons use a different sizing: the inset width and height are Screen.width divided by
		// guiControl.ydashval and guiControl.zval, read straight after calling buttoncalculations
		// with this button's own size, so each button uses the values present right after its own
		// call.
		guiControl.buttoncalculations(HomeBtn.pixelInset.width,HomeBtn.pixelInset.height,1280,480);

		HomeBtn.pixelInset = new Rect (0, 0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);


		moreGames = GameObject.Find("moreGames").guiTexture;
		
		guiControl.buttoncalculations(moreGames.pixelInset.width,moreGames.pixelInset.height,1280,480);

		moreGames.pixelInset = new Rect (0, 0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		board = GameObject.Find("board").guiTexture;
		
		board.pixelInset = scaledRect(0, 0, board.pixelInset.width, board.pixelInset.height);
		
		star1 = GameObject.Find("star1").guiTexture;
		
		star1.pixelInset = scaledRect(0, 0, star1.pixelInset.width, star1.pixelInset.height);

		star2 = GameObject.Find("star2").guiTexture;
		
		star2.pixelInset = scaledRect(0, 0, star2.pixelInset.width, star2.pixelInset.height);

		star3 = GameObject.Find("star3").guiTexture;
		
		star3.pixelInset = scaledRect(0, 0, star3.pixelInset.width, star3.pixelInset.height);

		replayBtn = GameObject.Find("replayBtn").guiTexture;
		
		guiControl.buttoncalculations(replayBtn.pixelInset.width,replayBtn.pixelInset.height,1280,480);

		replayBtn.pixelInset = new Rect (0, 0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);

		
		// The second ad request runs two seconds after Start through ShakeComplete, which is
		// around the time the buttons finish sliding in.
		Invoke("ShakeComplete",2);
		
		// The title fades and scales after 0.1 s; the buttons then slide to viewport positions (0
		// to 1 of the screen) between 1.7 s and 2.1 s, staggered so that they arrive one after
		// another.
		iTween.FadeTo(levelUpText.gameObject, iTween.Hash("alpha",1,"time",0.3,"delay",0.1,"easetype","easeOutQuint"));
		
		iTween.ScaleTo(levelUpText.gameObject, iTween.Hash("x",0, "y",0,"time",0.2,"delay",0.1, "volume",2,"easetype","easeOutQuint"));
		
		iTween.MoveTo(Facebook.gameObject, iTween.Hash("y",0.19, "time",0.4,"delay",1.7, "volume",1,"easetype","easeOutQuint"));
		
		iTween.MoveTo(HomeBtn.gameObject, iTween.Hash("x",0.322 , "y",0.06, "time",0.4,"delay",1.9, "volume",1,"easetype","easeOutQuint"));
		
		iTween.MoveTo(replayBtn.gameObject, iTween.Hash("y",0.056, "time",0.4,"delay",2, "volume",1,"easetype","easeOutQuint"));
		
		iTween.MoveTo(moreGames.gameObject, iTween.Hash("x",0.635, "y",0.06, "time",0.4,"delay",2.1, "volume",1,"easetype","easeOutQuint"));
		
		// Runs after the widgets are set up but only needs the two GUIText fields assigned in the
		// inspector; the achievement check waits one second.
		storeBestTime();
		Invoke("addhiFun",1);


	}
	void foradd(){
		if (OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		}
	}

	/// <summary>
	/// Scales a rectangle from the 1280x800 reference to the current screen, each axis on its own:
	/// width 200 on a 1920-wide screen becomes 200 * 1920 / 1280 = 300, and height 100 on a
	/// 1200-high screen becomes 150.
	/// </summary>
	Rect scaledRect(float x, float y, float width, float height){
		
		x=x*Screen.width/customWidth;
		y=y*Screen.height/customHeight;
		width=width*Screen.width/customWidth;
		height=height*Screen.height/customHeight;
		return new Rect(x,y,width,height);
	}

	/// <summary>
	/// Each call shows one more star, up to three; once starsShown passes 3, the switch matches no
	/// case and nothing changes.
	/// </summary>
	void showEffect(){
		
		starsShown++;

		switch (starsShown)
		{
		case 1:	stars[0].SetActive(true);break;
		case 2: stars[1].SetActive(true);break;
		case 3: stars[2].SetActive(true);break;
		}
	}

	void addhiFun(){
		GSConfig.checkAchievments();
	}

	void ShakeComplete ()
	{
		foradd ();
	}
	
	/// <summary>
	/// Picks one rating from the absolute elapsed seconds: 75 s gives three stars and 5000, 120 s
	/// gives two stars and 3000, and 200 s or more gives one star and 1000. Exactly one draw flag
	/// is set per call.
	/// </summary>
	void showRating ()

	{
		_totalSecs =Math.Abs(JControlledCar.timeseconds);
		
		if (_totalSecs < 90) {
			
			draw3Stars=true;
			levelscore=5000;
		}
		else if (_totalSecs >= 90 && _totalSecs < 180) {
			
			draw2Stars=true;
			levelscore=3000;

		}else{

			levelscore=1000;

			draw1Stars=true;
		}
	}
	
	void Update(){
		
		// Only the frame of a left-button press counts; while the more-games view is showing,
		// clicks are ignored so they don't reach the buttons underneath.
		if(Input.GetMouseButtonDown(0))
		{
			if(WebViewTest.ismoreGamesShowing)
			{
				return;
			}
			MovementControl(Input.mousePosition);
		}
		
		
	}

	string loadLevelName;
	int currentIndex;
	
	/// <summary>
	/// The target scene and action index are kept in fields because the iTween onComplete callback
	/// takes no arguments; the button shrinks slightly, returns, and at about 0.3 s
	/// RequestToLoadLevel runs on this object.
	/// </summary>
	void SetToActiveButton (GameObject gObject,string loadLevel,int cIndex)
	{
		loadLevelName=loadLevel;
		currentIndex=cIndex;
		iTween.ScaleTo(gObject, iTween.Hash("x",-0.02,"y",-0.02,"time",0.1,"delay",0.1,"easetype","easeInOutQuart"));
		
		iTween.ScaleTo(gObject, iTween.Hash("x",0,"y",0,"time",0.1,"delay",0.2,"easetype","easeInOutQuart","onComplete","RequestToLoadLevel","onCompleteTarget",this.gameObject));
	}
	void RequestToLoadLevel()
	{
		// Index 0 loads the scene named in loadLevelName, 1 opens more games, 2 shares, and 3
		// replays; the empty scene names passed for indices 1 to 3 are never read.
		switch (currentIndex) {
		case 0:
			Application.LoadLevel (loadLevelName);
			break;
		case 1:
			gameConfigs.moreGames();
			break;
		case 2:
			RateMeListener.shareNew("http://games.example/mg/transporter3d/main.png","Transporter 3d","Play the best Transporter game on android");
			break;
		case 3:

			// Replay goes through the loading scene, which reads this static name; level 4 gives
			// "Level4". The started flag on the car is cleared as part of the same switch branch.
			Loading.levelName="Level"+JControlledCar.currentlevel;
			Application.LoadLevel("Loading");

			JControlledCar.started = false;

			break;
		}
	}
	/// <summary>
	/// The four hit tests are separate ifs, not else-ifs, and each uses the GUITexture's on-screen
	/// rectangle in the same pixel coordinates as Input.mousePosition.
	/// </summary>
	void MovementControl (Vector2 position) 
	{
		
		if(Facebook.GetScreenRect().Contains(position))
		{
			SetToActiveButton(Facebook.gameObject,string.Empty,2);
		}
		if(HomeBtn.GetScreenRect().Contains(position))
		{
			SetToActiveButton(HomeBtn.gameObject,"NewMenu",0);
		}
		
		if(moreGames.GetScreenRect().Contains(position))
		{
			SetToActiveButton(moreGames.gameObject,string.Empty,1);
		}
		if(replayBtn.GetScreenRect().Contains(position))
		{
			SetToActiveButton(replayBtn.gameObject,string.Empty,3);
			
		}


	}
	/// <summary>
	/// Handles levels 1 to 12 in separate branches that all follow the same pattern; for any other
	/// level number, neither text is changed.
	/// </summary>
	void storeBestTime () {
		
		if(JControlledCar.currentlevel == 1 )
		{
			// A run counts as a record when its minutes equal the stored minutes and its seconds
			// are no more than the stored seconds, or when its minutes are lower. With 2:30
			// stored, 2:10 is saved by this test, 1:50 by the next one, and 3:00 by neither.
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel1Min) && newsmoothfollow.displaySeconds<= PlayerPrefs.GetInt(gameEnum.bestLevel1Sec)){
				
				PlayerPrefs.SetInt(gameEnum.bestLevel1Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel1Sec,newsmoothfollow.displaySeconds);

				print("new minutes and seconds record");
			}

			// If the first test has just saved the run, the minutes are now equal, so this test
			// fails and the record is written only once.
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel1Min))
			{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel1Min,newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel1Sec,newsmoothfollow.displaySeconds);
			}
			// Both texts use two-digit fields, so 2 minutes 5 seconds shows as 02:05; the best
			// time is read back after any write, so a new record shows in both texts.
			yourTime.text = string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,  newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel1Min), PlayerPrefs.GetInt(gameEnum.bestLevel1Sec));
		
			
		}else if(JControlledCar.currentlevel == 2 )
		{
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel2Min) && newsmoothfollow.displaySeconds<= PlayerPrefs.GetInt(gameEnum.bestLevel2Sec)){
				
				PlayerPrefs.SetInt(gameEnum.bestLevel2Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel2Sec,newsmoothfollow.displaySeconds);

				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel2Min))
			{
			print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel2Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel2Sec,newsmoothfollow.displaySeconds);
			}
			
			yourTime.text = string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,  newsmoothfollow.displaySeconds);
			
			bestTime.text = string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel2Min), PlayerPrefs.GetInt(gameEnum.bestLevel2Sec));
		}
		
		else if(JControlledCar.currentlevel == 3 )
		{
			
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel3Min) && newsmoothfollow.displaySeconds<= PlayerPrefs.GetInt(gameEnum.bestLevel3Sec)){
				
				PlayerPrefs.SetInt(gameEnum.bestLevel3Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel3Sec,newsmoothfollow.displaySeconds);

				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel3Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel3Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel3Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,  newsmoothfollow.displaySeconds);
			
			bestTime.text = string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel3Min), PlayerPrefs.GetInt(gameEnum.bestLevel3Sec));
			
			
			
		}else if(JControlledCar.currentlevel == 4 )
		{
			
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel4Min) && newsmoothfollow.displaySeconds<= PlayerPrefs.GetInt(gameEnum.bestLevel4Sec)){
				
				PlayerPrefs.SetInt(gameEnum.bestLevel4Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel4Sec,newsmoothfollow.displaySeconds);

				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel4Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel4Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel4Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,  newsmoothfollow.displaySeconds);
			
			bestTime.text = string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel4Min), PlayerPrefs.GetInt(gameEnum.bestLevel4Sec));

		}else if(JControlledCar.currentlevel == 5 )
		{
			
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel5Min) && newsmoothfollow.displaySeconds<= PlayerPrefs.GetInt(gameEnum.bestLevel5Sec)){
				
				PlayerPrefs.SetInt(gameEnum.bestLevel5Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel5Sec,newsmoothfollow.displaySeconds);

				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel5Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel5Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel5Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,  newsmoothfollow.displaySeconds);
			
			bestTime.text = string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel5Min), PlayerPrefs.GetInt(gameEnum.bestLevel5Sec));
			

		}else if(JControlledCar.currentlevel == 6 )
		{
			
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel6Min) && newsmoothfollow.displaySeconds<= PlayerPrefs.GetInt(gameEnum.bestLevel6Sec)){
				
				PlayerPrefs.SetInt(gameEnum.bestLevel6Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel6Sec,newsmoothfollow.displaySeconds);

				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel6Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel6Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel6Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,  newsmoothfollow.displaySeconds);
			
			bestTime.text = string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel6Min), PlayerPrefs.GetInt(gameEnum.bestLevel6Sec));

		}else if(JControlledCar.currentlevel == 7 )
		{
			
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel7Min) && newsmoothfollow.displaySeconds<= PlayerPrefs.GetInt(gameEnum.bestLevel7Sec)){
				
				PlayerPrefs.SetInt(gameEnum.bestLevel7Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel7Sec,newsmoothfollow.displaySeconds);
				
				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel7Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel7Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel7Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,  newsmoothfollow.displaySeconds);
			
			bestTime.text = string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel7Min), PlayerPrefs.GetInt(gameEnum.bestLevel7Sec));

		}else if(JControlledCar.currentlevel == 8 )
		{
			
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel8Min) && newsmoothfollow.displaySeconds<= PlayerPrefs.GetInt(gameEnum.bestLevel8Sec)){
				
				PlayerPrefs.SetInt(gameEnum.bestLevel8Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel8Sec,newsmoothfollow.displaySeconds);
				
				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel8Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel8Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel8Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,  newsmoothfollow.displaySeconds);
			
			bestTime.text = string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel8Min), PlayerPrefs.GetInt(gameEnum.bestLevel8Sec));

			
		}else if(JControlledCar.currentlevel == 9 )
		{
			
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel9Min) && newsmoothfollow.displaySeconds<= PlayerPrefs.GetInt(gameEnum.bestLevel9Sec)){
				
				PlayerPrefs.SetInt(gameEnum.bestLevel9Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel9Sec,newsmoothfollow.displaySeconds);
				
				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel9Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel9Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel9Sec,newsmoothfollow.displaySeconds);
			}
			
			yourTime.text = string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,  newsmoothfollow.displaySeconds);
			
			bestTime.text = string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel9Min), PlayerPrefs.GetInt(gameEnum.bestLevel9Sec));
			
		}else if(JControlledCar.currentlevel == 10 )
		{
			
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel10Min) && newsmoothfollow.displaySeconds<= PlayerPrefs.GetInt(gameEnum.bestLevel10Sec)){
				
				PlayerPrefs.SetInt(gameEnum.bestLevel10Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel10Sec,newsmoothfollow.displaySeconds);

				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel10Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel10Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel10Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,  newsmoothfollow.displaySeconds);
			
			bestTime.text = string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel10Min), PlayerPrefs.GetInt(gameEnum.bestLevel10Sec));

		}else if(JControlledCar.currentlevel == 11 )
		{
			
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel11Min) && newsmoothfollow.displaySeconds<= PlayerPrefs.GetInt(gameEnum.bestLevel11Sec)){
				
				PlayerPrefs.SetInt(gameEnum.bestLevel11Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel11Sec,newsmoothfollow.displaySeconds);
				
				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel11Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel11Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel11Sec,newsmoothfollow.displaySeconds);
			}
			yourTime.text = string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,  newsmoothfollow.displaySeconds);
			
			bestTime.text = string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel11Min), PlayerPrefs.GetInt(gameEnum.bestLevel11Sec));

		}else if(JControlledCar.currentlevel == 12 )
		{
			
			// Last branch of the chain; its keys must match the twelfth pair of keys seeded in
			// Start, or the comparisons read a missing key.
			if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel12Min) && newsmoothfollow.displaySeconds<= PlayerPrefs.GetInt(gameEnum.bestLevel12Sec)){
				
				PlayerPrefs.SetInt(gameEnum.bestLevel12Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel12Sec,newsmoothfollow.displaySeconds);
				
				print("new minutes and seconds record");
			}
			
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel12Min))
			{
				print("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel12Min,newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel12Sec,newsmoothfollow.displaySeconds);
			}
			
			yourTime.text = string.Format("{0:00}:{1:00}",newsmoothfollow.displayMinutes,  newsmoothfollow.displaySeconds);
			
			bestTime.text = string.Format("{0:00}:{1:00}",PlayerPrefs.GetInt(gameEnum.bestLevel12Min), PlayerPrefs.GetInt(gameEnum.bestLevel12Sec));
			
		}
	}
}
