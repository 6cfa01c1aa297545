/*
 * Hides lock overlays on a selection screen according to a saved unlock count. Start scales in two
 * buttons, stores 1 under the count key if it is missing, then deactivates Lock2 through LockN for
 * a count of N.
 */
using UnityEngine;

public class CheckBallLocks : MonoBehaviour {

	public GameObject HomeBtn;
	public GameObject StoreBtn;

	public GameObject Lock2,Lock3,Lock4,Lock5,Lock6,Lock7;

	// Use this for initialization
	void Start () {

		// Each button grows from zero X and Y scale, and the second starts 0.3 s after the first.
		iTween.ScaleFrom(HomeBtn, iTween.Hash("x",0,"y",0,"delay",0.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(StoreBtn, iTween.Hash("x",0,"y",0,"delay",0.8f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));

		// On a first run this count of 1 makes the switch hide nothing.
		if(!PlayerPrefs.HasKey("TotalBallsUnlocked"))
			PlayerPrefs.SetInt("TotalBallsUnlocked",1);
		
		// Any value outside 1–7, including 0 or a negative, reaches default and hides all six
		// locks.
		switch(PlayerPrefs.GetInt("TotalBallsUnlocked"))
		{
		case 1:
			break;
		case 2:
			Lock2.SetActive(false);
			break;
		case 3:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			break;
		case 4:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			break;
		case 5:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			break;
		case 6:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			break;
		case 7:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			break;
		default:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			break;
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
