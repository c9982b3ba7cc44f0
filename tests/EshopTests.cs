/*
 * Drives the e-shop scene (build index 4) through its own handlers. Each test starts a game in
 * scene 0, writes money to PlayerPrefs, then loads the shop, where category buttons spawn listings
 * into a grid. Listings are read by child position: 1 is the name, 2 the add button, 3 the
 * shipping text and 4 the price text. Parts go into the cart through that button's ebuy handler.
 * Buying hands them to AllItems as a shipment, and the Date object turns that shipment into crates
 * day by day.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EshopTests
{
    // Scene 0 first, as the game starts, then the e-shop with this much money.
    static string Open(float money)
    {
        // Money is set after scene 0 has run but before the shop loads, so the shop's cash is
        // expected to start from this value. The folder is returned for tests that restart from
        // it.
        string folder = Play.Start();
        PlayerPrefs.SetFloat("money", money);
        Host.Load(4);
        Play.Frames(40);
        return folder;
    }

    static spawnParts Shop { get { return Host.Find<spawnParts>("Shop"); } }

    static ebuy Buyer { get { return Host.Find<ebuy>("pirk"); } }

    // Taps a category button: the listings, once their Start has run.
    static GameObject[] Listings(int type)
    {
        Shop.spawnCategory(type);
        Play.Frames(1);
        return Shop.grid.transform.Cast<Transform>().Select(t => t.gameObject).ToArray();
    }

    static string Label(GameObject listing, int child)
    {
        return listing.transform.GetChild(child).GetComponent<Text>().text;
    }

    static double Price(GameObject listing)
    {
        return listing.GetComponentInChildren<Price>().price;
    }

    static void Add(GameObject listing)
    {
        // Child 2 of a listing is its add button, and ChoosePart is passed that same object, as a
        // tap would pass it.
        GameObject button = listing.transform.GetChild(2).gameObject;
        button.GetComponent<ebuy>().ChoosePart(button);
    }

    static string Caption(string name)
    {
        return GameObject.Find(name).transform.GetChild(0).GetComponent<Text>().text;
    }

    static GameObject[] Entries()
    {
        // Entries live under the cart's second child. The first child there is skipped, so an
        // empty cart gives an empty array.
        return GameObject.Find("Cart").transform.GetChild(1).Cast<Transform>().Skip(1).Select(t => t.gameObject).ToArray();
    }

    /// <summary>
    /// The matching filter handler is called right after isOn is set, rather than relying on the
    /// toggle to run it.
    /// </summary>
    static void Switch(Toggle toggle, bool on, Action changed)
    {
        toggle.isOn = on;
        changed();
    }

    static bool[] Shown(GameObject[] listings)
    {
        return listings.Select(l => l.activeSelf).ToArray();
    }

    [Fact]
    public void ListBuyAndTheShipmentArrivesAsCrates()
    {
        Open(1000);

        GameObject[] data = Listings(3);
        Assert.Equal(new[] { "Seagait Barracuda 250GB", "OCZee Core 32GB" }, data.Select(l => Label(l, 1)));
        Assert.Equal(new[] { "Shipping 2 days", "Shipping 4 days" }, data.Select(l => Label(l, 3)));
        Assert.Equal(32.34, Price(data[0]), 2);
        Assert.Equal(121.38, Price(data[1]), 2);
        Assert.Equal(Price(data[1]) + "$", Label(data[1], 4));
        Add(data[0]);
        Add(data[1]);
        // With 32.34 and 121.38 the total is 153.72, so 1000 - 153.72 = 846.28 is expected in Cash
        // after buying.
        double total = Price(data[0]) + Price(data[1]);
        Assert.Equal("2", Caption("Cart"));
        // The cart shows the longest shipping time among its parts: 2 and 4 days give 4.
        Assert.Equal("Buy for " + total + "$\n\nShipping 4 days", Caption("pirk"));

        Buyer.buyParts();
        Play.Frames(1);
        Assert.Equal(1000 - total, Host.Find<Cash>("Cash").cash, 2);
        Assert.Equal("0", Caption("Cart"));
        Assert.Empty(Entries());
        // Shipment items keep 1-based catalogue indices and record whole-dollar prices: 32.34 is
        // stored as 32 and 121.38 as 121.
        Assert.Equal(new[] { 1, 2 }, AllItems.instance.ItemsInShippment.Select(i => i.index));
        Assert.All(AllItems.instance.ItemsInShippment, i => Assert.Equal(3, i.type));
        Assert.Equal(new[] { 32.0, 121.0 }, AllItems.instance.ItemsInShippment.Select(i => i.boughtPrice));
        Assert.All(AllItems.instance.ItemsInShippment, i => Assert.Equal(20090101, i.buyDate));
        Assert.All(AllItems.instance.ItemsInShippment, i => Assert.Equal(4, i.shipmentTime));

        Exit back = Host.Find<Exit>("Back");
        // Leaving through Back returns to the build screen, where Date reports the pending
        // shipment.
        back.Main(back.gameObject);
        Play.Frames(3);
        Date date = Host.Find<Date>("Date");
        Assert.Equal("Shipment will come in: 4 days", date.ShipmentText.text);
        // Three days in, the 4-day shipment is still pending. The fourth NextDay moves both parts
        // into boxes, and the crate counter then reads 2.
        for (int day = 0; day < 3; day++) date.NextDay();
        Assert.Empty(AllItems.instance.ItemsInBoxes);
        date.NextDay();
        Assert.Equal(new[] { "Seagait Barracuda 250GB", "OCZee Core 32GB" }, AllItems.instance.ItemsInBoxes.Select(i => i.name));
        Assert.Empty(AllItems.instance.ItemsInShippment);
        Assert.Equal("2", date.RecheckPackages.CrateCountTxt.text);
    }

    [Fact]
    public void FiltersShowTheirRangesAndThePriceHidesCheaperParts()
    {
        Open(1000);
        spawnParts shop = Shop;

        GameObject[] data = Listings(3);
        // Capacity toggles combine as a union: 256 GB alone hides both drives, adding 128 GB shows
        // the second, and dropping 256 GB keeps it shown.
        Switch(shop.gb256, true, shop.ifSSD256);
        Assert.Equal(new[] { false, false }, Shown(data));
        Switch(shop.gb128, true, shop.ifSSD128);
        Assert.Equal(new[] { false, true }, Shown(data));
        Switch(shop.gb256, false, shop.ifSSD256);
        Assert.Equal(new[] { false, true }, Shown(data));
        Switch(shop.gb128, false, shop.ifSSD128);
        Assert.True(data[1].activeSelf);
        // 1 TB alone matches neither drive.
        Switch(shop.ssdtb1, true, shop.ifSSD1TB);
        Assert.Equal(new[] { false, false }, Shown(data));
        Switch(shop.ssdtb1, false, shop.ifSSD1TB);

        GameObject[] psus = Listings(4);
        // 300 W alone hides both supplies, and adding 500 W shows both again. With no PSU toggle
        // on, all supplies are shown.
        Switch(shop.p300, true, shop.ifPSU300);
        Assert.Equal(new[] { false, false }, Shown(psus));
        Switch(shop.p500, true, shop.ifPSU500);
        Assert.Equal(new[] { true, true }, Shown(psus));
        Switch(shop.p500, false, shop.ifPSU500);
        Assert.Equal(new[] { false, false }, Shown(psus));
        Switch(shop.p300, false, shop.ifPSU300);
        Assert.Equal(new[] { true, true }, Shown(psus));

        data = Listings(3);
        // changePrice reads the slider value: at 50 the 32.34 drive is hidden and the 121.38 one
        // stays, and at 10 both show.
        shop.kainos.GetComponent<Slider>().value = 50;
        Play.Frames(1);
        shop.changePrice();
        Assert.Equal(new[] { false, true }, Shown(data));
        shop.kainos.GetComponent<Slider>().value = 10;
        Play.Frames(1);
        shop.changePrice();
        Assert.Equal(new[] { true, true }, Shown(data));
        // No changePrice call follows here. Switching 128 GB on is expected to apply the slider's
        // 200 as well, so the 121.38 drive that the range alone would show is hidden.
        shop.kainos.GetComponent<Slider>().value = 200;
        Play.Frames(1);
        Switch(shop.gb128, true, shop.ifSSD128);
        Assert.Equal(new[] { false, false }, Shown(data));
    }

    [Fact]
    public void CartTakesTenRemovesAndRenumbersOpensAndCloses()
    {
        Open(1000);
        GameObject[] cpus = Listings(5);
        // These are the shipping days of the four CPU listings. The cart's caption follows the
        // largest value among its entries.
        Assert.Equal(new[] { 2, 4, 3, 2 }, cpus.Select(l => l.GetComponentInChildren<Shipping>().howLong));
        Add(cpus[0]);
        Add(cpus[1]);
        Add(cpus[2]);
        Assert.EndsWith("Shipping 4 days", Caption("pirk"));

        // Removing the 4-day entry leaves 2 and 3 days, so the caption drops to 3. The remaining
        // entries are renumbered 0 and 1, and the static ebuy.kaina price list closes the gap.
        Buyer.DestroyItem(Entries()[1]);
        Play.Frames(1);
        Assert.Equal("2", Caption("Cart"));
        Assert.Equal(new[] { 0, 1 }, Entries().Select(e => e.GetComponent<index>().indeksas));
        Assert.Equal(Label(cpus[2], 1), Entries()[1].transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal(new[] { Price(cpus[0]), Price(cpus[2]) }, ebuy.kaina.Take(2));
        Assert.EndsWith("Shipping 3 days", Caption("pirk"));

        // Nine more adds on top of the two entries stop at ten.
        for (int i = 0; i < 9; i++) Add(cpus[i % 4]);
        Assert.Equal("10", Caption("Cart"));
        Assert.Equal(10, Entries().Length);

        cart list = Host.Find<cart>("Cart");
        Transform container = list.transform.GetChild(1);
        // Each pointer-down toggles the entry container between full and zero height.
        list.OnPointerDown(null);
        Play.Frames(1);
        Assert.Equal(1, container.localScale.y);
        list.OnPointerDown(null);
        Play.Frames(1);
        Assert.Equal(0, container.localScale.y);

        // The third press opens the list again. Removing every entry empties both captions and is
        // expected to close the list.
        list.OnPointerDown(null);
        foreach (GameObject entry in Entries()) Buyer.DestroyItem(entry);
        Play.Frames(1);
        Assert.Equal("0", Caption("Cart"));
        Assert.Equal("", Caption("pirk"));
        Assert.False(list.isOpen);
    }

    [Fact]
    public void BuyingNeedsTheMoneyAndIsSaved()
    {
        // 100 is below the 121.38 drive, so the purchase is refused and cash, saved money, cart
        // and shipment stay as they were.
        string folder = Open(100);
        GameObject[] data = Listings(3);
        Add(data[1]);

        Buyer.buyParts();
        Play.Frames(1);
        Assert.Equal(100, Host.Find<Cash>("Cash").cash);
        Assert.Equal(100, PlayerPrefs.GetFloat("money"));
        Assert.Equal("1", Caption("Cart"));
        Assert.Single(Entries());
        Assert.Empty(AllItems.instance.ItemsInShippment);

        // Only the 32.34 drive is left in the cart. No frame runs between buyParts and Restart, so
        // the cash and shipment must be written by the call itself to survive the reload.
        Add(data[0]);
        Buyer.DestroyItem(Entries()[0]);
        double paid = Price(data[0]);
        Buyer.buyParts();
        Play.Restart(folder);
        Assert.Equal(100 - paid, Host.Find<Cash>("Cash").cash, 2);
        Item bought = Assert.Single(AllItems.instance.ItemsInShippment);
        Assert.Equal("Seagait Barracuda 250GB", bought.name);
        Assert.Equal(32, bought.boughtPrice);
        Assert.Equal(20090101, bought.buyDate);
    }
}
