/*
 * Persistent object that survives scene loads. It requests an AdMob interstitial shortly after
 * start and then opens the Menu scene. ShowAd later plays that interstitial, or a Unity Ads ad
 * when none is ready, unless NoAdsBuy is 1 or this is the first launch.
 */
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;

public class GameConfigs : MonoBehaviour {

	public static GameConfigs instance = null;
	public static bool LoadedNextScene;
	bool needMenuAd;
	int ourad;

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		instance = this;
	}
	void Start () {
		Invoke ("RequestAdmob", 0.2f);
		Invoke ("LoadMenu", 0.5f);
		// The flag is written as 1 only when missing. ShowAd sets it to 2, so the first ShowAd
		// call after install shows nothing.
		if (!PlayerPrefs.HasKey ("isFirstTimeLaunch")) {
			PlayerPrefs.SetInt ("isFirstTimeLaunch", 1);
		}
	}
	public void ShowMoreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Developer");
	}
	
    void LoadMenu()
    {
		Application.LoadLevel ("Menu");
    }

	void RequestAdmob()
	{
		if (PlayerPrefs.GetInt ("NoAdsBuy") != 1) {
			AdMobAndroid.requestInterstital ("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
		}
	}

    public void ShowAd()
    {
		Debug.Log("in  Show ad...");
		if (PlayerPrefs.GetInt ("isFirstTimeLaunch") != 1) {
			if (PlayerPrefs.GetInt ("NoAdsBuy") != 1) {
				if (AdMobAndroid.isInterstitalReady()) {
					AdMobAndroid.displayInterstital ();
					// A shown interstitial is used up, so a new one is requested 120 seconds
					// later.
					Invoke ("RequestAdmob", 120);
				} else {
					Advertisement.Show ();
				}
			}
		}
		PlayerPrefs.SetInt("isFirstTimeLaunch",2);
    }
}
