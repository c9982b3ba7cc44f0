/*
 * Checks how AllItems starts up. Launch only adds the component to a new object, and the tests
 * read its lists right after, so loading happens inside that call. The first launch reads the
 * catalogue and the legacy PlayerPrefs inventory, converts it and writes save files; later
 * launches read those files instead. Load is expected to reject a file holding a different
 * serialized type.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartDataTests
{
    static AllItems Launch()
    {
        return new GameObject("AllItems").AddComponent<AllItems>();
    }

    [Fact]
    public void FirstLaunchLoadsCatalogueConvertsOldInventoryAndWritesSaves()
    {
        string folder = Fresh.Start();
        PlayerPrefs.SetInt("GPUCount", 2);
        PlayerPrefsX.SetIntArray("GPUIndex", new[] { 2, 1 });
        PlayerPrefsX.SetIntArray("InventoryGPUPrice", new[] { 150, 90 });
        PlayerPrefsX.SetIntArray("OCGPUInventory", new[] { 0, 700 });
        PlayerPrefs.SetInt("CaseCount", 8);
        PlayerPrefsX.SetIntArray("CaseIndex", Enumerable.Repeat(1, 8).ToArray());
        // Old slots are 1-based (7 the second RAM stick), and so are their arrays.
        foreach (int[] slot in new[] { new[] { 1, 2 }, new[] { 2, 3 }, new[] { 3, 3 }, new[] { 7, 3 } }) PlayerPrefs.SetInt("Slot[" + slot[0] + "]Part0", slot[1]);
        PlayerPrefsX.SetIntArray("SlotPrice0", new[] { 0, 50 });
        PlayerPrefsX.SetIntArray("SlotBuyDate0", new[] { 0, 0, 0, 20081230 });
        PlayerPrefsX.SetBool("EnhancedRAMSlot0", true);
        PlayerPrefsX.SetBool("EnhancedRAM2Slot0", true);
        PlayerPrefs.SetInt("BoxCount", 2);
        // The entry with index 0 is expected to be dropped, leaving one box priced at 20.
        PlayerPrefsX.SetIntArray("BoxIndex", new[] { 0, 2 });
        PlayerPrefsX.SetIntArray("BoxType", new[] { 0, 0 });
        PlayerPrefsX.SetIntArray("BoxPrice", new[] { 10, 20 });

        AllItems all = Launch();

        Assert.False(all.ThereAreSaveFiles);
        Assert.Equal(7, all.allItems.Count);
        for (int type = 0; type < 7; type++)
        {
            Assert.NotEmpty(all.allItems[type]);
            for (int i = 0; i < all.allItems[type].Length; i++)
            {
                // Catalogue indices are 1-based within each type.
                Assert.Equal(i + 1, all.allItems[type][i].index);
                Assert.Equal(type, all.allItems[type][i].type);
            }
        }
        List<Item> gpus = all.ItemsInInventory[0];
        Assert.Equal(new[] { 2, 1 }, gpus.ConvertAll(g => g.index));
        Assert.Equal(150, gpus[0].boughtPrice);
        Assert.Equal(700, ((GPU)gpus[1]).ClockSpeed);
        // Inventory parts are separate objects from catalogue entries and carry their own bought
        // price and clock.
        Assert.NotSame(all.allItems[0][1], gpus[0]);
        List<Item> slots = all.ItemsInSlots[0];
        Assert.Equal(50, slots[0].boughtPrice);
        Assert.Equal(new[] { true, false, true }, new[] { slots[1].Enhanced, slots[2].Enhanced, slots[7].Enhanced });
        Assert.Equal(20081230, slots[2].buyDate);
        // Slot 7's part value 3 selects the RAM with index 3, which is allItems[1][2].
        Assert.Equal(all.allItems[1][2].power, slots[7].power);
        Assert.Equal(20, Assert.Single(all.ItemsInBoxes).boughtPrice);
        Assert.Equal(1, PlayerPrefs.GetInt("ConvertedFromOldInventory"));
        Assert.True(File.Exists(Path.Combine(folder, "III0.dat")));
        Assert.True(File.Exists(Path.Combine(folder, "0IISL.dat")));
    }

    [Fact]
    public void LaterLaunchLoadsTheSavedInventory()
    {
        string folder = Fresh.Start();
        PlayerPrefs.SetInt("CPUCount", 1);
        PlayerPrefsX.SetIntArray("CPUIndex", new[] { 3 });
        Launch();
        // The folder still holds the files written by the first launch. Setting CPUCount to 0
        // shows the second launch reads those files, not the old keys.
        Fresh.Restart(folder);
        PlayerPrefs.SetInt("CPUCount", 0);

        AllItems all = Launch();

        Assert.True(all.ThereAreSaveFiles);
        Assert.Equal(3, Assert.Single(all.ItemsInInventory[5]).index);
        Assert.All(all.ItemsInSlots[0], slot => Assert.Null(slot));
    }

    [Serializable]
    class Foreign { public string command = "rm"; }

    [Fact]
    public void SaveFileOfAnotherTypeIsRefused()
    {
        string folder = Fresh.Start();
        AllItems all = Launch();
        using (FileStream f = File.Create(Path.Combine(folder, "IBX.dat")))
        {
#pragma warning disable SYSLIB0011
            // A serializable type that the loader doesn't expect is written under the file name
            // Load reads for IBX.
            new BinaryFormatter().Serialize(f, new Foreign());
#pragma warning restore SYSLIB0011
        }

        Assert.Throws<SerializationException>(() => all.Load(new List<Item>(), "IBX"));
    }
}
