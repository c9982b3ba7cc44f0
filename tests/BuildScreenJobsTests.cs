/*
 * Tests build-screen jobs: overclocking a part, selling from a slot or the inventory, unboxing
 * crates, backups, removing all parts, resetting, muting, and replacing a part in an extra RAM
 * slot. Each test starts a save with Play.Start, whose arrays give the parts of each type put in
 * the inventory in the order GPU, RAM, MOBO, DATA, PSU, CPU, Case, inserts parts with
 * Play.Insert(slot, type, index), then calls the methods the buttons call. Play.Restart reloads
 * the saved folder to check what was stored.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OverclockTests
{
    static readonly int[] None = new int[0];

    // GPU 1 (540 MHz, 47 W); RAM 1 (667 MHz, 3 W); MOBO 1 (LGA775, DDR2, no boost), 2 (AM2+, DDR2, boost, 4 DIMMs); CPU 1 (LGA775, 2.0 GHz, 65 W), 2 (AM2+, 2.3 GHz, 95 W); Case 1.
    static void Build(int mobo, int cpu)
    {
        Play.Start(new[] { 1 }, new[] { 1, 1 }, new[] { mobo }, None, None, new[] { cpu }, new[] { 1 });
        Play.UI.PCSelected(0);
        // Case first, then the board, then the parts it holds; the second RAM 1 goes into extra
        // slot 7.
        Play.Insert(6, 6, 1);
        Play.Insert(2, 2, mobo);
        Play.Insert(5, 5, cpu);
        Play.Insert(0, 0, 1);
        Play.Insert(1, 1, 1);
        Play.Insert(7, 1, 1);
    }

    static OverclockManager Open(int slot)
    {
        Play.UI.SlotSelected(Play.Slot(0, slot));
        Play.UI.Overclock();
        Play.UI.OCScript.OnOverclockValueSlided(); // the slider's change, as Overclock sets it to 0
        return Play.UI.OCScript;
    }

    [Fact]
    public void AWonOverclockRaisesClockAndPowerAndALostOneTakesThePart()
    {
        Build(2, 2);
        OverclockManager oc = Open(5);
        // OCAmmount is the clock in MHz, 2300 for the 2.3 GHz CPU, and an unchanged clock has a
        // 100% chance; the boost text appears because board 2 has the boost.
        Assert.Equal("2300", oc.OCAmmount.text);
        Assert.Equal("100%", oc.OCChancetxt.text);
        Assert.True(oc.OverclockBoostTxt.activeSelf);

        oc.OCAmmount.text = "2305";
        oc.OnOverclockValueWritten();
        // Five MHz more raises the CPU from 95 W to 96 W.
        Assert.Equal("96 W", oc.OCTDPtxt.text);
        // The build's power without the CPU, so the expected total is that plus 96.
        int power = PlayerPrefs.GetInt("BuildPower0") - Play.InSlot(0, 5).power;
        oc.ConfirmOverclock();
        Assert.Equal("Build Power: " + (power + 96), Play.Inventory.BuildPowerTxt.text);
        Assert.Equal(power + 96, PlayerPrefs.GetInt("BuildPower0"));
        CPU cpu = (CPU)Play.InSlot(0, 5);
        // The 2305 MHz written is stored as 2.305 GHz.
        Assert.Equal(2.305, cpu.ClockSpeed);
        Assert.Equal(96, cpu.power);
        Assert.True(oc.WonOverclock.activeSelf);
        Assert.Equal("Power: 96 W", Play.UI.PartSpecsScript.PowerSpectxt.text);

        oc = Open(0);
        // 160 MHz more gives a 0% chance, and confirming it loses the GPU, leaving its slot empty.
        oc.OCSlider.value = 160;
        oc.OnOverclockValueSlided();
        Assert.Equal("0%", oc.OCChancetxt.text);
        oc.ConfirmOverclock();
        Assert.Null(Play.InSlot(0, 0));
        Assert.True(oc.LostOverclock.activeSelf);

        // Reloading the save keeps the won clock and the lost GPU.
        Play.Restart(Application.persistentDataPath);
        Assert.Equal(2.305, ((CPU)Play.InSlot(0, 5)).ClockSpeed);
        Assert.Null(Play.InSlot(0, 0));
    }

    [Fact]
    public void ChanceAndPowerFollowEachPartsLimitAndTheBoost()
    {
        Build(1, 1);
        // slot, slid OC, chance, colour, power; limits 140, 350, 450 without the boost
        object[][] cases =
        {
            new object[] { 0, 14, "90%", Color.green, "52 W" },
            new object[] { 0, 70, "50%", Color.black, "75 W" },
            new object[] { 1, 175, "50%", Color.black, "8 W" },
            new object[] { 7, 350, "0%", Color.red, "13 W" },
            new object[] { 5, 360, "20%", Color.red, "144 W" },
        };
        // Chance is 100 minus the slid amount as a percent of the limit: GPU 14/140 gives 90% and
        // 70/140 50%, RAM 175/350 50% and 350/350 0%, CPU 360/450 is 80% so 20%; green at 90%,
        // black at 50%, red at 20% and 0%.
        foreach (object[] c in cases)
        {
            OverclockManager oc = Open((int)c[0]);
            // Board 1 has no boost, so no boost text.
            Assert.False(oc.OverclockBoostTxt.activeSelf);
            oc.OCSlider.value = (int)c[1];
            oc.OnOverclockValueSlided();
            Assert.Equal((string)c[2], oc.OCChancetxt.text);
            Assert.Equal((Color)c[3], oc.OCChancetxt.color);
            Assert.Equal((string)c[4], oc.OCTDPtxt.text);
        }

        // The enhanced GPU's field starts at 740, 200 above its 540 MHz; 810 is 70 over that, so
        // the slider moves to 70 and the chance is 50% of the 140 limit.
        Play.InSlot(0, 0).Enhanced = true;
        OverclockManager gpu = Open(0);
        Assert.Equal("740", gpu.OCAmmount.text);
        gpu.OCAmmount.text = "810";
        gpu.OnOverclockValueWritten();
        Assert.Equal("50%", gpu.OCChancetxt.text);
        Assert.Equal(70, gpu.OCSlider.value);
    }
}

public class SellTests
{
    static readonly int[] None = new int[0];

    // CPU 2: 175 $ in 2008-03, so the market price is 140 $ until 2009-02 and 105 $ from 2009-03.
    static Item Bought(int type, double price, int buyDate)
    {
        // Sets the price and yyyymmdd buy date of the first inventory item of a type; type 6 is
        // the case, 5 the CPU.
        Item item = AllItems.instance.ItemsInInventory[type][0];
        item.boughtPrice = price;
        item.buyDate = buyDate;
        return item;
    }

    [Fact]
    public void SellAPartFromASlotAndFromTheInventory()
    {
        string folder = Play.Start(None, None, None, None, None, new[] { 2 }, new[] { 1 });
        Bought(6, 49, 20090101);
        Bought(5, 150, 20081201);
        PlayerPrefs.SetFloat("money", 1000);
        Cash cash = Host.Find<Cash>("Cash");
        cash.RefreshCash();
        SellManager sell = Play.UI.SellScript;
        Play.UI.PCSelected(0);
        Play.Insert(6, 6, 1);

        Play.UI.SlotSelected(Play.Slot(0, 6));
        Play.UI.SellPartFromWindow();
        // The case bought on the start day sells for its full 49 $.
        Assert.Equal("You will get: 49 $", sell.moneyYouGetForSelling.text);
        sell.ConfirmSellFromSlot();
        Assert.Equal("1049$", cash.cashText.text);
        Assert.Null(Play.InSlot(0, 6));
        // With the case gone the build budget drops to 0, the board slot becomes unusable and the
        // case picture shows empty.
        Assert.Equal("Build Budget: 0", Play.Inventory.BuildBudgetTxt.text);
        Assert.Equal(0, PlayerPrefs.GetInt("BuildBudget0"));
        Assert.False(Play.Slot(0, 2).GetComponent<SlotInfo>().interactable);
        Assert.Same(Play.Inventory.PCRepr.EmptyCase, Play.Inventory.PCRepr.PCOneParts[12].GetComponent<Image>().sprite);

        Play.UI.SlotSelected(Play.Slot(0, 5));
        GameObject cpu = Play.Button(5, 2);
        cpu.GetComponent<ItemBox>().ReplacePart(cpu);
        Play.UI.SellPartFromInv();
        // Bought 2008-12-01, more than seven days ago, the CPU fetches half its 140 $ market
        // price, 70 $.
        Assert.Equal("You will get: 70 $", sell.moneyYouGetForSelling.text);
        Assert.Equal("Market price: 140 $", sell.marketPricetxt.text);
        Play.Frames(30);
        // Thirty frames open the sell window fully; after Cancel, thirty more close it.
        Assert.Equal(1, sell.SellWindowAnim.container.localScale.y, 1);
        sell.Cancel();
        Play.Frames(30);
        Assert.Equal(0, sell.SellWindowAnim.container.localScale.y, 1);
        Play.UI.SellPartFromInv();
        sell.ConfirmSellFromSlot();
        // 1049 + 70 = 1119; the inventory button goes a frame later.
        Assert.Equal("1119$", cash.cashText.text);
        Play.Frames(1);
        Assert.Empty(Play.Inventory.ItemButtons[5]);

        // The reloaded save keeps the cash and both sold parts gone.
        Play.Restart(folder);
        Assert.Equal(1119, PlayerPrefs.GetFloat("money"));
        Assert.Null(Play.InSlot(0, 6));
        Assert.Empty(AllItems.instance.ItemsInInventory[5]);
        Assert.Empty(AllItems.instance.ItemsInInventory[6]);
    }

    [Fact]
    public void FullPriceWithinSevenDaysAcrossMonthAndYearEndsElseHalfTheMarketPrice()
    {
        Play.Start(None, None, None, None, None, new[] { 2 });
        Item cpu = Bought(5, 150, 0);
        ItemFrame frame = Play.Button(5, 2).transform.GetChild(1).GetComponent<ItemFrame>();
        // buy date, today, what the window offers
        int[][] cases =
        {
            new[] { 20090105, 2009, 1, 12, 150 }, new[] { 20090105, 2009, 1, 13, 70 },
            new[] { 20090128, 2009, 2, 4, 150 }, new[] { 20090128, 2009, 2, 5, 70 },
            new[] { 20081228, 2009, 1, 4, 150 }, new[] { 20081228, 2009, 1, 5, 70 },
            new[] { 20090115, 2009, 3, 15, 52 }, new[] { 20081228, 2009, 3, 1, 52 },
            new[] { 20071228, 2009, 1, 4, 70 }, new[] { 20081128, 2009, 1, 2, 70 },
        };
        // Full price holds within seven days counted across month and year ends: 2009-01-05 to
        // 01-12, 01-28 to 02-04 and 2008-12-28 to 2009-01-04; one more day gives half of 140, 70.
        // From March the market price is 105, so half is 52.5, and a buy date a year earlier with
        // the same month and day is not full price.
        foreach (int[] c in cases)
        {
            cpu.buyDate = c[0];
            PlayerPrefs.SetInt("year", c[1]);
            PlayerPrefs.SetInt("month", c[2]);
            PlayerPrefs.SetInt("day", c[3]);
            Play.UI.SellScript.SellPartWindow(frame, false);
            // Only 52.5 has a fraction, so that case's text is built apart.
            Assert.Equal("You will get: " + (c[4] == 52 ? "52.5" : c[4].ToString()) + " $", Play.UI.SellScript.moneyYouGetForSelling.text);
        }
    }
}

public class UnboxTests
{
    static void Crate(int type, int index, double price)
    {
        // Index is 1-based, so index 1 is element 0; the copy gets the price paid and waits in
        // ItemsInBoxes.
        Item item = Object.Instantiate(AllItems.instance.allItems[type][index - 1]);
        item.boughtPrice = price;
        AllItems.instance.ItemsInBoxes.Add(item);
    }

    static Text Name(UnboxManager unbox, int child)
    {
        return unbox.BoxAnim.transform.GetChild(child).GetComponent<Text>();
    }

    [Fact]
    public void UnboxACheapCaseAndADearGPUIntoTheInventory()
    {
        string folder = Play.Start();
        Crate(0, 1, 159);
        Crate(6, 1, 49);
        // Saved and reloaded so the crates come from the save, counted 2 with the unbox icon
        // shown.
        AllItems.instance.SaveItemsInBoxes();
        Play.Restart(folder);
        UnboxManager unbox = Host.Find<UnboxManager>("UnboxManager");
        Assert.Equal("2", unbox.CrateCountTxt.text);
        Assert.True(unbox.UnboxIcon.activeSelf);

        // The case crate opens first with the OpenBox2 animations, its name on text child 0 and
        // its front picture shown; the count drops and the case reaches the inventory at this
        // first press.
        unbox.PressedOnShippmentButton();
        Assert.Equal("OpenBox2a", unbox.BoxAnim.state);
        Assert.Equal("Cooler Mister Centurion 5", Name(unbox, 0).text);
        Transform part = unbox.Box1PartAnim.transform;
        Assert.True(part.GetChild(1).gameObject.activeSelf);
        Assert.Equal("case1_front", part.GetChild(0).GetComponent<Image>().sprite.name);
        Assert.Equal("1", unbox.CrateCountTxt.text);
        Assert.Single(Play.Inventory.ItemButtons[6]);
        unbox.PressedOnScreenUnboxing();
        Assert.Equal("OpenBox2b", unbox.BoxAnim.state);
        Assert.True(unbox.PartFromBox.activeSelf);
        // After 70 frames the part has moved up; the next press closes the box.
        Play.Frames(70);
        Assert.Equal("MoveUp", unbox.Box1PartAnim.state);
        unbox.PressedOnScreenUnboxing();
        Assert.False(unbox.BoxAnim.gameObject.activeSelf);

        // The GPU crate uses OpenBox1 and text child 1, clears child 0 and hides the case's front
        // picture, showing the GPU sprite on the part itself.
        unbox.PressedOnShippmentButton();
        Assert.Equal("OpenBox1a", unbox.BoxAnim.state);
        Assert.Equal("RVIDIA LeForce 8600 GT", Name(unbox, 1).text);
        Assert.Equal("", Name(unbox, 0).text);
        Assert.False(part.GetChild(0).gameObject.activeSelf);
        Assert.Equal("gpu1", part.GetComponent<Image>().sprite.name);
        unbox.PressedOnScreenUnboxing();
        Assert.Equal("OpenBox1b", unbox.BoxAnim.state);
        unbox.PressedOnScreenUnboxing();
        Assert.False(unbox.BoxAnim.gameObject.activeSelf);
        // With no crates left the unbox icon hides and the GPU is in the inventory as index 1.
        Assert.False(unbox.UnboxIcon.activeSelf);
        Assert.Equal(1, Play.Button(0, 1).transform.GetChild(1).GetComponent<ItemFrame>().item.index);

        Play.Restart(folder);
        Assert.Equal("0", Host.Find<UnboxManager>("UnboxManager").CrateCountTxt.text);
        Assert.Contains("GPU inventory: RVIDIA LeForce 8600 GT", Host.BuildScreen());
        Assert.Contains("Case inventory: Cooler Mister Centurion 5", Host.BuildScreen());
    }
}

public class BackupTests
{
    static readonly int[] None = new int[0];

    [Fact]
    public void ABackupOfTheFirstOfTheMonthIsLoadedBack()
    {
        Play.Start(None, None, None, None, None, None, new[] { 1 });
        UIManager ui = Play.UI;
        ui.LoadBackupConfirmation();
        Assert.False(ui.LoadBackupConfirm.activeSelf);
        Assert.StartsWith("You don't have a backup yet", ui.LoadBackupTxt.text);

        PlayerPrefs.SetInt("month", 2);
        PlayerPrefs.SetFloat("money", 500);
        // The backup holds February, day 1 and 500 $; the later day, cash, inserted case and added
        // crate are not in it.
        AllItems.instance.SaveBackup(); // as Date does on the first day of a month
        PlayerPrefs.SetInt("day", 5);
        PlayerPrefs.SetFloat("money", 20);
        ui.PCSelected(0);
        Play.Insert(6, 6, 1);
        AllItems.instance.ItemsInBoxes.Add(Object.Instantiate(AllItems.instance.allItems[0][0]));

        ui.LoadBackupConfirmation();
        Assert.True(ui.LoadBackupConfirm.activeSelf);
        // The prompt writes the date unpadded, 2009-2-1, while the build screen pads it,
        // 2009-02-01.
        Assert.StartsWith("Do you want to load a backup of: 2009-2-1 ", ui.LoadBackupTxt.text);
        ui.LoadBackup();
        Play.Frames(3);

        string screen = Host.BuildScreen();
        Assert.Contains("Date: 2009-02-01", screen);
        // Loading brings back 500 $, no crates and the case in the inventory rather than in slot
        // 6.
        Assert.Contains("Cash: 500$", screen);
        Assert.Contains("Crates: 0", screen);
        Assert.Contains("Case inventory: Cooler Mister Centurion 5", screen);
        Assert.Null(Play.InSlot(0, 6));
    }

    [Fact]
    public void RemoveAllPartsResetTheProgressAndMute()
    {
        Play.Start(None, None, new[] { 2 }, None, None, new[] { 2 }, new[] { 1, 2 });
        PlayerPrefs.SetInt("month", 3);
        Play.UI.PCSelected(1);
        Play.Insert(6, 6, 2);
        Play.UI.PCSelected(0);
        Play.Insert(6, 6, 1);
        Play.Insert(2, 2, 2);
        Play.Insert(5, 5, 2);
        // RemoveAll empties every slot of all three PCs, PC 1's case included, and returns the
        // parts to the inventory.
        Play.Inventory.RemoveAll();
        Play.Frames(3);

        Assert.True(Enumerable.Range(0, 3).All(pc => Enumerable.Range(0, 12).All(slot => Play.InSlot(pc, slot) == null)));
        Assert.Equal(2, Play.Inventory.ItemButtons[6].Count);
        // The returned CPU is priced at 105 $, CPU 2's market price from March, the month set
        // above.
        Assert.Equal(105, Assert.Single(AllItems.instance.ItemsInInventory[5]).boughtPrice);
        Play.UI.PCSelected(0);
        Assert.Equal("Build Budget: 0", Play.Inventory.BuildBudgetTxt.text);

        // Muting pauses AudioListener; unmuting resumes it and saves muted as 0.
        Play.UI.MuteUnmute();
        Assert.True(AudioListener.pause);
        Play.UI.MuteUnmute();
        Assert.False(AudioListener.pause);
        Assert.Equal(0, PlayerPrefs.GetInt("muted", 1));

        // ResetProgress goes back to 2009-01-01 with empty inventories and saves Reset as 1.
        Play.UI.ResetProgress();
        Play.Frames(3);
        string screen = Host.BuildScreen();
        Assert.Contains("Date: 2009-01-01", screen);
        Assert.Contains("Case inventory: -", screen);
        Assert.Contains("CPU inventory: -", screen);
        Assert.Equal(1, PlayerPrefs.GetInt("Reset"));
    }
}

public class BuildSlipsTests
{
    static readonly int[] None = new int[0];

    [Fact]
    public void ReplaceAPartInAnExtraRAMSlotAndConvertedPartsKeepTheirPower()
    {
        Play.Start(None, new[] { 1, 2, 1 }, new[] { 2 }, None, new[] { 1 }, None, new[] { 1 });
        // The PSU keeps its 400 W as an inventory item.
        Assert.Equal(400, AllItems.instance.ItemsInInventory[4][0].power);
        Play.UI.PCSelected(0);
        // Extra RAM slots 7-11 stay hidden until a board is in.
        Assert.All(new[] { 7, 8, 9, 10, 11 }, s => Assert.False(Play.Slot(0, s).activeSelf));
        Play.Insert(6, 6, 1);
        Play.Insert(2, 2, 2);
        Play.Insert(1, 1, 1);
        Play.Insert(8, 1, 2);
        Item first = Play.InSlot(0, 1);

        Play.UI.SlotSelected(Play.Slot(0, 8));
        // Replace slides out the RAM window, ItemWindows[1].
        Play.UI.ReplaceButtonPressed();
        Assert.True(Play.Inventory.ItemWindows[1].GetComponent<MoveTowards>().moveforward);
        GameObject other = Play.Button(1, 1);
        // Choosing RAM 1 swaps it into slot 8: slot 1 keeps its own stick, RAM 2 returns to the
        // inventory, and ItemsInSlots and the side picture follow slot 8.
        other.GetComponent<ItemBox>().ReplacePart(other);

        Assert.Equal(1, Play.InSlot(0, 8).index);
        Assert.Same(first, Play.InSlot(0, 1));
        Assert.Equal(2, Assert.Single(AllItems.instance.ItemsInInventory[1]).index);
        Assert.Same(Play.InSlot(0, 8), AllItems.instance.ItemsInSlots[0][8]);
        Assert.Equal("ram1_side", Play.Inventory.PCRepr.PCOneParts[8].GetComponent<Image>().sprite.name);
    }
}
