/*
 * Handles in-game camera switching and the pause page. One second after Start, SetCameras
 * activates Camera1 and stores 1 under CameraVal. FlipCameraFunc swaps the active camera and
 * stores 2 or 1 to match. PauseBtn sets time scale and audio volume to zero, and PlayBtn, RetryBtn
 * and HomeBtn each restore both before they resume play or load the Loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FlipCamera : MonoBehaviour {

	public GameObject Camera1;
	public GameObject Camera2;

	public GameObject PausePage;

	// Use this for initialization
	void Start () {
		PausePage.SetActive(false);
		Invoke("SetCameras",1f);
	}


	void SetCameras()
	{
		PlayerPrefs.SetInt("CameraVal",1);
		Camera1.SetActive(true);
		Camera2.SetActive(false);
	}

	public void FlipCameraFunc()
	{
		if(Camera1.activeInHierarchy)
		{
			PlayerPrefs.SetInt("CameraVal",2);
			Camera2.SetActive(true);
			Camera1.SetActive(false);
		}else{
			PlayerPrefs.SetInt("CameraVal",1);
			Camera1.SetActive(true);
			Camera2.SetActive(false);
		}
	}

	public void PauseBtn()
	{
		PausePage.SetActive(true);
		AudioListener.volume=0f;
		// A time scale of 0 makes Time.deltaTime 0 and halts Invoke timers until a button sets it
		// back to 1.
		Time.timeScale=0f;
	}
	public void PlayBtn()
	{
		Time.timeScale=1f;
			AudioListener.volume=1f;
		PausePage.SetActive(false);
	}

	public		void RetryBtn()
	{
		Time.timeScale=1f;
			AudioListener.volume=1f;
		PausePage.SetActive(false);
		Loading.Levelname = "GameScene";
		SceneManager.LoadScene("Loading");
	}

	public		void HomeBtn()
	{
		Time.timeScale=1f;
			AudioListener.volume=1f;
		PausePage.SetActive(false);
		Loading.Levelname = "Menu";
		SceneManager.LoadScene("Loading");
	}
}
