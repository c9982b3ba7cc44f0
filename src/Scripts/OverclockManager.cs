/*
 * Drives the overclock panel for the GPU, RAM or CPU in the selected PC slot. Overclock opens the
 * panel and sets the base clock from the part's catalogue entry and the headroom from the
 * motherboard. The slider and the input field both feed one offset, OC, into CountOverclockChance,
 * which shows the success chance and the estimated power. ConfirmOverclock then rolls against that
 * chance, and Overclock must run first because it fills part, SelectedSlot, infoBeforeOC, OCLimit
 * and Power.
 */
using UnityEngine;
using UnityEngine.UI;

public class OverclockManager : MonoBehaviour
{
    public GameObject OverclockBoostTxt;
    public Inventory InventoryScript;

    public Text OCPartNametxt;
    public Text OCInfotxt;
    public InputField OCAmmount;

    /// <summary>
    /// Base clock that the offset is added to, in MHz (a CPU's GHz times 1000). After Overclock it
    /// holds the catalogue clock, not the part's current clock.
    /// </summary>
    int infoBeforeOC;
    /// <summary>
    /// Largest offset the slider allows; at this offset the chance reaches 0%.
    /// </summary>
    int OCLimit;
    public Slider OCSlider;
    public SpecsManager PartSpecsScript;

    public Color GreenColor;
    public Color RedColor;


    int SelectedSlot;

    int OC;
    int chance;
    int Power;

    public Text OCChancetxt;
    public Text OCTDPtxt;

    public GameObject WonOverclock;
    public GameObject LostOverclock;

    public xyScaleAnim MoveScript;

    Item part;

    public void Overclock(Item Part)
    {
        SelectedSlot = InventoryScript.selectedSlot;

        part = Part;

        OverclockBoostTxt.SetActive(false);

        int referenceClock = 0;
        // The parameter is replaced by the item in the selected slot's frame, while the field part
        // keeps the argument that was passed in; later writes go through part.
        Part = InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item;
        MoveScript.GoForward();

        OCPartNametxt.text = Part.name;

        // Slot 2 of the selected PC is read as the motherboard. Its CPUOverclocking flag raises
        // the limit for all three part types.
        MOBO moboInUse = (MOBO)AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][2];

        switch (Part.type)
        {
            case 0: // GPU
                GPU gpu = (GPU)Part;
                OCInfotxt.text = "Clock Speed: ";
                infoBeforeOC = gpu.ClockSpeed;
                // Catalogue entries are looked up by type and index - 1, so index counts from 1.
                // The catalogue clock is the base, plus a fixed bonus when the part is Enhanced.
                GPU gpuexample = (GPU)AllItems.instance.allItems[gpu.type][gpu.index - 1];
                Power = gpuexample.power;
                if (!Part.Enhanced)
                {
                    referenceClock = gpuexample.ClockSpeed;
                }
                else
                {
                    referenceClock = gpuexample.ClockSpeed + 200;
                }
                if (moboInUse.CPUOverclocking)
                {
                    OCLimit = 160;
                    OverclockBoostTxt.SetActive(true);
                }
                else
                {
                    OCLimit = 140;
                }
                break;

            case 1: // ram
                RAM ram = (RAM)Part;
                OCInfotxt.text = "Frequency: ";
                infoBeforeOC = ram.Frequency;
                RAM ramexample = (RAM)AllItems.instance.allItems[ram.type][ram.index - 1];
                Power = ramexample.power;
                if (!Part.Enhanced)
                {
                    referenceClock = ramexample.Frequency;
                }
                else
                {
                    referenceClock = ramexample.Frequency + 300;
                }
                if (moboInUse.CPUOverclocking)
                {
                    OCLimit = 400;
                    OverclockBoostTxt.SetActive(true);
                }
                else
                {
                    OCLimit = 350;
                }
                break;

            case 5: // cpu
                CPU cpu = (CPU)Part;
                OCInfotxt.text = "Clock Speed: ";
                // CPU clocks are stored in GHz and handled here in MHz, e.g. 3.6 becomes 3600.
                infoBeforeOC = (int)(cpu.ClockSpeed * 1000);
                CPU cpuexample = (CPU)AllItems.instance.allItems[cpu.type][cpu.index - 1];
                Power = cpuexample.power;
                if (!Part.Enhanced)
                {
                    referenceClock = (int)(cpuexample.ClockSpeed * 1000);
                }
                else
                {
                    referenceClock = (int)(cpuexample.ClockSpeed * 1000) + 250;
                }
                if (moboInUse.CPUOverclocking)
                {
                    OCLimit = 600;
                    OverclockBoostTxt.SetActive(true);
                }
                else
                {
                    OCLimit = 450;
                }
                break;
            default:
                break;
        }

        OCSlider.value = 0;
        // Overwrites the current clock read in the switch, so the shown value and the offset start
        // from the reference clock. For a type other than 0, 1 or 5 this is 0.
        infoBeforeOC = referenceClock;
        OCAmmount.text = infoBeforeOC.ToString();

        Debug.Log("Reference clock: " + referenceClock + "; infoBeforeOC: " + infoBeforeOC);
        CountOverclockChance();
    }

    public void CountOverclockChance()
    {
        // write oc to inputfield
        OCAmmount.text = OC + infoBeforeOC + string.Empty;

        // Integer math: with OCLimit 600 and OC 300, 100 - 30000/600 = 50%, shown in black. OC 0
        // gives 100% in green.
        chance = 100 - ((100 * OC) / OCLimit);


        OCChancetxt.text = chance + "%";

      if(chance >= 80)
        {
            OCChancetxt.color = GreenColor;
        } else if(chance >= 50)
        {
            OCChancetxt.color = Color.black;
        } else OCChancetxt.color = RedColor;

        OCSlider.maxValue = OCLimit;

        WonOverclock.gameObject.SetActive(false);
        LostOverclock.gameObject.SetActive(false);

        int tdp = Power;

        // The CPU and GPU branches choose by slot index and the RAM branch by part type; any other
        // part keeps its base power. E.g. a CPU at 65 W with OC 300 shows 65 + 66 = 131 W.
        if(SelectedSlot == 5) // CPU TDP
        {
            CPU cpu = (CPU)part;
            tdp = Power + ((OC * 22) / 100);
        } else if(SelectedSlot == 0) // GPU
        {
            GPU gpu = (GPU)part;
            tdp = Power + ((OC * 40) / 100);
        } else if (part.type == 1) // RAM
        {
            RAM ram = (RAM)part;
            tdp = Power + ((OC * 3) / 100);
        }

        OCTDPtxt.text = tdp + " W";
    }

    public void Back()
    {
        MoveScript.GoBack();
    }

    public void ConfirmOverclock()
    {
        GPU gpu = new GPU();
        CPU cpu = new CPU();
        RAM ram = new RAM();

        // chance pri overclocku-----------------
        if (Random.value <= chance / 100d)
        {
            // Reached when Random.value, which lies in 0..1, is at most chance/100. A chance of
            // 100 therefore always wins.
            int oc = OC + infoBeforeOC;
            // Fallback power, used only when the slot matches none of the branches below.
            int tdp = (100 * OC) / 80;

            if (SelectedSlot == 5) // CPU TDP
            {
                tdp = Power + ((OC * 22) / 100);
            }
            else if (SelectedSlot == 0) // GPU
            {
                tdp = Power + ((OC * 40) / 100);
            }
            else if (SelectedSlot == 1 || SelectedSlot == 7 || SelectedSlot == 8 || SelectedSlot == 9 || SelectedSlot == 10 || SelectedSlot == 11) // RAM TDP
            {
                tdp = Power + ((OC * 3) / 100);
            }

            // Types 6 and 8 to 11 are also written as RAM, so such parts must be RAM instances or
            // the cast throws.
            switch (part.type)
            {
                case 0: // GPU
                    gpu = (GPU)part;
                    gpu.ClockSpeed = oc;
                    gpu.power = tdp;
                    break;
                case 1: // RAM
                case 6:
                case 8:
                case 9:
                case 10:
                case 11:
                    ram = (RAM)part;
                    ram.Frequency = oc;
                    ram.power = tdp;
                    break;
                case 5: // CPU
                    cpu = (CPU)part;
                    // Converts back from MHz to GHz, e.g. 3900 becomes 3.9.
                    cpu.ClockSpeed = oc / 1000d;
                    cpu.power = tdp;
                    break;
            }
            // Stores the changed part, then resyncs the PC and redraws its specs from the slot.
            AllItems.instance.SaveItemSlots();
            InventoryScript.SyncPC(InventoryScript.selectedPC);
            WonOverclock.gameObject.SetActive(true);
            PartSpecsScript.PartSpecs(InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot]);
        }
        else
        {
            // A failed roll deletes the part from its slot and slides the specs panel away.
            InventoryScript.DeletePartFromSlot(SelectedSlot);
            PartSpecsScript.GetComponent<MoveTowards>().MoveBackward();
            LostOverclock.gameObject.SetActive(true);
        }
    }

    public void OnOverclockValueWritten()
    {
        // The field holds the absolute clock, and text that won't parse keeps the current clock;
        // the base is then subtracted. E.g. base 3500 and typed 3800 give OC 300.
        OC = int.TryParse(OCAmmount.text, out int typed) ? typed : OC + infoBeforeOC;
        OC = OC - infoBeforeOC;
        OCSlider.value = OC;
        CountOverclockChance();
    }

    public void OnOverclockValueSlided()
    {
        // The slider works in offset units and drops any fraction.
        OC = (int)OCSlider.value;
        CountOverclockChance();
    }

}
