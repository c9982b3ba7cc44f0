/*
 * Opens the most recent delivered box as a tap-driven animation and moves its item into the
 * inventory. PressedOnShippmentButton takes the last item in ItemsInBoxes and picks the expensive
 * (type 1) or cheap (type 2) animation by bought price. It then files the item under its type,
 * removes it from the boxes and saves both lists. Later taps go to PressedOnScreenUnboxing, which
 * uses unboxType and unboxPhase to run the second opening step and then the close.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UnboxManager : MonoBehaviour
{
    public GameObject UnboxIcon;
    public Animator BoxAnim;
    public Animator Box1PartAnim;
    public GameObject OpenBoxConfirm;
    public GameObject ShippmentButton;
    public GameObject PartFromBox;
    public GameObject BoxAnimBackground2;
    public GameObject BoxAnimBackground1;
    public GameObject ScreenTint;
    public AudioSource UnboxingSound1a;
    public AudioSource UnboxingSound1b;
    public AudioSource UnboxingSound2b;
    public Inventory InventoryScript;

    /// <summary>
    /// Set to 1 or 2 by the opening method; the tap handler reads it to pick the animation
    /// sequence.
    /// </summary>
    int unboxType;
    /// <summary>
    /// Counts taps since the box opened: 1 plays the second step and 2 closes.
    /// </summary>
    int unboxPhase;

    public Text CrateCountTxt;

    void Start()
    {
        RecheckItemsInBoxes();
    }

    public void RecheckItemsInBoxes()
    {
        CrateCountTxt.text = AllItems.instance.ItemsInBoxes.Count.ToString();
        if (AllItems.instance.ItemsInBoxes.Count != 0)
        {
            UnboxIcon.SetActive(true);
        }
        else UnboxIcon.SetActive(false);
    }


    public void PressedOnShippmentButton()
    {
            
        // Clears any box still showing and resets the phase before a new box opens.
        CloseBox1();

        Sprite spritePanel = null;
        Sprite spriteFrontPanel = null;

        // The list must hold at least one item, since the last one is read by index.
        Item itempart = AllItems.instance.ItemsInBoxes[AllItems.instance.ItemsInBoxes.Count - 1];

        Sprite sprite = itempart.sprite;
        string name = itempart.name;

        // if the part is a case
        if(itempart.type == 6)
        {
            // Only type 6 items supply panel sprites. A non-null front panel later turns on the
            // extra panel images.
            PCCASE pccase = (PCCASE)itempart;
            spritePanel = pccase.spritePanel;
            spriteFrontPanel = pccase.spriteFront;
        }

        // if is cheap
        if (itempart.boughtPrice < 100)
        {
            // A price under 100 plays the type 2 animation; 100 or more plays type 1 with its
            // sound.
            OpenBox2a(sprite, spriteFrontPanel, spritePanel, name);
        }
        // else is something expensive
        else
        {
            OpenBox1a(sprite, spriteFrontPanel, spritePanel, name);
            UnboxingSound1a.Play();
        }

        // arr inventory
        if(AllItems.instance.ItemsInInventory.Count < AllItems.instance.allItems.Count)
        {
            // ItemsInInventory is indexed by type and grows by at most one list per call, up to
            // the catalogue's type count.
            AllItems.instance.ItemsInInventory.Add(new List<Item>());
        }

        AllItems.instance.ItemsInInventory[itempart.type].Add(itempart);
        // Spawns only the new entry, at its just-added index in its type's list.
        InventoryScript.SpawnOneItem(itempart.type, AllItems.instance.ItemsInInventory[itempart.type].Count - 1);

        AllItems.instance.ItemsInBoxes.Remove(itempart);

        RecheckItemsInBoxes();

        // Both lists are saved after the move, so the item is stored in the inventory and no
        // longer in the boxes.
        AllItems.instance.SaveItemInventory();
        AllItems.instance.SaveItemsInBoxes();
    }

    public void OpenBox1a(Sprite sprite, Sprite spriteFrontPanel, Sprite spritePanel, string name)
    {
        Box1PartAnim.transform.GetChild(0).gameObject.SetActive(false);
        Box1PartAnim.transform.GetChild(1).gameObject.SetActive(false);

        BoxAnim.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
        BoxAnim.transform.GetChild(1).GetComponent<Text>().text = name;

        unboxType = 1;

        Box1PartAnim.gameObject.GetComponent<Image>().sprite = sprite;

        if(spriteFrontPanel != null) 
        {
            Box1PartAnim.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            Box1PartAnim.transform.GetChild(1).gameObject.SetActive(true);

            // A case shifts the name label; CloseBox1 puts it back at this same position.
            BoxAnim.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(71,-154);

            Box1PartAnim.gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = spriteFrontPanel;
            Box1PartAnim.gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().sprite = spritePanel;
            
        }

        BoxAnim.gameObject.SetActive(true);
        BoxAnim.Play("OpenBox1a");

        BoxAnimBackground1.SetActive(true);
        OpenBoxConfirm.SetActive(true);
        ScreenTint.SetActive(true);
    }

    public void OpenBox2a(Sprite sprite, Sprite spriteFrontPanel, Sprite spritePanel, string name)
    {
        Box1PartAnim.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        Box1PartAnim.transform.GetChild(1).gameObject.SetActive(false);

        BoxAnim.transform.GetChild(0).GetComponent<Text>().text = name;
        BoxAnim.transform.GetChild(1).GetComponent<Text>().text = string.Empty;

        ScreenTint.SetActive(true);

        // Recentres the box, which OpenBox1b moves.
        BoxAnim.gameObject.transform.localPosition = new Vector2(0, 0);

        unboxType = 2;

        OpenBoxConfirm.SetActive(true);

        Box1PartAnim.gameObject.GetComponent<Image>().sprite = sprite;

        if (spriteFrontPanel != null)
        {
            Box1PartAnim.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            Box1PartAnim.transform.GetChild(1).gameObject.SetActive(true);

        Box1PartAnim.gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = spriteFrontPanel;
        Box1PartAnim.gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().sprite = spritePanel;
        }

        BoxAnim.gameObject.SetActive(true);
        BoxAnimBackground2.SetActive(true);
        BoxAnim.Play("OpenBox2a");
    }

    public void OpenBox2b()
    {
        UnboxingSound2b.Play();

        PartFromBox.transform.localPosition = new Vector3(-7f, -137f, 0f);
        PartFromBox.SetActive(true);
        BoxAnim.Play("OpenBox2b");
        // The part rises one second after the box opens. Invoke finds PartMoveUP by name, so
        // renaming that method breaks this call.
        Invoke("PartMoveUP", 1f);
    }

    public void PressedOnScreenUnboxing()
    {
        unboxPhase++;
        if(unboxType == 1)
        {
            // Phase 2 closes the box, and closing resets the phase to 0.
            if (unboxPhase == 1) OpenBox1b();
            else if (unboxPhase == 2) CloseBox1();
        }
        else if(unboxType == 2)
        {
            if (unboxPhase == 1) OpenBox2b();
            else if (unboxPhase == 2) CloseBox2();
        }
    }

    public void OpenBox1b()
    {
        UnboxingSound1b.Play();

        // Shifts the box and its name label into the opened pose; CloseBox1 undoes the label move.
        BoxAnim.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(12.8f, 48f);
        BoxAnim.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(58.2f, -202f);
        BoxAnim.Play("OpenBox1b");

        PartFromBox.SetActive(true);
        Box1PartAnim.Play("MoveUp");

        Debug.Log("kilk");
    }

    public void CloseBox2()
    {
        ScreenTint.SetActive(false);
        Box1PartAnim.Play("StayInBox");
        BoxAnim.gameObject.SetActive(false);
        Box1PartAnim.gameObject.SetActive(false);

        OpenBoxConfirm.SetActive(false);
        BoxAnimBackground2.SetActive(false);
        unboxPhase = 0;
    }

    public void CloseBox1()
    {
        BoxAnim.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(71, -154);
        BoxAnim.gameObject.transform.localPosition = new Vector2(0, 0);

        Box1PartAnim.Play("StayInBox");

        BoxAnim.gameObject.SetActive(false);
        OpenBoxConfirm.SetActive(false);
        Box1PartAnim.gameObject.SetActive(false);
        unboxPhase = 0;

        BoxAnimBackground1.SetActive(false);

        // CloseBox2 does the shared teardown: it hides the tint, background 2 and the part, and
        // resets the phase.
        CloseBox2();
        ScreenTint.SetActive(false);
    }

    public void PartMoveUP()
    {
        Box1PartAnim.Play("MoveUp");
    }
}
