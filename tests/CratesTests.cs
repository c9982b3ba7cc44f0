/*
 * Checks the crates the player gets from the in-app store and from the free-crate button. Each
 * crate becomes an enhanced GPU, RAM or CPU in ItemsInBoxes, and AssertEnhancedParts compares it
 * with its catalogue entry. Purchases only grant crates while UnityPurchasing.Paid is set. The
 * tests restart from the saved folder to show that crates and the free-crate use are kept.
 */
using System.Linq;
using CompleteProject;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class CratesTests
{
    static IAPManager Store { get { return Host.Find<IAPManager>("IAPManager"); } }

    static Product Unknown()
    {
        // An ID outside the store's crate products; processing it adds nothing, so the count stays
        // at 3 + 7 = 10.
        return new Product { definition = new ProductDefinition { id = "cratex9", storeSpecificId = "cratex9" } };
    }

    // Each crate holds an enhanced GPU, RAM or CPU released by today, bought at its release price.
    static void AssertEnhancedParts(int count)
    {
        Assert.Equal(count, AllItems.instance.ItemsInBoxes.Count);
        foreach (Item part in AllItems.instance.ItemsInBoxes)
        {
            // Indexes are one-based, so index 1 is the first entry of its type's list.
            Item original = AllItems.instance.allItems[part.type][part.index - 1];
            Assert.True(part.Enhanced);
            Assert.True(part.releaseDate <= 20090101, part.name);
            Assert.Equal(original.releasePrice, part.boughtPrice);
            switch (part.type)
            {
                case 0: Assert.Equal(((GPU)original).ClockSpeed + 200, ((GPU)part).ClockSpeed); break;
                case 1: Assert.Equal(((RAM)original).Frequency + 300, ((RAM)part).Frequency); break;
                case 5: Assert.Equal(((CPU)original).ClockSpeed + 0.25, ((CPU)part).ClockSpeed, 6); break;
                default: Assert.Fail("A crate of type " + part.type); break;
            }
        }
    }

    [Fact]
    public void InAppCratesAreUnpaidUntilTheStoreTakesPaymentThenSaved()
    {
        string folder = Play.Start();
        Store.BuyCratex3();
        Store.BuyCratex7();
        // Without payment neither purchase adds a crate.
        Assert.Empty(AllItems.instance.ItemsInBoxes);

        UnityPurchasing.Paid = true;
        Store.BuyCratex3();
        Assert.Equal(3, AllItems.instance.ItemsInBoxes.Count);
        Store.BuyCratex7();
        Store.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = Unknown() });
        UnityPurchasing.Paid = false;
        AssertEnhancedParts(10);
        string[] bought = AllItems.instance.ItemsInBoxes.Select(p => p.name).ToArray();

        Play.Restart(folder);

        AssertEnhancedParts(10);
        Assert.Equal(bought, AllItems.instance.ItemsInBoxes.Select(p => p.name));
        Assert.Equal("10", Host.Find<UnboxManager>("UnboxManager").CrateCountTxt.text);
    }

    [Fact]
    public void FreeCratesOnTheThirdClickOncePerPlayer()
    {
        string folder = Play.Start();
        Store.Get5Cases();
        Store.Get5Cases();
        Assert.Empty(AllItems.instance.ItemsInBoxes);
        // The third click grants 5 crates, and further clicks add none.
        Store.Get5Cases();
        AssertEnhancedParts(5);
        Store.Get5Cases();
        Store.Get5Cases();
        Store.Get5Cases();
        Assert.Equal(5, AllItems.instance.ItemsInBoxes.Count);

        Play.Restart(folder);
        // After a restart, three more clicks still grant nothing, so the free crates stay used for
        // this player.
        for (int i = 0; i < 3; i++) Store.Get5Cases();
        Assert.Equal(5, AllItems.instance.ItemsInBoxes.Count);
    }
}
