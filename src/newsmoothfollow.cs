/*
 * Runs the level camera and its timer label. Start fades a full-screen black GUITexture out with
 * iTween, whose completion enables the Animator. It also spawns the truck prefab named by
 * selectedBikeData.selectedbike, or one picked from JControlledCar.currentlevel when none is set.
 * Each FixedUpdate reads JControlledCar.camview: view 1 only hides the driver overlay, view 2 pins
 * the camera to JControlledCar.drivepos with the overlay shown, and views 3 and 4 chase the target
 * at their own height and distance. OnGUI draws a dismissible help image on LEVEL1 and, while
 * JControlledCar.started is true, an mm:ss label.
 */
using UnityEngine;
using System;
using System.Collections;

public class newsmoothfollow : MonoBehaviour {
	public static int totalLoadCount;
	private float distance = 21f;

	private float height = 18f;

	public float heightDamping = 1.35f;

	public float rotationDamping = 3f;

	/// <summary>
	/// Turn rate for SmoothLookAt: the wait coroutine holds it at 2 for the first seconds, then
	/// sets 6, which at a 0.02 s step covers 12% of the remaining angle per step.
	/// </summary>
	public float smooth1 = 6f;
	
	public  Transform Player1;

	public Vector3 relCameraPos;
	private float relCameraPosMag;
	private Vector3 newPos;
	int camviewvalue;
	public Vector3 camview1;
	Vector3 driverposition;
	Quaternion driverot;
	GUITexture drivertex;

	GameObject truck;
	public static string selectedtruck;
	GameObject playerpos;
		
	public string[] loads;
	float xval;
	float xdashval;
	float ydashval;
	float zval;
	
	GameObject camview1obj;
	GUITexture blackBG;
	public static bool isTruckShow;
	public static float startTime; 
	public static float restSeconds;
	public static int roundedRestSeconds;
	public static int displaySeconds;
	public static int displayMinutes;
	int countDownSeconds;
	string text;
	public GUIStyle myStyle;
	public Texture2D TEX_HELP;
	public static int helpIndex;
	public static bool isnotReset=true;
	void Awake ()
	{		
	}	
	/// <summary>
	/// Ends the intro: runs JControlledCar.mee.checkLoads, clears the isTruckShow flag that Start
	/// set, and turns off the Animator that SetToAnimationToPlay turned on; nothing in this class
	/// calls it.
	/// </summary>
	public void DisableAnimatorController ()
	{
		JControlledCar.mee.checkLoads();
		isTruckShow = false;
		GetComponent<Animator>().enabled=false;

	}

	/// <summary>
	/// iTween calls this by name when the overlay fade ends (0.8 s delay plus 1 s fade, so about
	/// 1.8 s in); z -50 sends the overlay behind other GUITextures, whose draw order follows z.
	/// </summary>
	void SetToAnimationToPlay()
	{
		blackBG.transform.position = new Vector3(0,0,-50f);
		GetComponent<Animator>().enabled=true;
	}
	
	void Start ()
	{
		if (Application.loadedLevelName == "LEVEL1") {
			helpIndex = PlayerPrefs.GetInt ("helpIndex");
		}
		isTruckShow= true;
		blackBG = GameObject.Find("blackBG").GetComponent<GUITexture>();
		blackBG.transform.position = new Vector3(0,0,50f);
		blackBG.pixelInset = new Rect (0,0,Screen.width, Screen.height);		
		iTween.FadeTo(blackBG.gameObject,iTween.Hash("alpha",0,"time",1.0,"delay",0.8,"easetype","easeOutQuint","onComplete","SetToAnimationToPlay","onCompleteTarget",gameObject));

		camview1obj = GameObject.Find("camview1");		
		StartCoroutine(wait(2.0f));
		ResetTimer();		
		drivertex = GameObject.Find ("driver").GetComponent<GUITexture>();
		drivertex.pixelInset = new Rect(0f,0f,Screen.width, Screen.height);
		drivertex.gameObject.SetActive(false);

		playerpos = GameObject.Find("Playerpos");
		selectedtruck = selectedBikeData.selectedbike;
		// With no selection, levels 1–3 get truck1, 4–5 truck3, 6–7 truck4 and 8–12 truck5, while
		// any other level keeps the truck1 default; the choice is then stored as the shared
		// selection.
		if(selectedtruck == null)
		{
			selectedtruck = "truck1";
			switch (JControlledCar.currentlevel) {
			case 1:
			case 2:
			case 3:
				selectedtruck = "truck1";
				break;
			case 4:
			case 5:
				selectedtruck = "truck3";
				break;
			case 6:
			case 7:
				selectedtruck = "truck4";
				break;
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
				selectedtruck = "truck5";
				break;
			}
			selectedBikeData.selectedbike = selectedtruck;
		}
		Debug.Log(selectedtruck + ": Truck Catagory :"+ JControlledCar.currentlevel);
		truck = Instantiate(Resources.Load(selectedtruck)) as GameObject;
		truck.transform.position = playerpos.transform.position;
		truck.transform.rotation = playerpos.transform.rotation;
		Player1 = GameObject.Find("truck").transform;		
	}
	
	/// <summary>
	/// Holds smooth1 at 2 for sec seconds so the first turns are slow, then restores 6; if
	/// JControlledCar.HelpPop exists it is faded in and, 5 s later, out.
	/// </summary>
	IEnumerator wait (float sec){
		smooth1 = 2.0f;
		yield return new WaitForSeconds(sec);
		smooth1 = 6.0f;
		if(JControlledCar.HelpPop){
			iTween.FadeTo(JControlledCar.HelpPop,iTween.Hash("alpha",1,"time",1,"delay",0.2,"easetype","easeincubic"));
				StartCoroutine(waitToRemoveHelp());
		}
		
	}
	IEnumerator waitToRemoveHelp(){
		yield return new WaitForSeconds(5.0f);
		iTween.FadeTo(JControlledCar.HelpPop,iTween.Hash("alpha",0,"time",1,"delay",0.2,"easetype","easeincubic"));
	}
	void FixedUpdate(){
		camviewvalue = JControlledCar.camview;
		driverposition = JControlledCar.drivepos;
		driverot = JControlledCar.driverrotation;
	
		if(camviewvalue == 1)
		{
			drivertex.gameObject.SetActive(false); 
		}
		else if(camviewvalue == 2)
		{	
			print("view 2");
			// Cam supplies the rotation, ending in LookAt on the target; the position is then
			// replaced by the driver pose, so only that rotation is kept.
			Cam();
			drivertex.gameObject.SetActive(true);
			camview1 = driverposition;
			transform.position = driverposition;
			camera.fieldOfView = 60;
		}
		else if (camviewvalue == 3)
		{	
			Cam();
			height = 23.0f;
			distance = 25f;
			SmoothLookAt();
			drivertex.gameObject.SetActive(false); 
		}
		else if (camviewvalue == 4)
		{	
			Cam();
			height = 18.0f;
			distance = 20f;
			SmoothLookAt();
			drivertex.gameObject.SetActive(false); 
		}

			 
		Vector3 idealPos = Player1.position + relCameraPos;
		
		Vector3 idealLookAt = Player1.position + Vector3.up * relCameraPosMag;
		Vector3 l2 = Vector3.Lerp(idealPos, idealLookAt, 0.25f);
		Vector3 l3 = Vector3.Lerp(idealPos, idealLookAt, 0.50f);
		Vector3 l4 = Vector3.Lerp(idealPos, idealLookAt, 0.75f);
				
		Vector3[] checkpoints = { idealPos, l2, l3, l4, idealLookAt };
		for (int i = 0; i < checkpoints.Length; i++) {
			if (ViewingPosCheck (checkpoints[i])) {
				break;
			}
		}
	}
	
	private bool ViewingPosCheck(Vector3 checkPos) {
		newPos = checkPos;
		
		return true;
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
	
	void buttoncalculations(float buttonwidth , float buttonheight, float pageres , float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}

	void SmoothLookAt()
	{
		// The aim point is 10 units along world z from the target, not along the target's own
		// facing.
		Vector3 relativePos1 = new Vector3(Player1.position.x,Player1.position.y,Player1.position.z + 10f) - transform.position;
		Quaternion rotation1 = Quaternion.LookRotation(relativePos1, Vector3.up);
		transform.rotation = Quaternion.Lerp(transform.rotation, rotation1, smooth1*Time.deltaTime);
	}
	void  OnGUI (){
		ScaleController.setGUIScale();
		myStyle.normal.textColor = Color.white;
		// The 1280×800 image and invisible button use the space set by
		// ScaleController.setGUIScale; a click anywhere sets helpIndex to 1 and saves it, so it
		// shows again only if helpIndex becomes 2.
		if(helpIndex==2 && Application.loadedLevelName=="LEVEL1")
		{
			GUI.DrawTexture (new Rect (0, 0, 1280, 800),TEX_HELP);
			if (GUI.Button (new Rect (0, 0, 1280, 800), string.Empty, GUIStyle.none))
			{
				helpIndex = 1;
				PlayerPrefs.SetInt("helpIndex", helpIndex);
			}
		}
		if(JControlledCar.started){
			// countDownSeconds is never assigned in this class, so it stays 0 and restSeconds is
			// negative. Example: t = 75.3 gives -75.3 and a ceiling of -75. Then -75 % 60 = -15
			// and -75 / 60 = -1, and Math.Abs turns these into 01:15.
			float t = Time.time - startTime;
			restSeconds = countDownSeconds - t;
			if(restSeconds==60){
				print("One Minute Left");
			}
			roundedRestSeconds = Mathf.CeilToInt(restSeconds);
			displaySeconds = Math.Abs(roundedRestSeconds%60);
			displayMinutes = Math.Abs(roundedRestSeconds/60);
			
			text = string.Format("{0:00}:{1:00}", displayMinutes,displaySeconds);
			GUI.Label(new Rect(25f+PauseController.SharedInstance.currentPositionX, 1.2f, 500f, 100f),text,myStyle);
		}
		
	}
	
	public static void ResetTimer(){
		startTime = Time.time;
	}
	
	/// <summary>
	/// At rest the wanted heading is target yaw minus 175°; stepping back along it puts the camera
	/// toward yaw + 5°, distance units out on the target's forward side, before the small offsets
	/// and LookAt.
	/// </summary>
	void Cam ()
	{
			// Early out if we don't have a target
			if (!Player1)
				return;
			
			// Calculate the current rotation angles
			float wantedRotationAngle = Player1.eulerAngles.y - 175;
			
			float wantedHeight = Player1.position.y + height;
			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;		
			// Each step closes a fraction of the gap: at 0.02 s, rotationDamping 3 closes 6% of
			// the angle and heightDamping 1.35 closes 2.7% of the height.
			currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			
			// Convert the angle into a rotation
			Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
			
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position = Player1.position;
			transform.position -= currentRotation * Vector3.forward * distance;
			
			// Set the height of the camera
			transform.position = new Vector3 (transform.position.x -0.09f,currentHeight- 0.4f,transform.position.z + 1);
			// Always look at the target
		
			transform.LookAt(Player1);

	}	
}
