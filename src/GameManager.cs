/*
 * Runs one level. Awake shows the ball stored in BallSelected. Start loads the level time and
 * target, hides the game UI, and one second later shows the robot intro. TransformButton plays the
 * robot flip, then StartGame switches to the game UI. The countdown starts a second later, or on
 * level 1 only after the second help image is dismissed. Running out of time loads LevelFail, and
 * SetTargetValue loads LevelComplete once TargetDone reaches LevelTarget.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{

    public static GameManager instance;
    public GameObject CommonCanvas;
    public GameObject MobileControls;

    public GameObject Robo;
    public GameObject RoboCamera;
    public GameObject RoboCanvas;
    public GameObject HelpImage1;
    public GameObject HelpImage2;
    public GameObject Ball1, Ball2, Ball3, Ball4, Ball5, Ball6, Ball7;
    void Awake()
    {
        // A missing key is stored as 1, so later reads match the ball shown by default.
        if (!PlayerPrefs.HasKey("BallSelected"))
        {
            PlayerPrefs.SetInt("BallSelected", 1);
        }
        // Only the values 1 to 7 pick their own ball. Any other stored value falls to default and
        // shows Ball1, the same as 1.
        switch (PlayerPrefs.GetInt("BallSelected"))
        {
            case 1:
                Ball1.SetActive(true);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                break;
            case 2:
                Ball1.SetActive(false);
                Ball2.SetActive(true);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                break;
            case 3:
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(true);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                break;
            case 4:
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(true);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                break;
            case 5:
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(true);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                break;
            case 6:
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(true);
                Ball7.SetActive(false);
                break;
            case 7:
                Ball1.SetActive(false);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(true);
                break;
            default:
                Ball1.SetActive(true);
                Ball2.SetActive(false);
                Ball3.SetActive(false);
                Ball4.SetActive(false);
                Ball5.SetActive(false);
                Ball6.SetActive(false);
                Ball7.SetActive(false);
                break;
        }
    }
    // Use this for initialization
    void Start()
    {
        // Set in Start rather than Awake, so during any Awake in this scene the static is
        // unassigned or still holds an earlier value.
        instance = this;
        // A missing LevelTime reads as 0. The first countdown tick then shows 00 : 00 and fails
        // the level.
        TimeValue = PlayerPrefs.GetInt("LevelTime");
        timer = TimeValue;
        SetTimeValue();

        // The count restarts at 0 for every level. Since SetTargetValue below compares against it,
        // a stored LevelTarget of 0 would complete the level at once.
        PlayerPrefs.SetInt("TargetDone", 0);
        if (!PlayerPrefs.HasKey("LevelTarget"))
        {
            PlayerPrefs.SetInt("LevelTarget", 1);
        }
        SetTargetValue();

        CommonCanvas.SetActive(false);
        // The controls are squashed to zero width on x instead of being deactivated. StartGame
        // scales them back to 1.
        iTween.ScaleTo(MobileControls, iTween.Hash("x", 0, "time", 0.1f, "easetype", iTween.EaseType.linear));
        HelpImage1.SetActive(false);
        HelpImage2.SetActive(false);
        RoboCanvas.SetActive(false);
        Invoke("SetHelp1", 1f);
    }

    float TimeValue;
    float timer;
    public Text TimeText;

    void SetTimeValue()
    {
        // Example: timer 125 gives floor(2.08) = 2 and 125 % 60 = 5, so the text reads "02 : 05".
        string minutes = Mathf.Floor(timer / 60).ToString("00");
        string seconds = Mathf.Floor(timer % 60).ToString("00");
        TimeText.text = minutes + " : " + seconds;

    }

    /// <summary>
    /// Each call shows the current value, decrements it, and queues the next call one second later.
    /// Starting from 3, the calls show 03, 02, 01 and then 00; the call that shows 00 drops timer
    /// to -1 and fails the level.
    /// </summary>
    void UpdateTimeValue()
    {
        string minutes = Mathf.Floor(timer / 60).ToString("00");
        string seconds = Mathf.Floor(timer % 60).ToString("00");
        TimeText.text = minutes + " : " + seconds;
        timer--;
        // The next tick is queued before the check so that CancelInvoke can remove it. That call
        // also drops every other pending Invoke on this component before LevelFail loads.
        Invoke("UpdateTimeValue", 1f);
        if (timer < 0)
        {
            CancelInvoke();
            Debug.Log("Level Fail here");
            SceneManager.LoadScene("LevelFail");
        }
    }

    public Text TargetText;

    public void SetTargetValue()
    {
        TargetText.text = PlayerPrefs.GetInt("TargetDone") + " / " + PlayerPrefs.GetInt("LevelTarget");
        // Completion needs an exact match between the two stored counts.
        if (PlayerPrefs.GetInt("TargetDone") == PlayerPrefs.GetInt("LevelTarget"))
        {
            Debug.Log("Level Complete here");
            SceneManager.LoadScene("LevelComplete");
        }
    }

    public void TransformButton()
    {
        HelpImage1.SetActive(false);
        Robo.gameObject.GetComponent<Animation>().Play("RB_EnforcerFront Flip1");
        // The 1.5 second delay lets the flip play before StartGame hides the robot and its camera.
        Invoke("StartGame", 1.5f);
    }

    void StartGame()
    {
        Robo.SetActive(false);
        RoboCamera.SetActive(false);
        RoboCanvas.SetActive(false);
        CommonCanvas.SetActive(true);

        iTween.ScaleTo(MobileControls, iTween.Hash("x", 1, "time", 0.01f, "easetype", iTween.EaseType.linear));
        Invoke("SetHelp2", 1f);
    }

    void SetHelp1()
    {
        // The first help image appears only when CurrentLevel is 1. The robot canvas is shown
        // either way.
        if (PlayerPrefs.GetInt("CurrentLevel") == 1)
        {
            HelpImage1.SetActive(true);
        }
        else
        {
            HelpImage1.SetActive(false);
        }
        RoboCanvas.SetActive(true);
    }
    void SetHelp2()
    {
        // On level 1 the countdown waits for Help2ContinueBtn. On other levels it starts here
        // after one second.
        if (PlayerPrefs.GetInt("CurrentLevel") == 1)
        {
            HelpImage2.SetActive(true);
        }
        else
        {
            HelpImage2.SetActive(false);
            Invoke("UpdateTimeValue", 1f);
        }

    }

    public void Help2ContinueBtn()
    {
        HelpImage2.SetActive(false);
        Invoke("UpdateTimeValue", 1f);
    }
}
