/*
 * Keeps the on-screen picture of up to three PCs in step with the parts placed into them.
 * AddedPartToPC and RemovedPartFromPC take an item, a slot number and a PC number from 0 to 2, and
 * they show, hide or re-sprite the matching UI objects. Each PC has a parts array indexed by slot,
 * plus its own pools of CPU, socket, RAM, GPU and data objects. When a CPU, RAM, GPU or data part
 * is added, a pool object is first written into the parts array, chosen by item indexes read from
 * AllItems.instance.ItemsInSlots. Only then is the entry at that slot enabled and given its
 * sprite, while removal hides those objects again and puts the empty sprite back on the case.
 */
using UnityEngine;

/// <summary>
/// Apart from the serialized arrays it keeps no state, and at runtime it rewrites the parts-array
/// entries for the GPU, RAM, data and CPU slots (0, 1, 3, 5 and 7 to 11).
/// </summary>
public class RepresentPC : MonoBehaviour
{
    /// <summary>
    /// Sprite written back to entry 12 of a PC's parts array when that PC's case (slot 6) is
    /// removed.
    /// </summary>
    public Sprite EmptyCase;

    //Items Representation of PC's
    public GameObject[] PCOneParts;
    public GameObject[] PCTwoParts;
    public GameObject[] PCThreeParts;

    //CPU Scrptable's
    public GameObject[] InsertedCPUs1, InsertedSockets1;
    public GameObject[] InsertedCPUs2, InsertedSockets2;
    public GameObject[] InsertedCPUs3, InsertedSockets3;

    //RAM Scriptable's
    public GameObject[] InsertedRAMs1;
    public GameObject[] InsertedRAMs2;
    public GameObject[] InsertedRAMs3;

    //GPU Scriptable's
    public GameObject[] InsertedGPUs1;
    public GameObject[] InsertedGPUs2;
    public GameObject[] InsertedGPUs3;

    //DATA Resources
    public GameObject[] InsertedDATAs1, InsertedDATAs2, InsertedDATAs3;

    //RAM Slots
    private GameObject[] RAMSlot;

    //Added a part onto a pc sprite
    public void AddedPartToPC(Item Part, int slot, int PCID)
    {
        // These start as PC 1's pools and keep that value only when PCID is not 0, 1 or 2. The
        // switch below replaces them with the given PC's pools.
        GameObject[] RepresentCPU = InsertedCPUs1, RepresentSocket = InsertedSockets1, RepresentRAM = InsertedRAMs1, RepresentGPU = InsertedGPUs1;
        GameObject[] RepresentDATA = InsertedDATAs1;

        // Slot 6 is the case, so only entries 12 to 14 change, and the Enable Parts step later
        // skips slot 6. The cast to PCCASE throws InvalidCastException if Part is another item
        // type.
        if (slot == 6)
        {
            PCCASE PCtemp = (PCCASE)Part;
            switch (PCID)
            {
                case 0:
                    PCOneParts[12].GetComponent<UnityEngine.UI.Image>().sprite = Part.sprite;
                    PCOneParts[13].GetComponent<UnityEngine.UI.Image>().sprite = PCtemp.spriteFront;
                    // Recheck is always called after the sprite of its own object has been
                    // assigned. PC 1 interleaves the calls, and PCs 2 and 3 set both sprites
                    // first, which gives the same end state.
                    PCOneParts[13].GetComponent<DeactivateSelf>().Recheck();
                    PCOneParts[14].GetComponent<UnityEngine.UI.Image>().sprite = PCtemp.spritePanel;
                    PCOneParts[14].GetComponent<DeactivateSelf>().Recheck();
                    break;
                case 1:
                    PCTwoParts[12].GetComponent<UnityEngine.UI.Image>().sprite = Part.sprite;
                    PCTwoParts[13].GetComponent<UnityEngine.UI.Image>().sprite = PCtemp.spriteFront;
                    PCTwoParts[14].GetComponent<UnityEngine.UI.Image>().sprite = PCtemp.spritePanel;
                    PCTwoParts[13].GetComponent<DeactivateSelf>().Recheck();
                    PCTwoParts[14].GetComponent<DeactivateSelf>().Recheck();
                    break;
                case 2:
                    PCThreeParts[12].GetComponent<UnityEngine.UI.Image>().sprite = Part.sprite;
                    PCThreeParts[13].GetComponent<UnityEngine.UI.Image>().sprite = PCtemp.spriteFront;
                    PCThreeParts[14].GetComponent<UnityEngine.UI.Image>().sprite = PCtemp.spritePanel;
                    PCThreeParts[13].GetComponent<DeactivateSelf>().Recheck();
                    PCThreeParts[14].GetComponent<DeactivateSelf>().Recheck();
                    break;
            }
        }

        switch (PCID)
        {
            case 0:
                RepresentCPU = InsertedCPUs1;
                RepresentSocket = InsertedSockets1;
                RepresentRAM = InsertedRAMs1;
                RepresentGPU = InsertedGPUs1;
                RepresentDATA = InsertedDATAs1;
                break;
            case 1:
                RepresentCPU = InsertedCPUs2;
                RepresentSocket = InsertedSockets2;
                RepresentRAM = InsertedRAMs2;
                RepresentGPU = InsertedGPUs2;
                RepresentDATA = InsertedDATAs2;
                break;
            case 2:
                RepresentCPU = InsertedCPUs3;
                RepresentSocket = InsertedSockets3;
                RepresentRAM = InsertedRAMs3;
                RepresentGPU = InsertedGPUs3;
                RepresentDATA = InsertedDATAs3;
                break;
        }

        #region CPU Compare
        // For the CPU slot, the pool object shown depends not on Part but on the index of the item
        // held in entry 2 of this PC's ItemsInSlots list.
        if (slot == 5)
        {
            int index1 = 0;
            // The value 100 means "no socket". Item indexes 27 to 43 set only index1, so they turn
            // on no socket, and an unmatched index leaves index1 at 0 and also turns on none.
            int index2 = 100;
            switch (AllItems.instance.ItemsInSlots[PCID][2].index)
            {
                // Example: item index 4 gives index1 7 and index2 2, so parts entry 5 becomes
                // RepresentCPU[7] and RepresentSocket[2] is switched on.
                case 1: index1 = 6; index2 = 1; break;
                case 2:
                case 18: index1 = 8; index2 = 3; break;
                case 3:
                case 6:
                case 9:
                case 12:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 20:
                case 25:
                case 43: index1 = 6; index2 = 1; break;
                case 4:
                case 8:
                case 11: index1 = 7; index2 = 2; break;
                case 5:
                case 13:
                case 22: index1 = 5; index2 = 0; break;
                case 7:
                case 10:
                case 21:
                case 23:
                case 24:
                case 26: index1 = 9; index2 = 4; break;
                case 27:
                case 29:
                case 31:
                case 36: index1 = 0; break;
                case 28:
                case 35:
                case 37:
                case 39: index1 = 0; break;
                case 30:
                case 32:
                case 41: index1 = 2; break;
                case 33: index1 = 1; break;
                case 34: index1 = 2; break;
                case 38:
                case 40:
                case 42: index1 = 3; break;
            }
            switch (PCID)
            {
                case 0:
                    // This replaces the array entry rather than changing the object it held, so
                    // the previous object at entry 5 keeps its state. The Enable Parts step below
                    // then activates the new object and sets its sprite.
                    PCOneParts[5] = RepresentCPU[index1];
                    if (index2 != 100)
                    {
                        RepresentSocket[index2].SetActive(true);
                    }
                    break;
                case 1:
                    PCTwoParts[5] = RepresentCPU[index1];
                    if (index2 != 100)
                    {
                        RepresentSocket[index2].SetActive(true);
                    }
                    break;
                case 2:
                    PCThreeParts[5] = RepresentCPU[index1];
                    if (index2 != 100)
                    {
                        RepresentSocket[index2].SetActive(true);
                    }
                    break;
            }
        }
        #endregion

        #region RAM Compare

        // Slots 1 and 7 to 11 are the six RAM positions, and all of them share one lookup.
        if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
        {
            int index = 0;
            // The lookup uses the same entry-2 item index as the CPU region but maps it to RAM
            // pool 0 to 3, and an unmatched value gives 0. Example: item index 27 gives index 2,
            // and item index 38 gives 1.
            switch (AllItems.instance.ItemsInSlots[PCID][2].index) { //Get index of CPU Scriptable
                case 1: index = 1; break;
                case 2:
                case 18: index = 3; break;
                case 3:
                case 6:
                case 9:
                case 12:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 20:
                case 25:
                case 43:
                    index = 1;
                    break;
                case 4:
                case 8:
                case 11: index = 2; break;
                case 5:
                case 13:
                case 22: index = 0; break;
                case 7:
                case 10:
                case 21:
                case 23:
                case 24:
                case 26: index = 1; break;
                case 27:
                case 29:
                case 31:
                case 36: index = 2; break;
                case 28:
                case 35:
                case 37:
                case 39: index = 3; break;
                case 30:
                case 32:
                case 41: index = 3; break;
                case 33: index = 0; break;
                case 34: index = 1; break;
                case 38:
                case 40:
                case 42: index = 1; break;
            }

            switch (PCID)
            {
                case 0:
                    // All six RAM entries are repointed together, so slot 1 maps to child 0, slot
                    // 7 to child 1 and so on up to slot 11 and child 5. Only the entry at slot is
                    // enabled afterwards, and the other five are just rebound.
                    PCOneParts[1] = RepresentRAM[index].transform.GetChild(0).gameObject;
                    PCOneParts[7] = RepresentRAM[index].transform.GetChild(1).gameObject;
                    PCOneParts[8] = RepresentRAM[index].transform.GetChild(2).gameObject;
                    PCOneParts[9] = RepresentRAM[index].transform.GetChild(3).gameObject;
                    PCOneParts[10] = RepresentRAM[index].transform.GetChild(4).gameObject;
                    PCOneParts[11] = RepresentRAM[index].transform.GetChild(5).gameObject;
                    break;
                case 1:
                    PCTwoParts[1] = RepresentRAM[index].transform.GetChild(0).gameObject;
                    PCTwoParts[7] = RepresentRAM[index].transform.GetChild(1).gameObject;
                    PCTwoParts[8] = RepresentRAM[index].transform.GetChild(2).gameObject;
                    PCTwoParts[9] = RepresentRAM[index].transform.GetChild(3).gameObject;
                    PCTwoParts[10] = RepresentRAM[index].transform.GetChild(4).gameObject;
                    PCTwoParts[11] = RepresentRAM[index].transform.GetChild(5).gameObject;
                    break;
                case 2:
                    PCThreeParts[1] = RepresentRAM[index].transform.GetChild(0).gameObject;
                    PCThreeParts[7] = RepresentRAM[index].transform.GetChild(1).gameObject;
                    PCThreeParts[8] = RepresentRAM[index].transform.GetChild(2).gameObject;
                    PCThreeParts[9] = RepresentRAM[index].transform.GetChild(3).gameObject;
                    PCThreeParts[10] = RepresentRAM[index].transform.GetChild(4).gameObject;
                    PCThreeParts[11] = RepresentRAM[index].transform.GetChild(5).gameObject;
                    break;
            }

        }

        #endregion

        #region GPU Compare

        // GPU slot; the pool choice again comes from the entry-2 item index, not from Part.
        if (slot == 0)
        {
            int index = 0;
            // Only item indexes 5, 13, 22 and 33, plus unmatched values, pick GPU pool entry 0;
            // every other listed index picks entry 1.
            switch (AllItems.instance.ItemsInSlots[PCID][2].index) { //Get index of CPU Scriptable
                case 1: index = 1; break;
                case 2:
                case 18: index = 1; break;
                case 3:
                case 6:
                case 9:
                case 12:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 20:
                case 25:
                case 43:
                    index = 1;
                    break;
                case 4:
                case 8:
                case 11: index = 1; break;
                case 5:
                case 13:
                case 22: index = 0; break;
                case 7:
                case 10:
                case 21:
                case 23:
                case 24:
                case 26: index = 1; break;
                case 27:
                case 29:
                case 31:
                case 36: index = 1; break;
                case 28:
                case 35:
                case 37:
                case 39: index = 1; break;
                case 30:
                case 32:
                case 41: index = 1; break;
                case 33: index = 0; break;
                case 34: index = 1; break;
                case 38:
                case 40:
                case 42: index = 1; break;
            }


            switch (PCID)
            {
                case 0:
                    PCOneParts[0] = RepresentGPU[index];
                    break;
                case 1:
                    PCTwoParts[0] = RepresentGPU[index];
                    break;
                case 2:
                    PCThreeParts[0] = RepresentGPU[index];
                    break;
            }


        }

        #endregion

        #region DATA Compare

        // For the data slot, the pool object is chosen by the item in entry 6 of this PC's
        // ItemsInSlots list.
        if (slot == 3)
        {
            int index = AllItems.instance.ItemsInSlots[PCID][6].index;

            switch (PCID)
            {
                case 0:
                    // Item indexes count from 1 here, so index 1 selects RepresentDATA[0]. An
                    // index of 0 would give subscript -1 and throw IndexOutOfRangeException.
                    PCOneParts[3] = RepresentDATA[index - 1];
                    break;
                case 1:
                    PCTwoParts[3] = RepresentDATA[index - 1];
                    break;
                case 2:
                    PCThreeParts[3] = RepresentDATA[index - 1];
                    break;
            }
        }

        #endregion

        #region Enable Parts
        // This runs after the regions above, so the entry at slot already points at the chosen
        // pool object. A PCID outside 0 to 2 matches no case, and nothing is enabled.
        switch (PCID)
        {
            case 0:
                // Entries 12 to 14 for the case are never activated or deactivated by this method.
                if (slot != 6)
                {
                    PCOneParts[slot].SetActive(true);
                }
                // Slots 2, 4 and 5 show the item's own sprite. The RAM, data and GPU slots cast
                // Part to their type and use OtherViewSprite, so a wrong item type for a slot
                // throws InvalidCastException.
                if (slot == 2 || slot == 4 || slot == 5)
                {
                    PCOneParts[slot].GetComponent<UnityEngine.UI.Image>().sprite = Part.sprite;
                }
                else if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    RAM temp = (RAM)Part;
                    PCOneParts[slot].GetComponent<UnityEngine.UI.Image>().sprite = temp.OtherViewSprite;
                }
                else if (slot == 3)
                {
                    DATA temp = (DATA)Part;
                    PCOneParts[slot].GetComponent<UnityEngine.UI.Image>().sprite = temp.OtherViewSprite;
                }
                else if (slot == 0)
                {
                    GPU temp = (GPU)Part;
                    PCOneParts[slot].GetComponent<UnityEngine.UI.Image>().sprite = temp.OtherViewSprite;
                }

                break;
            // Same steps as PC 0 on PCTwoParts; the three branches have to be changed together to
            // stay consistent.
            case 1:
                if (slot != 6)
                {
                    PCTwoParts[slot].SetActive(true);
                }
                if (slot == 2 || slot == 4 || slot == 5)
                {
                    PCTwoParts[slot].GetComponent<UnityEngine.UI.Image>().sprite = Part.sprite;
                }
                else if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    RAM temp = (RAM)Part;
                    PCTwoParts[slot].GetComponent<UnityEngine.UI.Image>().sprite = temp.OtherViewSprite;
                }
                else if (slot == 3)
                {
                    DATA temp = (DATA)Part;
                    PCTwoParts[slot].GetComponent<UnityEngine.UI.Image>().sprite = temp.OtherViewSprite;
                }
                else if (slot == 0)
                {
                    GPU temp = (GPU)Part;
                    PCTwoParts[slot].GetComponent<UnityEngine.UI.Image>().sprite = temp.OtherViewSprite;
                }

                break;
            // Same steps again on PCThreeParts.
            case 2:
                if (slot != 6)
                {
                    PCThreeParts[slot].SetActive(true);
                }
                if (slot == 2 || slot == 4 || slot == 5)
                {
                    PCThreeParts[slot].GetComponent<UnityEngine.UI.Image>().sprite = Part.sprite;
                }
                else if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    RAM temp = (RAM)Part;
                    PCThreeParts[slot].GetComponent<UnityEngine.UI.Image>().sprite = temp.OtherViewSprite;
                }
                else if (slot == 3)
                {
                    DATA temp = (DATA)Part;
                    PCThreeParts[slot].GetComponent<UnityEngine.UI.Image>().sprite = temp.OtherViewSprite;
                }
                else if (slot == 0)
                {
                    GPU temp = (GPU)Part;
                    PCThreeParts[slot].GetComponent<UnityEngine.UI.Image>().sprite = temp.OtherViewSprite;
                }
                break;
        }
        #endregion
    }

    /// <summary>
    /// Undoes AddedPartToPC for one slot of one PC, and a PCID outside 0 to 2 does nothing.
    /// Parts-array entries that an add step replaced are not restored; the next add overwrites
    /// them.
    /// </summary>
    public void RemovedPartFromPC(Item Part, int slot, int PCID)
    {
        switch (PCID)
        {
            case 0:
                // Removing the case puts EmptyCase on the body, clears the front and panel sprites
                // and has DeactivateSelf recheck them. The active state of entries 12 to 14 is not
                // touched here.
                if (slot == 6)
                {
                    PCOneParts[12].GetComponent<UnityEngine.UI.Image>().sprite = EmptyCase;
                    PCOneParts[13].GetComponent<UnityEngine.UI.Image>().sprite = null;
                    PCOneParts[13].GetComponent<DeactivateSelf>().Recheck();
                    PCOneParts[14].GetComponent<UnityEngine.UI.Image>().sprite = null;
                    PCOneParts[14].GetComponent<DeactivateSelf>().Recheck();
                }
                else if (slot == 5)
                {
                    // The add step may have bound any CPU pool object to entry 5 and switched on
                    // any socket, so every socket and CPU in this PC's pools is turned off, not
                    // only the current one.
                    foreach (GameObject Socket in InsertedSockets1)
                    {
                        Socket.SetActive(false);
                    }
                    foreach (GameObject CPU in InsertedCPUs1)
                    {
                        CPU.SetActive(false);
                    }
                }
                else if (slot == 3)
                {
                    // Every data pool object is hidden, because any of them may be the one bound
                    // to entry 3.
                    foreach (GameObject DATAS in InsertedDATAs1)
                    {
                        DATAS.SetActive(false);
                    }
                }
                else if (slot == 0)
                {
                    // Every GPU pool object is hidden, because any of them may be the one bound to
                    // entry 0.
                    foreach (GameObject GPU in InsertedGPUs1)
                    {
                        GPU.SetActive(false);
                    }
                }
                else if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    // Only the RAM entry for this slot is hidden; the other five RAM entries,
                    // which point at children of the same pool object, keep their state.
                    PCOneParts[slot].gameObject.SetActive(false);
                }

                // Slots 2 and 4 have no pool, so this final step is the only place they are
                // hidden. Slot 6 is left out, matching the add step, which never activates entry
                // 6.
                if (slot != 6)
                {
                    PCOneParts[slot].SetActive(false);
                }
                break;
            case 1:
                // Same removal steps as PC 0, using the second PC's arrays and pools.
                if (slot == 6)
                {
                    PCTwoParts[12].GetComponent<UnityEngine.UI.Image>().sprite = EmptyCase;
                    PCTwoParts[13].GetComponent<UnityEngine.UI.Image>().sprite = null;
                    PCTwoParts[13].GetComponent<DeactivateSelf>().Recheck();
                    PCTwoParts[14].GetComponent<UnityEngine.UI.Image>().sprite = null;
                    PCTwoParts[14].GetComponent<DeactivateSelf>().Recheck();
                }
                else if (slot == 5)
                {
                    foreach (GameObject Socket in InsertedSockets2)
                    {
                        Socket.SetActive(false);
                    }
                    foreach (GameObject CPU in InsertedCPUs2)
                    {
                        CPU.SetActive(false);
                    }
                }
                else if (slot == 3)
                {
                    foreach (GameObject DATAS in InsertedDATAs2)
                    {
                        DATAS.SetActive(false);
                    }
                }
                else if (slot == 0)
                {
                    foreach (GameObject GPU in InsertedGPUs2)
                    {
                        GPU.SetActive(false);
                    }
                }
                else if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    PCTwoParts[slot].gameObject.SetActive(false);
                }

                if (slot != 6)
                {
                    PCTwoParts[slot].SetActive(false);
                }
                break;
            case 2:
                // Same removal steps as PC 0, using the third PC's arrays and pools.
                if (slot == 6)
                {
                    PCThreeParts[12].GetComponent<UnityEngine.UI.Image>().sprite = EmptyCase;
                    PCThreeParts[13].GetComponent<UnityEngine.UI.Image>().sprite = null;
                    PCThreeParts[13].GetComponent<DeactivateSelf>().Recheck();
                    PCThreeParts[14].GetComponent<UnityEngine.UI.Image>().sprite = null;
                    PCThreeParts[14].GetComponent<DeactivateSelf>().Recheck();
                }
                else if (slot == 5)
                {
                    foreach (GameObject Socket in InsertedSockets3)
                    {
                        Socket.SetActive(false);
                    }
                    foreach (GameObject CPU in InsertedCPUs3)
                    {
                        CPU.SetActive(false);
                    }
                }
                else if (slot == 3)
                {
                    foreach (GameObject DATAS in InsertedDATAs3)
                    {
                        DATAS.SetActive(false);
                    }
                }
                else if (slot == 0)
                {
                    foreach (GameObject GPU in InsertedGPUs3)
                    {
                        GPU.SetActive(false);
                    }
                }
                else if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    PCThreeParts[slot].gameObject.SetActive(false);
                }

                if (slot != 6)
                {
                    PCThreeParts[slot].SetActive(false);
                }
                break;
        }

    }
}
