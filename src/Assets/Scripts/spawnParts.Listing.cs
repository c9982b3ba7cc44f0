/*
 * Lists the parts of one category as slots under transformParent and filters them with a price
 * slider. spawnCategory picks the prefab array, destroys the slots it made before, and makes a
 * slot for each part released on or before the saved date; priceRange then hides and re-shows
 * those slots, with hiddenByPrice remembering which ones it hid itself.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class spawnParts : MonoBehaviour
{
    bool[] hiddenByPrice;

    public void spawnCategory(int type) //0 GPU, 1 RAM, 2 MOBO, 3 DATA, 4 PSU, 5 CPU
    {
        // Any type other than 1-5 falls through to the GPUs.
        GameObject[] prefabs = itemPrefabScript.GPUPrefabs;
        switch (type)
        {
            case 1:
                prefabs = itemPrefabScript.RAMPrefabs;
                break;
            case 2:
                prefabs = itemPrefabScript.MOBOPrefabs;
                break;
            case 3:
                prefabs = itemPrefabScript.DATAPrefabs;
                break;
            case 4:
                prefabs = itemPrefabScript.PSUPrefabs;
                break;
            case 5:
                prefabs = itemPrefabScript.CPUPrefabs;
                break;
        }
        for (int i = 0; i < inventoryCount; i++)
        {
            Destroy(Inventory[i]);
        }
        // Dates pack as yyyymmdd, so integer order is date order: 2009-01-02 gives 20090102, and a
        // part dated 20090103 is not listed that day.
        int today = PlayerPrefs.GetInt("year") * 10000 + PlayerPrefs.GetInt("month") * 100 + PlayerPrefs.GetInt("day");
        Inventory = new GameObject[prefabs.Length];
        hiddenByPrice = new bool[prefabs.Length];
        inventoryCount = 0;
        // Starts at 1, so element 0 of each prefab array is never listed.
        for (int i = 1; i < prefabs.Length; i++)
        {
            ReleaseDate releaseDate = prefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year * 10000 + releaseDate.month * 100 + releaseDate.day <= today)
            {
                slot = Instantiate(itemSlot, transformParent);
                GameObject part = Instantiate(prefabs[i], slot.transform);
                slot.transform.GetChild(1).GetComponent<Text>().text = part.GetComponentInChildren<Text>().text;
                Inventory[inventoryCount] = slot;
                inventoryCount++;
            }
        }
    }

    void Update()
    {
        pric = (int)kainos.GetComponent<Slider>().value;
    }

    public void priceRange()
    {
        pric = (int)kainos.GetComponent<Slider>().value;
        for (int i = 0; i < inventoryCount; i++)
        {
            // A price equal to the slider stays shown: with the slider at 120, a 100 $ part hides
            // and a 120 $ part stays.
            if (Inventory[i].GetComponentInChildren<Price>().price < pric)
            {
                // Marks only slots that were visible, so a slot already inactive for another
                // reason is not shown later; a flag set on an earlier call stays set.
                hiddenByPrice[i] |= Inventory[i].activeSelf;
                Inventory[i].SetActive(false);
            }
            else if (hiddenByPrice[i])
            {
                hiddenByPrice[i] = false;
                Inventory[i].SetActive(true);
            }
        }
    }
}
