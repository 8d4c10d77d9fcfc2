/*
 * At start, places a row of randomly chosen block prefabs along the z axis, avoiding the same
 * prefab twice in a row when there are at least two.
 */
using UnityEngine;

public class SpawnBlocks : MonoBehaviour
{
    public GameObject[] blocksprefab;
    public int NumToSpawn;
    public float spawnpostion;
    public int Blocktospawnnum;
    public int lastnum;
    public float BlockSize = 8.57f;
    // Start is called before the first frame update
    void Start()
    {
       
        for (int i = 0; i < NumToSpawn; i++)
        {
            SpawnBlock();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SpawnBlock()
    {
        if (blocksprefab.Length == 0)
        {
            return;
        }
           Blocktospawnnum = Random.Range(0, blocksprefab.Length);
        // lastnum starts at 0, so with two or more prefabs a first pick of index 0 is also
        // rejected and redrawn through recursion.
        if (lastnum != Blocktospawnnum || blocksprefab.Length < 2)
        {
            lastnum = Blocktospawnnum;
            spawnpostion = BlockSize;
            // BlockSize holds the next z position, so the first block lands at 8.57 and the second
            // at 116.07, each 107.5 further on.
            BlockSize = BlockSize + 107.5f;
            Instantiate(blocksprefab[Blocktospawnnum], new Vector3(0, 0, spawnpostion), Quaternion.identity);
        }
        else
        {
            Blocktospawnnum = Random.Range(0, blocksprefab.Length);
            SpawnBlock();
        }

    }
   
}
