using UnityEngine;

/// <summary>
/// On the camera: with a gyroscope, the camera follows the device's attitude every frame. Without
/// one it stays as it is.
/// </summary>
public class camera_view1 : MonoBehaviour {

    public static bool gyro_support;

    void Start()
    {
        gyro_support = SystemInfo.supportsGyroscope;
        if (gyro_support == true)
        {
            Input.gyro.enabled = true;
        }
    }

    void Update()
    {
        if (gyro_support == true)
        {
            // The gyroscope's frame is right-handed with z up; turning it by 90° around x and
            // flipping z gives Unity's left-handed camera frame.
            Quaternion attitude = Input.gyro.attitude;
            transform.localRotation = Quaternion.Euler(90f, 0f, 0f) * new Quaternion(attitude.x, attitude.y, -attitude.z, -attitude.w);
        }
    }
}
