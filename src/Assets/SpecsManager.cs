/*
 * Fills a specifications panel for one computer part. It reads the part from a slot, shows badges,
 * sets the preview frame and writes label/value pairs for that part's type. PartSpecs reads the
 * part in child 0 of the slot and picks its badges from the slot's interactable flag.
 * PartUninsertableSpecs reads the part in child 1 and always shows the uninsertable badge. Both
 * methods reuse one set of row objects, so every call first reactivates all rows and then hides
 * the ones the part type does not use. The Compare overloads colour a pair of texts, and three
 * helpers turn type strings into ordered integers.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpecsManager : MonoBehaviour {
    /// <summary>
    /// Both animators get GoBackForward on every call of either public method, before the rows are
    /// filled.
    /// </summary>
    public InfoTextAnim GeneralInfoAnim2, SelectedInfoAnim2;
    /// <summary>
    /// Row containers. In SpecsPart1, each child's child 1 holds the label Text; in SpecsPart2,
    /// each child's child 0 holds the value Text. Child index i in both is the same row.
    /// </summary>
    public GameObject SpecsPart1, SpecsPart2;
    public Text PriceTxt, PowerSpectxt;
    /// <summary>
    /// Compare uses these: GreenColor marks the larger or true side, RedColor the other side, and
    /// NeutralColor a tie.
    /// </summary>
    public Color RedColor, NeutralColor, GreenColor;
    /// <summary>
    /// Preview frame: its item is replaced on each call; its children 0 and 1 carry the case front
    /// and panel sprites.
    /// </summary>
    public ItemFrame itemFrame;
    /// <summary>
    /// Status badges. Each public method switches all four off and then turns on exactly one.
    /// </summary>
    public GameObject OverclockCompatibleB, OverclockIncompatibleB, UninsertableB, UnremovableB;

    public void PartSpecs(GameObject Slot)
    {
        // Clear both overlay sprites first, so a non-case part does not keep the front/panel
        // images of a case shown earlier.
        itemFrame.transform.GetChild(0).GetComponent<Image>().sprite = null;
        itemFrame.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        itemFrame.transform.GetChild(1).GetComponent<Image>().sprite = null;
        itemFrame.transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();

        // The part shown here comes from the ItemFrame in the slot's first child;
        // PartUninsertableSpecs uses the second child instead.
        Item selectedObj = Slot.transform.GetChild(0).GetComponent<ItemFrame>().item;
        itemFrame.item = selectedObj;

        // Reset every badge, so a badge from the previous selection never stays visible next to
        // the new one.
        OverclockCompatibleB.SetActive(false);
        OverclockIncompatibleB.SetActive(false);
        UninsertableB.SetActive(false);
        UnremovableB.SetActive(false);

        // An interactable slot gets an overclock badge. A non-interactable slot gets only the
        // unremovable badge, whatever the part type.
        if (Slot.GetComponent<SlotInfo>().interactable)
        {
            // Type codes 0, 1 and 5 (cast below to GPU, RAM and CPU) count as overclock
            // compatible; every other code gets the incompatible badge.
            if (selectedObj.type == 0 || selectedObj.type == 1 || selectedObj.type == 5)
            {
                OverclockCompatibleB.SetActive(true);
            }
            else
            {
                OverclockIncompatibleB.SetActive(true);
            }
        } else
        {
            UnremovableB.SetActive(true);
        }

        // Runs after the new item is assigned at the line above, so the frame rechecks the current
        // item and not the old one.
        itemFrame.Recheck();

        // Only type 6 is cast to PCCASE. The cast throws if an item's type code does not match its
        // runtime class; the same holds for every cast in the switch below.
        if (selectedObj.type == 6)
        {
            var SCase = (PCCASE)selectedObj;
            itemFrame.transform.GetChild(0).GetComponent<Image>().sprite = SCase.spriteFront;
            itemFrame.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
            itemFrame.transform.GetChild(1).GetComponent<Image>().sprite = SCase.spritePanel;
            itemFrame.transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
        }

        // Sized 6, but the switch writes only indices 0–4, so index 5 is filled and reactivated by
        // the loop and then left with its earlier text.
        Text[] parameter = new Text[6];
        Text[] value = new Text[6];
        Text[] insertedValue = new Text[6];

        GeneralInfoAnim2.GoBackForward();
        SelectedInfoAnim2.GoBackForward();

        // Reactivate every row first, because an earlier call may have hidden rows that this part
        // type needs. The loop stops at the first index where SpecsPart2 has no child. If
        // SpecsPart1 has fewer children, parameter[i] stays null. The switch needs both containers
        // to have at least five children.
        for (int i = 0; i < parameter.Length; i++)
        {
            if (SpecsPart1.transform.childCount > i)
            {
                parameter[i] = SpecsPart1.transform.GetChild(i).GetChild(1).GetComponent<Text>();
                parameter[i].transform.parent.gameObject.SetActive(true);
            }
            if (SpecsPart2.transform.childCount > i)
            {
                value[i] = SpecsPart2.transform.GetChild(i).GetChild(0).GetComponent<Text>();
                value[i].transform.parent.gameObject.SetActive(true);
            } else
            {
                break;
            }
        }

        // Each case writes labels and values into rows 0–4 and hides the rows it does not use. A
        // type value outside 0–6 matches no case, so every row stays active with its old text and
        // the price and power texts keep their earlier values.
        switch (selectedObj.type)
        {
            case 0:
                {
                    var SGPU = (GPU)selectedObj;

                    parameter[0].text = "VRAM: ";
                    value[0].text = SGPU.VRAM + " MB";

                    parameter[1].text = "Clock speed: ";
                    value[1].text = SGPU.ClockSpeed + " MHz";

                    parameter[2].text = "Shader cores: ";
                    value[2].text = "" + SGPU.ShaderCores;

                    parameter[3].text = "Bandwith: ";
                    value[3].text = (SGPU.Bandwidth) + " GB/s";

                    parameter[4].text = "Memory type: ";
                    value[4].text = SGPU.MemoryType + "";

                    PriceTxt.text = "Price: " + SGPU.boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + SGPU.power + " W";
                    break;
                }
            // RAM has three specs, so rows 3 and 4 are hidden. It is safe to hide them before the
            // cast, because the cast cannot change which rows exist.
            case 1:
                {
                    parameter[3].transform.parent.gameObject.SetActive(false);
                    value[3].transform.parent.gameObject.SetActive(false);
                    parameter[4].transform.parent.gameObject.SetActive(false);
                    value[4].transform.parent.gameObject.SetActive(false);

                    var SRAM = (RAM)selectedObj;

                    parameter[0].text = "Type: ";
                    value[0].text = (SRAM.Type) + "";

                    parameter[1].text = "Capacity: ";
                    value[1].text = SRAM.Capacity + " GB";

                    parameter[2].text = "Frequency: ";
                    value[2].text = SRAM.Frequency + " MHz";

                    PriceTxt.text = "Price: " + SRAM.boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + SRAM.power + " W";
                    break;
                }
            case 2:
                {
                    var SMOBO = (MOBO)selectedObj;

                    parameter[0].text = "Overclock Boost: ";
                    // Boolean specs are shown as "+" for true and "-" for false; the CPU case uses
                    // the same rule.
                    if (SMOBO.CPUOverclocking)
                    {
                        value[0].text = "+";
                    }
                    else
                    {
                        value[0].text = "-";
                    }

                    parameter[1].text = "CPU Socket: ";
                    value[1].text = SMOBO.CPUSocket + "";

                    parameter[2].text = "DIMMs: ";
                    value[2].text = "" + SMOBO.DIMMs;

                    parameter[3].text = "DIMM type: ";
                    value[3].text = SMOBO.DIMMType + "";

                    parameter[4].text = "SATA: ";
                    value[4].text = SMOBO.SATA + "";

                    PriceTxt.text = "Price: " + SMOBO.boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + SMOBO.power + " W";
                    break;
                }
            case 3:
                {
                    var SDATA = (DATA)selectedObj;

                    parameter[0].text = "Type: ";
                    value[0].text = SDATA.Type + " ";

                    parameter[1].text = "Storage: ";
                    // StorageInGB only picks the unit and does not convert the number: Storage 500
                    // with the flag true shows "500 GB", and Storage 2 with it false shows "2 TB".
                    if (SDATA.StorageInGB)
                    {
                        value[1].text = SDATA.Storage + " GB";
                    }
                    else
                    {
                        value[1].text = SDATA.Storage + " TB";
                    }

                    parameter[2].text = "Speed: ";
                    // The unit depends on an exact, case-sensitive match of Type with "HDD": for
                    // example, "HDD" with Speed 7200 gives "7200 RPM", and any other type string
                    // gives "… Mb/s".
                    if (SDATA.Type == "HDD")
                    {
                        value[2].text = SDATA.Speed + " RPM";
                    }
                    else
                    {
                        value[2].text = SDATA.Speed + " Mb/s";
                    }

                    parameter[3].transform.parent.gameObject.SetActive(false);
                    value[3].transform.parent.gameObject.SetActive(false);
                    parameter[4].transform.parent.gameObject.SetActive(false);
                    value[4].transform.parent.gameObject.SetActive(false);

                    PriceTxt.text = "Price: " + SDATA.boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + SDATA.power + " W";
                    break;
                }
            case 4:
                {
                    // For a power supply, its wattage is the only spec row, so the separate power
                    // line is blanked rather than repeating the same value.
                    var SPSU = (PSU)selectedObj;

                    parameter[0].text = "Power: ";
                    value[0].text = SPSU.power + " W";

                    parameter[1].transform.parent.gameObject.SetActive(false);
                    value[1].transform.parent.gameObject.SetActive(false);
                    parameter[2].transform.parent.gameObject.SetActive(false);
                    value[2].transform.parent.gameObject.SetActive(false);
                    parameter[3].transform.parent.gameObject.SetActive(false);
                    value[3].transform.parent.gameObject.SetActive(false);
                    parameter[4].transform.parent.gameObject.SetActive(false);
                    value[4].transform.parent.gameObject.SetActive(false);

                    PriceTxt.text = "Price: " + SPSU.boughtPrice + " $";
                    PowerSpectxt.text = "";
                    break;
                }
            case 5:
                {
                    var SCPU = (CPU)selectedObj;

                    parameter[0].text = "Hyperthreading: ";
                    if (SCPU.Hyperthreading == true)
                    {
                        value[0].text = "+";
                    }
                    else
                    {
                        value[0].text = "-";
                    }

                    parameter[1].text = "Turbo boost: ";
                    if (SCPU.TurboBoost == true)
                    {
                        value[1].text = "+";
                    }
                    else
                    {
                        value[1].text = "-";
                    }

                    parameter[2].text = "Cores: ";
                    value[2].text = "" + SCPU.Cores;

                    parameter[3].text = "Clock speed: ";
                    value[3].text = (SCPU.ClockSpeed) + " GHz";

                    parameter[4].text = "Socket: ";
                    value[4].text = SCPU.Socket + "";

                    PriceTxt.text = "Price: " + SCPU.boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + SCPU.power + " W";
                    break;
                }
            // A case has no spec rows. All five rows are hidden, and only the price is written;
            // the case images were already set above the switch.
            case 6:
                {
                    parameter[0].transform.parent.gameObject.SetActive(false);
                    value[0].transform.parent.gameObject.SetActive(false);
                    parameter[1].transform.parent.gameObject.SetActive(false);
                    value[1].transform.parent.gameObject.SetActive(false);
                    parameter[2].transform.parent.gameObject.SetActive(false);
                    value[2].transform.parent.gameObject.SetActive(false);
                    parameter[3].transform.parent.gameObject.SetActive(false);
                    value[3].transform.parent.gameObject.SetActive(false);
                    parameter[4].transform.parent.gameObject.SetActive(false);
                    value[4].transform.parent.gameObject.SetActive(false);

                    var SPCCASE = (PCCASE)selectedObj;
                    PriceTxt.text = "Price: " + SPCCASE.boughtPrice + " $";
                    PowerSpectxt.text = "";
                    break;
                }
        }
    }

    /// <summary>
    /// Same display as PartSpecs, with three differences: the part comes from the slot's second
    /// child, the interactable flag is not read, and the uninsertable badge is always the one
    /// shown.
    /// </summary>
    public void PartUninsertableSpecs(GameObject Slot)
    {
        // The badge is set before anything else here, whereas PartSpecs picks its badge after
        // reading the item.
        OverclockCompatibleB.SetActive(false);
        OverclockIncompatibleB.SetActive(false);
        UnremovableB.SetActive(false);
        UninsertableB.SetActive(true);

        // Same clearing as in PartSpecs: the case overlays must be emptied before a part that is
        // not a case is shown.
        itemFrame.transform.GetChild(0).GetComponent<Image>().sprite = null;
        itemFrame.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        itemFrame.transform.GetChild(1).GetComponent<Image>().sprite = null;
        itemFrame.transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();

        // Reads child 1 of the slot, so the slot needs at least two children, each with an
        // ItemFrame that holds a non-null item.
        Item insertedObj = Slot.transform.GetChild(1).GetComponent<ItemFrame>().item;
        itemFrame.item = insertedObj;

        itemFrame.Recheck();

        if (insertedObj.type == 6)
        {
            var SCase = (PCCASE)insertedObj;
            itemFrame.transform.GetChild(0).GetComponent<Image>().sprite = SCase.spriteFront;
            itemFrame.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
            itemFrame.transform.GetChild(1).GetComponent<Image>().sprite = SCase.spritePanel;
            itemFrame.transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
        }

        Text[] parameter = new Text[6];
        Text[] value = new Text[6];
        Text[] insertedValue = new Text[6];

        GeneralInfoAnim2.GoBackForward();
        SelectedInfoAnim2.GoBackForward();

        // Same row reactivation and same limits as in PartSpecs: the loop stops where SpecsPart2
        // runs out of children, and rows 0–4 must exist in both containers.
        for (int i = 0; i < parameter.Length; i++)
        {
            if (SpecsPart1.transform.childCount > i)
            {
                parameter[i] = SpecsPart1.transform.GetChild(i).GetChild(1).GetComponent<Text>();
                parameter[i].transform.parent.gameObject.SetActive(true);
            }
            if (SpecsPart2.transform.childCount > i)
            {
                value[i] = SpecsPart2.transform.GetChild(i).GetChild(0).GetComponent<Text>();
                value[i].transform.parent.gameObject.SetActive(true);
            }
            else
            {
                break;
            }
        }

        // This switch matches the one in PartSpecs case by case, so a change to how one part type
        // is shown must be made in both methods.
        switch (insertedObj.type)
        {
            case 0:
                {
                    var SGPU = (GPU)insertedObj;

                    parameter[0].text = "VRAM: ";
                    value[0].text = SGPU.VRAM + " MB";

                    parameter[1].text = "Clock speed: ";
                    value[1].text = SGPU.ClockSpeed + " MHz";

                    parameter[2].text = "Shader cores: ";
                    value[2].text = "" + SGPU.ShaderCores;

                    parameter[3].text = "Bandwith: ";
                    value[3].text = (SGPU.Bandwidth) + " GB/s";

                    parameter[4].text = "Memory type: ";
                    value[4].text = SGPU.MemoryType + "";

                    PriceTxt.text = "Price: " + SGPU.boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + SGPU.power + " W";
                    break;
                }
            case 1:
                {
                    parameter[3].transform.parent.gameObject.SetActive(false);
                    value[3].transform.parent.gameObject.SetActive(false);
                    parameter[4].transform.parent.gameObject.SetActive(false);
                    value[4].transform.parent.gameObject.SetActive(false);

                    var SRAM = (RAM)insertedObj;

                    parameter[0].text = "Type: ";
                    value[0].text = (SRAM.Type) + "";

                    parameter[1].text = "Capacity: ";
                    value[1].text = SRAM.Capacity + " GB";

                    parameter[2].text = "Frequency: ";
                    value[2].text = SRAM.Frequency + " MHz";

                    PriceTxt.text = "Price: " + SRAM.boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + SRAM.power + " W";
                    break;
                }
            case 2:
                {
                    var SMOBO = (MOBO)insertedObj;

                    parameter[0].text = "Overclock Boost: ";
                    if (SMOBO.CPUOverclocking)
                    {
                        value[0].text = "+";
                    }
                    else
                    {
                        value[0].text = "-";
                    }

                    parameter[1].text = "CPU Socket: ";
                    value[1].text = SMOBO.CPUSocket + "";

                    parameter[2].text = "DIMMs: ";
                    value[2].text = "" + SMOBO.DIMMs;

                    parameter[3].text = "DIMM type: ";
                    value[3].text = SMOBO.DIMMType + "";

                    parameter[4].text = "SATA: ";
                    value[4].text = SMOBO.SATA + "";

                    PriceTxt.text = "Price: " + SMOBO.boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + SMOBO.power + " W";
                    break;
                }
            case 3:
                {
                    var SDATA = (DATA)insertedObj;

                    parameter[0].text = "Type: ";
                    value[0].text = SDATA.Type + " ";

                    parameter[1].text = "Storage: ";
                    if (SDATA.StorageInGB)
                    {
                        value[1].text = SDATA.Storage + " GB";
                    }
                    else
                    {
                        value[1].text = SDATA.Storage + " TB";
                    }

                    parameter[2].text = "Speed: ";
                    if (SDATA.Type == "HDD")
                    {
                        value[2].text = SDATA.Speed + " RPM";
                    }
                    else
                    {
                        value[2].text = SDATA.Speed + " Mb/s";
                    }

                    parameter[3].transform.parent.gameObject.SetActive(false);
                    value[3].transform.parent.gameObject.SetActive(false);
                    parameter[4].transform.parent.gameObject.SetActive(false);
                    value[4].transform.parent.gameObject.SetActive(false);

                    PriceTxt.text = "Price: " + SDATA.boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + SDATA.power + " W";
                    break;
                }
            case 4:
                {
                    var SPSU = (PSU)insertedObj;

                    parameter[0].text = "Power: ";
                    value[0].text = SPSU.power + " W";

                    parameter[1].transform.parent.gameObject.SetActive(false);
                    value[1].transform.parent.gameObject.SetActive(false);
                    parameter[2].transform.parent.gameObject.SetActive(false);
                    value[2].transform.parent.gameObject.SetActive(false);
                    parameter[3].transform.parent.gameObject.SetActive(false);
                    value[3].transform.parent.gameObject.SetActive(false);
                    parameter[4].transform.parent.gameObject.SetActive(false);
                    value[4].transform.parent.gameObject.SetActive(false);

                    PriceTxt.text = "Price: " + SPSU.boughtPrice + " $";
                    PowerSpectxt.text = "";
                    break;
                }
            case 5:
                {
                    var SCPU = (CPU)insertedObj;

                    parameter[0].text = "Hyperthreading: ";
                    if (SCPU.Hyperthreading == true)
                    {
                        value[0].text = "+";
                    }
                    else
                    {
                        value[0].text = "-";
                    }

                    parameter[1].text = "Turbo boost: ";
                    if (SCPU.TurboBoost == true)
                    {
                        value[1].text = "+";
                    }
                    else
                    {
                        value[1].text = "-";
                    }

                    parameter[2].text = "Cores: ";
                    value[2].text = "" + SCPU.Cores;

                    parameter[3].text = "Clock speed: ";
                    value[3].text = (SCPU.ClockSpeed) + " GHz";

                    parameter[4].text = "Socket: ";
                    value[4].text = SCPU.Socket + "";

                    PriceTxt.text = "Price: " + SCPU.boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + SCPU.power + " W";
                    break;
                }
            case 6:
                {
                    parameter[0].transform.parent.gameObject.SetActive(false);
                    value[0].transform.parent.gameObject.SetActive(false);
                    parameter[1].transform.parent.gameObject.SetActive(false);
                    value[1].transform.parent.gameObject.SetActive(false);
                    parameter[2].transform.parent.gameObject.SetActive(false);
                    value[2].transform.parent.gameObject.SetActive(false);
                    parameter[3].transform.parent.gameObject.SetActive(false);
                    value[3].transform.parent.gameObject.SetActive(false);
                    parameter[4].transform.parent.gameObject.SetActive(false);
                    value[4].transform.parent.gameObject.SetActive(false);

                    var SPCCASE = (PCCASE)insertedObj;
                    PriceTxt.text = "Price: " + SPCCASE.boughtPrice + " $";
                    PowerSpectxt.text = "";
                    break;
                }
        }
    }

    /// <summary>
    /// Colours a pair of numbers so that the higher one is green and the lower one is red. For
    /// example, selected 4 and inserted 8 gives a red selected text and a green inserted text, and
    /// 8 with 8 makes both neutral.
    /// </summary>
    void Compare(int selected, int inserted, Text selectedTxt, Text insertedTxt)
    {
        if (selected < inserted)
        {
            selectedTxt.color = RedColor;
            insertedTxt.color = GreenColor;
        }
        else if (selected > inserted)
        {
            selectedTxt.color = GreenColor;
            insertedTxt.color = RedColor;
        }
        else
        {
            selectedTxt.color = NeutralColor;
            insertedTxt.color = NeutralColor;
        }
    }

    /// <summary>
    /// Same rule for doubles. The comparison is exact, so 3.2 against 3.2000001 colours the texts
    /// and does not count as a tie. NaN on either side fails both tests and gives neutral.
    /// </summary>
    void Compare(double selected, double inserted, Text selectedTxt, Text insertedTxt)
    {
        if (selected < inserted)
        {
            selectedTxt.color = RedColor;
            insertedTxt.color = GreenColor;
        }
        else if (selected > inserted)
        {
            selectedTxt.color = GreenColor;
            insertedTxt.color = RedColor;
        }
        else
        {
            selectedTxt.color = NeutralColor;
            insertedTxt.color = NeutralColor;
        }
    }

    /// <summary>
    /// True counts as better: true against false makes the selected text green and the inserted
    /// text red. Both true or both false gives neutral colours.
    /// </summary>
    void Compare(bool selected, bool inserted, Text selectedTxt, Text insertedTxt)
    {
        if (selected == true && inserted == false)
        {
            selectedTxt.color = GreenColor;
            insertedTxt.color = RedColor;
        }
        else if (inserted == true && selected == false)
        {
            selectedTxt.color = RedColor;
            insertedTxt.color = GreenColor;
        }
        else
        {
            selectedTxt.color = NeutralColor;
            insertedTxt.color = NeutralColor;
        }
    }

    /// <summary>
    /// Maps a socket string to an integer, from 10 for "A" rising by one per case to 23 for "AM4",
    /// so larger means later in the list. The match is exact and case-sensitive. An unknown string
    /// or null goes to default, which logs an error and returns 0.
    /// </summary>
    int SocketIntReturn(string type)
    {
        int enumvalue = 0;
        switch (type)
        {
            case "A":
                enumvalue = 10;
                break;
            case "754":
                enumvalue = 11;
                break;
            case "939":
                enumvalue = 12;
                break;
            case "LGA775":
                enumvalue = 13;
                break;
            case "AM2":
                enumvalue = 14;
                break;
            case "AM2+":
                enumvalue = 15;
                break;
            case "LGA1366":
                enumvalue = 16;
                break;
            case "AM3":
                enumvalue = 17;
                break;
            case "LGA1156":
                enumvalue = 18;
                break;
            case "AM3+":
                enumvalue = 19;
                break;
            case "LGA1157":
                enumvalue = 20;
                break;
            case "LGA2011":
                enumvalue = 21;
                break;
            case "LGA1151":
                enumvalue = 22;
                break;
            case "AM4":
                enumvalue = 23;
                break;
            default:
                Debug.LogError("Kazkas chujovai su Slot tipais");
                break;
        }

        return enumvalue;
    }

    /// <summary>
    /// DDR and GDDR strings share one scale, 5 to 12. For example, "DDR4" gives 7 and "GDDR2" gives
    /// 8, so any GDDR value is above any DDR value. An unrecognised string logs an error and
    /// returns 0.
    /// </summary>
    int MemoryTypeIntReturn(string type)
    {
        int enumvalue = 0;
        switch (type)
        {
            case "DDR2":
                enumvalue = 5;
                break;
            case "DDR3":
                enumvalue = 6;
                break;
            case "DDR4":
                enumvalue = 7;
                break;
            case "GDDR2":
                enumvalue = 8;
                break;
            case "GDDR3":
                enumvalue = 9;
                break;
            case "GDDR4":
                enumvalue = 10;
                break;
            case "GDDR5":
                enumvalue = 11;
                break;
            case "GDDR5X":
                enumvalue = 12;
                break;
            default:
                Debug.LogError("Kazkas chujovai su Memory tipais");
                break;
        }

        return enumvalue;
    }

    /// <summary>
    /// "HDD" gives 5 and "SATA 1" to "SATA 3" give 6 to 8, so an HDD ranks below every SATA
    /// generation. Any other string, including a different spacing such as "SATA3", logs an error
    /// and returns 0.
    /// </summary>
    int SATAIntReturn(string type)
    {
        int enumvalue = 0;
        switch (type)
        {
            case "HDD":
                enumvalue = 5;
                break;
            case "SATA 1":
                enumvalue = 6;
                break;
            case "SATA 2":
                enumvalue = 7;
                break;
            case "SATA 3":
                enumvalue = 8;
                break;
            default:
                Debug.LogError("Kazkas chujovai su Memory tipais");
                break;
        }

        return enumvalue;
    }
}
