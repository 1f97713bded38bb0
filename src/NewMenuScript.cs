/*
 * Main menu controller. It requests ads, writes default PlayerPrefs values and resets static
 * gameplay flags. It then tweens the tap-to-play and more-games objects into place, and a tween
 * completion callback opens the tap gate. After that, each click is raycast and routed by the hit
 * object's name. Tap-to-play stores "TruckSelection" in Loading.levelName and opens the Loading
 * scene, and more-games opens the ad manager's more-games view.
 */
using UnityEngine;

public class newMenuScript : MonoBehaviour
{
	GUITexture background;
	GUITexture truck;
	public GameObject title;
	GameObject TEX_TAP_TO_PLAY;
	GameObject moregames;
	public bool isResetDataBase;
	bool isTapToPlay;

	void Awake () {
		
		if (OBMENOAdsManager.Instance) {
			OBMENOAdsManager.Instance.ShowPopupAd(GameState.MENU);
		}
	}
	void Start () {
		
		
		if (OBMENOAdsManager.Instance) {
			OBMENOAdsManager.Instance.ShowAd(GameState.MENU);
		}
		
	    // Wiping every saved key happens only in the editor and only when the inspector flag is
	    // ticked, so builds keep their progress.
	    if (Application.isEditor && isResetDataBase) {
			PlayerPrefs.DeleteAll ();
      	}
        // GetInt returns 0 for a missing key, so this first-run block runs once. Writing -1 to the
        // sentinel stops it from running again.
        if(PlayerPrefs.GetInt("SetPlayerPref")==0) {
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1); 
			PlayerPrefs.SetInt(gameEnum.LevelsPurchased, -1);			
			PlayerPrefs.SetInt("SetPlayerPref", -1); 
		}
	
		// These statics outlive scene loads, so they are cleared here so that a return from a
		// level does not carry over its started or came-from-level-complete state.
		JControlledCar.started = false;
		newLevelComplete.cameFromLevelCompeter = false;	
		TEX_TAP_TO_PLAY = GameObject.Find ("TEX_TAP_TO_PLAY");
		moregames = GameObject.Find ("moregames");
		
		// Both button tweens call EnableToTouch on completion, so taps are ignored until about 1.7
		// seconds after Start (1 s delay plus 0.7 s tween).
		iTween.MoveTo(TEX_TAP_TO_PLAY, iTween.Hash("x",.37f,"y", -.990427f,"z", .0000f,"time",.7f,"delay",1,"easetype","easeOutBack", "onComplete","EnableToTouch", "onCompleteTarget", gameObject));
		iTween.MoveTo(moregames, iTween.Hash("x", .2000f, "y",-4.576874f,"z", .0000f,"time",.7f,"delay",1,"easetype","easeOutBack", "onComplete","EnableToTouch", "onCompleteTarget", gameObject));
		
		iTween.MoveTo(title, iTween.Hash("x", 0.0000f, "y", 3.009016f, "z", 0.0000f, "time", .9f,"delay",1,"easeType","easeOutCubic"));
		
        // Each key is written only when missing, so an existing player's unlocks, score and
        // settings are kept. These flags are stored as the strings "false" rather than as ints.
        if (!PlayerPrefs.HasKey(GameEnums.Truck2unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck2unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck3unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck3unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck4unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck4unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck5unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck5unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameConfigs.NoAdsDone))
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.TotalUnlockedLevs))
        {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 1);
        }
        if (!PlayerPrefs.HasKey(GameEnums.Score))
        {
            PlayerPrefs.SetInt(GameEnums.Score, 0);
        }
        if (!PlayerPrefs.HasKey(GameEnums.gplusclicked))
        {
            PlayerPrefs.SetString(GameEnums.gplusclicked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck2unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck2unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck3unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck3unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck4unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck4unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck5unlocked))
        {
            PlayerPrefs.SetString(GameEnums.Truck5unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameConfigs.NoAdsDone))
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.TotalUnlockedLevs))
        {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 1);
        }
        if (!PlayerPrefs.HasKey(GameEnums.Score))
        {
            PlayerPrefs.SetInt(GameEnums.Score, 0);
        }
        if (!PlayerPrefs.HasKey(GameEnums.gplusclicked))
        {
            PlayerPrefs.SetString(GameEnums.gplusclicked, "false");
        }
        
    }


	/// <summary>
	/// iTween calls this by name through onComplete, so renaming it would leave tap-to-play
	/// permanently disabled.
	/// </summary>
	public void EnableToTouch()
	{
		isTapToPlay = true;
	}

	void Update () {		
		
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		// Clicks are ignored while the more-games web view is showing, so taps on it do not reach
		// the menu objects behind.
		if (Input.GetMouseButtonDown (0) && WebViewTest.ismoreGamesShowing == false) {
			RaycastHit hit;
			// The ray reaches 100 units, and the hit collider's GameObject name alone decides
			// which action runs.
			if (Physics.Raycast (ray, out hit, 100.0f)) {
				if (hit.collider.gameObject.name == "TEX_TAP_TO_PLAY") {
					Debug.Log ("on TEX_TAP_TO_PLAY");
					if (isTapToPlay) {
						// Setting the target before loading "Loading" is what tells the loading
						// screen which scene to stream next.
						Loading.levelName = "TruckSelection";
						Application.LoadLevel("Loading");
					}
				} else if (hit.collider.gameObject.name == "moregames") {
					Debug.Log ("on moregames");
					OBMENOAdsManager.Instance.ShowMoreGames();
				}
			}		
		}
		
		if (Input.GetMouseButtonDown (0) && WebViewTest.ismoreGamesShowing == false)
		{
			MovementControl ();
		}
	}
	
	void MovementControl ()
	{
	}	
	
	/// <summary>
	/// This runs only when the script sits on a collider object, and it branches on that object's
	/// own name.
	/// </summary>
	void OnMouseDown () {
		if (name == "TEX_TAP_TO_PLAY") {
			Debug.Log ("on TEX_TAP_TO_PLAY");
			Application.LoadLevel("Loading");
		} else if (name == "moregames") {
			Debug.Log ("on moregames");
			OBMENOAdsManager.Instance.ShowMoreGames();
		}
	}
}
