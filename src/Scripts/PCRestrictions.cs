/*
 * Unlocks the PC build slots in a fixed order: slot 6 first, then slot 2, then the rest. It also
 * shows extra RAM slots to match the motherboard's DIMM count.
 */
using UnityEngine;
using UnityEngine.UI;

public class PCRestrictions : MonoBehaviour
{
    public SlotInfo[] SlotsInfo;
    public GameObject[] AdditionalRAMSlots;

    void Start()
    {
        Recheck();
    }

    public void Recheck()
    {
        // Every slot starts locked, so each call rebuilds interactivity from the filled slots
        // alone.
        foreach (var item in SlotsInfo)
        {
            item.interactable = false;
        }
        SlotsInfo[6].interactable = true;

        if (SlotsInfo[6].transform.GetChild(0).GetComponent<ItemFrame>().item != null)
        {
            SlotsInfo[2].interactable = true;

            if (SlotsInfo[2].transform.GetChild(0).GetComponent<ItemFrame>().item != null)
            {
                foreach (var item in SlotsInfo)
                {
                    item.interactable = true;
                }
                // Once slot 2 is filled, slot 6 is locked. Slot 2 stays open only while no slot
                // other than 6 holds an item.
                SlotsInfo[6].interactable = false;
                for (int i = 0; i < SlotsInfo.Length; i++)
                {
                    if (SlotsInfo[i].transform.GetChild(0).GetComponent<ItemFrame>().item != null && i != 6 && i != 2)
                    {
                        SlotsInfo[2].interactable = false;
                        break;
                    }
                }


                MOBO mobo = (MOBO)SlotsInfo[2].transform.GetChild(0).GetComponent<ItemFrame>().item;

                foreach (var item in AdditionalRAMSlots)
                {
                    item.SetActive(false);
                }

                // The first DIMMs - 1 extra slots are shown, e.g. 4 DIMMs shows three, so the
                // array must hold at least that many.
                for (int i = 0; i < mobo.DIMMs - 1; i++)
                {
                    AdditionalRAMSlots[i].SetActive(true);
                }
            }
            else
            {
                foreach (var item in AdditionalRAMSlots)
                {
                    item.SetActive(false);
                }
            }
        }


        // Each slot then redraws from its new interactable state.
        for (int i = 0; i < SlotsInfo.Length; i++)
        {
            SlotsInfo[i].RefreshSlotStatus();
        }
    }
}
