using UnityEngine;

public class Rotator : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Scaling by deltaTime makes these degrees per second, independent of frame rate.
		transform.Rotate(new Vector3 (15, 30, 45) * Time.deltaTime);
	}
}
