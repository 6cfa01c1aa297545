/*
 * Animates the main menu in. It sets the sound button's icon from the current audio volume, drops
 * the title into place and scales in the buttons in sequence, then requests an ad.
 */
using UnityEngine;

public class MenuAnim : MonoBehaviour
{
    public GameObject Title;
    public GameObject PlayBtn;
    public GameObject StoreBtn;
    public GameObject SoundBtn;
    public GameObject MoreBtn;

    // Use this for initialization
    void Start()
    {
        // The comparisons are exact, so a volume between 0 and 1 leaves the button's texture
        // unchanged.
        if (AudioListener.volume == 0)
        {

            SoundBtn.GetComponent<UnityEngine.UI.RawImage>().texture = Resources.Load("MusicOff") as Texture2D;

        }
        else if (AudioListener.volume == 1)
        {

            SoundBtn.GetComponent<UnityEngine.UI.RawImage>().texture = Resources.Load("MusicOn") as Texture2D;

        }


        // MoveFrom with islocal starts the title 500 units up in local y and springs it back to
        // its placed position over 1.2 seconds.
        iTween.MoveFrom(Title, iTween.Hash("y", 500, "time", 1.2f, "islocal", true, "easetype", iTween.EaseType.spring));
        // The delays of 0.5, 0.9, 1.4 and 1.9 seconds make Play appear last, finishing at 2.4
        // seconds.
        iTween.ScaleFrom(StoreBtn, iTween.Hash("x", 0, "y", 0, "delay", 0.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        iTween.ScaleFrom(SoundBtn, iTween.Hash("x", 0, "y", 0, "delay", 0.9f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        iTween.ScaleFrom(MoreBtn, iTween.Hash("x", 0, "y", 0, "delay", 1.4f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        iTween.ScaleFrom(PlayBtn, iTween.Hash("x", 0, "y", 0, "delay", 1.9f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
        // At 2.2 seconds the Play button is still scaling in. Invoke looks DisplayAd up by its
        // name string.
        Invoke("DisplayAd", 2.2f);
    }
    void DisplayAd()
    {

        GameConfigs.instance.ShowAd();
        Debug.Log("Call Ad here");



    }

}
