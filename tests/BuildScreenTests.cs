/*
 * Plays the build screen of a new game through scripted steps and checks what the player sees and
 * what survives a restart. Each test starts from the folder returned by Play.Start, whose arrays
 * give the parts held per type. Play.Restart reopens that same folder to show the progress was
 * saved. PC 0's slots 0 to 6 follow the type order of those arrays, and the case slot, 6, opens
 * window 6 below. Slots above 6 are further RAM slots.
 */
using System.Linq;
using System.IO;
using UnityEngine;
using Xunit;

public class BuildScreenTests
{
    static readonly int[] None = new int[0];

    [Fact]
    public void StartShowsTheFirstDayAndLaterStartsKeepTheProgress()
    {
        // One array holds only GPUs, and the inventory line asserted below shows which GPU index 4
        // is.
        string folder = Play.Start(new[] { 4 });

        string screen = Host.BuildScreen();
        Assert.Contains("Date: 2009-01-01", screen);
        Assert.Contains("Cash: 0$", screen);
        Assert.Contains("Crates: 0", screen);
        Assert.Contains("GPU inventory: RVIDIA LeForce GTS 250", screen);
        // The day moves on before the restart, so the screen after it can only show the second day
        // if the date was saved.
        Host.Find<Date>("Date").NextDay();

        Play.Restart(folder);

        screen = Host.BuildScreen();
        Assert.Contains("Date: 2009-01-02", screen);
        Assert.Contains("GPU inventory: RVIDIA LeForce GTS 250", screen);
    }
}

public class BuildPCTests
{
    // GPU 1, 2; RAM 1 (DDR2), 3 (DDR3); MOBO 2 (AM2+, DDR2, 4 DIMMs); DATA 1; PSU 1; CPU 2 (AM2+), 3 (LGA775), 5 (AM3); Case 1.
    static string StartWithParts()
    {
        // One array per part type, in the order GPU, RAM, MOBO, DATA, PSU, CPU, Case, matching
        // slot and window numbers 0 to 6.
        return Play.Start(new[] { 1, 2 }, new[] { 1, 3 }, new[] { 2 }, new[] { 1 }, new[] { 1 }, new[] { 2, 3, 5 }, new[] { 1 });
    }

    static bool Open(int slot)
    {
        // A slot counts as open when its SlotInfo is interactable; only PC 0 is read.
        return Play.Slot(0, slot).GetComponent<SlotInfo>().interactable;
    }

    [Fact]
    public void BuildAPCInsertReplaceRemoveAndDelete()
    {
        string folder = StartWithParts();
        Inventory inventory = Play.Inventory;
        RepresentPC picture = inventory.PCRepr;
        Play.UI.PCSelected(0);
        Assert.True(Play.UI.PCSlotsParents[0].activeSelf);
        Assert.False(Play.UI.PCSlotsParents[1].activeSelf);

        // Selecting the empty case slot pushes inventory window 6 forward, the window of the
        // slot's own type.
        Play.UI.SlotSelected(Play.Slot(0, 6));
        Assert.True(inventory.ItemWindows[6].GetComponent<MoveTowards>().moveforward);
        // Parts go in case first, then board 2, then CPU 2 (AM2+ like the board), then GPU 1,
        // because each slot opens only once the part it depends on is in.
        Play.Insert(6, 6, 1);
        Play.Insert(2, 2, 2);
        Play.Insert(5, 5, 2);
        Play.Insert(0, 0, 1);

        Assert.Equal(2, Play.InSlot(0, 5).index);
        // The only case was moved into the slot, so its inventory list is left empty.
        Assert.Empty(AllItems.instance.ItemsInInventory[6]);
        Assert.True(picture.PCOneParts[5].activeSelf);
        Assert.True(picture.PCOneParts[0].activeSelf);
        // Slot 8 is an extra RAM slot, and selecting it brings forward window 1, the RAM window.
        Play.UI.SlotSelected(Play.Slot(0, 8));
        Assert.True(inventory.ItemWindows[1].GetComponent<MoveTowards>().moveforward);

        Play.UI.SlotSelected(Play.Slot(0, 0));
        GameObject other = Play.Button(0, 2);
        // Replacing into the selected GPU slot swaps the parts: GPU 2 goes in and GPU 1 comes back
        // as the inventory's single GPU.
        other.GetComponent<ItemBox>().ReplacePart(other);
        Assert.Equal(2, Play.InSlot(0, 0).index);
        Assert.Equal(1, Assert.Single(AllItems.instance.ItemsInInventory[0]).index);
        // The budget is the sum of the bought prices of the four inserted parts, cast to int both
        // on screen and under the key for PC 0.
        double budget = 0;
        foreach (int slot in new[] { 0, 2, 5, 6 }) budget += Play.InSlot(0, slot).boughtPrice;
        Assert.Equal("Build Budget: " + (int)budget, inventory.BuildBudgetTxt.text);
        Assert.Equal((int)budget, PlayerPrefs.GetInt("BuildBudget0"));

        GameObject wrongSocket = Play.Button(5, 3);
        // CPU 3 is LGA775 but board 2 is AM2+, so the swap is refused and the part is held as the
        // one that could not go in.
        wrongSocket.GetComponent<ItemBox>().ReplacePart(wrongSocket);
        Assert.Same(wrongSocket, Play.UI.UnableToInsertPart);
        Assert.True(Play.UI.PartSpecsScript.UninsertableB.activeSelf);

        Play.UI.SlotSelected(Play.Slot(0, 0));
        // A null argument acts on the slot just selected; afterwards the GPU slot is empty and
        // both GPUs are back in inventory.
        inventory.RemovePartFromSlot(null);
        Play.Frames(1);
        Assert.Null(Play.InSlot(0, 0));
        Assert.Equal(2, AllItems.instance.ItemsInInventory[0].Count);
        Assert.False(picture.PCOneParts[0].activeSelf);
        Play.UI.SlotSelected(Play.Slot(0, 2));
        Assert.Contains(picture.InsertedCPUs1, c => c.activeSelf);
        // Unlike removal, deletion does not return the part: 3 CPUs minus CPU 2 in the slot leaves
        // 2, and that count stays 2 once the slot is cleared to type -1.
        inventory.DeletePartFromSlot(5);
        Assert.All(picture.InsertedCPUs1, c => Assert.False(c.activeSelf));
        Assert.Null(Play.InSlot(0, 5));
        Assert.Equal(-1, AllItems.instance.ItemsInSlots[0][5].type);
        Assert.Equal(2, AllItems.instance.ItemsInInventory[5].Count);

        Play.Restart(folder);

        // After the restart the case and board are still in, the deleted CPU's slot is empty, and
        // two GPU buttons are rebuilt.
        Assert.Equal(1, Play.InSlot(0, 6).index);
        Assert.Equal(2, Play.InSlot(0, 2).index);
        Assert.Null(Play.InSlot(0, 5));
        Assert.Equal(2, Play.Inventory.ItemButtons[0].Count);
    }

    [Fact]
    public void RestrictionsFollowTheCaseTheMotherboardSocketsAndDIMMs()
    {
        StartWithParts();
        Play.UI.PCSelected(0);
        // With nothing in, only the case slot is open.
        Assert.True(Open(6));
        Assert.False(Open(2));
        // Without a board, CPU 2 is marked not insertable while board 2 is insertable.
        Assert.False(Play.Button(5, 2).transform.GetChild(1).GetComponent<ItemFrame>().item.insertable);
        Assert.True(Play.Button(2, 2).transform.GetChild(1).GetComponent<ItemFrame>().item.insertable);

        Play.Insert(6, 6, 1);
        // Once the case is in, the board slot opens but the CPU slot stays shut until a board is
        // in.
        Assert.True(Open(2));
        Assert.False(Open(5));
        Play.Insert(2, 2, 2);
        Assert.True(Open(5));
        // With a board in, the case slot closes, since the board depends on it.
        Assert.False(Open(6));
        // Board 2 has 4 DIMMs: slot 1 plus extra slots 7, 8 and 9 show, while 10 and 11 stay
        // hidden.
        Assert.Equal(new[] { true, true, true, false, false }, new[] { 7, 8, 9, 10, 11 }.Select(s => Play.Slot(0, s).activeSelf));

        Item wrongSocket = Play.Button(5, 3).transform.GetChild(1).GetComponent<ItemFrame>().item;
        Item wrongDIMM = Play.Button(1, 3).transform.GetChild(1).GetComponent<ItemFrame>().item;
        Assert.False(wrongSocket.insertable);
        Assert.Equal(Color.red, Play.Button(5, 3).GetComponent<UnityEngine.UI.Image>().color);
        // RAM 3 is DDR3 and board 2 takes DDR2, so it is flagged the same way as the wrong-socket
        // CPU.
        Assert.False(wrongDIMM.insertable);
        Assert.True(Play.Button(5, 5).transform.GetChild(1).GetComponent<ItemFrame>().item.insertable);
        Assert.True(Play.Button(1, 1).transform.GetChild(1).GetComponent<ItemFrame>().item.insertable);

        Play.Insert(5, 5, 5);
        Assert.Equal(5, Play.InSlot(0, 5).index);
        // A CPU in the board's socket locks the board slot, and taking the CPU out opens it again.
        Assert.False(Open(2));
        Play.UI.SlotSelected(Play.Slot(0, 5));
        Play.Inventory.RemovePartFromSlot(null);
        Assert.True(Open(2));
    }
}

public class PartSpecsTests
{
    /// <summary>
    /// Reads the text of one cell in a specs grid, by row and by child within the row.
    /// </summary>
    static string Row(GameObject rows, int row, int child)
    {
        return rows.transform.GetChild(row).GetChild(child).GetComponent<UnityEngine.UI.Text>().text;
    }

    [Fact]
    public void SpecsOfEachSlotsPartAndOfAPartThatCannotGoIn()
    {
        Play.Start(new[] { 1 }, new[] { 1 }, new[] { 2 }, new[] { 1 }, new[] { 1 }, new[] { 2, 3 }, new[] { 1 });
        Play.UI.PCSelected(0);
        // Each pair is a type, used as its slot number, and the index of the part to insert. The
        // case, board and CPU come first so later slots are open.
        foreach (int[] part in new[] { new[] { 6, 1 }, new[] { 2, 2 }, new[] { 5, 2 }, new[] { 1, 1 }, new[] { 0, 1 }, new[] { 3, 1 }, new[] { 4, 1 } })
            Play.Insert(part[0], part[0], part[1]);
        SpecsManager specs = Play.UI.PartSpecsScript;
        // The label of row 0 in the first specs column for slots 0 to 5; the case, slot 6, has
        // that row hidden.
        string[] firstParameter = { "VRAM: ", "Type: ", "Overclock Boost: ", "Type: ", "Power: ", "Hyperthreading: " };

        for (int slot = 0; slot < 7; slot++)
        {
            Play.UI.SlotSelected(Play.Slot(0, slot));
            Item part = Play.InSlot(0, slot);
            Assert.Same(part, specs.itemFrame.item);
            Assert.StartsWith("Price: " + part.boughtPrice, specs.PriceTxt.text);
            // Only GPU, RAM and CPU slots show the overclock badge.
            Assert.Equal(slot == 0 || slot == 1 || slot == 5, specs.OverclockCompatibleB.activeSelf);
            // Board and case show the unremovable badge while other parts depend on them.
            Assert.Equal(slot == 2 || slot == 6, specs.UnremovableB.activeSelf);
            if (slot < 6) Assert.Equal(firstParameter[slot], Row(specs.SpecsPart1, 0, 1));
            else Assert.False(specs.SpecsPart1.transform.GetChild(0).gameObject.activeSelf);
        }

        GameObject wrongSocket = Play.Button(5, 3);
        // CPU 3 does not fit board 2, so the specs switch to it with the uninsertable badge and
        // its socket in row 4.
        wrongSocket.GetComponent<ItemBox>().ReplacePart(wrongSocket);

        Assert.True(specs.UninsertableB.activeSelf);
        Assert.False(specs.OverclockCompatibleB.activeSelf);
        Assert.Equal("Socket: ", Row(specs.SpecsPart1, 4, 1));
        Assert.Equal("LGA775", Row(specs.SpecsPart2, 4, 0));
    }
}
