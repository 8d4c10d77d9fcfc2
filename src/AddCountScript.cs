using UnityEngine;

public class AddCountScript : MonoBehaviour
{
    public int PresentCount;

    public void SubtractNumToCOunt(int num)
    {
        PresentCount -= num;
    }
}
