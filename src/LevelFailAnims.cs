/*
 * Plays the level-failed screen: the retry, store and home buttons scale in one after another,
 * then an ad is requested 1.5 seconds later.
 */
using UnityEngine;

public class LevelFailAnims : MonoBehaviour
{
    public GameObject RetryBtn;
    public GameObject StoreBtn;
    public GameObject HomeBtn;
    // Use this for initialization
    void Start()
    {
        // Each button grows from zero over 0.5 seconds, starting 0.3 seconds after the previous
        // one.
        iTween.ScaleFrom(RetryBtn, iTween.Hash("x", 0, "y", 0, "delay", 0.2f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        iTween.ScaleFrom(StoreBtn, iTween.Hash("x", 0, "y", 0, "delay", 0.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        iTween.ScaleFrom(HomeBtn, iTween.Hash("x", 0, "y", 0, "delay", 0.8f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        Invoke("LevelFailAd", 1.5f);
    }
    void LevelFailAd()
    {
        GameConfigs.instance.ShowAd();
        Debug.Log("Call Ad here");

    }


}
