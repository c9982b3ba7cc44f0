/*
 * Builds the build screen, scene 0, in code: the inventory, the slots and pictures of three PCs,
 * and the specs, overclock, unbox, calendar, sell and purchase managers, with every reference
 * between them set by hand. Build makes a manager before the pieces that point to it. UIManager is
 * wired last, once the sell manager, specs window, overclock manager and pictures exist. Two
 * loops, indexed 0 to 2, give each PC its slots and then its picture. The helpers each return one
 * piece, such as a window, a Loop.Asset result or a filled component; Menu is public and is also
 * used by BenchmarkScene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using CompleteProject;

// Scene 0, the build screen: the objects, children and fields that its scripts read.
public static class BuildScene
{
    public static void Build()
    {
        new GameObject("AllItems").AddComponent<AllItems>();
        // This ItemPrefabs object is made once here and is read only by the IAPManager at the end
        // of Build.
        GameObject itemPrefabs = Parts.ItemPrefabs();
        Transform canvas = new GameObject("Canvas").transform;

        Inventory inventory = Ui.Add<Inventory>("InventoryManager", canvas);
        UIManager ui = Ui.Add<UIManager>("UIManager", canvas);
        InventoryRestrictions invRestr = Ui.Add<InventoryRestrictions>("InventoryRestrictions", canvas);
        // InventoryRestrictions and Inventory refer to each other; the return link is set further
        // down.
        invRestr.InventoryScript = inventory;

        // The seven windows follow the order Host.BuildScreen names them in (GPU, RAM,
        // Motherboard, Storage, PSU, CPU, Case), which is also the order of Parts.Folders.
        GameObject[] itemWindows = Enumerable.Range(0, 7).Select(i => ItemWindow("ItemWindow" + i, canvas)).ToArray();
        // Inventory gets twelve entries: 0 to 6 are the seven windows, and 7 to 11 are five more
        // references to window 1, the RAM window. UIManager gets only the seven.
        inventory.ItemWindows = itemWindows.Concat(Enumerable.Repeat(itemWindows[1], 5)).ToArray();
        inventory.ButtonPref = ItemButton();
        inventory.UIScript = ui;
        inventory.InvRestr = invRestr;
        inventory.BuildBudgetTxt = Ui.Text("BuildBudget", canvas);
        inventory.BuildPowerTxt = Ui.Text("BuildPower", canvas);
        inventory.AllPCSlotMover = Ui.Make("AllPCSlots", canvas);
        // This MoveTowards is the one read back later for ui.PCSlotMover, so both hold the same
        // component.
        inventory.AllPCSlotMover.AddComponent<MoveTowards>();

        GameObject[] slotParents = new GameObject[3];
        GameObject[][] slots = new GameObject[3][];
        inventory.PCRestr = new PCRestrictions[3];
        for (int pc = 0; pc < 3; pc++)
        {
            slotParents[pc] = Ui.Make("PC" + pc + "Slots", inventory.AllPCSlotMover.transform);
            // Each PC gets twelve slots, with SlotIndex 0 to 11.
            slots[pc] = Enumerable.Range(0, 12).Select(i => Slot(i, slotParents[pc].transform)).ToArray();
            PCRestrictions restr = slotParents[pc].AddComponent<PCRestrictions>();
            restr.SlotsInfo = slots[pc].Select(s => s.GetComponent<SlotInfo>()).ToArray();
            // Skip(7) leaves slots 7 to 11, five of them, the same count as entries 7 to 11 of
            // inventory.ItemWindows; each goes through Ui.Hidden before it is stored.
            restr.AdditionalRAMSlots = slots[pc].Skip(7).Select(Ui.Hidden).ToArray();
            inventory.PCRestr[pc] = restr;
        }
        // These are the same slot arrays that SlotsInfo was read from.
        inventory.PCSlots0 = slots[0];
        inventory.PCSlots1 = slots[1];
        inventory.PCSlots2 = slots[2];

        Transform pictures = Ui.Make("PCs", canvas).transform;
        // A single RepresentPC on the PCs parent holds the picture fields of all three PCs.
        RepresentPC represent = pictures.gameObject.AddComponent<RepresentPC>();
        inventory.PCRepr = represent;
        represent.EmptyCase = new Sprite("EmptyCase");
        MoveScale[] pcPictures = new MoveScale[3];
        for (int pc = 0; pc < 3; pc++)
        {
            // Each PC's picture is built inside its MoveScale, and the same array is later given
            // to ui.PCRMoveScale.
            pcPictures[pc] = Ui.ScaleWindow<MoveScale>("PC" + pc, pictures);
            Picture(represent, pc, pcPictures[pc].transform);
        }

        // The specs window comes before the overclock manager and UIManager, because both store a
        // reference to it.
        SpecsManager specs = SpecsWindow(canvas);
        Cash cash = Ui.Add<Cash>("Cash", canvas);
        // Host.BuildScreen prints this text as the cash.
        cash.cashText = Ui.Text("CashText", cash.transform);

        OverclockManager overclock = Ui.Add<OverclockManager>("OverclockManager", canvas);
        overclock.InventoryScript = inventory;
        overclock.PartSpecsScript = specs;
        overclock.MoveScript = Ui.ScaleWindow("OverclockWindow", canvas);
        Transform ocWindow = overclock.MoveScript.transform;
        overclock.OverclockBoostTxt = Ui.Make("OverclockBoost", ocWindow);
        overclock.OCPartNametxt = Ui.Text("PartName", ocWindow);
        overclock.OCInfotxt = Ui.Text("Info", ocWindow);
        overclock.OCChancetxt = Ui.Text("Chance", ocWindow);
        overclock.OCTDPtxt = Ui.Text("TDP", ocWindow);
        overclock.OCAmmount = Ui.Add<InputField>("Amount", ocWindow);
        overclock.OCSlider = Ui.Add<Slider>("Slider", ocWindow);
        // The Won and Lost marks are both hidden at the start.
        overclock.WonOverclock = Ui.Hidden(Ui.Make("Won", ocWindow));
        overclock.LostOverclock = Ui.Hidden(Ui.Make("Lost", ocWindow));
        overclock.GreenColor = Color.green;
        overclock.RedColor = Color.red;

        // The menu is built here because Calendar stores it in date.DropDownScript.
        Dropdown1 menu = Menu(canvas);
        UnboxManager unbox = Ui.Add<UnboxManager>("UnboxManager", canvas);
        unbox.InventoryScript = inventory;
        unbox.UnboxIcon = Ui.Make("UnboxIcon", canvas);
        unbox.CrateCountTxt = Ui.Text("CrateCount", unbox.UnboxIcon.transform);
        RecheckPackagesScript packages = unbox.UnboxIcon.AddComponent<RecheckPackagesScript>();
        // UnboxManager and RecheckPackagesScript share one crate-count Text, which
        // Host.BuildScreen prints as Crates.
        packages.CrateCountTxt = unbox.CrateCountTxt;
        // The Date is made before the sell manager, which stores it in sell.DateScript.
        Date date = Calendar(canvas, menu, packages);

        SellManager sell = Ui.Add<SellManager>("SellManager", canvas);
        sell.SellWindowAnim = Ui.ScaleWindow("SellWindow", canvas);
        sell.DateScript = date;
        sell.moneyYouGetForSelling = Ui.Text("YouGet", sell.SellWindowAnim.transform);
        sell.marketPricetxt = Ui.Text("MarketPrice", sell.SellWindowAnim.transform);
        sell.InvScript = inventory;
        sell.CashScript = cash;

        ui.InvRestr = invRestr;
        ui.SellScript = sell;
        ui.InventoryScript = inventory;
        ui.PCRMoveScale = pcPictures;
        // This makes three panels, PC0Panel to PC2Panel.
        ui.PCPanelMove = Enumerable.Range(0, 3).Select(i => Ui.ScaleWindow("PC" + i + "Panel", canvas)).ToArray();
        ui.PCSlotsParents = slotParents;
        ui.ItemWindows = itemWindows;
        ui.PCSlotMover = inventory.AllPCSlotMover.GetComponent<MoveTowards>();
        // GetComponent returns the MoveTowards that SpecsWindow's window already carries, so no
        // second one is made.
        ui.PartSpecsWindowAnim = specs.GetComponent<MoveTowards>();
        ui.CompareSpecsWindowAnim = Ui.Window<MoveTowards>("CompareSpecs", canvas);
        ui.PartSpecsScript = specs;
        ui.OCScript = overclock;
        // This makes one window per PC, ExtraRAM0 to ExtraRAM2.
        ui.AdditionalRamAnim = Enumerable.Range(0, 3).Select(i => Ui.ScaleWindow("ExtraRAM" + i, canvas)).ToArray();
        ui.BuildInfo = Ui.ScaleWindow("BuildInfo", canvas);
        ui.BackButton = Ui.ScaleWindow("BackButton", canvas);
        ui.LoadBackupConfirm = Ui.Hidden(Ui.Make("LoadBackupConfirm", canvas));
        ui.LoadBackupTxt = Ui.Text("LoadBackupText", canvas);

        // The box animator sits on a hidden object and gets two name texts as children.
        unbox.BoxAnim = Ui.Hidden(Ui.Make("Box", canvas)).AddComponent<Animator>();
        Ui.Text("CheapName", unbox.BoxAnim.transform);
        Ui.Text("DearName", unbox.BoxAnim.transform);
        // Box1PartAnim and PartFromBox are the same object. Its Front and Panel images repeat the
        // layout of a part frame's first two children.
        unbox.Box1PartAnim = Ui.Hidden(Ui.Make("PartFromBox", canvas)).AddComponent<Animator>();
        unbox.Box1PartAnim.gameObject.AddComponent<Image>();
        Ui.Image("Front", unbox.Box1PartAnim.transform);
        Ui.Image("Panel", unbox.Box1PartAnim.transform);
        unbox.PartFromBox = unbox.Box1PartAnim.gameObject;
        unbox.OpenBoxConfirm = Ui.Hidden(Ui.Make("OpenBoxConfirm", canvas));
        unbox.BoxAnimBackground1 = Ui.Hidden(Ui.Make("BoxBackground1", canvas));
        unbox.BoxAnimBackground2 = Ui.Hidden(Ui.Make("BoxBackground2", canvas));
        unbox.ScreenTint = Ui.Hidden(Ui.Make("ScreenTint", canvas));
        // These are three separate sound objects, all under the unbox manager.
        unbox.UnboxingSound1a = Ui.Sound(unbox.transform);
        unbox.UnboxingSound1b = Ui.Sound(unbox.transform);
        unbox.UnboxingSound2b = Ui.Sound(unbox.transform);

        // GetComponent reads the ItemPrefabs component from the object made at the top of Build.
        Ui.Add<IAPManager>("IAPManager", canvas).ItemPref = itemPrefabs.GetComponent<ItemPrefabs>();
    }

    static GameObject ItemWindow(string name, Transform parent)
    {
        GameObject window = Ui.Make(name, parent);
        window.AddComponent<Image>();
        window.AddComponent<MoveTowards>();
        // Viewport is child 0 and its Content is child 0 of Viewport, the path Host.BuildScreen
        // walks with GetChild(0).GetChild(0).
        Ui.Make("Content", Ui.Make("Viewport", window.transform).transform);
        return window;
    }

    // An inventory button: 0 background, 1 the part's frame, 2 its name, 3 the enhanced mark.
    static GameObject ItemButton()
    {
        // The button is made without a parent and is returned through Loop.Asset.
        GameObject button = new GameObject("ItemButton");
        button.AddComponent<Image>();
        button.AddComponent<Button>();
        ItemBox box = button.AddComponent<ItemBox>();
        box.RedColor = Color.red;
        box.NormalColor = Color.white;
        // Background is made first so that Frame is child 1; Host.BuildScreen reads the ItemFrame
        // from there.
        Ui.Image("Background", button.transform);
        Frame(button.transform);
        Ui.Text("Name", button.transform);
        Ui.Hidden(Ui.Image("Enhanced", button.transform).gameObject);
        return Loop.Asset(button);
    }

    // A part's frame, with the case's front and panel pictures as children 0 and 1.
    static ItemFrame Frame(Transform parent)
    {
        GameObject frame = Ui.Make("Frame", parent);
        frame.AddComponent<Image>();
        ItemFrame itemFrame = frame.AddComponent<ItemFrame>();
        // The frame and both of its pictures each carry a DeactivateSelf. Frame is shared by the
        // inventory button, the PC slot and the specs window.
        frame.AddComponent<DeactivateSelf>();
        Ui.Image("Front", frame.transform).gameObject.AddComponent<DeactivateSelf>();
        Ui.Image("Panel", frame.transform).gameObject.AddComponent<DeactivateSelf>();
        return itemFrame;
    }

    // A PC slot: 0 the part's frame, 1 its remove button, 2 the enhanced mark.
    static GameObject Slot(int index, Transform parent)
    {
        GameObject slot = Ui.Make("Slot" + index, parent);
        slot.AddComponent<Image>();
        slot.AddComponent<Button>();
        // SlotIndex matches the slot's position in its PC's array, 0 to 11.
        slot.AddComponent<SlotInfo>().SlotIndex = index;
        Frame(slot.transform);
        Ui.Make("Remove", slot.transform);
        Ui.Hidden(Ui.Image("Enhanced", slot.transform).gameObject);
        return slot;
    }

    // The pictured parts of one PC, as RepresentPC reads them.
    static void Picture(RepresentPC represent, int pc, Transform parent)
    {
        // Of the fifteen part images, this code sets only 12, 13 and 14 active. Only 13 and 14
        // also get DeactivateSelf.
        GameObject[] parts = Ui.Images("Part", 15, parent);
        parts[12].SetActive(true);
        foreach (GameObject side in new[] { parts[13], parts[14] })
        {
            side.SetActive(true);
            side.AddComponent<DeactivateSelf>();
        }
        GameObject[] cpus = Ui.Images("CPU", 9, parent);
        GameObject[] sockets = Ui.Images("Socket", 4, parent);
        GameObject[] rams = Ui.Images("RAMs", 4, parent);
        // The four RAM groups get six images each, twenty-four in all, and each image is set
        // active; the groups themselves are not.
        foreach (GameObject group in rams) Ui.Images("RAM", 6, group.transform).ToList().ForEach(r => r.SetActive(true));
        GameObject[] gpus = Ui.Images("GPU", 2, parent);
        GameObject[] datas = Ui.Images("DATA", 3, parent);
        // Any pc value other than 0 or 1 falls to default and fills the third PC's fields; Build
        // passes only 0 to 2.
        switch (pc)
        {
            case 0:
                represent.PCOneParts = parts; represent.InsertedCPUs1 = cpus; represent.InsertedSockets1 = sockets;
                represent.InsertedRAMs1 = rams; represent.InsertedGPUs1 = gpus; represent.InsertedDATAs1 = datas;
                break;
            case 1:
                represent.PCTwoParts = parts; represent.InsertedCPUs2 = cpus; represent.InsertedSockets2 = sockets;
                represent.InsertedRAMs2 = rams; represent.InsertedGPUs2 = gpus; represent.InsertedDATAs2 = datas;
                break;
            default:
                represent.PCThreeParts = parts; represent.InsertedCPUs3 = cpus; represent.InsertedSockets3 = sockets;
                represent.InsertedRAMs3 = rams; represent.InsertedGPUs3 = gpus; represent.InsertedDATAs3 = datas;
                break;
        }
    }

    static SpecsManager SpecsWindow(Transform parent)
    {
        // The SpecsManager goes on the object whose MoveTowards Build later reads as
        // ui.PartSpecsWindowAnim.
        SpecsManager specs = Ui.Window<MoveTowards>("PartSpecs", parent).gameObject.AddComponent<SpecsManager>();
        Transform window = specs.transform;
        Transform picture = Ui.Make("Picture", window).transform;
        specs.itemFrame = Frame(picture);
        // The picture's children are Frame at 0, Blank at 1 and Enhanced at 2. These are the
        // positions of a slot's frame, remove button and enhanced mark, with Blank in the remove
        // button's place.
        Ui.Make("Blank", picture);
        Ui.Hidden(Ui.Image("Enhanced", picture).gameObject);
        specs.SpecsPart1 = Ui.Make("Parameters", window);
        specs.SpecsPart2 = Ui.Make("Values", window);
        // This builds five rows under two parents that share the names Row0 to Row4. Row i under
        // Parameters holds an icon and a parameter text; row i under Values holds one value text.
        for (int i = 0; i < 5; i++)
        {
            GameObject row = Ui.Make("Row" + i, specs.SpecsPart1.transform);
            Ui.Image("Icon", row.transform);
            Ui.Text("Parameter", row.transform);
            Ui.Text("Value", Ui.Make("Row" + i, specs.SpecsPart2.transform).transform);
        }
        specs.PriceTxt = Ui.Text("Price", window);
        specs.PowerSpectxt = Ui.Text("Power", window);
        specs.OverclockCompatibleB = Ui.Make("Overclock", window);
        specs.OverclockIncompatibleB = Ui.Make("NoOverclock", window);
        specs.UninsertableB = Ui.Make("Uninsertable", window);
        specs.UnremovableB = Ui.Make("Unremovable", window);
        // Both info windows are InfoTextAnim pieces inside the specs window.
        specs.GeneralInfoAnim2 = Ui.ScaleWindow<InfoTextAnim>("GeneralInfo", window);
        specs.SelectedInfoAnim2 = Ui.ScaleWindow<InfoTextAnim>("SelectedInfo", window);
        return specs;
    }

    // The menu: child 0 its container, whose child 1 is the Benchmark entry.
    public static Dropdown1 Menu(Transform parent)
    {
        Dropdown1 menu = Ui.Add<Dropdown1>("Menu", parent);
        Transform container = Ui.Make("Container", menu.transform).transform;
        // A scale of (1, 0, 1) collapses the container vertically only.
        container.localScale = new Vector3(1, 0, 1);
        foreach (string entry in new[] { "Store", "Benchmark", "Web", "Email", "Quit" }) Ui.Add<Button>(entry, container);
        // The door animator's object is placed under the given parent, not under the menu, and
        // goes through Ui.Hidden.
        menu.doorAnim = Ui.Hidden(Ui.Make("Door", parent)).AddComponent<Animator>();
        menu.SwooshSound = Ui.Sound(menu.transform);
        return menu;
    }

    static Date Calendar(Transform parent, Dropdown1 menu, RecheckPackagesScript packages)
    {
        GameObject strip = Ui.Make("Date", parent);
        // The strip gets Background, Left and Right as children 0 to 2, and then the Viewport.
        strip.AddComponent<ScrollRect>();
        Date date = strip.AddComponent<Date>();
        Ui.Make("Background", strip.transform);
        Ui.Make("Left", strip.transform);
        Ui.Make("Right", strip.transform);
        date.DateContent = Ui.Make("Content", Ui.Make("Viewport", strip.transform).transform);
        // The day is made with a null parent, and its result from Loop.Asset becomes DayPrefab.
        // Its Today child goes through Ui.Hidden.
        GameObject day = Ui.Make("Day", null);
        day.AddComponent<Image>();
        Ui.Hidden(Ui.Make("Today", day.transform));
        date.DayPrefab = Loop.Asset(day);
        // This is a thirteen-entry table with 0 at index 0, so months 1 to 12 index it directly;
        // monthExample[2] is 28, and the table holds no leap day.
        date.monthExample = new[] { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        date.BenchLogo = Enumerable.Range(0, 24).Select(i => new Sprite("BenchLogo" + i)).ToArray();
        xyScaleAnim calendar = Ui.ScaleWindow("Calendar", parent);
        // The calendar goes through Ui.Hidden and starts at zero scale, like the benchmark
        // windows.
        date.Calendar = Ui.Hidden(calendar.gameObject);
        calendar.transform.localScale = new Vector3(0, 0, 1);
        Ui.Make("Days", calendar.transform);
        Ui.Text("Year", calendar.transform);
        Ui.Text("Month", calendar.transform);
        // Host.BuildScreen prints this DateText as the date.
        date.yearText = Ui.Text("DateText", parent);
        date.ShipmentText = Ui.Text("Text", Ui.Make("Shipment", parent).transform);
        date.DropDownScript = menu;
        date.RecheckPackages = packages;
        date.Mail = Ui.Hidden(Ui.Make("Mail", parent));
        date.RateWindow = Ui.Hidden(Ui.Make("RateWindow", parent));
        return date;
    }
}
