/*
 * Keeps the game's item catalogue and the player's item collections (shop stock, shipments, boxes,
 * inventory and build slots) in one persistent MonoBehaviour, and moves them to and from .dat
 * files in Application.persistentDataPath. On Awake the first instance loads the item assets from
 * Resources into seven category arrays and sorts each one by index. It then pads the collection
 * lists to fixed shapes and either converts older PlayerPrefs data or reads the .dat files. Saving
 * builds ItemData or ItemData2 from a list and writes it with BinaryFormatter; loading reads the
 * same files through SaveDataBinder and rebuilds each item by cloning the catalogue entry named by
 * its category and one-based index. A parallel set of "(BCKP)" files and PlayerPrefs keys holds
 * one backup snapshot, which SaveBackup writes and LoadBackup restores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class AllItems : MonoBehaviour {

    /// <summary>
    /// Set by the first Awake and kept across scenes; any later copy of this component destroys its
    /// own GameObject.
    /// </summary>
    public static AllItems instance;
    /// <summary>
    /// Outer position is the category number used as "type" everywhere (0 GPU, 1 RAM, 2 Mobo, 3
    /// DATA, 4 PSU, 5 CPU, 6 Case). Each inner array is sorted by Item.index, so a saved id n
    /// resolves to allItems[type][n - 1].
    /// </summary>
    public List<Item[]> allItems = new List<Item[]>(); // All items available
    /// <summary>
    /// Padded to seven category lists in Awake and ResetProgress; nothing in this class fills it.
    /// </summary>
    public List<List<Item>> AvailableItems = new List<List<Item>>(); // Items that can appear in stock
    /// <summary>
    /// One list per category, saved as IST0 to IST6.
    /// </summary>
    public List<List<Item>> ItemsInStock = new List<List<Item>>(); // All items in stock.
    /// <summary>
    /// Saved through ItemData2, which carries only type, index, price and buy date. Shipped items
    /// therefore come back without enhanced flags or overclock stats.
    /// </summary>
    public List<Item> ItemsInShippment = new List<Item>(); // All items ON THE WAY.
    /// <summary>
    /// Holds items of mixed categories in one list; each item's own type is written so it can be
    /// rebuilt from the right catalogue array.
    /// </summary>
    public List<Item> ItemsInBoxes = new List<Item>(); // All items inside boxes. (Rest of the component types)
    /// <summary>
    /// One list per category, saved as III0 to III6; III0.dat is one of the two files whose
    /// presence marks an existing save.
    /// </summary>
    public List<List<Item>> ItemsInInventory = new List<List<Item>>(); // All items inside inventory.
    /// <summary>
    /// Three builds of twelve positions each. A null entry means an empty position in memory, while
    /// on disk an empty position is a placeholder of type -1.
    /// </summary>
    public List<List<Item>> ItemsInSlots = new List<List<Item>>(); // All items inside all slots

    
    
    /// <summary>
    /// Read from PlayerPrefs keys BuildBudget0 to BuildBudget2; keys that are missing read as 0.
    /// </summary>
    public int[] buildBudget = new int[3];
    public int[] buildPower = new int[3];
    /// <summary>
    /// True when III0.dat or 0IISL.dat exists. Awake uses it to choose between reading the .dat
    /// files and converting the older PlayerPrefs data.
    /// </summary>
    public bool ThereAreSaveFiles;
    private void Awake() {
        if (File.Exists(Application.persistentDataPath + "/III0.dat") || File.Exists(Application.persistentDataPath + "/0IISL.dat")) {
            ThereAreSaveFiles = true;
        } else {
            ThereAreSaveFiles = false;
        }
        Debug.Log(ThereAreSaveFiles);
        // The first instance becomes the singleton and does all the loading; the catalogue check
        // below stops it from being loaded twice.
        if (instance == null) {
            instance = this;
            DontDestroyOnLoad(instance);
            if (instance.allItems.Count == 0) {

                // The order of these Add calls fixes the category numbers stored in every save
                // file. Inserting or reordering a folder would make type 5 mean something other
                // than CPU in data that is already saved.
                instance.allItems.Add(Resources.LoadAll("Items/GPUs", typeof(Item)).Cast<Item>().ToArray());
                // 0 GPU
                instance.allItems.Add(Resources.LoadAll("Items/RAMs", typeof(Item)).Cast<Item>().ToArray());
                // 1 RAM
                instance.allItems.Add(Resources.LoadAll("Items/MOBOs", typeof(Item)).Cast<Item>().ToArray());
                // 2 Mobo
                instance.allItems.Add(Resources.LoadAll("Items/DATAs", typeof(Item)).Cast<Item>().ToArray());
                // 3 DATA
                instance.allItems.Add(Resources.LoadAll("Items/PSUs", typeof(Item)).Cast<Item>().ToArray());
                //4 PSU
                instance.allItems.Add(Resources.LoadAll("Items/CPUs", typeof(Item)).Cast<Item>().ToArray());
                //5 CPU
                instance.allItems.Add(Resources.LoadAll("Items/Cases", typeof(Item)).Cast<Item>().ToArray());
                //6 Case

                for (int i = 0; i < 3; i++) {
                    buildBudget[i] = PlayerPrefs.GetInt("BuildBudget" + i);
                    buildPower[i] = PlayerPrefs.GetInt("BuildPower" + i);
                }

                // This exchange sort leaves each array in ascending index order. For indexes
                // [3,1,2], x=1 swaps with y=0 to give [1,3,2], and x=2 swaps with y=1 to give
                // [1,2,3]. It needs n² comparisons per category.
                for (int j = 0; j < allItems.Count; j++) {
                    for (int x = 0; x < allItems[j].Length; x++) {
                        for (int y = 0; y < allItems[j].Length; y++) {
                            if (allItems[j][x].index < allItems[j][y].index) {
                                Item tempItem = allItems[j][x];
                                allItems[j][x] = allItems[j][y];
                                allItems[j][y] = tempItem;
                            }
                        }
                    }
                }
                
                // Lists must have their final shape before loading. Load indexes ItemsInStock[i]
                // and ItemsInInventory[i], and LoadAndAsign assigns into ItemsInSlots[i][k], so
                // all of them must already exist.
                AvailableItems = IncreaseItemListArraySize(AvailableItems, 7);
                ItemsInStock = IncreaseItemListArraySize(ItemsInStock, 7);
                ItemsInInventory = IncreaseItemListArraySize(ItemsInInventory, 7);
                ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
                for (int j = 0; j < ItemsInSlots.Count; j++) {
                    ItemsInSlots[j] = IncreaseItemArraySize(ItemsInSlots[j], 12);
                }
                // Conversion ends by writing III0 to III6 and the slot files. On the next launch
                // III0.dat exists and the LoadAll path is taken.
                if (ThereAreSaveFiles == false) ConvertFromOld();
                else LoadAll();
            }
        } else if (instance != this) {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Empties every saved collection, rebuilds the fixed shapes with fresh slot placeholders, then
    /// overwrites the normal save files with that empty state. The backup files and AvailableItems
    /// are left as they are.
    /// </summary>
    public void ResetProgress()
    {
        ItemsInStock.Clear();
        ItemsInShippment.Clear();
        ItemsInBoxes.Clear();
        ItemsInInventory.Clear();
        ItemsInSlots.Clear();
        AvailableItems = IncreaseItemListArraySize(AvailableItems, 7);
        ItemsInStock = IncreaseItemListArraySize(ItemsInStock, 7);
        ItemsInInventory = IncreaseItemListArraySize(ItemsInInventory, 7);
        ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
        ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
        for (int j = 0; j < ItemsInSlots.Count; j++)
        {
            ItemsInSlots[j] = IncreaseItemArraySize(ItemsInSlots[j], 12);
        }
        // Writing after the reshape means the files record seven inventory lists and three
        // twelve-position builds rather than missing entries.
        SaveItemInventory();
        SaveItemsInBoxes();
        SaveItemSlots();
        SaveShippment();
        SaveItemStock();
    }

    /// <summary>
    /// Adds empty lists until the count reaches size and returns the same list object. It never
    /// shrinks: a count of 0 with size 7 gains seven lists, and a count of 9 stays at 9.
    /// </summary>
    private List<List<Item>> IncreaseItemListArraySize(List<List<Item>> list, int size) {
        while (list.Count < size)
        {
            list.Add(new List<Item>());
        }
        return list;
    }

    /// <summary>
    /// Pads with new Item() placeholders up to size. Existing entries, including nulls, are kept.
    /// </summary>
    private List<Item> IncreaseItemArraySize(List<Item> list, int size)
    {
        while (list.Count < size) {
            list.Add(new Item());
        }
        return list;
    }

    /// <summary>
    /// Replaces all collections with the backup snapshot, copies the backed-up money and date into
    /// the live keys, then writes the restored collections to the normal files so the next launch
    /// loads them. The lists are cleared and reshaped first, because Load appends and LoadAndAsign
    /// writes by position.
    /// </summary>
    public void LoadBackup() {
        
        ItemsInStock.Clear();
        ItemsInShippment.Clear();
        ItemsInBoxes.Clear();
        ItemsInInventory.Clear();
        ItemsInSlots.Clear();
        AvailableItems = IncreaseItemListArraySize(AvailableItems, 7);
        ItemsInStock = IncreaseItemListArraySize(ItemsInStock, 7);
        ItemsInInventory = IncreaseItemListArraySize(ItemsInInventory, 7);
        ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
        ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
        for (int j = 0; j < ItemsInSlots.Count; j++) {
            ItemsInSlots[j] = IncreaseItemArraySize(ItemsInSlots[j], 12);
        }
        // A backup file that does not exist leaves its list empty, or leaves the slot placeholders
        // in place.
        BckpLoadItemsInBoxes();
        BckpLoadItemsInInventory();
        BckpLoadItemsInSlots();
        BckpLoadShippment();
        BckpLoadShopStock();
        BckpLoadInfo();
        SaveItemInventory();
        SaveItemsInBoxes();
        SaveItemSlots();
        SaveShippment();
        SaveItemStock();
    }

    /// <summary>
    /// Writes the current collections to the (BCKP) files and copies the money and date keys. Only
    /// one snapshot exists, so each call overwrites the previous one.
    /// </summary>
    public void SaveBackup() {
        BckpSaveItemInventory();
        BckpSaveItemsInBoxes();
        BckpSaveItemSlots();
        BckpSaveItemStock();
        BckpSaveShippment();
        BckpSaveInfo();
    }

    /// <summary>
    /// Each Load call appends, so this relies on the lists being empty, as they are when Awake
    /// reaches it.
    /// </summary>
    void LoadAll() {
        LoadShopStock();
        LoadItemsInBoxes();
        LoadItemsInInventory();
        LoadItemsInSlots();
        LoadShippment();
    }

    /// <summary>
    /// Rebuilds inventory, slots and boxes from the older PlayerPrefs layout, where each field is
    /// kept as a parallel array per category or per build. Stored asset indexes are one-based,
    /// hence the "- 1" on every catalogue lookup.
    /// </summary>
    void ConvertFromOld() {
        int amount = 0;
        int[] indexes = new int[0];
        int[] overclocks = new int[0];
        int[] tdps = new int[0];
        int[] prices = new int[0];
        int[] buyDates = new int[0];
        bool[] enchanteds = new bool[0];

        // i follows the category numbering of allItems, so each case reads the keys for that
        // category.
        for (int i = 0; i < ItemsInInventory.Count; i++) {
            // Reset for each category because the Mobo, DATA, PSU and Case cases never read them.
            // Without the reset, the previous category's power and enhanced values would be
            // applied to these items.
            tdps = new int[0];
            enchanteds = new bool[0];
            switch (i) {
                case 0:
                    amount = PlayerPrefs.GetInt("GPUCount");
                    indexes = PlayerPrefsX.GetIntArray("GPUIndex");
                    overclocks = PlayerPrefsX.GetIntArray("OCGPUInventory", 0, amount);
                    tdps = PlayerPrefsX.GetIntArray("OCTDPGPUInventory", 0, amount);
                    prices = PlayerPrefsX.GetIntArray("InventoryGPUPrice", 0, amount);
                    buyDates = PlayerPrefsX.GetIntArray("InventoryGPUBuyDate", 0, amount);
                    enchanteds = PlayerPrefsX.GetBoolArray("EnhancedGPUInv", false, amount);
                    break;
                case 1:
                    amount = PlayerPrefs.GetInt("RAMCount");
                    indexes = PlayerPrefsX.GetIntArray("RAMIndex");
                    overclocks = PlayerPrefsX.GetIntArray("OCRAMInventory", 0, amount);
                    tdps = PlayerPrefsX.GetIntArray("OCTDPRAMInventory", 0, amount);
                    prices = PlayerPrefsX.GetIntArray("InventoryRAMPrice", 0, amount);
                    buyDates = PlayerPrefsX.GetIntArray("InventoryRAMBuyDate", 0, amount);
                    enchanteds = PlayerPrefsX.GetBoolArray("EnhancedRAMInv", false, amount);
                    break;
                case 2:
                    amount = PlayerPrefs.GetInt("MoboCount");
                    indexes = PlayerPrefsX.GetIntArray("MoboIndex");
                    prices = PlayerPrefsX.GetIntArray("InventoryMoboPrice", 0, amount);
                    buyDates = PlayerPrefsX.GetIntArray("InventoryMoboBuyDate", 0, amount);
                    break;
                case 3:
                    amount = PlayerPrefs.GetInt("DATACount");
                    indexes = PlayerPrefsX.GetIntArray("DATAIndex");
                    prices = PlayerPrefsX.GetIntArray("InventoryDATAPrice", 0, amount);
                    buyDates = PlayerPrefsX.GetIntArray("InventoryDATABuyDate", 0, amount);
                    break;
                case 4:
                    amount = PlayerPrefs.GetInt("PSUCount");
                    indexes = PlayerPrefsX.GetIntArray("PSUIndex");
                    prices = PlayerPrefsX.GetIntArray("InventoryPSUPrice", 0, amount);
                    buyDates = PlayerPrefsX.GetIntArray("InventoryPSUBuyDate", 0, amount);
                    break;
                case 5:
                    amount = PlayerPrefs.GetInt("CPUCount");
                    indexes = PlayerPrefsX.GetIntArray("CPUIndex");
                    overclocks = PlayerPrefsX.GetIntArray("OCCPUInventory", 0, amount);
                    tdps = PlayerPrefsX.GetIntArray("OCTDPCPUInventory", 0, amount);
                    prices = PlayerPrefsX.GetIntArray("InventoryCPUPrice", 0, amount);
                    buyDates = PlayerPrefsX.GetIntArray("InventoryCPUBuyDate", 0, amount);
                    enchanteds = PlayerPrefsX.GetBoolArray("EnhancedCPUInv", false, amount);
                    break;
                case 6:
                    amount = PlayerPrefs.GetInt("CaseCount");
                    indexes = PlayerPrefsX.GetIntArray("CaseIndex");
                    prices = PlayerPrefsX.GetIntArray("InventoryCasePrice", 0, amount);
                    buyDates = PlayerPrefsX.GetIntArray("InventoryCaseBuyDate", 0, amount);
                    break;
            }


            // Each entry is cloned from the catalogue. Price, power, date and the enhanced flag
            // are copied only when their array reaches position j; shorter arrays leave the
            // asset's own values in place.
            for (int j = 0; j < amount; j++) {
                Item tempItem = Instantiate(allItems[i][indexes[j] - 1]);
                ItemsInInventory[i].Add(tempItem);
                if (prices.Length > j) ItemsInInventory[i][j].boughtPrice = prices[j];
                if (tdps.Length > j) ItemsInInventory[i][j].power = tdps[j];
                if (buyDates.Length > j) ItemsInInventory[i][j].buyDate = buyDates[j];
                if (enchanteds.Length > j) ItemsInInventory[i][j].Enhanced = enchanteds[j];
                // A stored overclock of 0 means none was applied. A non-zero value replaces
                // ClockSpeed for GPU and CPU, or Frequency for RAM; other categories have no
                // overclock field here.
                if (overclocks.Length > j && overclocks[j] != 0) {
                    switch (i) {
                        case 0:
                            GPU tempGPU = (GPU)ItemsInInventory[i][j];
                            tempGPU.ClockSpeed = overclocks[j];
                            ItemsInInventory[i][j] = tempGPU;
                            break;
                        case 1:
                            RAM tempRAM = (RAM)ItemsInInventory[i][j];
                            tempRAM.Frequency = overclocks[j];
                            ItemsInInventory[i][j] = tempRAM;
                            break;
                        case 5:
                            CPU tempCPU = (CPU)ItemsInInventory[i][j];
                            tempCPU.ClockSpeed = overclocks[j];
                            ItemsInInventory[i][j] = tempCPU;
                            break;
                    }
                }

            }

        }

        
        int tempInt = 0;
        bool tempBool = false;
        // The per-build arrays are read at j + 1, because the old slot keys are numbered from 1.
        // Position j = 0 (GPU) uses key "Slot[1]Part" and element 1 of each array.
        for (int i = 0; i < ItemsInSlots.Count; i++) {
            tempInt = i;
            overclocks = PlayerPrefsX.GetIntArray("SlotOC" + tempInt);
            tdps = PlayerPrefsX.GetIntArray("SlotOCTDP" + tempInt);
            prices = PlayerPrefsX.GetIntArray("SlotPrice" + tempInt);
            buyDates = PlayerPrefsX.GetIntArray("SlotBuyDate" + tempInt);
            for (int j = 0; j < ItemsInSlots[i].Count; j++) {
                tempBool = false;
                // Old positions 6 to 10 are extra RAM sticks (RAM2 to RAM6), each with its own
                // enhanced key. Positions without a case here read as false.
                switch (j) {
                    case 0:
                        tempBool = PlayerPrefsX.GetBool("EnhancedGPUSlot" + tempInt);
                        break;
                    case 1:
                        tempBool = PlayerPrefsX.GetBool("EnhancedRAMSlot" + tempInt);
                        break;
                    case 5:
                        tempBool = PlayerPrefsX.GetBool("EnhancedCPUSlot" + tempInt);
                        break;
                    case 6:
                        tempBool = PlayerPrefsX.GetBool("EnhancedRAM2Slot" + tempInt);
                        break;
                    case 7:
                        tempBool = PlayerPrefsX.GetBool("EnhancedRAM3Slot" + tempInt);
                        break;
                    case 8:
                        tempBool = PlayerPrefsX.GetBool("EnhancedRAM4Slot" + tempInt);
                        break;
                    case 9:
                        tempBool = PlayerPrefsX.GetBool("EnhancedRAM5Slot" + tempInt);
                        break;
                    case 10:
                        tempBool = PlayerPrefsX.GetBool("EnhancedRAM6Slot" + tempInt);
                        break;
                }
                // 0 marks an empty old slot; that position keeps the placeholder added in Awake.
                int assetIndex = PlayerPrefs.GetInt("Slot[" + (j + 1) + "]Part" + tempInt);
                if (assetIndex != 0) {
                    
                    Item tempItem;
                    // Old positions 0 to 5 match category numbers, so the same j picks the
                    // catalogue array. For example, j = 5 is looked up in the CPU array.
                    if (j < 6) {
                        tempItem = Instantiate(allItems[j][assetIndex - 1]);
                        ItemsInSlots[i][j] = tempItem;
                        if (prices.Length > j + 1) ItemsInSlots[i][j].boughtPrice = prices[j+1];
                        if (tdps.Length > j + 1 && tdps[j + 1] != 0) ItemsInSlots[i][j].power = tdps[j + 1];
                        if (buyDates.Length > j + 1 && buyDates[j + 1] != 0) ItemsInSlots[i][j].buyDate = buyDates[j + 1];
                        ItemsInSlots[i][j].Enhanced = tempBool;
                    } else {
                        // Old position 11 holds the case and is placed at position 6. Old
                        // positions 6 to 10 hold RAM and shift up by one to 7 to 11. The result is
                        // the layout 0–5 by category, 6 case, 7–11 extra RAM.
                        if (j == 11) {
                            tempItem = Instantiate(allItems[6][assetIndex - 1]);
                            ItemsInSlots[i][6] = tempItem;
                            if (prices.Length > 12) ItemsInSlots[i][6].boughtPrice = prices[j + 1];
                            if (tdps.Length > 12) ItemsInSlots[i][6].power = tdps[j + 1];
                            if (buyDates.Length > 12) ItemsInSlots[i][6].buyDate = buyDates[j + 1];
                            ItemsInSlots[i][6].Enhanced = tempBool;
                        } else {
                            tempItem = Instantiate(allItems[1][assetIndex - 1]);
                            switch (j) {
                                case 6:
                                    ItemsInSlots[i][7] = tempItem;
                                    if (prices.Length > 7) ItemsInSlots[i][7].boughtPrice = prices[j + 1];
                                    if (tdps.Length > 7) ItemsInSlots[i][7].power = tdps[j + 1];
                                    if (buyDates.Length > 7) ItemsInSlots[i][7].buyDate = buyDates[j + 1];
                                    ItemsInSlots[i][7].Enhanced = tempBool;
                                    break;
                                case 7:
                                    ItemsInSlots[i][8] = tempItem;
                                    if (prices.Length > 8) ItemsInSlots[i][8].boughtPrice = prices[j + 1];
                                    if (tdps.Length > 8) ItemsInSlots[i][8].power = tdps[j + 1];
                                    if (buyDates.Length > 8) ItemsInSlots[i][8].buyDate = buyDates[j + 1];
                                    ItemsInSlots[i][8].Enhanced = tempBool;
                                    break;
                                case 8:
                                    ItemsInSlots[i][9] = tempItem;
                                    if (prices.Length > 9) ItemsInSlots[i][9].boughtPrice = prices[j + 1];
                                    if (tdps.Length > 9) ItemsInSlots[i][9].power = tdps[j + 1];
                                    if (buyDates.Length > 9) ItemsInSlots[i][9].buyDate = buyDates[j + 1];
                                    ItemsInSlots[i][9].Enhanced = tempBool;
                                    break;
                                case 9:
                                    ItemsInSlots[i][10] = tempItem;
                                    if (prices.Length > 10) ItemsInSlots[i][10].boughtPrice = prices[j + 1];
                                    if (tdps.Length > 10) ItemsInSlots[i][10].power = tdps[j + 1];
                                    if (buyDates.Length > 10) ItemsInSlots[i][10].buyDate = buyDates[j + 1];
                                    ItemsInSlots[i][10].Enhanced = tempBool;
                                    break;
                                case 10:
                                    ItemsInSlots[i][11] = tempItem;
                                    if (prices.Length > 11) ItemsInSlots[i][11].boughtPrice = prices[j + 1];
                                    if (tdps.Length > 11) ItemsInSlots[i][11].power = tdps[j + 1];
                                    if (buyDates.Length > 11) ItemsInSlots[i][11].buyDate = buyDates[j + 1];
                                    ItemsInSlots[i][11].Enhanced = tempBool;
                                    break;
                                case 11:
                                    ItemsInSlots[i][12] = tempItem;
                                    if (prices.Length > 12) ItemsInSlots[i][12].boughtPrice = prices[j + 1];
                                    if (tdps.Length > 12) ItemsInSlots[i][12].power = tdps[j + 1];
                                    if (buyDates.Length > 12) ItemsInSlots[i][12].buyDate = buyDates[j + 1];
                                    ItemsInSlots[i][j].Enhanced = tempBool;
                                    break;
                            }
                        }
                    }
                    

                    // Overclocks follow the same position shift, so old RAM2 at j = 6 updates the
                    // item now at position 7.
                    if (overclocks.Length > j + 1 && overclocks[j + 1] != 0) {
                        switch (j) {
                            case 0:
                                GPU tempGPU = (GPU)ItemsInSlots[i][j];
                                tempGPU.ClockSpeed = overclocks[j+1];
                                ItemsInSlots[i][j] = tempGPU;
                                break;
                            case 1:
                                RAM tempRAM = (RAM)ItemsInSlots[i][j];
                                tempRAM.Frequency = overclocks[j + 1];
                                ItemsInSlots[i][j] = tempRAM;
                                break;
                            case 6:
                                tempRAM = (RAM)ItemsInSlots[i][7];
                                tempRAM.Frequency = overclocks[j + 1];
                                ItemsInSlots[i][7] = tempRAM;
                                break;
                            case 7:
                                tempRAM = (RAM)ItemsInSlots[i][8];
                                tempRAM.Frequency = overclocks[j + 1];
                                ItemsInSlots[i][8] = tempRAM;
                                break;
                            case 8:
                                tempRAM = (RAM)ItemsInSlots[i][9];
                                tempRAM.Frequency = overclocks[j + 1];
                                ItemsInSlots[i][9] = tempRAM;
                                break;
                            case 9:
                                tempRAM = (RAM)ItemsInSlots[i][10];
                                tempRAM.Frequency = overclocks[j + 1];
                                ItemsInSlots[i][10] = tempRAM;
                                break;
                            case 10:
                                tempRAM = (RAM)ItemsInSlots[i][11];
                                tempRAM.Frequency = overclocks[j + 1];
                                ItemsInSlots[i][11] = tempRAM;
                                break;
                            case 11:
                                tempRAM = (RAM)ItemsInSlots[i][7];
                                tempRAM.Frequency = overclocks[j + 1];
                                ItemsInSlots[i][12] = tempRAM;
                                break;
                            case 5:
                                CPU tempCPU = (CPU)ItemsInSlots[i][j];
                                tempCPU.ClockSpeed = overclocks[j + 1];
                                ItemsInSlots[i][j] = tempCPU;
                                break;
                        }
                    }
                }
            }
        }

        // Old boxes are kept as parallel arrays, and BoxType picks the catalogue array for each
        // entry. Entries with index 0 are skipped.
        amount = PlayerPrefs.GetInt("BoxCount");
        indexes = PlayerPrefsX.GetIntArray("BoxIndex");
        buyDates = PlayerPrefsX.GetIntArray("BoxBuyDate");
        int[] types = PlayerPrefsX.GetIntArray("BoxType");
        prices = PlayerPrefsX.GetIntArray("BoxPrice");
        enchanteds = PlayerPrefsX.GetBoolArray("BoxEnhanced");
        for (int i = 0; i < amount; i++) {
            if (indexes[i] != 0) {
                Item tempItem = Instantiate(allItems[types[i]][indexes[i] - 1]);
                ItemsInBoxes.Add(tempItem);
                if (prices.Length > i) tempItem.boughtPrice = prices[i];
                if (buyDates.Length > i) tempItem.buyDate = buyDates[i];
                if (enchanteds.Length > i) tempItem.Enhanced = enchanteds[i];
            }
        }


        // Old shipment entries name their category with a string, which is mapped to the category
        // number. A tag not listed here leaves the default 0, which is GPU. These entries are
        // appended to ItemsInBoxes.
        string[] shipmentTag = PlayerPrefsX.GetStringArray("dalys");
        types = new int[shipmentTag.Length];
        indexes = PlayerPrefsX.GetIntArray("cartParts");
        buyDates = PlayerPrefsX.GetIntArray("buyDate");
        prices = PlayerPrefsX.GetIntArray("kainaStack");

        for (int i = 0; i < shipmentTag.Length; i++) {
            switch (shipmentTag[i]) {
                case "GPU":
                    types[i] = 0;
                    break;
                case "RAM":
                    types[i] = 1;
                    break;
                case "Mobo":
                    types[i] = 2;
                    break;
                case "DATA":
                    types[i] = 3;
                    break;
                case "PSU":
                    types[i] = 4;
                    break;
                case "CPU":
                    types[i] = 5;
                    break;
                case "CASE":
                    types[i] = 6;
                    break;
            }

            if (indexes[i] != 0) {
                Item tempItem = Instantiate(allItems[types[i]][indexes[i] - 1]);
                ItemsInBoxes.Add(tempItem);
                if (prices.Length > i) tempItem.boughtPrice = prices[i];
                if (buyDates.Length > i) tempItem.buyDate = buyDates[i];
                if (enchanteds.Length > i) tempItem.Enhanced = enchanteds[i];
            }
        }

        // Sets the conversion flag key, then writes inventory, boxes and slots. The inventory
        // write creates III0.dat, which sets ThereAreSaveFiles on the next Awake.
        PlayerPrefs.SetInt("ConvertedFromOldInventory", 1);
        SaveItemInventory();
        SaveItemsInBoxes();
        SaveItemSlots();


    }

    #region Loading Functions
    /// <summary>
    /// Reads IST0 to IST6; the loop bound of seven categories relies on ItemsInStock having been
    /// padded to seven lists.
    /// </summary>
    void LoadShopStock() {
        for (int i = 0; i < instance.allItems.Count; i++) {
            Load(ItemsInStock[i], "IST" + i);
        }
    }
    /// <summary>
    /// Uses Load2 because shipments are written by SaveItem2 in the ItemData2 format.
    /// </summary>
    void LoadShippment() {
        Load2(ItemsInShippment, "ISH");
    }
    void LoadItemsInBoxes() {
        Load(ItemsInBoxes, "IBX");
    }
    void LoadItemsInInventory() {
        for (int i = 0; i < instance.allItems.Count; i++) {
            Load(ItemsInInventory[i], "III" + i);
        }
    }
    /// <summary>
    /// Build files are named with the build number first (0IISL to 2IISL). LoadAndAsign overwrites
    /// positions instead of appending, so each build keeps its twelve positions.
    /// </summary>
    void LoadItemsInSlots() {
        for (int i = 0; i < 3; i++) {
            LoadAndAsign(ItemsInSlots[i], i + "IISL");
        }

        for (int i = 0; i < ItemsInSlots.Count; i++) {
            for (int j = 0; j < ItemsInSlots[i].Count; j++) {
                // The type -1 placeholders written by SaveItemSlots turn back into null, which is
                // how the rest of the code sees an empty position.
                if (ItemsInSlots[i][j].type == -1) ItemsInSlots[i][j] = null;
            }
        }
    }

    /// <summary>
    /// Copies the backed-up money and date into the live keys; a missing backup key writes 0.
    /// </summary>
    public void BckpLoadInfo() {
        PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("BckpCSH"));
        PlayerPrefs.SetInt("year", PlayerPrefs.GetInt("BckpYear"));
        PlayerPrefs.SetInt("month", PlayerPrefs.GetInt("BckpMonth"));
        PlayerPrefs.SetInt("day", PlayerPrefs.GetInt("BckpDay"));
    }
    /// <summary>
    /// Same file scheme as the normal loaders, with a "(BCKP)" prefix on each name.
    /// </summary>
    void BckpLoadShopStock() {
        for (int i = 0; i < instance.allItems.Count; i++) {
            Load(ItemsInStock[i], "(BCKP)IST" + i);
        }
    }
    void BckpLoadShippment() {
        Load2(ItemsInShippment, "(BCKP)ISH");
    }
    void BckpLoadItemsInBoxes() {
        Load(ItemsInBoxes, "(BCKP)IBX");
    }
    void BckpLoadItemsInInventory() {
        for (int i = 0; i < instance.allItems.Count; i++) {
            Load(ItemsInInventory[i], "(BCKP)III" + i);
        }
    }
    /// <summary>
    /// The build number still comes first, giving file names such as 0(BCKP)IISL.
    /// </summary>
    void BckpLoadItemsInSlots() {
        for (int i = 0; i < 3; i++) {
            LoadAndAsign(ItemsInSlots[i], i + "(BCKP)IISL");
        }

        for (int i = 0; i < ItemsInSlots.Count; i++) {
            for (int j = 0; j < ItemsInSlots[i].Count; j++) {
                if (ItemsInSlots[i][j].type == -1) ItemsInSlots[i][j] = null;
            }
        }
    }

    /// <summary>
    /// Deserializes an ItemData and appends one rebuilt item per entry. The count comes from stats,
    /// and the other arrays are read at the same positions. If the file is missing, the list is
    /// left unchanged.
    /// </summary>
    public void Load(List<Item> itemsToLoad, string filename) {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat")) {
            BinaryFormatter b = new BinaryFormatter();
            b.Binder = new SaveDataBinder();
            FileStream f = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);

            ItemData data = (ItemData)b.Deserialize(f);

            for (int i = 0; i < data.stats.Count(); i++) {
                itemsToLoad.Add(ReturnItemFromIndex(data.type[i], data.index[i], data.boughtPrice[i], data.buyDate[i], data.enhanced[i], data.stats[i], data.stats2[i]));
            }

            f.Close();
        }
    }
    /// <summary>
    /// Same as Load, but for ItemData2. The count comes from type, and only price and buy date are
    /// restored.
    /// </summary>
    public void Load2(List<Item> itemsToLoad, string filename) {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat")) {
            BinaryFormatter b = new BinaryFormatter();
            b.Binder = new SaveDataBinder();
            FileStream f = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);

            ItemData2 data = (ItemData2)b.Deserialize(f);

            for (int i = 0; i < data.type.Length; i++) {
                itemsToLoad.Add(ReturnItemFromIndex2(data.type[i], data.index[i], data.boughtPrice[i], data.buyDate[i]));
            }

            f.Close();
        }
    }

    /// <summary>
    /// Writes entry i into itemsToLoad[i]. The list must already have at least as many positions as
    /// the file has entries, which the twelve-position padding provides for slot files.
    /// </summary>
    public void LoadAndAsign(List<Item> itemsToLoad, string filename) {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat")) {
            BinaryFormatter b = new BinaryFormatter();
            b.Binder = new SaveDataBinder();
            FileStream f = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);

            ItemData data = (ItemData)b.Deserialize(f);

            

            for (int i = 0; i < data.stats.Count(); i++) {
                itemsToLoad[i] = ReturnItemFromIndex(data.type[i], data.index[i], data.boughtPrice[i], data.buyDate[i], data.enhanced[i], data.stats[i], data.stats2[i]);
            }

            f.Close();
        }
    }

    // Only the save data classes and plain values may be read back from save files.
    sealed class SaveDataBinder : SerializationBinder {
        /// <summary>
        /// The two save classes bind directly. Any other name is resolved and accepted only if
        /// IsPlainData allows it; anything else throws SerializationException. That exception ends
        /// Deserialize and propagates out of the calling Load method, leaving the file stream open.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName) {
            if (typeName == typeof(ItemData).FullName) return typeof(ItemData);
            if (typeName == typeof(ItemData2).FullName) return typeof(ItemData2);
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type != null && IsPlainData(type)) return type;
            throw new SerializationException("Unexpected type in save file: " + typeName);
        }

        /// <summary>
        /// Unwraps one array or List&lt;&gt; level before checking. int[] and List&lt;string&gt;
        /// pass, while int[][] fails because its element type int[] is not primitive.
        /// </summary>
        static bool IsPlainData(Type type) {
            if (type.IsArray) type = type.GetElementType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) type = type.GetGenericArguments()[0];
            return type.IsPrimitive || type == typeof(string) || type == typeof(decimal);
        }
    }

    /// <summary>
    /// A type of -1 returns a bare Item marked -1, the slot placeholder. Otherwise the catalogue
    /// entry is cloned and its common fields restored. For example, type 1 with id 3 clones
    /// allItems[1][2], the third RAM in index order, then sets Frequency from (int)stats1, so
    /// 3200.7 becomes 3200, and power from stats2. CPU takes stats1 without a cast, and categories
    /// other than 0, 1 and 5 ignore both stats.
    /// </summary>
    Item ReturnItemFromIndex(int type, int id, double boughtPrice, int buyDate, bool enhanced, double stats1, int stats2) {
        Item output = new Item();
        if (type != -1) {
            output = Instantiate(allItems[type][id - 1]);
            output.boughtPrice = boughtPrice;
            output.buyDate = buyDate;
            output.Enhanced = enhanced;
            switch (type) {
                case 0:
                    GPU tempGPU = (GPU)output;
                    tempGPU.ClockSpeed = (int)stats1;
                    tempGPU.power = stats2;
                    output = tempGPU;
                    break;
                case 1:
                    RAM tempRAM = (RAM)output;
                    tempRAM.Frequency = (int)stats1;
                    tempRAM.power = stats2;
                    output = tempRAM;
                    break;
                case 5:
                    CPU tempCPU = (CPU)output;
                    tempCPU.ClockSpeed = stats1;
                    tempCPU.power = stats2;
                    output = tempCPU;
                    break;
            }
        } else {
            output.type = type;
        }
        return output;
    }

    /// <summary>
    /// ItemData2 counterpart of ReturnItemFromIndex: it has no enhanced flag and no stats, so
    /// cloned items keep the asset's values for those.
    /// </summary>
    Item ReturnItemFromIndex2(int type, int id, double boughtPrice, int buyDate) {
        Item output = new Item();
        if (type != -1) {
            output = Instantiate(allItems[type][id - 1]);
            output.boughtPrice = boughtPrice;
            output.buyDate = buyDate;
        } else {
            output.type = type;
        }
        return output;
    }
    #endregion

    #region Saving Functions

    public void SaveItemsInBoxes() {
        SaveItem("IBX", ItemsInBoxes);
    }

    public void SaveShippment() {
        SaveItem2("ISH", ItemsInShippment);
    }

    /// <summary>
    /// One file per category list, so the file number matches the category number used by
    /// LoadShopStock.
    /// </summary>
    public void SaveItemStock() {
        for (int i = 0; i < ItemsInStock.Count; i++) {
            SaveItem("IST" + i, ItemsInStock[i]);
        }
    }

    public void SaveItemInventory() {
        for (int i = 0; i < ItemsInInventory.Count; i++) {
            SaveItem("III" + i, ItemsInInventory[i]);
        }
    }

    /// <summary>
    /// Every empty position is given one shared placeholder of type -1 so that ItemData can write
    /// it. This changes the live lists: after saving, empty positions hold that placeholder instead
    /// of null until the slots are loaded again.
    /// </summary>
    public void SaveItemSlots() {
        Item tempItem = new Item();
        tempItem.type = -1;

        for (int i = 0; i < ItemsInSlots.Count; i++) {
            for (int j = 0; j < ItemsInSlots[i].Count; j++) {
                if (ItemsInSlots[i][j] == null) ItemsInSlots[i][j] = tempItem;
            }
        }

        for (int i = 0; i < ItemsInSlots.Count; i++) {
            SaveItem(i + "IISL", ItemsInSlots[i]);
        }
    }




    public void BckpSaveItemsInBoxes() {
        SaveItem("(BCKP)IBX", ItemsInBoxes);
    }

    /// <summary>
    /// Copies the live money and date keys into the backup keys that BckpLoadInfo reads back.
    /// </summary>
    public void BckpSaveInfo() {
        PlayerPrefs.SetFloat("BckpCSH", PlayerPrefs.GetFloat("money"));
        PlayerPrefs.SetInt("BckpYear", PlayerPrefs.GetInt("year"));
        PlayerPrefs.SetInt("BckpMonth", PlayerPrefs.GetInt("month"));
        PlayerPrefs.SetInt("BckpDay", PlayerPrefs.GetInt("day"));
    }

    public void BckpSaveShippment() {
        SaveItem2("(BCKP)ISH", ItemsInShippment);
    }

    public void BckpSaveItemStock() {
        for (int i = 0; i < ItemsInStock.Count; i++) {
            SaveItem("(BCKP)IST" + i, ItemsInStock[i]);
        }
    }

    public void BckpSaveItemInventory() {
        for (int i = 0; i < ItemsInInventory.Count; i++) {
            SaveItem("(BCKP)III" + i, ItemsInInventory[i]);
        }
    }

    /// <summary>
    /// Same placeholder step as SaveItemSlots, with the build number first in each backup file
    /// name.
    /// </summary>
    public void BckpSaveItemSlots() {
        Item tempItem = new Item();
        tempItem.type = -1;

        for (int i = 0; i < ItemsInSlots.Count; i++) {
            for (int j = 0; j < ItemsInSlots[i].Count; j++) {
                if (ItemsInSlots[i][j] == null) ItemsInSlots[i][j] = tempItem;
            }
        }

        for (int i = 0; i < ItemsInSlots.Count; i++) {
            SaveItem(i + "(BCKP)IISL", ItemsInSlots[i]);
        }
    }


    /// <summary>
    /// FileMode.Create replaces any existing file. Nothing is written for an item beyond what
    /// ItemData takes from the list, and the matching reader is Load or LoadAndAsign.
    /// </summary>
    public void SaveItem(string filename, List<Item> ItemList) {
        FileStream f = new FileStream(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Create);
        BinaryFormatter b = new BinaryFormatter();
        ItemData data = new ItemData(ItemList);

        b.Serialize(f, data);
        f.Close();
    }

    /// <summary>
    /// Writes the reduced ItemData2 format; files written here must be read back with Load2.
    /// </summary>
    public void SaveItem2(string filename, List<Item> ItemList) {
        FileStream f = new FileStream(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Create);
        BinaryFormatter b = new BinaryFormatter();
        ItemData2 data = new ItemData2(ItemList);

        b.Serialize(f, data);
        f.Close();
    }

    #endregion
}
