/*
 * Drives the object back and forth between its starting position and a target, turning level to
 * face each end and moving at mf_carSpeed units per second.
 */
using UnityEngine;
using UnityEngine.UI;
public class CarDriving : MonoBehaviour {
	public Transform mt_endPoint;
	Vector3 mv_startPoint;
	bool mb_moveBack;

	
	
	public float mf_carSpeed;
	 float _startDist;
	// Use this for initialization
	void Start () {
		mv_startPoint = this.transform.position;
		mb_moveBack = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Recomputed each frame, so a moving end point shifts the turnaround distance.
		_startDist = Vector3.Distance (mv_startPoint, mt_endPoint.position);
		CarDrive ();
	}

	public void CarDrive(){

		if (Vector3.Distance (this.transform.position,mt_endPoint.position) > 5f && mb_moveBack == false) {
			Vector3 endPointPosition = mt_endPoint.position;
			endPointPosition.y = this.transform.position.y;
			this.transform.LookAt (endPointPosition);
			this.transform.Translate (Vector3.forward * Time.deltaTime * mf_carSpeed);
		} else {
			mb_moveBack=true;
			// Drives back until the car is as far from the end point as the start is.
			if(Vector3.Distance (this.transform.position,mt_endPoint.position) < _startDist){
				
				Vector3 startPointPosition = mv_startPoint;
				startPointPosition.y = this.transform.position.y;
				this.transform.LookAt (startPointPosition);
				this.transform.Translate (Vector3.forward * Time.deltaTime * mf_carSpeed);
			}
			else{
				// The next frame heads toward the end point again.
				mb_moveBack=false;
			}
		}
	}
	
}
