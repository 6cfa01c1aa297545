/*
 * Runs when a level is completed. It records the next level as unlocked in PlayerPrefs and pops in
 * the three buttons one after another. It schedules an ad 1.5 seconds later and, on even-numbered
 * levels, scales up the rate popup.
 */
using UnityEngine;

public class LevelCompleteAnim : MonoBehaviour
{

    public GameObject NextBtn;
    public GameObject RetryBtn;
    public GameObject HomeBtn;
    void Start()
    {
        int currentLevel = PlayerPrefs.GetInt("CurrentLevel");
        int totalLevelsUnlocked = PlayerPrefs.GetInt("TotalLevelsUnlocked");

        // Unlocks only past the furthest level reached. For example, current 3 with 3 unlocked
        // stores 4, while replaying level 2 leaves the stored value unchanged.
        if (currentLevel >= totalLevelsUnlocked)
        {


            PlayerPrefs.SetInt("TotalLevelsUnlocked", currentLevel + 1);

        }
        // ScaleFrom starts each button at zero size and grows it back to its set scale. The delays
        // of 0.2, 0.5 and 0.8 seconds stagger the three buttons.
        iTween.ScaleFrom(NextBtn, iTween.Hash("x", 0, "y", 0, "delay", 0.2f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        iTween.ScaleFrom(RetryBtn, iTween.Hash("x", 0, "y", 0, "delay", 0.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        iTween.ScaleFrom(HomeBtn, iTween.Hash("x", 0, "y", 0, "delay", 0.8f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        // Invoke looks the method up by this string, so LevelCompleteAd must keep this exact name.
        Invoke("LevelCompleteAd", 1.5f);

        if (currentLevel % 2 == 0)
        {
            Debug.Log("Show rate here");
            // On the first visit the key is missing, so it is set to 1, and the check below then
            // shows the popup.
            if (!PlayerPrefs.HasKey("UserRated"))
            {
                PlayerPrefs.SetInt("UserRated", 1);


            }
            if (PlayerPrefs.GetInt("UserRated") == 1)
            {
                GameObject ratePopUpObject = GameObject.Find("RatePopUp");
                iTween.ScaleTo(ratePopUpObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "easetype", iTween.EaseType.linear));

            }

        }
    }

    void LevelCompleteAd()
    {
        GameConfigs.instance.ShowAd();
        Debug.Log("Call Ad here");

    }


}
