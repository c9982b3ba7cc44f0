/*
 * Builds the e-shop, scene 4: the cash display, and a spawnParts shop with its listing prefab,
 * grid, price slider and nine filter toggles. It also builds a cart button with an entry template,
 * a buy button and a back image. Listing returns the one prefab the shop copies for each part.
 */
using UnityEngine;
using UnityEngine.UI;

// Scene 4, the e-shop: the objects, children and fields that its scripts read.
public static class EshopScene
{
    public static void Build()
    {
        new GameObject("AllItems").AddComponent<AllItems>();
        Transform canvas = new GameObject("Canvas").transform;

        Cash cash = Ui.Add<Cash>("Cash", canvas);
        cash.cashText = Ui.Text("CashText", cash.transform);

        spawnParts shop = Ui.Add<spawnParts>("Shop", canvas);
        // The shop receives the ItemPrefabs GameObject itself, whereas the e-mail scene passes its
        // component.
        shop.itemPrefabs = Parts.ItemPrefabs();
        shop.itemSlot = Listing();
        shop.grid = Ui.Make("Grid", canvas);
        // Grid and transformParent are the same object.
        shop.transformParent = shop.grid.transform;
        Slider price = Ui.Add<Slider>("PriceRange", canvas);
        // The price slider's maximum is 1000, and only its GameObject is stored, in kainos.
        price.maxValue = 1000;
        shop.kainos = price.gameObject;
        Transform filters = Ui.Make("Filters", canvas).transform;
        // There are nine toggles, named by storage size and by wattage.
        shop.gb128 = Ui.Add<Toggle>("128GB", filters);
        shop.gb256 = Ui.Add<Toggle>("256GB", filters);
        shop.gb512 = Ui.Add<Toggle>("512GB", filters);
        shop.ssdtb1 = Ui.Add<Toggle>("1TB", filters);
        shop.p300 = Ui.Add<Toggle>("300W", filters);
        shop.p500 = Ui.Add<Toggle>("500W", filters);
        shop.p700 = Ui.Add<Toggle>("700W", filters);
        shop.p1000 = Ui.Add<Toggle>("1000W", filters);
        shop.p1500 = Ui.Add<Toggle>("1500W", filters);

        // The cart: 0 its count, 1 the list, which holds the entry template "item" (0 name, 1 cost).
        Button cartButton = Ui.Add<Button>("Cart", canvas);
        Ui.Text("Count", cartButton.transform);
        Transform container = Ui.Make("Container", cartButton.transform).transform;
        // The container is child 1 of the cart button and starts collapsed vertically; the item
        // template is its first child.
        container.localScale = new Vector3(1, 0, 1);
        cartButton.gameObject.AddComponent<cart>();
        GameObject item = Ui.Make("item", container);
        item.AddComponent<Button>();
        item.AddComponent<index>();
        Ui.Text("Name", item.transform);
        Ui.Text("Cost", item.transform);

        Button buy = Ui.Add<Button>("pirk", canvas);
        Ui.Text("Text", buy.transform);
        // The buy button carries ebuy, as does each listing's Add button.
        buy.gameObject.AddComponent<ebuy>();
        Ui.Image("Back", canvas).gameObject.AddComponent<Exit>();
    }

    // A listing: 0 background, 1 name, 2 the add-to-cart button, 3 shipping, 4 price; the part goes in as 5.
    static GameObject Listing()
    {
        // The listing is made without a parent and is returned through Loop.Asset.
        GameObject slot = new GameObject("Listing");
        Ui.Image("Background", slot.transform);
        Ui.Text("Name", slot.transform);
        Ui.Add<Button>("Add", slot.transform).gameObject.AddComponent<ebuy>();
        Ui.Text("Shipping", slot.transform);
        Ui.Text("Price", slot.transform);
        return Loop.Asset(slot);
    }
}
