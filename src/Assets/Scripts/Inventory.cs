/*
 * Keeps the PC slot UI and the inventory item buttons in step with AllItems.instance.ItemsInSlots
 * and ItemsInInventory. Start gathers the three slot arrays into PCSlots, and in scene 0 it builds
 * the buttons and then fills the slots from the saved lists. Insert, replace and remove each
 * follow the same order: update the UI frames, move the item between the two AllItems lists,
 * recompute totals with SyncPC, recheck the PC and inventory restrictions, save, and then notify
 * PCRepr. ItemButtons[type] runs parallel to ItemsInInventory[type], and InventoryRestrictions
 * depends on that.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Inventory : MonoBehaviour
{
    /// <summary>
    /// Receives AddedPartToPC and RemovedPartFromPC after every slot change, always as the last
    /// step.
    /// </summary>
    public RepresentPC PCRepr;

    /// <summary>
    /// Indexed by item type; each window's first grandchild is the parent under which item buttons
    /// are created.
    /// </summary>
    public GameObject[] ItemWindows;

    public GameObject[] PCSlots0;
    public GameObject[] PCSlots1;
    public GameObject[] PCSlots2;
    /// <summary>
    /// Start fills this from the three arrays, so PCSlots[pc][slot] uses pc 0 to 2 and the same
    /// slot numbering as ItemsInSlots[pc].
    /// </summary>
    public List<GameObject[]> PCSlots = new List<GameObject[]>();
    public List<GameObject[]> PCResembleParts;

    /// <summary>
    /// The capacity of 7 does not create the inner lists; SpawnItems, SpawnOneItem or ResetProgress
    /// add them, one per type.
    /// </summary>
    public List<List<GameObject>> ItemButtons = new List<List<GameObject>>(7);

    public GameObject ButtonPref;
    public GameObject AllPCSlotMover;
    /// <summary>
    /// selectedPC and selectedSlot are set from outside and choose the slot that insert, replace
    /// and remove act on.
    /// </summary>
    public int selectedPC;
    public int selectedSlot;
    public PCRestrictions[] PCRestr;
    public UIManager UIScript;

    public InventoryRestrictions InvRestr;
    private GameObject SelectedItemButton;
    public Text BuildBudgetTxt;
    public Text BuildPowerTxt;

    private void Start()
    {
        PCSlots.Add(PCSlots0);
        PCSlots.Add(PCSlots1);
        PCSlots.Add(PCSlots2);
        // Buttons and slots are built from AllItems only when the active scene has build index 0.
        if (SceneManager.GetActiveScene().buildIndex == 0) {
            SpawnItems();
            SpawnItemsInSlots();
        }       
    }

    /// <summary>
    /// Empties every slot of every PC, saves, and reloads scene 0. A slotted item whose type is 0
    /// to 6 and whose index is above 0 goes back to inventory as a fresh copy of its asset. It is
    /// repriced by GetNewerPrice and bought at that current price. Any other entry is simply set to
    /// null.
    /// </summary>
    public void RemoveAll()
    {        
        for (int i = 0; i < AllItems.instance.ItemsInSlots.Count; i++)
        {
            for (int j = 0; j < AllItems.instance.ItemsInSlots[i].Count; j++)
            {                
                if (AllItems.instance.ItemsInSlots[i][j] != null && AllItems.instance.ItemsInSlots[i][j].type!= -1 && AllItems.instance.ItemsInSlots[i][j].type < 7)
                {                
                    if (AllItems.instance.ItemsInSlots[i][j].index > 0) {
                        int type = AllItems.instance.ItemsInSlots[i][j].type;
                        int index = AllItems.instance.ItemsInSlots[i][j].index;
                        AllItems.instance.ItemsInSlots[i][j] = null;
                        // index counts from 1, so an index of 3 maps to allItems[type][2].
                        Item item = Instantiate(AllItems.instance.allItems[type][index-1]);
                        item.GetNewerPrice();
                        item.boughtPrice = item.currentPrice;
                        AllItems.instance.ItemsInInventory[type].Add(item);
                    } else
                    {                        
                        AllItems.instance.ItemsInSlots[i][j] = null;
                    }
                }
                else
                {
                    AllItems.instance.ItemsInSlots[i][j] = null;
                }
            }
        }
        AllItems.instance.SaveItemInventory();
        AllItems.instance.SaveItemSlots();
        // The reload runs Start again, which rebuilds the buttons and slots from the lists just
        // saved.
        SceneManager.LoadScene(0);
    }

    public void ResetProgress()
    {
        // Replaces ItemButtons with seven empty lists, one for each type 0 to 6; existing button
        // objects are left as they are.
        ItemButtons = new List<List<GameObject>>(7);
        for(int i = 0; i < 7; i++)
        {
            ItemButtons.Add(new List<GameObject>(0));
        }
    }

    /// <summary>
    /// Clears a slot of the selected PC without returning the part to inventory; SellManager uses
    /// this when a part is sold from a slot. A slot's first child holds its ItemFrame, and for
    /// types 0, 1 and 5 its third child is the enhanced marker, which is hidden here.
    /// </summary>
    public void DeletePartFromSlot(int slot) { //paspaudus ant X
        Item item = PCSlots[selectedPC][slot].transform.GetChild(0).GetComponent<ItemFrame>().item;
        PCSlots[selectedPC][slot].transform.GetChild(0).GetComponent<ItemFrame>().item = null;

        if (item.type == 0 || item.type == 1 || item.type == 5)
        {
            if (PCSlots[selectedPC][slot].transform.GetChild(2) != null)
            {
                PCSlots[selectedPC][slot].transform.GetChild(2).gameObject.SetActive(false);
            }
        }

        PCSlots[selectedPC][slot].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
        PCSlots[selectedPC][slot].transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        // The AllItems entry is cleared before SyncPC, so the removed part drops out of the budget
        // and power totals.
        AllItems.instance.ItemsInSlots[selectedPC][slot] = null;
       
        SyncPC(selectedPC);
        PCRestr[selectedPC].Recheck();
        AllItems.instance.SaveItemSlots();
        InvRestr.Recheck(selectedPC);
        PCRepr.RemovedPartFromPC(item, slot, selectedPC);
    }

    /// <summary>
    /// Moves the item on an inventory button into selectedSlot of selectedPC. The slot frame takes
    /// the item, the item leaves ItemsInInventory and ItemButtons, and the button is destroyed. The
    /// item's type chooses which inventory window slides back, and the specs window opens for the
    /// slot.
    /// </summary>
    public void InsertPartToSlot(GameObject ItemButton)
    {
        Item item = ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().item;
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item = item;        
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().item = null;

        AllItems.instance.ItemsInInventory[item.type].Remove(item);
        Debug.Log(AllItems.instance.ItemsInInventory[item.type].Count);
        AllItems.instance.ItemsInSlots[selectedPC][selectedSlot] = item;

        // Removing the button before InvRestr.Recheck keeps ItemButtons[type] as long as
        // ItemsInInventory[type], and Recheck indexes the two together.
        ItemButtons[item.type].Remove(ItemButton);
        SelectedItemButton = ItemButton;
        Destroy(ItemButton);

        SyncPC(selectedPC);
        ItemWindows[item.type].GetComponent<MoveTowards>().MoveBackward();
        UIScript.SlotSelected(PCSlots[selectedPC][selectedSlot]);
        UIScript.PartSpecsWindowAnim.MoveForward();
        PCRestr[selectedPC].Recheck();
        AllItems.instance.SaveItemSlots();
        AllItems.instance.SaveItemInventory();
        InvRestr.Recheck(selectedPC);
        PCRepr.AddedPartToPC(item, selectedSlot, selectedPC);
    }

    /// <summary>
    /// Swaps a button's item with the slot's current item. The button stays and now shows the old
    /// part. The inventory list loses the new item and gains the old one, and PCRepr hears of the
    /// removal before the addition.
    /// </summary>
    public void ReplacePartInSlot(GameObject ItemButton)
    {
        Item item = ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().item;
        Item oldSlotItem = PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item;
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item = item;        
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().item = oldSlotItem;
        ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().Recheck();

        AllItems.instance.ItemsInInventory[item.type].Remove(item);
        // The old item goes into the list for item.type, and the button stays in
        // ItemButtons[item.type], so the swap assumes both parts share a type.
        AllItems.instance.ItemsInInventory[item.type].Add(oldSlotItem);
        AllItems.instance.ItemsInSlots[selectedPC][selectedSlot] = item;

        SyncPC(selectedPC);
        PCRestr[selectedPC].Recheck();
        AllItems.instance.SaveItemSlots();
        AllItems.instance.SaveItemInventory();
        InvRestr.Recheck(selectedPC);
        PCRepr.RemovedPartFromPC(oldSlotItem, selectedSlot, selectedPC);
        PCRepr.AddedPartToPC(item, selectedSlot, selectedPC);
    }

    public void RemovePartFromSlot(GameObject ItemButton) {
        // Nothing happens unless the slot's SlotInfo is interactable.
        if (PCSlots[selectedPC][selectedSlot].GetComponent<SlotInfo>().interactable) { 
            Item item = PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item;
            // A new button is created under the window for the part's type and added to
            // ItemButtons, matching the Add to ItemsInInventory below.
            GameObject temp = Instantiate(ButtonPref, ItemWindows[item.type].transform.GetChild(0).GetChild(0));
            ItemButtons[item.type].Add(temp);

            SelectedItemButton = temp;
            temp.transform.GetChild(1).GetComponent<ItemFrame>().item = item;

            PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item = null;

            if (item.type == 0 || item.type == 1 || item.type == 5)
            {
                if (PCSlots[selectedPC][selectedSlot].transform.GetChild(2) != null)
                {
                    PCSlots[selectedPC][selectedSlot].transform.GetChild(2).gameObject.SetActive(false);
                }
            }

            temp.transform.GetChild(1).GetComponent<ItemFrame>().Recheck();
            PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
            PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();


            // Slot 6 holds the case, whose frame has two extra child images for front and panel;
            // both are cleared so the empty slot shows neither.
            if (selectedSlot == 6)
            {
                PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = null;
                PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetChild(0).GetComponent<DeactivateSelf>().Recheck();
                PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite = null;
                PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetChild(1).GetComponent<DeactivateSelf>().Recheck();
            }

            AllItems.instance.ItemsInInventory[item.type].Add(item);
            AllItems.instance.ItemsInSlots[selectedPC][selectedSlot] = null;
           
            SyncPC(selectedPC);
            // Opens the inventory window for the returned part's type and closes the specs window,
            // the reverse of InsertPartToSlot.
            ItemWindows[item.type].GetComponent<MoveTowards>().MoveForward();
            UIScript.PartSpecsWindowAnim.MoveBackward();
            PCRestr[selectedPC].Recheck();
            AllItems.instance.SaveItemSlots();
            AllItems.instance.SaveItemInventory();
            InvRestr.Recheck(selectedPC);
            PCRepr.RemovedPartFromPC(item, selectedSlot, selectedPC);
        }
    }

    /// <summary>
    /// Totals the bought prices and power of the PC's slotted parts, skipping nulls and type -1,
    /// then stores the totals in AllItems, the texts and PlayerPrefs. Slot 4 adds to the price but
    /// not to the power. For example, parts priced 120.5 and 80.7 sum to 201.2, which the int cast
    /// turns into a budget of 201.
    /// </summary>
    public void SyncPC(int pcID) {
        int buildPower = 0; 
        double price = 0;
        for (int i = 0; i < AllItems.instance.ItemsInSlots[pcID].Count; i++) {
            if (AllItems.instance.ItemsInSlots[pcID][i] !=  null && AllItems.instance.ItemsInSlots[pcID][i].type != -1) {
                if (i != 4) {
                    buildPower += AllItems.instance.ItemsInSlots[pcID][i].power;
                }
                
                price += AllItems.instance.ItemsInSlots[pcID][i].boughtPrice;
            }
        }
        AllItems.instance.buildBudget[pcID] = (int)price;
        AllItems.instance.buildPower[pcID] = buildPower;
        BuildBudgetTxt.text = "Build Budget: " + (int)price;
        BuildPowerTxt.text = "Build Power: " + buildPower;
        PlayerPrefs.SetInt("BuildPower" + selectedPC, buildPower);
        PlayerPrefs.SetInt("BuildBudget" + selectedPC, (int)price);
    }

    /// <summary>
    /// Builds one button per inventory item and appends one ItemButtons list per type in the same
    /// order, so that ItemButtons[i][j] shows ItemsInInventory[i][j]. Lists are appended, not
    /// replaced, so this expects ItemButtons to start empty.
    /// </summary>
    public void SpawnItems()
    {
        for (int i = 0; i < AllItems.instance.ItemsInInventory.Count; i++) {
            ItemButtons.Add(new List<GameObject>(0));
            for (int j = 0; j < AllItems.instance.ItemsInInventory[i].Count; j++)
            {
                GameObject temp = Instantiate(ButtonPref, ItemWindows[i].transform.GetChild(0).GetChild(0).transform);
                ItemButtons[i].Add(temp);
                ItemFrame tempFrame = temp.transform.GetChild(1).GetComponent<ItemFrame>();
                tempFrame.item = AllItems.instance.ItemsInInventory[i][j];
                tempFrame.GetComponent<Image>().sprite = tempFrame.item.sprite;
                // Enhanced items turn on the button's fourth child as a marker.
                if (tempFrame.item.Enhanced)
                {
                    temp.transform.GetChild(3).gameObject.SetActive(true);
                }
                // Type 6 items are cast to PCCASE, and the frame's two children receive the front
                // and panel sprites.
                if (i == 6)
                {
                    PCCASE pcCaseItem = (PCCASE)tempFrame.item;
                    tempFrame.transform.GetChild(0).gameObject.SetActive(true);
                    tempFrame.transform.GetChild(1).gameObject.SetActive(true);
                    tempFrame.transform.GetChild(0).GetComponent<Image>().sprite = pcCaseItem.spriteFront;
                    tempFrame.transform.GetChild(1).GetComponent<Image>().sprite = pcCaseItem.spritePanel;
                }
            }
        }
    }

    /// <summary>
    /// Adds a button for ItemsInInventory[type][index]. It first pads ItemButtons with empty lists
    /// until an entry for type exists; for example, with 2 lists and type 5, four lists are added
    /// so that indices 0 to 5 exist. It then saves and rechecks restrictions so the new button gets
    /// its insertable state.
    /// </summary>
    public void SpawnOneItem(int type, int index) {
        GameObject temp = Instantiate(ButtonPref, ItemWindows[type].transform.GetChild(0).GetChild(0).transform);
        while (ItemButtons.Count-1 <= type)
        {
            ItemButtons.Add(new List<GameObject>(0));
        }
        ItemButtons[type].Add(temp);
        ItemFrame tempFrame = temp.transform.GetChild(1).GetComponent<ItemFrame>();
        tempFrame.item = AllItems.instance.ItemsInInventory[type][index];
        tempFrame.Recheck();
        if (type == 6)
        {
            PCCASE pcCaseItem = (PCCASE)AllItems.instance.ItemsInInventory[type][index];
            tempFrame.transform.GetChild(0).GetComponent<Image>().sprite = pcCaseItem.spriteFront;
            tempFrame.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
            tempFrame.transform.GetChild(1).GetComponent<Image>().sprite = pcCaseItem.spritePanel;
            tempFrame.transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
        }
        AllItems.instance.SaveItemSlots();
        AllItems.instance.SaveItemInventory();
        InvRestr.Recheck(selectedPC);
    }

    /// <summary>
    /// Restores slot frames from ItemsInSlots for every PC, activating each filled slot and telling
    /// PCRepr about each part. Only after all parts are placed is each PC's PCRestrictions
    /// rechecked. PCSlots[i] and PCRestr need an entry for every PC and slot that ItemsInSlots has.
    /// </summary>
    public void SpawnItemsInSlots()
    {
        for (int i = 0; i < AllItems.instance.ItemsInSlots.Count; i++)
        {
            for (int j = 0; j < AllItems.instance.ItemsInSlots[i].Count; j++)
            {
                if (AllItems.instance.ItemsInSlots[i][j] != null && AllItems.instance.ItemsInSlots[i][j].type != -1)
                {
                    PCSlots[i][j].SetActive(true);
                    ItemFrame temp = PCSlots[i][j].transform.GetChild(0).GetComponent<ItemFrame>();
                    temp.item = AllItems.instance.ItemsInSlots[i][j];
                    temp.Recheck();
                    temp.GetComponent<DeactivateSelf>().Recheck();

                    if (j == 6)
                    {
                        PCCASE pcCaseItem = (PCCASE)temp.item;
                        temp.transform.GetChild(0).gameObject.SetActive(true);
                        temp.transform.GetChild(1).gameObject.SetActive(true);
                        temp.transform.GetChild(0).GetComponent<Image>().sprite = pcCaseItem.spriteFront;
                        temp.transform.GetChild(1).GetComponent<Image>().sprite = pcCaseItem.spritePanel;
                    }

                    PCRepr.AddedPartToPC(temp.item, j, i);
                }
            }
        }
        
        for (int i = 0; i < AllItems.instance.ItemsInSlots.Count; i++)
        {
            PCRestr[i].Recheck();
        }
    }
}
