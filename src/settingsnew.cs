/*
 * Builds and runs the settings screen. Start finds each GUITexture by name and sizes it. The
 * board, titles and buttons keep their authored aspect, scaled to screen width through
 * buttoncalculations, while the rest get fixed fractions of the screen. It then queues staggered
 * iTween fades, moves and scales. Update passes left clicks to MovementControl unless
 * WebViewTest.ismoreGamesShowing is set, and MovementControl opens more games, loads Menu or
 * shares through RateMeListener.shareNew.
 */
using UnityEngine;

public class settingsnew : MonoBehaviour {
	
	private Vector3 _titlePos = new Vector3(0.048f,0.12f,1f);
	private Vector3 _lvltxtpos = new Vector3(0.4f,0.82f,1f);
	private Vector3 _homepos = new Vector3(0.785f,0.583f,1f);
	private Vector3 _mutepos = new Vector3(0.78f,0.467f,1f);
	private Vector3 _mgamespos = new Vector3(0.76f,0.352f,1f);
	private Vector3 _fbpos = new Vector3(0.77f,0.18f,1f);
	private Vector3 _googlepos = new Vector3(0.86f,0.18f,1f);
	private Vector3 _moreAtPos = new Vector3(0.06f,0.84f,1f);
	private Vector3 _lvlconboxpos = new Vector3(0.01f,0.05f,1f);
	private Vector3 _retrypos = new Vector3(0.23f,0.12f,1f);
	private Vector3 _lvlcomtxtpos = new Vector3(0.26f,0.3f,1f);
	private Vector3 _achpos = new Vector3(0.64f,0.7f,1f);
	private Vector3 _lboardpos = new Vector3(0.88f,0.7f,1f);
	private Vector3 _noadPos = new Vector3(-0.1f,0.115f,1f);
	private Vector3 _timuzpos = new Vector3(0.64f,0.35f,1f);
	private Vector3 _copypos = new Vector3(0.64f,0.23f,1f);
	
	GUITexture background;	
	GUITexture vehicle;
	GUITexture lboard;
	GUITexture google;
	GUITexture achiev;
	GUITexture home;
	GUITexture facebook;
	GUITexture lvlcomtext;
	GUITexture lvlcombox;
	GUITexture mute;
	GUITexture title;
	GUITexture mgames;
	GUITexture fb;
	GUITexture lvltext;
	GUITexture googlePlusText;
	GUITexture copyright;
	GUITexture bribevia;
	GUITexture moreAtBribevia;
	
	
	float xval;
	float xdashval;
	float ydashval;
	float zval;
	bool mgamesclicked;
	void Start () {
		background = GameObject.Find("BG").GetComponent<GUITexture>();
		background.pixelInset = new Rect(0,0, Screen.width, Screen.height);

		
		title = GameObject.Find("board").GetComponent<GUITexture>();
		buttoncalculations(title.pixelInset.width,title.pixelInset.height,1280,480);
		// buttoncalculations leaves its results in the shared fields ydashval and zval, so each
		// call must sit directly before the line that reads them.
		title.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		lvltext = GameObject.Find("settingsTitle").GetComponent<GUITexture>();
		buttoncalculations(lvltext.pixelInset.width,lvltext.pixelInset.height,1280,480);
		lvltext.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		home = GameObject.Find("home").GetComponent<GUITexture>();
		buttoncalculations(home.pixelInset.width,home.pixelInset.height,1280,480);
		home.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);

		mute = GameObject.Find("mute").GetComponent<GUITexture>();
		buttoncalculations(mute.pixelInset.width,mute.pixelInset.height,1280,480);
		mute.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);

		mgames = GameObject.Find("mgames").GetComponent<GUITexture>();
		buttoncalculations(mgames.pixelInset.width,mgames.pixelInset.height,1280,480);
		mgames.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		facebook = GameObject.Find("fb").GetComponent<GUITexture>();
		buttoncalculations(facebook.pixelInset.width,facebook.pixelInset.height,1280,480);
		facebook.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		googlePlusText = GameObject.Find("gplus").GetComponent<GUITexture>();
		buttoncalculations(googlePlusText.pixelInset.width,googlePlusText.pixelInset.height,1280,480);
		googlePlusText.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		moreAtBribevia = GameObject.Find("moreAtTimu").GetComponent<GUITexture>();
		buttoncalculations(moreAtBribevia.pixelInset.width,moreAtBribevia.pixelInset.height,1280,480);
		moreAtBribevia.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		fb = GameObject.Find("setting").GetComponent<GUITexture>();
		buttoncalculations(fb.pixelInset.width,fb.pixelInset.height,1280,480);
		fb.pixelInset=new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		vehicle = GameObject.Find("vehicle").GetComponent<GUITexture>();
		// These ignore the authored size: vehicle is half the screen wide and Screen.height/1.3
		// tall, so its aspect follows the screen's.
		vehicle.pixelInset=new Rect(0,0,Screen.width/2,Screen.height/1.3f);
		google = GameObject.Find("google").GetComponent<GUITexture>();
		google.pixelInset=new Rect(0,0,Screen.width/5,Screen.height/12);
		
		lvlcombox = GameObject.Find("innerbox").GetComponent<GUITexture>();
		lvlcombox.pixelInset=new Rect(0,0,Screen.width/1.35f,Screen.height/1.1f);
		lboard = GameObject.Find("lBorad").GetComponent<GUITexture>();
		lboard.pixelInset=new Rect(0,0,Screen.width/9.5f,Screen.height/4);
		achiev = GameObject.Find("Achievements").GetComponent<GUITexture>();
		achiev.pixelInset=new Rect(0,0,Screen.width/9.5f,Screen.height/4);
		copyright = GameObject.Find("copyright").GetComponent<GUITexture>();
		copyright.pixelInset=new Rect(0,0,Screen.width/2,Screen.width/24);
		bribevia = GameObject.Find("webaddress").GetComponent<GUITexture>();
		bribevia.pixelInset=new Rect(0,0,Screen.width/4,Screen.width/12);
		// Entrance order: the title fades from 0.1 s, the background from 0.5 s and the settings
		// title from 0.8 s. The home, mute, more-games, share and more-at elements then slide in
		// at 1.5, 1.7, 1.9, 2.1 and 2.5 s.
		iTween.FadeTo(background.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0.5,"easetype","easeincubic"));
		iTween.MoveTo(lvltext.gameObject,iTween.Hash("x",_lvltxtpos.x,"y",_lvltxtpos.y,"time",0.2,"delay",0.8,"easetype","easeOutQuint"));
		iTween.FadeTo(lvltext.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0.8,"easetype","easeOutQuint"));
		// A GUITexture's transform scale adds a screen-sized part to its pixel inset, so scaling
		// to 0 leaves the inset set above as the final size.
		iTween.ScaleTo(lvltext.gameObject,iTween.Hash("x",0,"y",0,"time",0.6,"delay",0.8,"easetype","easeOutQuint"));
		
		iTween.FadeTo(title.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0.1,"easetype","easeOutQuint"));
		iTween.ScaleTo(title.gameObject,iTween.Hash("x",0,"y",0,"time",0.4,"delay",0.1,"easetype","easeincubic"));
		
		
		// MoveTo x and y on a GUITexture are viewport fractions, so home ends at 78.5% across and
		// 58.3% up the screen.
		iTween.MoveTo(home.gameObject,iTween.Hash("x",_homepos.x,"y",_homepos.y,"time",0.5,"delay",1.5,"easetype","easeOutQuint"));
		iTween.MoveTo(mute.gameObject,iTween.Hash("x",_mutepos.x,"y",_mutepos.y,"time",0.5,"delay",1.7,"easetype","easeOutQuint"));
		iTween.MoveTo(mgames.gameObject,iTween.Hash("x",_mgamespos.x,"y",_mgamespos.y,"time",0.5,"delay",1.9,"easetype","easeOutQuint"));
		iTween.MoveTo(facebook.gameObject,iTween.Hash("x",_fbpos.x,"y",_fbpos.y,"time",0.5,"delay",2.1,"easetype","easeOutQuint"));
		iTween.MoveTo(moreAtBribevia.gameObject,iTween.Hash("x",_moreAtPos.x,"y",_moreAtPos.y,"time",0.5,"delay",2.5,"easetype","easeOutQuint"));
		
	}
	
	void fbShareSuccess()
	{
		Debug.Log("Shared Successfully");
	}	
	//for clear hed sizes
	void xfun(float buttonwidth,float buttonheight)
	{
		xval = buttonwidth / buttonheight;
	}
	
	void xdashfun(float buttonwidth , float pageres , float minscreen)
	{
		xdashval = buttonwidth * minscreen / pageres;
	}
	
	void ydashfun (float minscreen , float xdashval)
	{
		ydashval = minscreen / xdashval;
	}
	
	void zfun()
	{
		zval = xval * ydashval;
	}
	
	/// <summary>
	/// Scales an authored inset by screen width while keeping its aspect. Example: a 200×100 inset
	/// with pageres 1280 and minscreen 480 gives xval 2, xdashval 75, ydashval 6.4 and zval 12.8.
	/// On a 1920-wide screen that yields 1920/6.4 = 300 by 1920/12.8 = 150, so minscreen cancels
	/// out. A zero-width inset makes ydashval infinite and zval 0 × ∞ = NaN.
	/// </summary>
	void buttoncalculations(float buttonwidth , float buttonheight, float pageres , float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}
	/// <summary>
	/// Clicks are dropped while WebViewTest.ismoreGamesShowing is true, so taps meant for that view
	/// do not reach these buttons.
	/// </summary>
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{ 
			if(!WebViewTest.ismoreGamesShowing)
			MovementControl(Input.mousePosition);
		}
	}
	/// <summary>
	/// Each button is tested separately against its screen rect. The share action belongs to the
	/// GUITexture found as "fb", while the one found as "setting" is sized but has no click action
	/// here.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		
		if(mgames.GetScreenRect().Contains(position)){
			
			gameConfigs.moreGames();
		}
		if(home.GetScreenRect().Contains(position)){
			
			Application.LoadLevel("Menu");
			
		}
		if(facebook.GetScreenRect().Contains(position)){
			
			RateMeListener.shareNew("http://games.example/mg/transporter3d/main.png","Transporter 3d","Play the best Transporter game on android");
			print("Can Share now");
			
		}
	}
	
}
