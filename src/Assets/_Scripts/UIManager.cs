/*
 * Routes the game's menu buttons to the inventory, selling, overclocking and save scripts and
 * animates the panels involved. PCSelected records the chosen PC in openedPC and
 * InventoryScript.selectedPC, and SlotSelected records InventoryScript.selectedSlot. Overclock,
 * SellPartFromWindow and ReplaceButtonPressed read those selections, so they depend on both calls
 * having happened. BackgroundPressed clears the selection view and sends every panel back.
 * Settings live in PlayerPrefs: the mute flag, the backup date, and a Reset marker written before
 * scene 0 is reloaded.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour
{
    public InventoryRestrictions InvRestr;
    public SellManager SellScript;
    public Inventory InventoryScript;
    /// <summary>
    /// Indexed by PC number, like PCPanelMove and PCSlotsParents.
    /// </summary>
    public MoveScale[] PCRMoveScale;
    public xyScaleAnim[] PCPanelMove;
    public GameObject[] PCSlotsParents;
    /// <summary>
    /// Indexed by the slot index from SlotInfo, except that slots 7 to 11 all share window 1.
    /// </summary>
    public GameObject[] ItemWindows;
    public MoveTowards PCSlotMover;
    public MoveTowards PartSpecsWindowAnim;
    public MoveTowards CompareSpecsWindowAnim;
    public SpecsManager PartSpecsScript;
    public OverclockManager OCScript;
    public xyScaleAnim[] AdditionalRamAnim;
    public xyScaleAnim BuildInfo;
    public xyScaleAnim BackButton;
    /// <summary>
    /// Replaced at runtime by OpenUnableToInsertInfo with the pressed item button.
    /// </summary>
    public GameObject UnableToInsertPart;
    public GameObject LoadBackupConfirm;
    public Text LoadBackupTxt;

    bool opened;
    bool muted;

    /// <summary>
    /// A value of -1 means no PC is open. PCSelected compares against it to tell a repeated press
    /// from a new one.
    /// </summary>
    int openedPC = -1;

    /// <summary>
    /// Toggles against the saved flag rather than the field, so the result matches PlayerPrefs even
    /// right after launch. AudioListener.pause silences all scene audio.
    /// </summary>
    public void MuteUnmute()
    {
        muted = (PlayerPrefs.GetInt("muted", 0) == 1) ? true : false;
        muted = !muted;
        AudioListener.pause = muted;
        PlayerPrefs.SetInt("muted", muted ? 1 : 0);
    }

    public void Overclock()
    {
        PartSpecsWindowAnim.MoveBackward();

        // Looks up the part by the PC and slot last chosen through PCSelected and SlotSelected.
        OCScript.Overclock(AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot]);
    }

    public void SellPartFromWindow()
    {
        PartSpecsWindowAnim.MoveBackward();

        // The slot's child 0 holds the ItemFrame. This path passes true; the inventory path passes
        // false.
        SellScript.SellPartWindow(InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>(), true);
    }
    public void SellPartFromInv()
    {
        PartSpecsWindowAnim.MoveBackward();

        // Reads child 1 of the button stored by OpenUnableToInsertInfo, so that call must come
        // first.
        SellScript.SellPartWindow(UnableToInsertPart.transform.GetChild(1).GetComponent<ItemFrame>(), false);
    }

    public void LoadBackupConfirmation()
    {
        // A stored year of 0, the default, means no backup has been saved.
        if (PlayerPrefs.GetInt("BckpYear", 0) != 0)
        {
            LoadBackupConfirm.SetActive(true);
            LoadBackupTxt.text = "Do you want to load a backup of: " + PlayerPrefs.GetInt("BckpYear", 0) + "-" + PlayerPrefs.GetInt("BckpMonth", 0) + "-" + PlayerPrefs.GetInt("BckpDay", 0) + " (you will lose your progress that you got after that date)";
        }
        else
        {
            LoadBackupConfirm.SetActive(false);
            LoadBackupTxt.text = "You don't have a backup yet. Backups are done every 1st day of the month";
        }
    }
    public void LoadBackup()
    {
        AllItems.instance.LoadBackup();

        // Reloads scene 0 so every object starts again from the restored data.
        SceneManager.LoadScene(0);
    }
    /* This function activates inventory window of the slot */
    public void OpenInventoryWindow(GameObject slot)
    {
        int openedSlot = slot.GetComponent<SlotInfo>().SlotIndex;

        /* If slot is empty */
        if (slot.transform.GetChild(0).GetComponent<ItemFrame>().item == null)
        {
            // Sends every item window back first, so only the chosen one stays forward.
            foreach (GameObject window in ItemWindows)
            {
                window.GetComponent<MoveTowards>().MoveBackward();
            }
            /* If slot that was pressed was any of PCI-E slot colors activate PCI-E window */
            if (openedSlot == 7 || openedSlot == 8 || openedSlot == 9 || openedSlot == 10 || openedSlot == 11)
            {
                ItemWindows[1].SetActive(true);
                ItemWindows[1].GetComponent<MoveTowards>().MoveForward();
            }
            else
            {
                // Other slot indices map straight to ItemWindows, so slot 3 opens window 3.
                ItemWindows[openedSlot].SetActive(true);
                ItemWindows[openedSlot].GetComponent<MoveTowards>().MoveForward();
            }
        }
    }
    public void ReplaceButtonPressed()
    {
        // Shifts the specs window to x -657 while the inventory window opens; BackgroundPressed
        // restores it to -219.
        PartSpecsWindowAnim.GetComponent<MoveTowards>().movePosition = new Vector2(-657, 0);
        InventoryScript.ItemWindows[InventoryScript.selectedSlot].GetComponent<MoveTowards>().MoveForward();
    }
    public void OpenUnableToInsertInfo(GameObject itemButton)
    {
        UnableToInsertPart = itemButton;

        // Uses the inventory's own window list, not this class's ItemWindows.
        foreach (GameObject inventoryWindow in InventoryScript.ItemWindows)
        {
            inventoryWindow.GetComponent<MoveTowards>().MoveBackward();
        }
        PartSpecsWindowAnim.MoveForward();
        PartSpecsScript.PartUninsertableSpecs(itemButton);
    }
    public void SlotSelected(GameObject slot)
    {
        InventoryScript.selectedSlot = slot.GetComponent<SlotInfo>().SlotIndex;

        PartSpecsWindowAnim.MoveBackward();
        foreach (GameObject window in InventoryScript.ItemWindows)
        {
            window.GetComponent<MoveTowards>().MoveBackward();
        }

        // A filled slot shows its specs. An empty one goes to OpenInventoryWindow, which checks
        // for emptiness again.
        if (slot.transform.GetChild(0).GetComponent<ItemFrame>().item != null)
        {
            PartSpecsWindowAnim.MoveForward();
            PartSpecsScript.PartSpecs(slot);
        }
        else
        {
            OpenInventoryWindow(slot);
        }
    }
    /* This unlocks view buttons, wich closes all additional reaction as extraRAM, PartSpecs, InventoryWindows */
    public void BackgroundPressed()
    {
        // Clearing openedPC makes the next PCSelected call take the new-PC branch. So pressing PC
        // 2, then the background, then PC 2 again does not open its panel.
        openedPC = -1;
        foreach (var panel in PCPanelMove)
        {
            panel.GoBack();
        }
        foreach (var WindowAnim in AdditionalRamAnim)
        {
            WindowAnim.GoBack();
            // The extra RAM windows are deactivated right away, just after their GoBack starts.
            WindowAnim.gameObject.SetActive(false);
        }

        MovePRRsBack();
        MovePCSlotsBack();
        MoveItemWindowsBack();

        PartSpecsWindowAnim.GetComponent<MoveTowards>().movePosition = new Vector2(-219, 0);
        BuildInfo.GoBack();
        BackButton.GoBack();
    }
    public void PCSelected(int selectedPC)
    {
        // A sibling index of Length puts the card last under its parent, which draws it above the
        // others in the UI.
        PCRMoveScale[selectedPC].transform.SetSiblingIndex(PCRMoveScale.Length);
        // The first press on a PC only selects it, and a second press on the same PC opens its
        // panel. Switching to another PC closes the panel that was open.
        if (openedPC == selectedPC)
        {
            PCPanelMove[selectedPC].GoForward();
            opened = true;
        }
        else
        {
            if (openedPC != -1)
            {
                PCPanelMove[openedPC].GoBack();
            }
            opened = false;
        }

        openedPC = selectedPC;

        // Rechecks the restrictions and syncs the inventory for the new PC before its slots are
        // shown.
        InvRestr.Recheck(selectedPC);

        InventoryScript.selectedPC = selectedPC;
        InventoryScript.SyncPC(selectedPC);

        foreach (GameObject PC in PCSlotsParents)
        {
            PC.SetActive(false);
        }

        PCSlotsParents[selectedPC].SetActive(true);
        BuildInfo.gameObject.SetActive(true);
        BuildInfo.GoForward();
        BackButton.gameObject.SetActive(true);
        BackButton.GoForward();
    }

    void MovePCSlotsBack()
    {
        PCSlotMover.MoveBackward();

        foreach (GameObject PC in PCSlotsParents)
        {
            PC.SetActive(false);
        }
    }

    public void MoveItemWindowsBack()
    {
        foreach (GameObject window in ItemWindows)
        {
            window.GetComponent<MoveTowards>().MoveBackward();
        }
    }

    public void MovePRRsBack()
    {
        foreach (MoveScale PC in PCRMoveScale)
        {
            PC.GoBack();
        }
    }

    public void ResetProgress()
    {
        AllItems.instance.ResetProgress();

        InventoryScript.ResetProgress();

        // DeleteAll also clears the mute flag and the backup date. Reset is written afterwards so
        // it survives into the reloaded scene.
        PlayerPrefs.DeleteAll();

        PlayerPrefs.SetInt("Reset", 1);
        SceneManager.LoadScene(0);
    }

    public void OpenWindowWithScaleAnim(GameObject window)
    {
        window.SetActive(true);
        window.GetComponent<xyScaleAnim>().GoForward();
    }
    public void CloseWindowWithScaleAnim(GameObject window)
    {
        window.GetComponent<xyScaleAnim>().GoBack();
        // Deactivation waits one second so the GoBack animation can run while the window is still
        // active.
        StartCoroutine(DisableGameObjectDelayed(window, 1));
    }
    IEnumerator DisableGameObjectDelayed(GameObject window, float delay)
    {
        yield return new WaitForSeconds(delay);
        DisableGameObject(window);
    }
    void DisableGameObject(GameObject gameObject)
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Each of these three methods opens a fixed web page through Application.OpenURL.
    /// </summary>
    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.PCArchitect");
    }

    public void GoToFacebook()
    {
        Application.OpenURL("https://www.facebook.com/examplestudio/?fref=ts");
    }

    public void GoToTALNEZOWebsite()
    {
        Application.OpenURL("http://examplestudio.example/");
    }
}
