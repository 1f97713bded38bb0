// Stand-in for the ad service's OBMENOAdsManager and its GameState: it shows no ads and prints what
// it would show. The host creates it once and it survives scene loads.
using UnityEngine;

public enum GameState { MENU, LEVEL_FAIL, LEVEL_COMPLETE }

public class OBMENOAdsManager : MonoBehaviour
{
	public static OBMENOAdsManager Instance;

	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void ShowPopupAd(GameState state) { Debug.Log("[ads] ShowPopupAd " + state); }
	public void ShowAd(GameState state) { Debug.Log("[ads] ShowAd " + state); }
	public void ShowMoreGames() { Debug.Log("[ads] ShowMoreGames"); }
	public void Share() { Debug.Log("[ads] Share"); }
}
