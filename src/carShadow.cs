/*
 * Keeps a shadow 24 units above the car, facing down at 90 degrees about X, and copies the car's
 * position and yaw every frame.
 */
using UnityEngine;

public class carShadow : MonoBehaviour
{
    public Transform carMove;
    Vector3 shadowPosition;
    Vector3 shadowAngle = new Vector3(90, 0, 0);

    // Use this for initialization
    void Start()
    {
        shadowPosition = carMove.position;
        shadowPosition.y = carMove.position.y + 24f;
        transform.position = shadowPosition;
        transform.eulerAngles = shadowAngle;
    }

    // Update is called once per frame
    void Update()
    {
        shadowPosition.x = carMove.position.x;
        shadowPosition.z = carMove.position.z;
        shadowPosition.y = carMove.position.y + 24f;

        // Only yaw is copied; the car's pitch and roll are ignored.
        shadowAngle.y = carMove.localEulerAngles.y;
        transform.position = shadowPosition;
        transform.eulerAngles = shadowAngle;
    }
}
