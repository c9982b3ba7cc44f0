/*
 * Holds the prefab arrays for each part category and the case sprite arrays. Awake writes each
 * GPU, RAM, motherboard, PSU, data and CPU prefab's array position into its info component's
 * Index, so an Index can be used to find that prefab again in its array. Start renames the object,
 * and GetRandom wraps Unity's random range.
 */
using UnityEngine;

public class ItemPrefabs : MonoBehaviour
{
    public GameObject[] GPUPrefabs;
    public GameObject[] RAMPrefabs;
    public GameObject[] MOBOPrefabs;
    public GameObject[] PSUPrefabs;
    public GameObject[] DATAPrefabs;
    public GameObject[] CPUPrefabs;
    public GameObject[] CasePrefabs;

    public Sprite[] CaseH;
    public Sprite[] CaseL;
    public Sprite[] CaseP;

    private void Awake()
    {
        // Every loop starts at 1, so element 0 of each array never has its Index set; for example,
        // GPUPrefabs[3] gets Index 3. CasePrefabs and the sprite arrays are not indexed.
        for (int i = 1; i < GPUPrefabs.Length; i++)
        {

            GPUPrefabs[i].GetComponent<GraphicsCardInfo>().Index = i;
        }

        for (int i = 1; i < RAMPrefabs.Length; i++)
        {

            RAMPrefabs[i].GetComponent<RAMInfo>().Index = i;
        }

        for (int i = 1; i < MOBOPrefabs.Length; i++)
        {

            MOBOPrefabs[i].GetComponent<MotherboardInfo>().Index = i;
        }

        for (int i = 1; i < PSUPrefabs.Length; i++)
        {

            PSUPrefabs[i].GetComponent<PSUInfo>().Index = i;
        }

        for (int i = 1; i < DATAPrefabs.Length; i++)
        {

            DATAPrefabs[i].GetComponent<DATAInfo>().Index = i;
        }

        for (int i = 1; i < CPUPrefabs.Length; i++)
        {

            CPUPrefabs[i].GetComponent<ProcessorInfo>().Index = i;
        }


    }

    // Start is called before the first frame update
    void Start()
    {
        gameObject.name = "ItemPrefabs";
    }

    public int GetRandom(int min, int max)
    {
        // This calls the int overload of Random.Range, which excludes max, so GetRandom(0, 3)
        // returns 0, 1 or 2.
        return Random.Range(min, max);
    }

}
