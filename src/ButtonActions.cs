/*
 * Public button handlers for the menus, selection screens, store and rate popup. Most navigation
 * sets the static Loading.Levelname and then loads the "Loading" scene; PlayBtn and StoreBtn load
 * their scenes directly. The ball and level carousels page by moving a named object 1000 local x
 * units per press with iTween. Selecting a ball or level is gated by the counts TotalBallsUnlocked
 * and TotalLevelsUnlocked in PlayerPrefs. Level buttons also write CurrentLevel, LevelTime and
 * LevelTarget before the game scene is loaded. Purchase buttons only start a GoogleIAB purchase;
 * the unlocks are written by AndroidInApps when its success event arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonActions : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
	}
	
	/// <summary>
	/// Goes straight to ball selection, skipping the Loading scene that the other navigation
	/// handlers pass through.
	/// </summary>
	public void PlayBtn ()
	{
		SceneManager.LoadScene("BallSelect");
	}
	public void StoreBtn ()
	{
		SceneManager.LoadScene("Store");
	}
	/// <summary>
	/// Toggles the global listener volume between exactly 1 and 0 and swaps the texture on the
	/// RawImage of the object named "Sounds". Any other volume value matches neither branch, so the
	/// press does nothing. The object must exist in the scene, or the Find result is null.
	/// </summary>
	public void SoundsBtn ()
	{
		if (AudioListener.volume == 1)
		{
			Texture2D myTexture = Resources.Load("MusicOff") as Texture2D;
			GameObject soundsObject = GameObject.Find("Sounds");
			soundsObject.GetComponent<RawImage>().texture = myTexture;
			AudioListener.volume = 0;
			
		}
		else if (AudioListener.volume == 0)
		{
			Texture2D myTexture = Resources.Load("MusicOn") as Texture2D;
			GameObject soundsObject = GameObject.Find("Sounds");
			soundsObject.GetComponent<RawImage>().texture = myTexture;
			AudioListener.volume = 1;
		}
	}
	public void MoreBtn ()
	{
		// Depends on GameConfigs.instance being set by the time this button is pressed.
		GameConfigs.instance.ShowMoreGames();
		Debug.Log("More games here");
	}
	public void HomeBtn ()
	{
		// The destination is stored first and the Loading scene is loaded second; every handler
		// below that goes through Loading keeps this order.
		Loading.Levelname = "Menu";
		SceneManager.LoadScene("Loading");
	}
	
	
	/// <summary>
	/// Pages the "Balls" strip one step left through seven stops, from 0 to -6000. For example, at
	/// -2000 it tweens to -3000 over 0.5 s after a 0.1 s delay. At -6000 no branch matches, so the
	/// last page stays put. A position between stops, such as during a tween, also matches nothing.
	/// </summary>
	public void BallSelNext ()
	{
		GameObject ballsObject = GameObject.Find("Balls");
		if (ballsObject.transform.localPosition.x == 0)
		{
			iTween.MoveTo(ballsObject,iTween.Hash("x",-1000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (ballsObject.transform.localPosition.x == -1000)
		{
			iTween.MoveTo(ballsObject,iTween.Hash("x",-2000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (ballsObject.transform.localPosition.x == -2000)
		{
			iTween.MoveTo(ballsObject,iTween.Hash("x",-3000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (ballsObject.transform.localPosition.x == -3000)
		{
			iTween.MoveTo(ballsObject,iTween.Hash("x",-4000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (ballsObject.transform.localPosition.x == -4000)
		{
			iTween.MoveTo(ballsObject,iTween.Hash("x",-5000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (ballsObject.transform.localPosition.x == -5000)
		{
			iTween.MoveTo(ballsObject,iTween.Hash("x",-6000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
	}
	/// <summary>
	/// Mirror of BallSelNext, moving 1000 units right. At 0, the first page, no branch matches.
	/// </summary>
	public void BallSelPrev ()
	{
		
		GameObject ballsObject = GameObject.Find("Balls");
		if (ballsObject.transform.localPosition.x == -1000)
		{
			iTween.MoveTo(ballsObject,iTween.Hash("x",0,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (ballsObject.transform.localPosition.x == -2000)
		{
			iTween.MoveTo(ballsObject,iTween.Hash("x",-1000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (ballsObject.transform.localPosition.x == -3000)
		{
			iTween.MoveTo(ballsObject,iTween.Hash("x",-2000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (ballsObject.transform.localPosition.x == -4000)
		{
			iTween.MoveTo(ballsObject,iTween.Hash("x",-3000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (ballsObject.transform.localPosition.x == -5000)
		{
			iTween.MoveTo(ballsObject,iTween.Hash("x",-4000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (ballsObject.transform.localPosition.x == -6000)
		{
			iTween.MoveTo(ballsObject,iTween.Hash("x",-5000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
	}
	/// <summary>
	/// Ball 1 has no unlock check, so it can always be chosen even when no count is stored.
	/// </summary>
	public void Ball1Select ()
	{
		
		
		PlayerPrefs.SetInt("BallSelected",1);
			Loading.Levelname = "LevelSelect";
			SceneManager.LoadScene("Loading");
		
	}
	public void Ball2Select ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so before anything is stored only ball 1
		// passes. Ball N requires a count of at least N; a count of 3, for example, allows balls 1
		// to 3.
		if ( PlayerPrefs.GetInt("TotalBallsUnlocked") >= 2)
		{
			PlayerPrefs.SetInt("BallSelected",2);
			Loading.Levelname = "LevelSelect";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Ball3Select ()
	{
		if ( PlayerPrefs.GetInt("TotalBallsUnlocked") >= 3)
		{
			PlayerPrefs.SetInt("BallSelected",3);
			Loading.Levelname = "LevelSelect";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Ball4Select ()
	{
		if ( PlayerPrefs.GetInt("TotalBallsUnlocked") >= 4)
		{
			PlayerPrefs.SetInt("BallSelected",4);
			Loading.Levelname = "LevelSelect";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Ball5Select ()
	{
		if ( PlayerPrefs.GetInt("TotalBallsUnlocked") >= 5)
		{
			PlayerPrefs.SetInt("BallSelected",5);
			Loading.Levelname = "LevelSelect";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Ball6Select ()
	{
		if ( PlayerPrefs.GetInt("TotalBallsUnlocked") >= 6)
		{
			PlayerPrefs.SetInt("BallSelected",6);
			Loading.Levelname = "LevelSelect";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Ball7Select ()
	{
		if ( PlayerPrefs.GetInt("TotalBallsUnlocked") >= 7)
		{
			PlayerPrefs.SetInt("BallSelected",7);
			Loading.Levelname = "LevelSelect";
			SceneManager.LoadScene("Loading");
		}
	}
	
	
	/// <summary>
	/// Same paging as BallSelNext, but over fifteen stops, from 0 to -14000, one per level. At
	/// -14000 nothing happens.
	/// </summary>
	public void LevelSelNext ()
	{
		GameObject levelObject = GameObject.Find("Levels");
		if (levelObject.transform.localPosition.x == 0)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-1000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -1000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-2000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -2000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-3000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -3000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-4000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -4000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-5000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -5000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-6000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -6000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-7000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -7000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-8000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -8000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-9000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -9000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-10000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -10000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-11000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -11000)
		{
			
			iTween.MoveTo(levelObject,iTween.Hash("x",-12000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -12000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-13000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -13000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-14000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		
		
	}
	/// <summary>
	/// Steps back one page. At 0 no branch matches.
	/// </summary>
	public void LevelSelPrev ()
	{
		
		GameObject levelObject = GameObject.Find("Levels");

		if (levelObject.transform.localPosition.x == -1000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",0,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -2000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-1000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -3000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-2000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -4000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-3000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -5000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-4000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -6000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-5000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -7000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-6000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -8000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-7000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -9000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-8000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -10000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-9000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -11000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-10000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -12000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-11000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -13000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-12000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
		else if (levelObject.transform.localPosition.x == -14000)
		{
			iTween.MoveTo(levelObject,iTween.Hash("x",-13000,"time",0.5f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
		}
	}
	/// <summary>
	/// Level 1 is ungated. It stores the level number, the time and the target, then loads the game
	/// scene through Loading.
	/// </summary>
	public void Level1 ()
	{
		
		
		PlayerPrefs.SetInt("CurrentLevel",1);
		PlayerPrefs.SetInt("LevelTime",40);
		PlayerPrefs.SetInt("LevelTarget",2);
		Loading.Levelname = "GameScene";
		SceneManager.LoadScene("Loading");
		
	}
	public void Level2 ()
	{
		// Each level N from here on requires TotalLevelsUnlocked >= N. With a count of 4, Level4
		// proceeds and Level5 returns without writing anything.
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 2)
		{
			PlayerPrefs.SetInt("CurrentLevel",2);
			PlayerPrefs.SetInt("LevelTime",50);
			PlayerPrefs.SetInt("LevelTarget",3);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level3 ()
	{
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 3)
		{
			PlayerPrefs.SetInt("CurrentLevel",3);
			PlayerPrefs.SetInt("LevelTime",60);
			PlayerPrefs.SetInt("LevelTarget",5);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level4 ()
	{
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 4)
		{
			PlayerPrefs.SetInt("CurrentLevel",4);
			// Time and target are set by hand for each level rather than derived from the level
			// number: level 4 drops to 30 and 2 after level 3's 60 and 5.
			PlayerPrefs.SetInt("LevelTime",30);
			PlayerPrefs.SetInt("LevelTarget",2);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level5 ()
	{
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 5)
		{
			PlayerPrefs.SetInt("CurrentLevel",5);
			PlayerPrefs.SetInt("LevelTime",25);
			PlayerPrefs.SetInt("LevelTarget",2);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level6 ()
	{
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 6)
		{
			PlayerPrefs.SetInt("CurrentLevel",6);
			PlayerPrefs.SetInt("LevelTime",80);
			PlayerPrefs.SetInt("LevelTarget",6);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level7 ()
	{
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 7)
		{
			PlayerPrefs.SetInt("CurrentLevel",7);
			PlayerPrefs.SetInt("LevelTime",75);
			PlayerPrefs.SetInt("LevelTarget",7);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level8 ()
	{
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 8)
		{
			PlayerPrefs.SetInt("CurrentLevel",8);
			PlayerPrefs.SetInt("LevelTime",65);
			PlayerPrefs.SetInt("LevelTarget",7);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level9 ()
	{
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 9)
		{
			PlayerPrefs.SetInt("CurrentLevel",9);
			// From level 9 on, targets climb steadily, 10, 12, 13, 14, 15, with times between 95
			// and 140.
			PlayerPrefs.SetInt("LevelTime",100);
			PlayerPrefs.SetInt("LevelTarget",10);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level10 ()
	{
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 10)
		{
			PlayerPrefs.SetInt("CurrentLevel",10);
			PlayerPrefs.SetInt("LevelTime",110);
			PlayerPrefs.SetInt("LevelTarget",12);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level11 ()
	{
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 11)
		{
			PlayerPrefs.SetInt("CurrentLevel",11);
			PlayerPrefs.SetInt("LevelTime",95);
			PlayerPrefs.SetInt("LevelTarget",13);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level12 ()
	{
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 12)
		{
			PlayerPrefs.SetInt("CurrentLevel",12);
			PlayerPrefs.SetInt("LevelTime",100);
			PlayerPrefs.SetInt("LevelTarget",14);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level13 ()
	{
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 13)
		{
			PlayerPrefs.SetInt("CurrentLevel",13);
			PlayerPrefs.SetInt("LevelTime",100);
			PlayerPrefs.SetInt("LevelTarget",15);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level14 ()
	{
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 14)
		{
			PlayerPrefs.SetInt("CurrentLevel",14);
			PlayerPrefs.SetInt("LevelTime",140);
			PlayerPrefs.SetInt("LevelTarget",20);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	public void Level15 ()
	{
		// The last gate is 15, which equals the count written by the level-unlock and unlock-all
		// purchases, so a purchase opens every level.
		if ( PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 15)
		{
			PlayerPrefs.SetInt("CurrentLevel",15);
			PlayerPrefs.SetInt("LevelTime",180);
			PlayerPrefs.SetInt("LevelTarget",25);
			Loading.Levelname = "GameScene";
			SceneManager.LoadScene("Loading");
		}
	}
	
	/// <summary>
	/// Returns to level selection, not to the next level; CurrentLevel is left as it was.
	/// </summary>
	public void LcNextBtn ()
	{
		Loading.Levelname = "LevelSelect";
		SceneManager.LoadScene("Loading");
	}
	/// <summary>
	/// Reloads the game scene without writing any level prefs, so it runs with whatever
	/// CurrentLevel, LevelTime and LevelTarget were last stored.
	/// </summary>
	public void LcRetryBtn ()
	{
		Loading.Levelname = "GameScene";
		SceneManager.LoadScene("Loading");
	}
	
	public void NoAds ()
	{
		// Only starts the purchase flow. The NoAdsBuy flag is written in AndroidInApps once the
		// success event fires.
		GoogleIAB.purchaseProduct( "com.ball.robot.transform.war.game.noads" );
		Debug.Log("No Ads");
	}
	public void UnlockLevels ()
	{
		// The level count of 15 is written by AndroidInApps on success, not here.
		GoogleIAB.purchaseProduct( "com.ball.robot.transform.war.game.unlocklevels" );
		Debug.Log("unlock levels");
	}
	
	public void UnlockBalls ()
	{
		// The ball count of 7 is written by AndroidInApps on success.
		GoogleIAB.purchaseProduct( "com.ball.robot.transform.war.game.unlockballs" );
		Debug.Log("unlock balls");
	}
	public void UnlockAll ()
	{
		// On success AndroidInApps writes both counts, but not the NoAdsBuy flag.
		GoogleIAB.purchaseProduct( "com.ball.robot.transform.war.game.unlockall" );
		Debug.Log("unlock all");
	}
	public void RateNow ()
	{
		GameObject ratePopUpObject = GameObject.Find("RatePopUp");
		// Hides the popup by tweening its scale to zero in 0.1 s; the popup object itself stays in
		// the scene.
		iTween.ScaleTo(ratePopUpObject,iTween.Hash("x",0f,"y",0f,"time",0.1f,"easetype",iTween.EaseType.linear));
		// Stores 2 under UserRated before the store page is opened; RateLater stores nothing.
		PlayerPrefs.SetInt("UserRated", 2);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ball.robot.transform.war.game");
		Debug.Log("Rate here");
	}
	public void RateLater ()
	{
		// Hides the popup in the same way as RateNow, but leaves UserRated unchanged.
		GameObject ratePopUpObject = GameObject.Find("RatePopUp");
		iTween.ScaleTo(ratePopUpObject,iTween.Hash("x",0f,"y",0f,"time",0.1f,"easetype",iTween.EaseType.linear));
		Debug.Log("Rate later");
	}
}
