/*
 * Spins its object about its own right axis at 500 degrees per second.
 */
using UnityEngine;

public class RotateWheel : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }



    void LateUpdate()
    {

        transform.Rotate(Vector3.right * Time.deltaTime * 500, Space.Self);
    }
}
