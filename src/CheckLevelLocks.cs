/*
 * Applies a saved count of unlocked levels to a level-select screen. Start scales in two buttons
 * and stores 1 under the count key if it is missing. It then hides the lock overlays Lock2 through
 * LockN for a count of N and calls SetLevelsPosition. That method rereads the same key and slides
 * the object named Levels left by 1000 local units for each unlocked level past the first, so a
 * higher count leaves it further left.
 */
using UnityEngine;

public class CheckLevelLocks : MonoBehaviour {

	public GameObject HomeBtn;
	public GameObject StoreBtn;

	public GameObject Lock2,Lock3,Lock4,Lock5,Lock6,Lock7,Lock8,Lock9
	,Lock10,Lock11,Lock12,Lock13,Lock14,Lock15;

	// Use this for initialization
	void Start () {
		// The buttons grow from zero X and Y scale, with the store button starting 0.3 s after the
		// home button.
		iTween.ScaleFrom(HomeBtn, iTween.Hash("x",0,"y",0,"delay",0.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.ScaleFrom(StoreBtn, iTween.Hash("x",0,"y",0,"delay",0.8f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));

		// This must run before both switches. On a first run it makes the count 1, which hides no
		// locks and sends Levels to x = 0.
		if(!PlayerPrefs.HasKey("TotalLevelsUnlocked"))
			PlayerPrefs.SetInt("TotalLevelsUnlocked",1);

		
		// Case N deactivates Lock2 up to LockN, and there is no Lock1 field, so the first entry is
		// never hidden by this code. Any value outside 1–15, including 0 or a negative, hits
		// default and hides all fourteen locks.
		switch(PlayerPrefs.GetInt("TotalLevelsUnlocked"))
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
		case 8:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			break;
		case 9:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			break;
		case 10:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			break;
		case 11:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			break;
		case 12:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			break;
		case 13:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			break;
		case 14:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			break;
		case 15:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			break;
		default:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(false);
			Lock8.SetActive(false);
			Lock9.SetActive(false);
			Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);
			break;
		}

		// This runs after the locks are set and rereads the saved key rather than taking the count
		// as a parameter.
		SetLevelsPosition();
	}

	/// <summary>
	/// For count N the target local x is -(N - 1) * 1000, so count 1 gives 0, count 4 gives -3000
	/// and count 15 gives -14000.
	/// </summary>
	void SetLevelsPosition()
	{
		// GameObject.Find returns null when no active object has this name, so the scene needs an
		// active object called Levels.
		GameObject Levels = GameObject.Find("Levels");
		// Unlike the lock switch, this one has no default, so a count outside 1–15 starts no tween
		// and Levels keeps its scene position.
		switch(PlayerPrefs.GetInt("TotalLevelsUnlocked"))
		{
		case 1:
			// With islocal the x value is relative to the parent, and the 0.1 s linear tween after
			// a 0.01 s delay makes the move almost immediate.
			iTween.MoveTo(Levels, iTween.Hash("x",0,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 2:
			iTween.MoveTo(Levels, iTween.Hash("x",-1000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 3:
			iTween.MoveTo(Levels, iTween.Hash("x",-2000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 4:
			iTween.MoveTo(Levels, iTween.Hash("x",-3000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 5:
			iTween.MoveTo(Levels, iTween.Hash("x",-4000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 6:
			iTween.MoveTo(Levels, iTween.Hash("x",-5000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 7:
			iTween.MoveTo(Levels, iTween.Hash("x",-6000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 8:
			iTween.MoveTo(Levels, iTween.Hash("x",-7000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 9:
			iTween.MoveTo(Levels, iTween.Hash("x",-8000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 10:
			iTween.MoveTo(Levels, iTween.Hash("x",-9000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 11:
			iTween.MoveTo(Levels, iTween.Hash("x",-10000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 12:
			iTween.MoveTo(Levels, iTween.Hash("x",-11000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 13:
			iTween.MoveTo(Levels, iTween.Hash("x",-12000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 14:
			iTween.MoveTo(Levels, iTween.Hash("x",-13000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		case 15:
			// Count 15 is the highest case, which matches Lock15 as the last overlay.
			iTween.MoveTo(Levels, iTween.Hash("x",-14000,"time",0.1f,"delay",0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
			break;
		}
	}
}
