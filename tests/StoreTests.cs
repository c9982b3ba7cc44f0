/*
 * Covers the in-game store, scene 1, which is entered from the build screen's menu and left the
 * same way, each with 100 frames for the door. AllItems holds the stock per part type, and
 * ShopScrollList shows one button per stocked part under StorePlace. PartButton opens the spec
 * panel that Buying fills, and Buy moves the part into the crate list and removes its button.
 * Stock, cash and crates are checked after leaving and after a restart from the same save folder.
 * Store's list and info panels are checked through their moveforward and movebackward flags.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests
{
    // From the build screen through the menu's Store entry, as a tap does; the door's 1.5 s, then scene 1.
    static ShopScrollList EnterStore()
    {
        Host.Find<Dropdown1>("Menu").Store();
        Play.Frames(100);
        return Host.Find<ShopScrollList>("ShopScrollList");
    }

    static Buying Buyer { get { return Host.Find<Buying>("StoreBuyer"); } }

    static GameObject[] Buttons(int type)
    {
        // Returns a copied array, so callers can remove buttons while iterating over it.
        return Host.Find<ShopScrollList>("ShopScrollList").StorePlace[type].transform.Cast<Transform>().Select(t => t.gameObject).ToArray();
    }

    static Item PartOf(GameObject button)
    {
        // Child 0 of a store button is the part's image with its ItemFrame; child 2 is the price
        // text and child 3 the name.
        return button.transform.GetChild(0).GetComponent<ItemFrame>().item;
    }

    [Fact]
    public void EnterShowStockSelectBuyAndBackToCrates()
    {
        string folder = Play.Start();
        PlayerPrefs.SetFloat("money", 500);
        EnterStore();

        Assert.Equal(1, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        Animator door = Host.Find<Dropdown1>("Menu").doorAnim;
        // Right after entering, the door is still shown; 30 more frames hide it.
        Assert.True(door.bools["GoToStore"] && door.gameObject.activeSelf);
        Play.Frames(30);
        Assert.False(door.gameObject.activeSelf);
        Store store = Host.Find<Store>("Store");
        for (int type = 0; type < 7; type++)
        {
            Assert.Equal(AllItems.instance.ItemsInStock[type].Count, Buttons(type).Length);
        }
        GameObject button = Buttons(0)[0];
        Item part = PartOf(button);
        int stock = AllItems.instance.ItemsInStock[0].Count;
        Assert.Equal(part.sprite, button.transform.GetChild(0).GetComponent<Image>().sprite);
        Assert.Equal("Price: " + part.currentPrice, button.transform.GetChild(2).GetComponent<Text>().text);
        Assert.Equal(part.name, button.transform.GetChild(3).GetComponent<Text>().text);

        store.PressedOnItemStore(1);
        Assert.True(store.StoreListAnim[1].moveforward);
        // Selecting plays the button's sound once and fills the spec rows. A type 0 part's first
        // row is VRAM.
        button.GetComponent<PartButton>().PartSelected();
        Assert.Equal(1, button.GetComponent<PartButton>().SoundSource.plays);
        Assert.Equal("VRAM: ", Buyer.PartSpecstext[0].text);
        Assert.Equal("Cost: " + part.currentPrice, store.PartInfoAnim.transform.GetChild(6).GetChild(1).GetComponent<Text>().text);
        Assert.True(store.PartInfoAnim.moveforward);
        Assert.True(store.StoreListAnim[1].transform.GetChild(0).gameObject.activeSelf);

        // With 500 in cash the part is bought. The same Item object moves to the crates with its
        // current price as bought price and 20090101 as buy date. Its button is removed, and both
        // panels retract.
        Buyer.Buy();
        Play.Frames(1);
        Cash cash = Host.Find<Cash>("Cash");
        Assert.Equal(500 - part.currentPrice, cash.cash, 3);
        Assert.Equal(cash.cash + "$", cash.cashText.text);
        Assert.Same(part, Assert.Single(AllItems.instance.ItemsInBoxes));
        Assert.Equal(part.currentPrice, part.boughtPrice);
        Assert.Equal(20090101, part.buyDate);
        Assert.DoesNotContain(button, Buttons(0));
        Assert.False(store.PartInfoAnim.moveforward);
        Assert.False(store.StoreListAnim[1].moveforward);

        // The crate shows on the build screen. After a restart from the folder, both the crate and
        // the reduced stock are reloaded.
        Leave();
        Assert.Contains("Crates: 1", Host.BuildScreen());
        Play.Restart(folder);
        Assert.Contains("Crates: 1", Host.BuildScreen());
        Assert.Equal(stock - 1, AllItems.instance.ItemsInStock[0].Count);
    }

    /// <summary>
    /// The date is stored as three keys and compared as a yyyymmdd number, as the check releaseDate
    /// &lt;= 20090303 below shows.
    /// </summary>
    static void SetDate(int year, int month, int day)
    {
        PlayerPrefs.SetInt("year", year);
        PlayerPrefs.SetInt("month", month);
        PlayerPrefs.SetInt("day", day);
    }

    static int[][] Stock()
    {
        return AllItems.instance.ItemsInStock.Select(l => l.Select(i => i.index).ToArray()).ToArray();
    }

    static void Leave()
    {
        Host.Find<Dropdown1>("Menu").Build();
        Play.Frames(100);
    }

    [Fact]
    public void StockIsDrawnFromPartsReleasedByTodayAndKeptUntilRestockDay()
    {
        string folder = Play.Start();
        SetDate(2009, 3, 3);
        // Entering with GenerateNewParts unset draws new stock and clears the flag, so later
        // visits keep that stock.
        EnterStore();

        Assert.False(PlayerPrefsX.GetBool("GenerateNewParts", true));
        // On 2009-03-03 the GPU with index 4 is available, but the one with index 5 is not.
        Assert.Contains(AllItems.instance.AvailableItems[0], i => i.index == 4);
        Assert.DoesNotContain(AllItems.instance.AvailableItems[0], i => i.index == 5);
        for (int type = 0; type < 7; type++)
        {
            Assert.InRange(AllItems.instance.ItemsInStock[type].Count, 2, 5);
            Assert.All(AllItems.instance.ItemsInStock[type], i => Assert.True(i.releaseDate <= 20090303));
        }
        int[][] stock = Stock();
        Leave();
        EnterStore();
        // Leaving and returning, and later restarting, give the same indices in the same order,
        // and the CPU buttons follow that order.
        Assert.Equal(stock, Stock());
        Assert.Equal(stock[5], Buttons(5).Select(b => PartOf(b).index).ToArray());

        Play.Restart(folder);
        EnterStore();
        Assert.Equal(stock, Stock());
        Assert.Equal(stock[5], Buttons(5).Select(b => PartOf(b).index).ToArray());

        Leave();
        SetDate(2012, 1, 1);
        // Setting the flag again makes the next visit redraw the stock. By 2012 all seven GPUs are
        // out, and each type holds 3 to 8 parts.
        PlayerPrefsX.SetBool("GenerateNewParts", true);
        EnterStore();
        Assert.Equal(7, AllItems.instance.AvailableItems[0].Count);
        for (int type = 0; type < 7; type++) Assert.InRange(AllItems.instance.ItemsInStock[type].Count, 3, 8);

        // 2007-04-01: no CPU released yet, so none in stock, while the cases are stocked.
        Leave();
        SetDate(2007, 4, 1);
        PlayerPrefsX.SetBool("GenerateNewParts", true);
        EnterStore();
        Assert.Empty(AllItems.instance.ItemsInStock[5]);
        Assert.Equal(AllItems.instance.ItemsInStock[6].Count, Buttons(6).Length);
        Assert.NotEmpty(Buttons(6));
    }

    [Fact]
    public void SpecsShowTheRowsOfEachPartTypeAndACaseItsFrontAndPanel()
    {
        Play.Start();
        EnterStore();
        Buying buyer = Buyer;
        GameObject frame = buyer.ItemFrame;
        // Each tuple holds a type, the label of its first spec row and how many rows are visible.
        // A case shows no rows.
        var expected = new[] { (6, "", 0), (4, "Power: ", 1), (0, "VRAM: ", 5), (1, "Type: ", 3), (2, "Overclock Boost: ", 5), (3, "Type: ", 3), (5, "Hyperthreading: ", 5) };
        foreach ((int type, string first, int rows) in expected)
        {
            GameObject button = Buttons(type)[0];
            Item part = PartOf(button);
            button.GetComponent<PartButton>().PartSelected();

            // A row counts as visible when its parent object is active, and both text columns must
            // agree on the count.
            Assert.Equal(rows, buyer.PartSpecstext.Count(t => t.transform.parent.gameObject.activeSelf));
            Assert.Equal(rows, buyer.PartSpecstext2.Count(t => t.transform.parent.gameObject.activeSelf));
            if (rows > 0) Assert.Equal(first, buyer.PartSpecstext[0].text);
            Assert.Equal(part.sprite, frame.GetComponent<Image>().sprite);
            // Only a case turns on the frame's two children, and the second one shows the case's
            // panel sprite.
            Assert.Equal(type == 6, frame.transform.GetChild(0).gameObject.activeSelf);
            Assert.Equal(type == 6, frame.transform.GetChild(1).gameObject.activeSelf);
            if (type == 6) Assert.Equal(((PCCASE)part).spritePanel, frame.transform.GetChild(1).GetComponent<Image>().sprite);
        }
        // The CPU is the last type selected in the loop, so its fourth value reads in GHz.
        Assert.EndsWith(" GHz", buyer.PartSpecstext2[3].text);
    }

    [Fact]
    public void StoreWindowsOpenAndCloseTogether()
    {
        Play.Start();
        EnterStore();
        Store store = Host.Find<Store>("Store");

        // Selecting a part from list 2, then opening list 3 and pressing down, closes the info
        // panel, sends list 2 back and sends list 3 forward.
        store.PressedOnItemStore(2);
        Buttons(1)[0].GetComponent<PartButton>().PartSelected();
        store.PressedOnItemStore(3);
        store.IfDown();
        Assert.False(store.PartInfoAnim.moveforward);
        Assert.True(store.StoreListAnim[2].movebackward);
        Assert.True(store.StoreListAnim[3].moveforward);

        // StoreQuit sends the open list back. When list 0 has just been pressed, the test expects
        // it to keep moving forward after quitting.
        store.StoreQuit();
        Assert.True(store.StoreListAnim[3].movebackward);
        store.PressedOnItemStore(0);
        store.StoreQuit();
        Assert.True(store.StoreListAnim[0].moveforward);
    }

    [Fact]
    public void BuyingNeedsTheMoneyAndTheLastPartOfACategoryShowsTheDaysUntilRestock()
    {
        Play.Start();
        // With 1 in cash the case costs more than the player has, so Buy changes nothing and the
        // info panel stays open.
        PlayerPrefs.SetFloat("money", 1);
        PlayerPrefs.SetInt("daysuntilrestock", 3);
        EnterStore();
        GameObject first = Buttons(6)[0];
        first.GetComponent<PartButton>().PartSelected();
        int stock = AllItems.instance.ItemsInStock[6].Count;

        Buyer.Buy();
        Play.Frames(1);
        Assert.Equal(1, Host.Find<Cash>("Cash").cash);
        Assert.Equal(stock, AllItems.instance.ItemsInStock[6].Count);
        Assert.Empty(AllItems.instance.ItemsInBoxes);
        Assert.Contains(first, Buttons(6));
        Assert.True(Host.Find<Store>("Store").PartInfoAnim.moveforward);

        // RefreshCash makes the Cash object read the new PlayerPrefs money before buying.
        PlayerPrefs.SetFloat("money", 10000);
        Host.Find<Cash>("Cash").RefreshCash();
        Text restock = Host.Find<ShopScrollList>("ShopScrollList").RestockTxt[6];
        // Buttons(6) was copied before the loop, so each buy can remove its button safely. The
        // restock text stays hidden while any case remains.
        foreach (GameObject button in Buttons(6))
        {
            Assert.False(restock.gameObject.activeSelf);
            button.GetComponent<PartButton>().PartSelected();
            Buyer.Buy();
        }
        Play.Frames(1);
        Assert.Empty(Buttons(6));
        Assert.Equal(stock, AllItems.instance.ItemsInBoxes.Count);
        // Once the last case is bought, the text shows daysuntilrestock, which is 3. It stays on
        // after leaving and returning, while the CPU list, still stocked, keeps its text hidden.
        Assert.Equal("Restock in 3 days", restock.text);
        Assert.True(restock.gameObject.activeSelf);

        Leave();
        EnterStore();
        restock = Host.Find<ShopScrollList>("ShopScrollList").RestockTxt[6];
        Assert.Equal("Restock in 3 days", restock.text);
        Assert.True(restock.gameObject.activeSelf);
        Assert.False(Host.Find<ShopScrollList>("ShopScrollList").RestockTxt[5].gameObject.activeSelf);
    }
}
