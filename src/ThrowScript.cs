/*
 * On each new touch while canThrowPresent is set, throws a random projectile from the spawn point
 * along the camera ray through the pointer position, and subtracts one from the shared present
 * count.
 */
using UnityEngine;

public class ThrowScript : MonoBehaviour
{
    public GameObject[] projectile;
    public Transform SpawnPoint;
    public int randomnum;
    public float bulletSpeed;

    public AddCountScript CountScript;
    public int PresentCount;

    public bool canThrowPresent = true;

    void Update()
    {
        PresentCount = CountScript.PresentCount;
        if (canThrowPresent)
        {

            if (Input.touchCount > 0)
            {
                Touch myTouch = Input.GetTouch(0);

                if (myTouch.phase == TouchPhase.Began)
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                    randomnum = Random.Range(0, projectile.Length); //range is getting from 0 up to but not incluing the last number
                    GameObject present = Instantiate(projectile[randomnum], SpawnPoint.position, Quaternion.identity);
                    // The spin is around z only, and integer Random.Range gives 0 to 359 degrees.
                    present.transform.Rotate(0, 0, Random.Range(0, 360));
                    // An impulse changes velocity at once by force over mass, so the launch speed
                    // depends on each projectile's Rigidbody mass.
                    present.GetComponent<Rigidbody>().AddForce(ray.direction * bulletSpeed, ForceMode.Impulse);

                    CountScript.SubtractNumToCount(1);
                }
            }
        }

    }

}
