/*
 * Moves a character back and forth between its spawn point and an end transform, and removes it
 * when the player touches it. Each frame Update moves it through CarDrive, then sets its speed and
 * animation clip from the player's x offset. The first player collision moves the blood effects to
 * it, plays a sound and schedules DestroyEnemy. DestroyEnemy adds one to the saved TargetDone
 * count and calls GameManager to refresh.
 */
using UnityEngine;

public class EnemyCharacter : MonoBehaviour {

	public GameObject Enemy;
	public Transform mt_endPoint;
	private Vector3 mv_startPoint;
	private bool mb_moveBack;
	public float mf_carSpeed;
	private float _startDist;

	private int DestroyCount;

	private GameObject Player;

	public bool isGirlChar;

	public AudioSource DeadSound;
	// Use this for initialization
	void Start () {

		Player = GameObject.FindWithTag("Player");
		Enemy.gameObject.GetComponent<Animation>().Play("Walking");
		mv_startPoint = transform.position;
		mb_moveBack = false;

	}

	// Update is called once per frame
	void Update () {
		
		// This is recomputed every frame, so moving the end point at runtime changes where the
		// return leg stops.
		_startDist = Vector3.Distance(mv_startPoint,mt_endPoint.position);


		CarDrive();

		// The range holds when player x minus enemy x lies strictly between -10 and 7, so the
		// window is wider on one side than the other.
		if(Player.transform.position.x - Enemy.transform.position.x <7f 
			&& Player.transform.position.x - Enemy.transform.position.x > -10f)
		{
			// A character with isGirlChar set keeps its current speed and clip while the player is
			// inside the window.
			if(!isGirlChar)
			{
				mf_carSpeed = 8f;
				RunChar();
					
			}
		}else{
			mf_carSpeed = 5f;
			WalkChar();
		}
	}
		



	public void CarDrive()
	{
		// The outward leg ends within 5 units of the end point. mb_moveBack then holds the return
		// leg until the distance from the end point reaches the start-to-end distance, when the
		// flag clears and the loop repeats.
		if(Vector3.Distance(transform.position,mt_endPoint.position) > 5f && !mb_moveBack)
		{
			Vector3 endPoint = mt_endPoint.position;
			endPoint.y = transform.position.y;
			transform.LookAt(endPoint);
			transform.Translate(Vector3.forward *Time.deltaTime*mf_carSpeed);
		}else{
			mb_moveBack = true;
			if(Vector3.Distance(transform.position,mt_endPoint.position) < _startDist)
			{
				Vector3 startPoint = mv_startPoint;
				startPoint.y = transform.position.y;
				transform.LookAt(startPoint);
				transform.Translate(Vector3.forward *Time.deltaTime*mf_carSpeed);
			}else{
				mb_moveBack = false;
			}
		}
	}

	void RunChar()
	{
		Enemy.gameObject.GetComponent<Animation>().Play("Running");
	}

	void WalkChar()
	{
		Enemy.gameObject.GetComponent<Animation>().Play("Walking");
	}

	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "Player") {
			DestroyCount++;
			Debug.Log("collision enter count="+DestroyCount);
			// Only the first player contact plays the effects and queues the destroy, and later
			// contacts during the 0.5 s wait only raise the counter.
			if(DestroyCount==1){
				GameObject BloodParticle = GameObject.Find("BloodParticles");
				BloodParticle.transform.position = transform.position;

				GameObject blood = GameObject.FindWithTag("blood");
				blood.transform.position=transform.position;
				blood.transform.position+=new Vector3(0f,2.25f,0f);
				blood.GetComponent<ParticleSystem>().Play();
				DeadSound.Play();
				Invoke("DestroyEnemy",0.5f);
			}
		}
	}

	void DestroyEnemy()
	{
		GameObject blood = GameObject.FindWithTag("blood");
		blood.GetComponent<ParticleSystem>().Stop();
		Destroy (gameObject);
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first removal stores 1.
		PlayerPrefs.SetInt("TargetDone",PlayerPrefs.GetInt("TargetDone")+1);
		GameManager.instance.SetTargetValue();
		
	}
}
