/*
 * Keeps a present count that SubtractNumToCount lowers, with no floor at zero.
 */
using UnityEngine;

public class AddCountScript : MonoBehaviour
{
    public int PresentCount;

    public void SubtractNumToCount(int num)
    {
        PresentCount -= num;
    }
}
