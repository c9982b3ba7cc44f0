/*
 * Shows one inventory item as a button and tries to put it into the computer slot currently
 * selected in the inventory. Recheck reads the item from the ItemFrame on child 1, colours the
 * background by whether it can be inserted, writes its name into the Text on child 2 and shows
 * child 3 when it is enhanced. ReplacePart uses the insertable flag that Recheck stores, so
 * Recheck must run first. Until then the flag is false and every click goes to the
 * unable-to-insert info.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemBox : MonoBehaviour
{

    public GameObject test;

    static Inventory InventoryScript;
    static UIManager UiScript;

    int SelectedSlot;
    public int placeIndex;

    public GameObject ButtonPref;
    public static GameObject Button;
    public static GameObject Part;

    static bool SellingPartFromSlot;

    static AudioSource Sound;
    static AudioSource ClickSound;
    bool insertable;

    public Color RedColor;
    public Color NormalColor;

    public void ReplacePart(GameObject Button_temp)
    {
        Button = Button_temp;

      // Both lookups are cached in static fields shared by every ItemBox, so GameObject.Find runs
      // only while a cache is still null.
      if(UiScript == null)   UiScript = GameObject.Find("UIManager").GetComponent<UIManager>();
      if(InventoryScript == null)   InventoryScript = GameObject.Find("InventoryManager").GetComponent<Inventory>();
        // This local Part is an Item and hides the static GameObject field of the same name inside
        // this method.
        Item Part = Button.transform.GetChild(1).GetComponent<ItemFrame>().item;
        // The target slot is picked by the inventory's selected PC index and then its selected
        // slot index.
        GameObject Slot = InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot];

        // Insertion also needs the slot's own SlotInfo to be interactable; if either check fails,
        // the info panel opens for this box.
        if (Slot.GetComponent<SlotInfo>().interactable == true && insertable == true)
        {
            // If the slot's first child holds no item, the part is inserted; otherwise the
            // existing part is replaced.
            if (Slot.transform.GetChild(0).GetComponent<ItemFrame>().item == null)
            {
                Debug.Log("Nera dalies opaaa");
                InventoryScript.InsertPartToSlot(Button_temp);
                if (ClickSound != null) ClickSound.Play();
            }
            else
            {
                InventoryScript.ReplacePartInSlot(Button_temp);
            }
        }
        else
        {
            UiScript.OpenUnableToInsertInfo(gameObject);
        }
        
    }


    public void Recheck()
    {
        insertable = transform.GetChild(1).GetComponent<ItemFrame>().item.insertable;

        if (!insertable)
        {
            GetComponent<Image>().color = RedColor;
        }
        else
        {
            GetComponent<Image>().color = NormalColor;
        }

        transform.GetChild(2).GetComponent<Text>().text = transform.GetChild(1).GetComponent<ItemFrame>().item.name;
 
        // Child 3 is only ever switched on here, so a box reused for a plain item keeps showing
        // it.
        if (transform.GetChild(1).GetComponent<ItemFrame>().item.Enhanced == true)
        {
            transform.GetChild(3).gameObject.SetActive(true);
        }
    }

    public void ConfirmReplacingPart(bool realyReplacing)
    {
        Debug.Log("Patvirtina krc perdejima");
    }

 

}
