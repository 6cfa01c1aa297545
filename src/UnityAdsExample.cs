/*
 * Starts the Unity Ads SDK at startup on supported platforms, using the Android game ID and the
 * test-mode flag set in the Inspector.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour
{
    [SerializeField]
    private bool testMode = false;

    [SerializeField]
    private string androidGameId = "YOUR_ANDROID_GAME_ID";
    [SerializeField]
    private string iosGameId = "YOUR_IOS_GAME_ID";


    // Use this for initialization
    void Start()
    {

        if (Advertisement.isSupported)
        {
            // This check means Initialize runs at most once, even if this component starts again
            // later.
            if (!Advertisement.isInitialized)
            {
                Advertisement.Initialize(androidGameId, testMode);


            }

        }

    }
}
