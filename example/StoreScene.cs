/*
 * Builds the store scene under one Canvas: an AllItems object, a Store with its sliding windows, a
 * ShopScrollList given item prefabs and a part-button prefab, a Cash display, and a Buying script
 * whose part-info window holds a picture, two five-row text columns and a cost line, then the menu
 * from BuildScene. Scripts are linked by assigning each other's fields directly, and Store and
 * Buying share one part-info window.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Scene 1, the store: the objects, children and fields that its scripts read or Find.
public static class StoreScene
{
    public static void Build()
    {
        new GameObject("AllItems").AddComponent<AllItems>();
        Transform canvas = new GameObject("Canvas").transform;

        Store store = Ui.Add<Store>("Store", canvas);
        // Slot 0 holds the categories window, and the loop fills slots 1 to 7 with one list per
        // part type.
        store.StoreListAnim = new MoveTowards[8];
        store.StoreListAnim[0] = Ui.Window<MoveTowards>("Categories", canvas);
        ShopScrollList shop = Ui.Add<ShopScrollList>("ShopScrollList", canvas);
        shop.ItemPrefs = Parts.ItemPrefabs();
        shop.buttonPrefab = PartButton();
        shop.StorePlace = new GameObject[7];
        shop.RestockTxt = new Text[7];
        for (int type = 0; type < 7; type++)
        {
            MoveTowards list = Ui.Window<MoveTowards>("List" + type, canvas);
            // The index shifts by one because of slot 0: the list for type 2 goes to
            // StoreListAnim[3] but to StorePlace[2] and RestockTxt[2].
            store.StoreListAnim[type + 1] = list;
            Ui.Hidden(Ui.Add<Button>("Buy", list.transform).gameObject);
            shop.StorePlace[type] = Ui.Make("Content", list.transform);
            shop.RestockTxt[type] = Ui.Text("Restock", list.transform);
            shop.RestockTxt[type].text = "Restock in ";
            Ui.Hidden(shop.RestockTxt[type].gameObject);
        }

        Cash cash = Ui.Add<Cash>("Cash", canvas);
        cash.cashText = Ui.Text("CashText", cash.transform);

        Buying buying = Ui.Add<Buying>("StoreBuyer", canvas);
        buying.cashScript = cash;
        buying.StoreScript = store;
        buying.ShopSpawnScript = shop;
        buying.windowAnim = Ui.Window<MoveTowards>("PartInfo", canvas);
        store.PartInfoAnim = buying.windowAnim;
        Transform window = buying.windowAnim.transform;
        buying.ItemFrame = Ui.ScaleWindow<InfoTextAnim>("Picture", window).gameObject;
        Ui.Image("Front", buying.ItemFrame.transform);
        Ui.Image("Panel", buying.ItemFrame.transform);
        buying.specsTextAnim = Ui.ScaleWindow<InfoTextAnim>("Parameters", window);
        buying.specsTextAnim2 = Ui.ScaleWindow<InfoTextAnim>("Values", window);
        buying.PartSpecstext = Rows(buying.specsTextAnim.transform);
        buying.PartSpecstext2 = Rows(buying.specsTextAnim2.transform);
        for (int i = 0; i < 3; i++) Ui.Make("Blank" + i, window);
        Transform cost = Ui.Make("Cost", window).transform;
        Ui.Image("Icon", cost);
        Ui.Text("Text", cost);

        BuildScene.Menu(canvas);
    }

    static Text[] Rows(Transform parent)
    {
        // Returns five texts in row order, each inside its own child Row0 to Row4 of parent.
        return Enumerable.Range(0, 5).Select(i => Ui.Text("Text", Ui.Make("Row" + i, parent).transform)).ToArray();
    }

    // A part's button: 0 its frame (case front and panel as children 0 and 1), 1 background, 2 price, 3 name.
    static GameObject PartButton()
    {
        GameObject button = new GameObject("PartButton");
        button.AddComponent<Image>();
        button.AddComponent<Button>();
        button.AddComponent<PartButton>().SoundSource = button.AddComponent<AudioSource>();
        // Children are made in the order the comment above gives, because that order sets their
        // child indices.
        GameObject frame = Ui.Make("Frame", button.transform);
        frame.AddComponent<Image>();
        frame.AddComponent<ItemFrame>();
        Ui.Hidden(Ui.Image("Front", frame.transform).gameObject);
        Ui.Hidden(Ui.Image("Panel", frame.transform).gameObject);
        Ui.Image("Background", button.transform);
        Ui.Text("Price", button.transform);
        Ui.Text("Name", button.transform);
        // Loop.Asset takes the button out of the scene, so it gets no Awake or Update and is used
        // only as the buttonPrefab template.
        return Loop.Asset(button);
    }
}
