/*
 * Sets each inventory item's insertable flag for the chosen PC from the motherboard in its slot 2,
 * then refreshes every item button. With no motherboard, only types 2 and 6 stay insertable. With
 * one, RAM must match its DIMMType and a CPU must match its socket, apart from a few listed AM2,
 * AM2+, AM3 and AM3+ pairings. Other types stay insertable.
 */
using UnityEngine;
using System.Collections.Generic;

public class InventoryRestrictions : MonoBehaviour
{
    public Inventory InventoryScript;
    private List<GameObject> ItemButtons;
    /// <summary>
    /// The first loop indexes ItemButtons with the counts of ItemsInInventory, so each
    /// ItemButtons[i] needs at least as many buttons as ItemsInInventory[i] has items.
    /// </summary>
    public void Recheck(int selectedPC)
    {
        // Every flag is first reset to true, so the motherboard rules only need to clear the ones
        // that fail.
        for (int i = 0; i < AllItems.instance.ItemsInInventory.Count; i++) {
            for (int j = 0; j < AllItems.instance.ItemsInInventory[i].Count; j++) {
                InventoryScript.ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.insertable = true;
            }
        }

        // Slot 2 is read as the motherboard and cast to MOBO; a null entry or type -1 counts as
        // empty.
        if (AllItems.instance.ItemsInSlots[selectedPC][2] != null && AllItems.instance.ItemsInSlots[selectedPC][2].type!= -1)
        {
            Debug.Log("MOBO yra");
            MOBO tempmobo = (MOBO)AllItems.instance.ItemsInSlots[selectedPC][2];
            for (int i = 0; i < InventoryScript.ItemButtons.Count; i++)
            {
                for (int j = 0; j < InventoryScript.ItemButtons[i].Count; j++)
                {

                    Item tempItem = InventoryScript.ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item;
                    switch (tempItem.type)
                    {
                        case 1://RAM
                            RAM tempRam = (RAM)tempItem;
                            tempItem.insertable = tempmobo.DIMMType == tempRam.Type ? true : false;
                            break;
                        case 5://CPU
                            CPU tempCpu = (CPU)tempItem;
                            // newSocket marks a pairing accepted even though the strings differ.
                            // An AM3 CPU on an AM3+ board is insertable, while an AM3+ CPU on an
                            // AM3 board falls through to the exact comparison and is rejected.
                            bool newSocket = false;
                            if (tempCpu.Socket == "AM2" && tempmobo.CPUSocket == "AM2+")
                            {
                                newSocket = true;
                            }
                            else if (tempCpu.Socket == "AM2+" && tempmobo.CPUSocket == "AM2")
                            {
                                newSocket = true;
                            }
                            else if (tempCpu.Socket == "AM3" && tempmobo.CPUSocket == "AM2+")
                            {
                                newSocket = true;
                            }
                            else if (tempCpu.Socket == "AM3" && tempmobo.CPUSocket == "AM3+")
                            {
                                newSocket = true;
                            }

                            if (newSocket == false)
                            {
                                tempItem.insertable = tempmobo.CPUSocket == tempCpu.Socket ? true : false;
                            } else {
                                tempItem.insertable = true;
                            }
                            break;
                        

                   
                    default:
                        break;
                }
            }   
            }
        }
        else    //mobo arba case
        {
            // Without a motherboard, only types 2 and 6 can be placed, so a board or case has to
            // come first.
            for (int i = 0; i < InventoryScript.ItemButtons.Count; i++)
            {
                for (int j = 0; j < InventoryScript.ItemButtons[i].Count; j++)
                {
                    if (i != 6 && i != 2)
                    {
                        InventoryScript.ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.insertable = false;
                    }
                    else
                    {                     
                        InventoryScript.ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.insertable = true;
                    }
                }
            }
            
        }

        // ItemBox.Recheck runs after all flags are final, so each button shows its item's final
        // state.
        for (int i = 0; i < InventoryScript.ItemButtons.Count; i++)
        {
            for (int j = 0; j < InventoryScript.ItemButtons[i].Count; j++)
            {
                InventoryScript.ItemButtons[i][j].GetComponent<ItemBox>().Recheck();
            }
        }
    }


    private bool CheckIfCPUInsertable(CPU cpu, MOBO mobo)
    {
        bool insertable = false;
        Debug.Log(cpu.name);
        if(cpu.Socket == mobo.CPUSocket)
        {
            insertable = true;
        }
        return insertable;
    }
}
