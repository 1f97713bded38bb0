/*
 * Runs one truck level. Awake finds the scene's UI textures, parses the level number from the
 * scene name, sizes the start and instruction screens and hides them. FixedUpdate reads touch,
 * steering-wheel and tilt input that other components publish in static fields, picks a torque and
 * drag, shifts gears when automatic, and passes the result to HandleMotor. checkLoads shows the
 * start button after a short wait, and a tap on it unfreezes the body and enables the controls.
 * Collisions either fail the level, which shows the try-again screen and then stops time, or load
 * the completion or win scene.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// Drives the car from the touch controls and handles the level's
/// start, pause, failure and completion.
/// </summary>
public class JControlledCar : JCar {
	private bool isaccelarate;
	private bool isbrake;
	private float steeringangle;
	private bool isreverse;
	public static bool levelfail = false;
	public bool automatic = true;
	private bool levelcomplete=false;
	private string Gearvalue;
	/// <summary>
	/// Camera mode shared with other scripts: 1 until the start button is tapped, then 3, and the
	/// camera button cycles it through 2 to 4.
	/// </summary>
	public static int camview = 1;
	private bool ispark = false;
	private GameObject driver;
	/// <summary>
	/// Refreshed every frame in Update from the object named "Driverposition", so other scripts can
	/// read the driver's seat position without a reference to this car.
	/// </summary>
	public static Vector3 drivepos;
	public static Quaternion driverrotation;
	public static float timeseconds;
	public static int currentlevel;
	private string levelname;
	private GameObject pausebg;
	public GameObject tryAgainBg;
	public static bool gamepause;
	public GUIStyle pauseStyle;
	public GUITexture pausesymbol;
	public Texture2D camsymbol;
	public Texture2D startBtn;
	private float xval;
	private float xdashval;
	private float ydashval;
	private float zval;
	public static bool isTryagainShowing=false;
	private GameObject MyLights;
	private GameObject showArr;
	private GameObject showArr2;
	private GameObject showArr3;
	public GameObject truckShadow;

	public static GameObject HelpPop;
	public static bool isRequestToChangeTruck = false;

	public GameObject lRedLight;
	public GameObject rRedLight;

	bool obsOnTruck = false;
	bool showStart = false;
	
	public static bool disableLoadDrag = false;
	public static JControlledCar mee;

	private int tempCount;
	private bool cube1Hit;
	private bool cube2Hit;
	private bool cube3Hit;

	private GUITexture start;
	private GUITexture instructions;
	private GUITexture InstructinBGBBlack;
	private GUITexture timerBgg;
	public Font myGameFont;
	public GUIStyle myGUIStyle;
	private GUIStyle startBtnStyle;
	private Texture2D startBtnTex;
	public float shiftDownRPM = 1500f;
	public float shiftUpRPM = 2700f;
	private Vector3 pausePos = new Vector3(0.21f, 0.3f, 1f);

	private void Awake  (){
		mee = this;
		isTryagainShowing = false;
		camview = 1;
		
		pausesymbol = GameObject.Find("pause").guiTexture;
		pausesymbol.pixelInset = ScaleController.scaledRect(0, 0, pausesymbol.pixelInset.width, pausesymbol.pixelInset.height);
		pausebg = GameObject.Find ("PauseScreen");
		pausebg.SetActive (false);

		tryAgainBg = GameObject.Find("tryagainPageNew");
		tryAgainBg.SetActive (false);
		isTryagainShowing = false;
		ispark = false;
			
		disableLoadDrag = false;
		
		isRequestToChangeTruck = true;
		
		//IN START LEVEL NUMBER CALCULATION AND ALL 
		
		levelname =  Application.loadedLevelName; 
		// Everything after the scene name's first five characters must be an integer, or int.Parse
		// throws; for example, five characters followed by "7" gives level 7.
		string arrowname = levelname.Substring(5); 
		currentlevel = int.Parse(arrowname);
		showArr = GameObject.Find("arw01ToBeHide");
		
		// The second and third arrows exist only on levels 4 and 10, so they are looked up only
		// there and stay null on other levels.
		if(currentlevel == 4 || currentlevel == 10)
		{
			showArr2 = GameObject.Find("arw01ToBeHide2");
			showArr3 = GameObject.Find("arw01ToBeHide3");
		}
		if( currentlevel == 8) showArr.SetActive(false);
		if(currentlevel == 4) showArr.SetActive(false);
		if(currentlevel == 2) showArr.SetActive(false);
		
		if(currentlevel == 4 || currentlevel == 10)  { 
			showArr3.SetActive(false);
			showArr2.SetActive(false);
		}
		MyLights = GameObject.Find("TruckLights");
		MyLights.SetActive(false);
		if(currentlevel == 1)
		{
			HelpPop = GameObject.Find("helpPop");
			HelpPop.guiTexture.pixelInset = new Rect(0, 0, Screen.width/2.5f, Screen.width/3.5f);
		}
		startBtnTex = Resources.Load("startBtn") as Texture2D;
		timerBgg = GameObject.Find("timerBG").guiTexture;
		if(currentlevel == 1){
			instructions = GameObject.Find("instructionsPG").guiTexture;
			InstructinBGBBlack = GameObject.Find("InstructinBGBBlack").guiTexture;
			InstructinBGBBlack.gameObject.SetActive(false);
			instructions.gameObject.SetActive(false);
			
			// Scales the texture's authored size by Screen.width/1280 and keeps its aspect ratio:
			// for 256x128 on a 1920-wide screen, xval=2, xdashval=96, ydashval=5, zval=10, so the
			// inset becomes 384x192.
			buttoncalculations(instructions.pixelInset.width,instructions.pixelInset.height, 1280f, 480f);
			instructions.pixelInset = new Rect(0, 0, ((Screen.width)/ ydashval), ((Screen.width)/zval));
			
			buttoncalculations(InstructinBGBBlack.pixelInset.width,InstructinBGBBlack.pixelInset.height, 1280f, 480f);
			InstructinBGBBlack.pixelInset = new Rect(0, 0, ((Screen.width)), ((Screen.width)));
		}
			
			start = GameObject.Find("start").guiTexture;
			start.gameObject.SetActive(false);
			
			buttoncalculations(start.pixelInset.width,start.pixelInset.height, 1280f, 480f);
			start.pixelInset = new Rect(0, 0, ((Screen.width)/ ydashval), ((Screen.width)/zval));
			
			timerBgg.pixelInset = ScaleController.scaledRect(0,0, timerBgg.pixelInset.width, timerBgg.pixelInset.height);
			timerBgg.gameObject.SetActive(false);
		
	}

	/// <summary>
	/// Ratio of authored width to height; buttoncalculations uses it to turn the width scale into a
	/// height scale.
	/// </summary>
	private void xfun(float buttonwidth, float buttonheight){
		xval = buttonwidth/buttonheight;		
	}
	private void xdashfun(float buttonwidth, float pageres, float minscreen){
		xdashval = buttonwidth*minscreen/pageres;
	}
	private void ydashfun(float minscreen, float xdashval){
		ydashval = minscreen/xdashval;
	}
	private void zfun(){
		zval = xval*ydashval;
	}
	/// <summary>
	/// Must run in this order, because each helper reads the field the previous one set; the result
	/// is left in ydashval and zval for the caller to divide Screen.width by.
	/// </summary>
	private void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen){
		xfun(buttonwidth, buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen, xdashval);
		zfun();
	}
	
	
	
	//IN UPDATE
	private void  Update (){
		if (Input.GetKeyDown("page up")) {
			ShiftUp();
		}
		if (Input.GetKeyDown("page down")) {
			ShiftDown();
		}
		if (Input.GetKeyDown("g")) {
			automatic = !automatic;
		}
		if (Input.GetKeyDown("t")) {
			// Cycles Front to All to Back to Front.
			switch (wheelDrive) {
			case JWheelType.Front:
				wheelDrive = JWheelType.All;
				break;
			case JWheelType.Back:
				wheelDrive = JWheelType.Front;
				break;
			case JWheelType.All:
				wheelDrive = JWheelType.Back;
				break;
			}
			// Clears the torques that were already applied, so wheels that stop being driven under
			// the new layout do not keep their old torque.
			foreach (WheelData wheel in wheels) {
				var wc = wheel.col;
				wc.motorTorque = 0;
				wc.brakeTorque = 0;
			}
		}
		
		driver = GameObject.Find("Driverposition");
		drivepos = driver.transform.position; 
		driverrotation = this.transform.rotation;
		
		if (Input.GetMouseButtonDown(0)) {
			// Taps are ignored while the more-games view is open.
			if(WebViewTest.ismoreGamesShowing){
				
			}else{
				MovementControl(Input.mousePosition);
			}
		}
	}
	
	//IN FIXED UPDATE
	private void FixedUpdate  (){
		Vector2 state = new Vector2();
		isaccelarate = multitouch.accelG;
		isbrake = multitouch.deAccelG;
		steeringangle = steerworking.wheelAngle;
		isreverse = swipe1.swipegear;
		ispark = swipe1.park;
		// Negated because that counter's value is read here with the opposite sign.
		timeseconds = -newsmoothfollow.roundedRestSeconds;
		
		float torqueFactor = 0;
		
		// Forward throttle gives -4 and reverse gives +3.5, and the gear logic below relies on
		// that sign; with no throttle the factor stays 0.
		if(!isbrake && isaccelarate) 
		{
			if(isreverse == true)
			{
				torqueFactor = 3.5f;
				rigidbody.drag = 0.7f; 
				
			}
			
			if(isreverse != true)
			{
				rigidbody.drag = 0.7f; 
				torqueFactor = -4f;
			}
			
		}  
		else if(isbrake == true && torqueFactor >= 0) 
		{
			float ax = torqueFactor/4;
			torqueFactor  = torqueFactor - ax;
			// Braking slows the body through heavy rigidbody drag, 5 against 0.7 while
			// accelerating; drag keeps its last value until one of these branches sets it again.
			rigidbody.drag =5f; 
		}
		
		// brake lights
		if(multitouch.deAccelG)
		{
			// Only rRedLight is checked, so both lamps change only when the brake state changes
			// rather than being set every physics step.
			if(!rRedLight.renderer.enabled)
			{
				lRedLight.renderer.enabled = true;
				rRedLight.renderer.enabled = true;
			}
		}
		else
		{
			if(rRedLight.renderer.enabled)
			{
				lRedLight.renderer.enabled = false;
				rRedLight.renderer.enabled = false;
			}
		}
		
		// Clamped to ±100 and divided by 95, so full lock gives about ±1.05; a wheel angle of 47.5
		// gives -0.5.
		state.x = -(Mathf.Clamp(steeringangle, -100.0f, 100.0f) / 95.0f);
		if((checkForActive == null || checkForActive.active == true))
		{
			if(multitouch.isSteeringControl == false)
			{
				// Tilt replaces wheel steering when the wheel control is off; in FixedUpdate
				// Time.deltaTime is the fixed step, so with 0.02 s the tilt is multiplied by 3.
				state.x = Input.acceleration.x * (Time.deltaTime * 150.0f);
			}
		}
		// Only the first matching rule fires per step: negative torque in gear 1 drops to gear 0,
		// positive torque in gear 0 moves to gear 1, high revs with positive torque shift up, and
		// low revs shift down but never below gear 1.
		if (automatic && CurrentGear == 1 && torqueFactor<0) { // reverse
			ShiftDown();
		}
		else
		if (automatic && CurrentGear == 0 && torqueFactor>0) { // forward
			ShiftUp();
		}
		else
		if (automatic && MotorRPM > shiftUpRPM && torqueFactor > 0) {
			ShiftUp();
		}
		else
		if (automatic && MotorRPM < shiftDownRPM ) {
			if(CurrentGear > 1)
				ShiftDown();
		}
		
		if (automatic && CurrentGear == 0) {
			// In gear 0 the torque sign is flipped before it reaches HandleMotor, so the same
			// input drives the other way in that gear.
			torqueFactor = -torqueFactor;
		}
		
		
		HandleMotor(state.x, torqueFactor );
		
		// Holds the truck still while the start button is waiting, until MovementControl clears
		// showStart.
		if(showStart == true)
			rigidbody.isKinematic = true;
		
	}
	
	
	void OnCollisionEnter (Collision col){
		// An object named or tagged "obstacle" fails the level unless the try-again screen already shows;
		// reaching "Destination" loads the completion scene, or the win scene on level 12.
		if((col.gameObject.name == "obstacle" || col.gameObject.tag == "obstacle") && !isTryagainShowing)
		{
			LevelFail();
			
			SoundManager.SharedInstance.playButtonSound(5);

		}
		if(col.gameObject.name == "Destination" && currentlevel != 12)
		{
			levelcomplete = true;
			Application.LoadLevel ("NewLevelcomplete");
		}
		else if(col.gameObject.name == "Destination" && currentlevel == 12)
		{
			Application.LoadLevel ("NewGameWin");
		}
	}
	
	public void LevelFail(){
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowPopupAd(GameState.LEVEL_FAIL);
		}


		levelfail = true;
		
		transform.GetComponent<AudioSource>().enabled = false;
		Camera.main.GetComponent<AudioSource>().clip = SoundManager.SharedInstance.aClip[3];
		Camera.main.GetComponent<AudioSource>().Play();
		disableLoadDrag = false;
		tryAgainBg.SetActive(true);
		isTryagainShowing=true;
		multitouch.controls.SetActive(false);
		// Time is stopped in levelfailAdd after the ad call, so the freeze starts 0.1 s of scaled
		// time later instead of here.
		Invoke("levelfailAdd",0.1f);
		if(gameConfigs.mee)
		{
			// Runs only when a gameConfigs instance exists.
			gameConfigs.mee.setPoupPos(0.04f,0.32f,400);
		}
	}
	
	void levelfailAdd()
	{
		Debug.Log ("in jcontrol_level_fail");
		if(OBMENOAdsManager.Instance)
		{
			OBMENOAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		}

		Time.timeScale = 0;
	}
	//OnTriggerEnter
	void OnTriggerEnter(Collider other){
		if(other.gameObject.name == "Cube1")
		{
			cube1Hit = true;
			print("tempCount"+tempCount);
			
		}
		if(other.gameObject.name == "Cube2")
		{
			cube2Hit = true;
			print("tempCount"+tempCount);
			
		}
		if(other.gameObject.name == "Cube3")
		{
			cube3Hit = true;
			print("tempCount"+tempCount);
			
		}
		// The trigger8 and trigger9 branches use showArr2 and showArr3, which Awake only finds on
		// levels 4 and 10.
		if(other.gameObject.name == "trigger7")
		{
			showArr.SetActive(true);
		}
		else if(other.gameObject.name == "trigger8")
		{
			showArr2.SetActive(true);
		}
		else if(other.gameObject.name == "trigger9")
		{
			showArr3.SetActive(true);
		}
	}
	/// <summary>
	/// Entry point for other scripts once the level is ready; the start button appears 0.2 s later.
	/// </summary>
	public void checkLoads(){
		StartCoroutine(waitforstart());
	}
	
	public static float totalScoreNsr = 0;
	
	public static bool started = false;
	IEnumerator waitforstart()
	{
		showStart = false;
		yield return new WaitForSeconds(0.2f);
		// Setting showStart keeps FixedUpdate holding the body kinematic and lets MovementControl
		// accept a tap on the start button.
		showStart = true;
		start.gameObject.SetActive(true);
		if(currentlevel == 1){
			instructions.gameObject.SetActive(true);
			InstructinBGBBlack.gameObject.SetActive(true);
		}
	}

	private void MovementControl(Vector2 position){
		// Pausing only works after the start tap, because camview is 1 until then and the camera
		// button never sets it back to 1.
		if(camview != 1){
			if ((pausesymbol.GetScreenRect().Contains(position)) && (isTryagainShowing == false) && !newsmoothfollow.isTruckShow) 
			{
				pausebg.SetActive( true);
				PauseController.SharedInstance.IsPauseEnabled();
				Time.timeScale  = 0f;
				if(AudioListener.volume != 0)
				{
					AudioListener.volume = 0;
				}
			}
		}
		// The start tap counts only once, while showStart is true and the try-again screen is
		// hidden, and it clears showStart.
		if (start.GetScreenRect().Contains(position) && showStart  && start.gameObject.activeInHierarchy && !tryAgainBg.activeInHierarchy) 
		{
			multitouch.controls.SetActive(true);
			rigidbody.isKinematic = false;
			disableLoadDrag = true;
			showStart = false;
			started = true;
			camview = 3;
			isRequestToChangeTruck = false;
			moveCarNow.startnow1 = true;
			newsmoothfollow.ResetTimer();
			start.gameObject.SetActive(false);
			timerBgg.gameObject.SetActive(true);
			
			if(currentlevel == 1){
				// Unless helpIndex is already 1, it is set to 2 after 1.5 s.
				if(newsmoothfollow.helpIndex != 1)
				{
					StartCoroutine(helpScreenShow());
				}
				instructions.gameObject.SetActive(false);
				InstructinBGBBlack.gameObject.SetActive(false);
			}
		
		}
	}
	
	IEnumerator helpScreenShow()
	{
		yield  return new WaitForSeconds(1.5f);
		newsmoothfollow.helpIndex = 2;
	}
	
	IEnumerator wait(float sec){
		yield return new WaitForSeconds(sec);
		
	}
	
	void OnGUI()
	{
		
		GUIStyle camButtonStyle = new GUIStyle();
		camButtonStyle.padding = new RectOffset(0,0,0,0);
		myGUIStyle.font = myGameFont;
		// The camera button is drawn only between the start tap and a level failure, the two
		// places disableLoadDrag changes.
		if(disableLoadDrag)  
		{
			if(GUI.Button(new Rect(Screen.width/77.53f+PauseController.SharedInstance.currentPositionX, Screen.height/46, Screen.width/9.75f, Screen.height/12f),camsymbol,camButtonStyle))
			{
				// Steps 2→3→4→2, so from the start value 3 it goes 4, 2, 3 and on.
				if(camview < 4)
				{
					camview += 1;
				}
				else
				{
					camview = 2;
				}
			}
		}
		
	}
	
}
