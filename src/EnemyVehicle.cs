/*
 * Moves a vehicle back and forth between its spawn point and an end transform at its inspector
 * speed. On the first player contact it moves the fire effect onto the player and plays it with a
 * blast sound. One second later DestroyVehicle stops the effect at the vehicle's spot and destroys
 * the vehicle. It then adds one to the saved TargetDone count and calls GameManager to refresh.
 */
using UnityEngine;

public class EnemyVehicle : MonoBehaviour {

	public GameObject Enemy;
	public Transform mt_endPoint;
	private Vector3 mv_startPoint;
	private bool mb_moveBack;
	public float mf_carSpeed;
	private float _startDist;

	private int DestroyCount;

	private GameObject Player;

	public AudioSource BlastSound;
	// Use this for initialization
	void Start () {

		Player = GameObject.FindWithTag("Player");
		mv_startPoint = transform.position;
		mb_moveBack = false;

	}

	// Update is called once per frame
	void Update () {
		
		_startDist = Vector3.Distance(mv_startPoint,mt_endPoint.position);


		CarDrive();



	}




	public void CarDrive()
	{
		// The target's y is replaced with the vehicle's own, so LookAt turns it only about the
		// vertical axis. The return leg runs until the vehicle is as far from the end point as its
		// start was.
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

	void OnCollisionEnter(Collision collision) {
		// Only the first hit plays the effects and queues the destroy, so later contacts during the
		// one-second wait add nothing to the target.
		if (collision.gameObject.tag == "Player" && ++DestroyCount == 1) {
			Debug.Log("destroy car here");

			GameObject Smoke = GameObject.FindWithTag("fire");
			GameObject Player = GameObject.FindWithTag("Player");
			Smoke.transform.position=Player.transform.position;

			Smoke.GetComponent<ParticleSystem>().Play();
			BlastSound.Play();

			Invoke("DestroyVehicle",1f);


		}
	}

	void DestroyVehicle()
	{
		GameObject Smoke = GameObject.FindWithTag("fire");
		// The fire effect is moved from the player back to the vehicle's position before it is
		// stopped.
		Smoke.transform.position=transform.position;
		Smoke.GetComponent<ParticleSystem>().Stop();
		Destroy (gameObject);

		// Destroy takes effect at the end of the frame, so these lines still run after it.
		PlayerPrefs.SetInt("TargetDone",PlayerPrefs.GetInt("TargetDone")+1);
		GameManager.instance.SetTargetValue();

	}
}
