/*
 * Once StartGame sets RunTimer, each Update moves the transform along +z by speed × deltaTime: 5
 * units for a half-second frame at speed 10.
 */
using UnityEngine;

public class CameraMovingScript : MonoBehaviour
{
    public bool RunTimer;
    public float speed = 10f;

    void Update()
    {
        if (RunTimer)
        {
            transform.position += new Vector3(0, 0, speed * Time.deltaTime);
        }
    }

    public void StartGame()
    {
        RunTimer = true;
    }
}
