/*
 * Each physics step pushes the attached Rigidbody with a force made from the Horizontal and
 * Vertical input axes times speed. The force is reversed unless the stored CameraVal is 1.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public static PlayerController Instance;

    public float speed;

    private Vector3 MoveDir;

    public bool Jumping;

    public bool isrunning;
    public bool MovingForward;
    public bool MovingBackward;

    public float RotateSpeed;

    private Vector3 JumpDir;

    public static bool Attacking;
    private Rigidbody rb;
    void Start()
    {
        Instance = this;
        // Fetched once here, so FixedUpdate needs a Rigidbody on this same object.
        rb = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        float x = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal");
        float y = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical");
        // Horizontal drives world x and Vertical drives world z, with no upward force. For
        // example, full right input gives (1, 0, 0) * speed.
        Vector3 movement = new Vector3(x, 0.0f, y);
        if(PlayerPrefs.GetInt("CameraVal")==1)
        {
        rb.AddForce(movement * speed);
        }
        else
        {
           rb.AddForce(-movement * speed);
        }
    }
}
