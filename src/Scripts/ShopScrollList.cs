/*
 * Fills the store shelves with one button per stocked part. On the first run, flagged by
 * GenerateNewParts defaulting to true, it rebuilds the available and stock lists from the saved
 * date, then spawns the buttons and saves the stock. Later runs spawn from the existing
 * ItemsInStock. PartBought shows a category's restock label once its stock is empty.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopScrollList : MonoBehaviour {

    public GameObject buttonPrefab; 
    private ItemPrefabs ItemPref;
    public GameObject[] StorePlace;

    public Text[] RestockTxt;
    public GameObject ItemPrefs;
    void Awake()
    {
        // Works from a fresh instance of the ItemPrefs prefab, not the prefab asset itself.
        ItemPref = Instantiate(ItemPrefs).GetComponent<ItemPrefabs>();
    }
    private void Start()
    {
        // The flag is cleared after generating, so stock stays the same across loads until
        // something sets the flag again.
        if (PlayerPrefsX.GetBool("GenerateNewParts",true))
        {
            GenerateNewParts();
            PlayerPrefsX.SetBool("GenerateNewParts", false);
        }
        else
        {
            SpawnParts();
        }
    }
    void GenerateNewParts()
    {
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        // Both lists are cleared and re-created with one entry per category, so their indexes line
        // up with allItems.
        AllItems.instance.AvailableItems.Clear();
        AllItems.instance.ItemsInStock.Clear();
        for (int i = 0; i < AllItems.instance.allItems.Count; i++)
        {
            AllItems.instance.ItemsInStock.Add(new System.Collections.Generic.List<Item>());
            AllItems.instance.AvailableItems.Add(new System.Collections.Generic.List<Item>());
        }
        for (int i = 0; i < AllItems.instance.allItems.Count; i++)
        {
            if (AllItems.instance.allItems[i].Length != 0)
            {
                for (int j = 0; j < AllItems.instance.allItems[i].Length; j++)
                {
                    Item tempItem = AllItems.instance.allItems[i][j];
                    int tempYear = tempItem.releaseDate / 10000;
                    int tempMonth = (tempItem.releaseDate / 100) % 100;
                    int tempDay = tempItem.releaseDate % 100;

                    if (tempYear < year)
                    {
                       AddToAvailableParts(i, j, tempItem);
                    }
                    else if (tempYear == year)
                    {
                        if (tempMonth < month)
                        {
                            AddToAvailableParts(i, j, tempItem);
                        }
                        else if (tempMonth == month && tempDay <= day)
                        {
                            AddToAvailableParts(i, j, tempItem);
                        }
                    }
                }
                // Stock size grows with the saved year. In 2011, TotalYear is 8 and startAdd is 3,
                // and Unity's integer Random.Range excludes its maximum, so 3 to 7 parts are
                // picked. Picks are drawn with replacement, so duplicates can appear.
                int TotalYear = PlayerPrefs.GetInt("year") - 2003;
                int startAdd = 1;
                startAdd = TotalYear / 2 - 1;
                int count = Random.Range(startAdd, TotalYear);
                // The Count check ends the loop at once for a category with nothing released yet.
                for (int k = 0; k < count && AllItems.instance.AvailableItems[i].Count > 0; k++)
                {
                    int tempRand = Random.Range(0, AllItems.instance.AvailableItems[i].Count);
                    AllItems.instance.ItemsInStock[i].Add(AllItems.instance.AvailableItems[i][tempRand]);
                }
            }
        }
        SpawnParts();
        AllItems.instance.SaveItemStock();
    }
    void AddToAvailableParts(int type, int index,Item item)
    {
        AllItems.instance.AvailableItems[type].Add(item);
    }
    /// <summary>
    /// Each stock entry gets a button under StorePlace[i], so StorePlace needs an entry for every
    /// category. The button is created before the null check, so a null entry still yields a button
    /// that has only the log behind it.
    /// </summary>
    void SpawnParts()
    {
        int DaysUntilRestock = PlayerPrefs.GetInt("daysuntilrestock", 7);
        for (int i = 0; i < AllItems.instance.ItemsInStock.Count; i++)
        {
            for (int j = 0; j < AllItems.instance.ItemsInStock[i].Count; j++)
            {
                GameObject temp = Instantiate(buttonPrefab, StorePlace[i].transform, false);
                if (AllItems.instance.ItemsInStock[i][j] != null)
                {
                    Item tempItem = AllItems.instance.ItemsInStock[i][j];
                    // The displayed price is refreshed before it is written to child 2, with the
                    // name going to child 3.
                    tempItem.GetNewerPrice();
                    temp.transform.GetChild(0).GetComponent<ItemFrame>().item = tempItem;
                    temp.transform.GetChild(2).GetComponent<Text>().text = "Price: " + tempItem.currentPrice;
                    temp.transform.GetChild(3).GetComponent<Text>().text = tempItem.name;
                    // Category 6 is treated as PC cases: it shows the frame's two child images and
                    // sets the front and panel sprites.
                    if (i == 6)
                    {
                        PCCASE pc = (PCCASE)tempItem;
                        temp.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                        temp.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                        temp.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = pc.spriteFront;
                        temp.transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite = pc.spritePanel;
                    }
                }
                else
                {
                    Debug.Log("AllItems.instance.ItemsInStock nera priskirta daikto");
                }
            }
            if (AllItems.instance.ItemsInStock[i].Count == 0)
            {
                // The days count is appended to the label's existing text rather than replacing
                // it.
                RestockTxt[i].text += DaysUntilRestock + " days";
                RestockTxt[i].gameObject.SetActive(true);
            }
        } 
    }
    /// <summary>
    /// item.type must index both ItemsInStock and RestockTxt; the restock label is shown only if
    /// that category's stock list is empty.
    /// </summary>
    public void PartBought(Item Part)
    {
        Item item = Part;
        int DaysUntilRestock = PlayerPrefs.GetInt("daysuntilrestock", 7);
        if (AllItems.instance.ItemsInStock[item.type].Count == 0)
        {
            RestockTxt[item.type].text += DaysUntilRestock + " days";
            RestockTxt[item.type].gameObject.SetActive(true);
        }
    }
}
