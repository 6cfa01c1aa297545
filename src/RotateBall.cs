/*
 * Tumbles its object by turning it 50 degrees per second about both its own up and right axes.
 */
using UnityEngine;

public class RotateBall : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }



    void LateUpdate()
    {
        // Scaling by Time.deltaTime keeps the speed the same at any frame rate.
        transform.Rotate(Vector3.up * Time.deltaTime * 50, Space.Self);
        transform.Rotate(Vector3.right * Time.deltaTime * 50, Space.Self);
    }
}
