/*
 * Sets up a game in scene 0 and offers helpers for later steps. PlayerPrefs get the legacy count
 * and index arrays per part type before launch, and the scene then runs three frames. Insert puts
 * an inventory part into a slot of the selected PC the way the UI would.
 */
using System.Linq;
using UnityEngine;

// Starts scene 0 as the host does, with parts given through the old PlayerPrefs inventory keys.
public static class Play
{
    /// <summary>
    /// Array position is the part type number, so type 0 is GPU and 5 is CPU, matching the
    /// ItemsInInventory lists.
    /// </summary>
    static readonly string[] OldKeys = { "GPU", "RAM", "Mobo", "DATA", "PSU", "CPU", "Case" };

    public static string Start(params int[][] partsByType)
    {
        string folder = Fresh.Start();
        // With no arguments no keys are written, and the game starts with no old inventory.
        for (int type = 0; type < partsByType.Length; type++)
        {
            PlayerPrefs.SetInt(OldKeys[type] + "Count", partsByType[type].Length);
            PlayerPrefsX.SetIntArray(OldKeys[type] + "Index", partsByType[type]);
        }
        Launch();
        return folder;
    }

    public static void Restart(string folder)
    {
        // The folder is kept, so saves written earlier are loaded again.
        Fresh.Restart(folder);
        Launch();
    }

    static void Launch()
    {
        Host.Register();
        Host.Load(0);
        Frames(3);
    }

    public static void Frames(int count)
    {
        Loop.Frames(count, Host.Frame);
    }

    public static Inventory Inventory { get { return Host.Find<Inventory>("InventoryManager"); } }

    public static UIManager UI { get { return Host.Find<UIManager>("UIManager"); } }

    public static GameObject Slot(int pc, int slot)
    {
        return Inventory.PCSlots[pc][slot];
    }

    public static Item InSlot(int pc, int slot)
    {
        return Slot(pc, slot).transform.GetChild(0).GetComponent<ItemFrame>().item;
    }

    public static GameObject Button(int type, int index)
    {
        // First throws when no button holds a part with that index.
        return Inventory.ItemButtons[type].First(b => b.transform.GetChild(1).GetComponent<ItemFrame>().item.index == index);
    }

    // Taps the slot, then the part's button in the inventory window that opens.
    public static void Insert(int slot, int type, int index)
    {
        UI.SlotSelected(Slot(Inventory.selectedPC, slot));
        GameObject button = Button(type, index);
        button.GetComponent<ItemBox>().ReplacePart(button);
        Frames(1);
    }
}
