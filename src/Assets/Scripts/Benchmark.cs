/*
 * Runs one benchmark event of a PC-building game. It reads the day's event from PlayerPrefs into a
 * BenchInfo, generates rival builds from part prefabs released by the saved game date that fit the
 * budget, then checks and scores the player's saved build. Control moves through UI callbacks:
 * Start and StartWindow set up the event and the rivals; ContinueFromWelcomeWindow copies the
 * player's slots into spawned part components; the boost and part-info windows can raise one
 * part's stat through a mini-game; visualizeBenchProcess scores everyone, ranks and pays out
 * through BenchmarkFinished, then animates the scoreboard in a coroutine. The Opponents array,
 * realPlace, benchDependency and SlotFull are shared between these steps, so their order matters.
 * Each score is a sum of per-part integer formulas from the Benchmark* methods, weighted by
 * benchDependency.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls Awake before Start on this component, and the order matters: Awake fills the static
/// BenchLogo table, and the BenchInfo constructor reads that table when Start calls StartWindow.
/// </summary>
public class Benchmark : MonoBehaviour {

    //parts
    public GameObject test;
    /// <summary>
    /// The player's part components, spawned by RescanParts from the selected build's saved slots.
    /// They stay null for empty slots, so the scoring code checks SlotFull instead of these
    /// references.
    /// </summary>
    GraphicsCardInfo GPU;
    MotherboardInfo Motherboard;
    /// <summary>
    /// RAM holds saved slot 1, and RAM2 to RAM6 hold slots 7 to 11. Each stick is scored into its
    /// own ScoreRAM field and all of them are summed into Score.
    /// </summary>
    RAMInfo RAM;
    RAMInfo RAM2;
    RAMInfo RAM3;
    RAMInfo RAM4;
    RAMInfo RAM5;
    RAMInfo RAM6;
    DATAInfo DATA;
    PSUInfo PSU;
    ProcessorInfo CPU;

    //scores

    public int ScoreRAM;
    /// <summary>
    /// Scores for the extra RAM sticks. A field keeps 0 when its slot is empty, so adding all six
    /// of them in visualizeBenchProcess does not change the total.
    /// </summary>
    public int ScoreRAM2;
    public int ScoreRAM3;
    public int ScoreRAM4;
    public int ScoreRAM5;
    public int ScoreRAM6;
    public int ScoreCPU;
    public int ScoreGPU;
    public int ScoreDATA;
    /// <summary>
    /// The player's combined result. It is a float because in the performance-per-dollar mode it
    /// becomes the total divided by the build budget, for example 6000 / 300 = 20.
    /// </summary>
    public float Score;

    //prefabs
    ItemPrefabs ItemPref;

    //UI

    //Benchmarks
    public Text scoreboardtxt;
    public Text RewardText;
    public Text RewardText2;
    public Text WelcomeTitle;
    public Text YourBudget;
    public Text BudgetLimit;
    public Text YouQualify;
    public Text InfoText;
    public Text[] PrizeBoardText;


    //GameObjects
    public GameObject ItemPrefs;
    public GameObject MiniGame;
    public GameObject BoostWindow;
    public GameObject RewardWindow;
    public GameObject PlaceToSpawnParts;
    public GameObject WelcomeWindow;
    public GameObject MiniGame2;

    /// <summary>
    /// Settings for the current event, rebuilt in StartWindow from the saved day-event id. Its
    /// Opponents count bounds every loop over the Opponents array, and its Reward table is indexed
    /// by finishing place.
    /// </summary>
    public BenchInfo BenchmarkInfo;

    /// <summary>
    /// Set by CheckIfPCWorks. It is true only when every required non-RAM slot is filled and at
    /// least one RAM slot is filled.
    /// </summary>
    bool PCWorks;
    public Button CONTINUE;
    public Color Red;
    public Color Green;
    /// <summary>
    /// Animated objects for each background. MovingObj belongs to background 0, MovingObj11 and
    /// MovingObj12 to background 1, and MovingObj21 to MovingObj23 to background 2.
    /// visualizeBenchProcess picks the set with backgroundindex.
    /// </summary>
    public MovingBench[] MovingObj;
    public MovingBench[] MovingObj11;
    public MovingBench[] MovingObj12;
    public MovingBench[] MovingObj21;
    public MovingBench[] MovingObj22;
    public MovingBench[] MovingObj23;
    float DisplayedScore;


    /// <summary>
    /// Part code of the part being boosted. It uses the codes of OpenPartInfoWindow: 1 GPU, 2 RAM,
    /// 3 board, 4 storage, 5 PSU, 6 CPU. BoostFinished reuses it when called with 0.
    /// </summary>
    int slotBoost;
    /// <summary>
    /// Raw boost amount for the next part-info window. OpenPartInfoWindow turns it into a stat
    /// change and then resets it to 0, so a boost is applied only once.
    /// </summary>
    public int BoostScore;
    public GameObject[] BoostImg;
    public GameObject PartInfoWindow;
    public GameObject PartInfoPartFrame;
    public GameObject PCCheckWindow;
    public GameObject BACKButton;
    public GameObject PartInfCONTINUE;
    public Text PartInfoTitle;
    public Text[] PartInfoNametxt;
    public Text[] PartInfoValuetxt;
    public Text[] BoostText;



    public InfoTextAnim WelcomeWindowAnim;
    public InfoTextAnim PartInfoAnim;
    public InfoTextAnim BoostWindowAnim;
    public InfoTextAnim RewardWindowAnim;
    public InfoTextAnim PCCheckWindowAnim;

    /// <summary>
    /// True from the moment a non-zero boost is shown until ContinueFromPartInfo starts the
    /// benchmark. While true, BACK is locked and CONTINUE runs the benchmark instead of a
    /// mini-game.
    /// </summary>
    bool boosted;

    /// <summary>
    /// Number of parts per category that passed the date and budget filter. Start keeps these so it
    /// can redraw rivals' parts from the same pools when a build is over budget.
    /// </summary>
    int availablePartCountGPU;
    int availablePartCountCPU;
    int availablePartCountRAM;
    int availablePartCountDATA;
    int availablePartCountMOBO;
    int availablePartCountPSU;

    /// <summary>
    /// Filtered prefab pools per category. The GPU, RAM and PSU pools are sorted by ascending
    /// price; the CPU, storage and board pools keep prefab order.
    /// </summary>
    GameObject[] AvailableGPUPrefs;
    GameObject[] AvailableCPUPrefs;
    GameObject[] AvailableRAMPrefs;
    GameObject[] AvailableDATAPrefs;
    GameObject[] AvailableMOBOPrefs;
    GameObject[] AvailablePSUPrefs;

    public GameObject[] LeaderboardBar;
    /// <summary>
    /// Rival builds. Start allocates ten slots but fills only BenchmarkInfo.Opponents of them.
    /// BenchmarkFinished later replaces the array with a ranked copy that is one entry longer,
    /// leaving room for the player's row.
    /// </summary>
    public Opponent[] Opponents;
    bool opponentpartInfo;

    public GameObject[] CheckPCButtons;
    /// <summary>
    /// Index of the player's build chosen in the dropdown. It selects both the saved item slots and
    /// the BuildBudget PlayerPrefs key.
    /// </summary>
    int selectedPC;
    public Dropdown PCChooseDropdown;


    public Sprite[] BenchmarkBackgrounds;
    public Sprite[] BenchLogotemp;
    /// <summary>
    /// Static so the nested BenchInfo class can reach the logos without a Benchmark instance. Awake
    /// copies the inspector array into it.
    /// </summary>
    public static Sprite[] BenchLogo;

    public Image LogoPlace;
    public Image LogoPlace2;

    public Slider[] Sliders;

    /// <summary>
    /// Step of the scoreboard count-up. Odd steps climb toward stopNumber[phase], even steps drop
    /// back toward it, and 0 means the final score has become the target.
    /// </summary>
    int phase;
    /// <summary>
    /// The row the player's bar is heading to during the animation. It starts at 6 and goes down
    /// each time the bar overtakes another bar.
    /// </summary>
    int place;
    /// <summary>
    /// Final rank of the player (1-based), set by BenchmarkFinished. Both the scoreboard setup and
    /// RewardPlayer read it.
    /// </summary>
    int realPlace;
    /// <summary>
    /// Value the player's bar is eased toward in the current animation step.
    /// </summary>
    float target;
    /// <summary>
    /// Waypoints for the count-up animation. stopNumber is used for normal scores and stopNumber2
    /// for the small performance-per-dollar values.
    /// </summary>
    public int[] stopNumber;
    public float[] stopNumber2;

    /// <summary>
    /// Anchored positions of the scoreboard rows, indexed by row number 1 to 6. The coroutines
    /// never read index 0.
    /// </summary>
    public Vector2[] placesInScoreboard;

    public GameObject[] Backgrounds;
    /// <summary>
    /// Index of the background activated in StartWindow. It selects which MovingBench arrays
    /// animate.
    /// </summary>
    int backgroundindex;

    //BenchDependency
    //0 - gaming
    //1 - single cpu
    //2 - Graphics power
    //4 - PPD
    //3 - single core cpu
    int benchDependency;


    public Text BenchTypetxt;

    int min = 10;
    int max = 20;

    public AdManager AdManagerScript;
    public RepresentPC2 RepresentPCScript;
    /// <summary>
    /// The rival whose PC is open in the check window. The value -1 means no rival's PC has been
    /// opened, and BackToBoost uses this to choose which window to return to.
    /// </summary>
    int OpponentID = -1;

    void Awake()
    {
        // ItemPrefabs holds the part prefab arrays. They are used both to generate rivals and as
        // templates for the player's parts. Creating it in Awake makes the arrays ready before
        // Start runs.
        ItemPref = Instantiate(ItemPrefs).GetComponent<ItemPrefabs>();
        // This copy must happen before any BenchInfo is constructed, because the constructor reads
        // logos from the static array.
        Benchmark.BenchLogo = BenchLogotemp;
    }

    // Use this for initialization
    void Start () {
        // StartWindow must run first. It creates BenchmarkInfo, whose opponent count, budget limit
        // and logo the rest of Start reads.
        StartWindow();
        LogoPlace.sprite = BenchmarkInfo.logo;
        LogoPlace2.sprite = BenchmarkInfo.logo;

        // Ten slots is more than any event's opponent count. Entries past BenchmarkInfo.Opponents
        // stay null until BenchmarkFinished copies the array.
        Opponents = new Opponent[10];
        for(int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            Opponents[i] = new Opponent(i);
        }

        // The order matters. The CPU is picked before the board because GetOpponentMOBO filters
        // boards by the CPU socket. The board is picked before RAM because GetOpponentRAM filters
        // sticks by the board's DIMM type. Each call also adds the chosen part's price to the
        // rival's Budget, which starts at 0.
        GetOpponentAvailableGPU();
        GetOpponentAvailableCPU();
        GetOpponentAvailableMOBO();
        GetOpponentAvailableRAM();
        GetOpponentAvailableDATA();
        GetOpponentAvailablePSU();

        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            // With a budget limit, a rival whose six random parts cost more than the limit is
            // rebuilt from scratch until the total fits. No-limit events skip this block, so their
            // rivals keep InsertedRAMCount 0 and get no extra sticks.
            if (BenchmarkInfo.BudgetLimit != 0)
            {
                while (Opponents[i].Budget > BenchmarkInfo.BudgetLimit)
                {
                    // Budget is reset here because every GetOpponent* call adds to it. Without the
                    // reset the total would only grow and the loop would never end.
                    Opponents[i].InsertedRAMCount = 0;
                    Opponents[i].Budget = 0;
                    GetOpponentGPU(availablePartCountGPU, AvailableGPUPrefs, i);
                    GetOpponentCPU(availablePartCountCPU, AvailableCPUPrefs, i);
                    GetOpponentMOBO(availablePartCountMOBO, AvailableMOBOPrefs, i);
                    GetOpponentRAM(availablePartCountRAM, AvailableRAMPrefs, i, 0);
                    // Counts the primary stick. CheckPC and BenchmarkOpponents treat any count
                    // above 1 as extra sticks stored in AdditionalRAM[1] to
                    // AdditionalRAM[count-1].
                    Opponents[i].InsertedRAMCount += 1;
                    GetOpponentDATA(availablePartCountDATA, AvailableDATAPrefs, i);
                    GetOpponentPSU(availablePartCountPSU, AvailablePSUPrefs, i);

                    // Extra sticks are tried only when at least 20 of the budget remains. They are
                    // also tried only on a rebuild pass, because a first pick that already fits
                    // never enters this loop.
                    if((BenchmarkInfo.BudgetLimit - Opponents[i].Budget) >= 20 || BenchmarkInfo.BudgetLimit == 0)
                    {
                        // Tries DIMM slots 1 to DIMMs-1 in order. A declined or failed slot ends
                        // the loop, so accepted sticks always sit next to each other starting at
                        // AdditionalRAM[1].
                        for (int j = 1; j < Opponents[i].Motherboard.DIMMs; j++)
                        {
                            bool complete = false;
                            int a = 0;
                            // Each slot has a 65% chance to get a stick. Otherwise j is pushed to
                            // DIMMs, so no later slot is tried either.
                            if (Random.value <= 0.65f)
                            {
                                complete = false;
                            }
                            else
                            {
                                j = Opponents[i].Motherboard.DIMMs;
                                complete = true;
                            }
                            // Draws random compatible sticks until one fits the remaining budget.
                            // Example: with limit 300 and budget 270, a stick priced 25 gives 295
                            // and is accepted; a second stick at 25 would give 320, so that slot
                            // draws again.
                            while (complete == false)
                            {
                                GetOpponentRAM(availablePartCountRAM, AvailableRAMPrefs, i, j);
                                // For slots other than 0, GetOpponentRAM only stores the stick's
                                // price without adding it to Budget, so the budget check and the
                                // addition happen here.
                                if (Opponents[i].AdditionalRAMPrice[j] + Opponents[i].Budget <= BenchmarkInfo.BudgetLimit || BenchmarkInfo.BudgetLimit == 0)
                                {
                                    Opponents[i].Budget += Opponents[i].AdditionalRAMPrice[j];
                                    complete = true;
                                    Debug.Log("Adittional ram 1 !!!!");
                                    Opponents[i].InsertedRAMCount += 1;
                                }
                                if (!complete)
                                {
                                    a++;
                                    // After 10 draws that do not fit, this slot and every later
                                    // slot are abandoned, so the loop cannot run forever.
                                    if (a >= 10)
                                    {
                                        j = Opponents[i].Motherboard.DIMMs;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
       
        // Loads the dropdown's build into the preview and runs the qualification check, which also
        // sets whether CONTINUE can be pressed.
        PCChanged();
    }
    /// <summary>
    /// Fills the welcome window from a fresh BenchInfo, picks the scoring mode and a random
    /// subtitle, and activates one background. Start calls it first, and everything after it reads
    /// BenchmarkInfo.
    /// </summary>
    public void StartWindow()
    {

        WelcomeWindowAnim.GoForward();
        // The event id comes from the saved dayEvent key. An id that the BenchInfo switch does not
        // list leaves every field at its default: no opponents and no budget limit.
        BenchmarkInfo = new BenchInfo(PlayerPrefs.GetInt("dayEvent"));
        WelcomeTitle.text = BenchmarkInfo.TitleText;
        InfoText.text = BenchmarkInfo.InfoText;
        if (BenchmarkInfo.BudgetLimit != 0)
        {
            BudgetLimit.text = "Budget Limit: " + BenchmarkInfo.BudgetLimit + " $";
        }
        else
        {
            BudgetLimit.text = "Budget Limit:  No limit";
        }
        // The rows show rewards for places 1 to Opponents-1, which is four rows with five
        // opponents. PrizeBoardText is 0-based while Reward is indexed by place, hence i - 1.
        for (int i = 1; i < BenchmarkInfo.Opponents; i++)
        {
            if (BenchmarkInfo.Reward[i] != 0)
            {
                PrizeBoardText[i - 1].text = BenchmarkInfo.Reward[i] + " $";
            }
            else
            {
                PrizeBoardText[i - 1].text = "-";
            }
        }
        // Starts with the first build. PCChanged at the end of Start then reads the dropdown's
        // actual value.
        selectedPC = 0;
        RecheckPC();
        // Maps the event to a scoring mode. Event ids not listed keep the previous
        // benchDependency, which is 0 on a fresh object.
        switch (BenchmarkInfo.EventID)
        {
            //gaming
            case 1:
            case 2:
            case 3:
            case 5:
            case 101:
            case 102:
            case 103:
            case 104:
                benchDependency = 0;
                break;
            //strategy and math
            case 6:
            case 7:
            case 8:
                benchDependency = 1;
                break;
            //graphics power
            case 9:
            case 10:
            case 11:
                benchDependency = 2;
                break;
            //PPD
            case 4:
                benchDependency = 4;
                break;
            
        }
        // Random.Range with int arguments excludes the upper bound, so Range(0, 2) gives 0 or 1
        // and Range(0, 3) gives 0 to 2. Only the label changes here, except in mode 1.
        switch (benchDependency)
        {
            case 0:
                int temp = Random.Range(0, 2);
                if (temp == 0)
                {
                    BenchTypetxt.text = "Gaming";
                }
                else if(temp == 1)
                {
                    BenchTypetxt.text = "Balanced benchmark";
                }
                break;
            case 1:
                temp = Random.Range(0, 3);
                if (temp == 0)
                {
                    BenchTypetxt.text = "Strategy games";
                }
                else if (temp == 1)
                {
                    BenchTypetxt.text = "Maths resolving speed";
                }
                else if (temp == 2)
                {
                    BenchTypetxt.text = "Benchmark without multi-threading support";
                    // One in three mode-1 events becomes mode 3. Mode 3 switches CPU scoring to
                    // BenchmarkCPUSingleCore for both the player and the rivals.
                    benchDependency = 3;
                }
                break;
            case 2:
                temp = Random.Range(0, 3);
                if (temp == 0)
                {
                    BenchTypetxt.text = "Modern games in highest graphics settings";
                }
                else if (temp == 1)
                {
                    BenchTypetxt.text = "3D Rendering";
                }
                else if (temp == 2)
                {
                    BenchTypetxt.text = "Bitcoin mining";
                }
                break;
            case 4:
                temp = Random.Range(0, 2);
                if (temp == 0)
                {
                    BenchTypetxt.text = "Gaming";
                }
                else if (temp == 1)
                {
                    BenchTypetxt.text = "Balanced benchmark";
                }
                break;
        }

        // Activates one of three backgrounds and moves it to sibling index 2, which sets its
        // drawing order among its siblings. backgroundindex later picks the matching animated
        // objects.
        switch (BenchmarkInfo.EventID)
        {
            case 1:
            case 2:
            case 3:
            case 6:
            case 7:
            case 9:
            case 10:
                Backgrounds[0].SetActive(true);
                Backgrounds[0].transform.SetSiblingIndex(2);
                backgroundindex = 0;
                break;
            case 4:
            case 5:
            case 8:
            case 11:
            case 101:
                Backgrounds[1].SetActive(true);
                Backgrounds[1].transform.SetSiblingIndex(2);
                backgroundindex = 1;
                break;
            case 102:
            case 103:
            case 104:
                Backgrounds[2].SetActive(true);
                Backgrounds[2].transform.SetSiblingIndex(2);
                backgroundindex = 2;
                break;
        }
    }

    /// <summary>
    /// Qualification check for the selected build. The budget test must run after CheckIfPCWorks,
    /// because it overwrites the message and the CONTINUE state that CheckIfPCWorks set.
    /// </summary>
    void RecheckPC()
    {
        CheckIfPCWorks();
        YourBudget.text = "Your Budget: " + PlayerPrefs.GetInt("BuildBudget" + selectedPC) + " $";
        // A limit of 0 means no limit. Example: with limit 300 and a saved build budget of 320,
        // the too-high message is shown and CONTINUE is locked even if the PC works.
        if (BenchmarkInfo.BudgetLimit < PlayerPrefs.GetInt("BuildBudget" + selectedPC) && BenchmarkInfo.BudgetLimit != 0)
        {
            YouQualify.text = "Your budget is too high";
            YouQualify.color = Red;
            CONTINUE.interactable = false;
        }
    }

    /// <summary>
    /// Dropdown callback. Start also calls it once at the end.
    /// </summary>
    public void PCChanged()
    {
        selectedPC = PCChooseDropdown.value;
        RepresentPCScript.ReloadPC(selectedPC, ItemPref);
        RecheckPC();
    }

    /// <summary>
    /// Leaves the welcome window for the boost window. RescanParts must run first, because the
    /// boost images and all later scoring read the part components and the SlotFull flags it sets.
    /// </summary>
    public void ContinueFromWelcomeWindow()
    {
        AdManagerScript.LoadRewardBasedAd();
        RescanParts();
        WelcomeWindowAnim.GoBack();
        BoostWindowAnim.GoForward();
        // Slots 0 (GPU) and 5 (CPU) are required by CheckIfPCWorks, so CONTINUE cannot be pressed
        // without them. Slot 1 may be empty when RAM sits only in slots 7 to 11, hence the
        // SlotFull check.
        BoostImg[0].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][0].sprite;
        if (SlotFull[1]) BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][1].sprite;
        BoostImg[2].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][5].sprite;
    }

    /// <summary>
    /// Opens one of two mini-games at random; Random.Range(1, 3) gives 1 or 2. Only the second
    /// mini-game is given an explicit start call.
    /// </summary>
    public void StartMiniGame()
    {
        PartInfoAnim.GoBack();
        int temp = Random.Range(1,3);
        switch (temp)
        {
            case 1:
                MiniGame.SetActive(true);
                break;
            case 2:
                MiniGame2.SetActive(true);
                MiniGame2.GetComponent<MiniGameHandler2>().StartMiniGame();
                break;
        }
    }

    /// <summary>
    /// Turns the selected build's saved items into part components that the Benchmark* methods can
    /// read. For each of the 12 slots it sets SlotFull. For the GPU, RAM, board, storage and CPU
    /// slots it also spawns a template prefab under PlaceToSpawnParts and copies the saved stats
    /// into it. Slots 4 and 6 are only marked as full or empty.
    /// </summary>
    public void RescanParts()
    {
        for(int slot = 0; slot < 12; slot ++)
        {
            // A slot counts as filled only when the item exists and its type is not -1.
            // CheckIfPCWorks uses the same test.
            if (AllItems.instance.ItemsInSlots[selectedPC][slot] != null && AllItems.instance.ItemsInSlots[selectedPC][slot].type != -1)
            {
               
                SlotFull[slot] = true;
                switch (slot)
                {
                    case 0:
                        GPU OldInfoGPU = (GPU)AllItems.instance.ItemsInSlots[selectedPC][0];
                        // The prefab is only a template. Every stat that the scoring code and the
                        // info window read is overwritten from the saved item, including the
                        // sprite.
                        GPU = Instantiate(ItemPref.GPUPrefabs[1], PlaceToSpawnParts.transform, false).GetComponent<GraphicsCardInfo>();
                        GPU.VRAM = OldInfoGPU.VRAM;
                        GPU.ClockSpeed = OldInfoGPU.ClockSpeed;
                        GPU.ShaderCores = OldInfoGPU.ShaderCores;
                        GPU.Bandwidth = OldInfoGPU.Bandwidth;
                        GPU.MemoryType = OldInfoGPU.MemoryType;
                        GPU.Index = OldInfoGPU.index;
                        GPU.Architecture = OldInfoGPU.Architecture;
                        GPU.GetComponent<Image>().sprite = OldInfoGPU.sprite;
                        break;
                    case 1:
                        // The primary stick copies type, capacity and frequency, which are the
                        // three values BenchmarkRAM scores, plus its sprite for the boost window.
                        RAM OldInfoRAM = (RAM)AllItems.instance.ItemsInSlots[selectedPC][1];
                        RAM = Instantiate(ItemPref.RAMPrefabs[2], PlaceToSpawnParts.transform, false).GetComponent<RAMInfo>();
                        RAM.Type = OldInfoRAM.Type;
                        RAM.Capacity = OldInfoRAM.Capacity;
                        RAM.Frequency = OldInfoRAM.Frequency;
                        RAM.Index = OldInfoRAM.index;
                        RAM.GetComponent<Image>().sprite = OldInfoRAM.sprite;
                        break;
                    case 2:
                        MOBO OldInfoMOBO = (MOBO)AllItems.instance.ItemsInSlots[selectedPC][2];
                        // The board copy keeps SATA, which BenchmarkDATA uses to cap the speed of
                        // non-HDD storage.
                        Motherboard = Instantiate(ItemPref.MOBOPrefabs[2], PlaceToSpawnParts.transform, false).GetComponent<MotherboardInfo>();
                        Motherboard.CPUOverclocking = OldInfoMOBO.CPUOverclocking;
                        Motherboard.DualChannelRAM = OldInfoMOBO.DualChannelRAM;
                        Motherboard.CPUSocket = OldInfoMOBO.CPUSocket;
                        Motherboard.DIMMType = OldInfoMOBO.DIMMType;
                        Motherboard.DIMMs = OldInfoMOBO.DIMMs;
                        Motherboard.PCIType = OldInfoMOBO.PCIType;
                        Motherboard.SATA = OldInfoMOBO.SATA;
                        Motherboard.PCIx = OldInfoMOBO.PCIx;
                        Motherboard.Index = OldInfoMOBO.index;
                        break;
                    case 3:
                        // Storage keeps its Type string. BenchmarkDATA and the info window treat
                        // "HDD" differently from every other type.
                        DATA OldInfoDATA = (DATA)AllItems.instance.ItemsInSlots[selectedPC][3];
                        DATA = Instantiate(ItemPref.DATAPrefabs[2], PlaceToSpawnParts.transform, false).GetComponent<DATAInfo>();
                        DATA.StorageInGB = OldInfoDATA.StorageInGB;
                        DATA.Type = OldInfoDATA.Type;
                        DATA.Storage = OldInfoDATA.Storage;
                        DATA.Speed = OldInfoDATA.Speed;
                        break;
                    case 5:
                        CPU OldInfoCPU = (CPU)AllItems.instance.ItemsInSlots[selectedPC][5];
                        CPU = Instantiate(ItemPref.CPUPrefabs[3], PlaceToSpawnParts.transform, false).GetComponent<ProcessorInfo>();
                        CPU.Hyperthreading = OldInfoCPU.Hyperthreading;
                        CPU.TurboBoost = OldInfoCPU.TurboBoost;
                        CPU.K = OldInfoCPU.K;
                        CPU.T = OldInfoCPU.T;
                        CPU.Cores = OldInfoCPU.Cores;
                        // The saved item's power value goes into PowerConsumption.
                        CPU.PowerConsumption = OldInfoCPU.power;
                        CPU.ClockSpeed = OldInfoCPU.ClockSpeed;
                        CPU.Socket = OldInfoCPU.Socket;
                        CPU.Index = OldInfoCPU.index;
                        CPU.GetComponent<Image>().sprite = OldInfoCPU.sprite;
                        break;
                    case 7:
                        // Slots 7 to 11 are extra RAM. They reuse the OldInfoRAM variable declared
                        // in case 1 and do not copy a sprite.
                        OldInfoRAM = (RAM)AllItems.instance.ItemsInSlots[selectedPC][7];
                        RAM2 = Instantiate(ItemPref.RAMPrefabs[2], PlaceToSpawnParts.transform, false).GetComponent<RAMInfo>();
                        RAM2.Type = OldInfoRAM.Type;
                        RAM2.Capacity = OldInfoRAM.Capacity;
                        RAM2.Frequency = OldInfoRAM.Frequency;
                        RAM2.Index = OldInfoRAM.index;
                        break;
                    case 8:
                        OldInfoRAM = (RAM)AllItems.instance.ItemsInSlots[selectedPC][8];
                        RAM3 = Instantiate(ItemPref.RAMPrefabs[2], PlaceToSpawnParts.transform, false).GetComponent<RAMInfo>();
                        RAM3.Type = OldInfoRAM.Type;
                        RAM3.Capacity = OldInfoRAM.Capacity;
                        RAM3.Frequency = OldInfoRAM.Frequency;
                        RAM3.Index = OldInfoRAM.index;
                        break;
                    case 9:
                        OldInfoRAM = (RAM)AllItems.instance.ItemsInSlots[selectedPC][9];
                        RAM4 = Instantiate(ItemPref.RAMPrefabs[2], PlaceToSpawnParts.transform, false).GetComponent<RAMInfo>();
                        RAM4.Type = OldInfoRAM.Type;
                        RAM4.Capacity = OldInfoRAM.Capacity;
                        RAM4.Frequency = OldInfoRAM.Frequency;
                        RAM4.Index = OldInfoRAM.index;
                        break;
                    case 10:
                        OldInfoRAM = (RAM)AllItems.instance.ItemsInSlots[selectedPC][10];
                        RAM5 = Instantiate(ItemPref.RAMPrefabs[2], PlaceToSpawnParts.transform, false).GetComponent<RAMInfo>();
                        RAM5.Type = OldInfoRAM.Type;
                        RAM5.Capacity = OldInfoRAM.Capacity;
                        RAM5.Frequency = OldInfoRAM.Frequency;
                        RAM5.Index = OldInfoRAM.index;
                        break;
                    case 11:
                        OldInfoRAM = (RAM)AllItems.instance.ItemsInSlots[selectedPC][11];
                        RAM6 = Instantiate(ItemPref.RAMPrefabs[2], PlaceToSpawnParts.transform, false).GetComponent<RAMInfo>();
                        RAM6.Type = OldInfoRAM.Type;
                        RAM6.Capacity = OldInfoRAM.Capacity;
                        RAM6.Frequency = OldInfoRAM.Frequency;
                        RAM6.Index = OldInfoRAM.index;
                        break;
                }
            }
            else SlotFull[slot] = false;
        }
    }

    //SlotFull[0] - GPU
    //SlotFull[1] - RAM
    //SlotFull[2] - MOBO
    //SlotFull[3] - DATA
    //SlotFull[5] - CPU
    //SlotFull[7] - RAM2
    //SlotFull[8] - RAM3
    //SlotFull[9] - RAM4
    //SlotFull[10] - RAM5
    //SlotFull[11] - RAM6

    public bool[] SlotFull = new bool[12];
    /// <summary>
    /// Decides whether the selected build can run. Slots 0 and 2 to 6 must all be filled, and at
    /// least one RAM slot (1 or 7 to 11) must be filled. The result sets CONTINUE and the qualify
    /// message.
    /// </summary>
    public void CheckIfPCWorks()
    {
        bool hasRAM = false;
        PCWorks = true;
        for (int i = 0; i < 12; i++)
        {
            // Non-RAM slots are required, so the first empty one ends the scan. hasRAM may be
            // incomplete at that point, but it no longer matters.
            if (i != 1 && i != 7 && i != 8 && i != 9 && i != 10 && i != 11)
            {
                if (AllItems.instance.ItemsInSlots[selectedPC][i] != null && AllItems.instance.ItemsInSlots[selectedPC][i].type != -1)
                {

                }
                else
                {
                    PCWorks = false;
                    break;
                }
            }
            else
            {
                if (AllItems.instance.ItemsInSlots[selectedPC][i] != null && AllItems.instance.ItemsInSlots[selectedPC][i].type != -1)
                {
                    hasRAM = true;
                }
            }
        }
        // When all required slots are filled, the build works only if a RAM slot was filled.
        // Example: a build with every part except RAM gives false.
        if (PCWorks)
        {
            PCWorks = hasRAM;
        }
        if (PCWorks)
        {
            CONTINUE.interactable = true;
        }
        else
        {
            CONTINUE.interactable = false;
        }
        if (!PCWorks)
        {
            YouQualify.text = "Your PC doesn't work";
            YouQualify.color = Red;
        }
        else
        {
            YouQualify.text = "You qualify";
            YouQualify.color = Green;
        }
    }

    /// <summary>
    /// Starts the run. It animates the background's objects, scores the player's parts, combines
    /// them by benchDependency, scores and ranks the rivals through BenchmarkOpponents, then starts
    /// the scoreboard animation. It is called from ContinueFromPartInfo after a boost, or from
    /// SkipBoost.
    /// </summary>
    public void visualizeBenchProcess()
    {
        if (backgroundindex == 0)
        {
            for (int i = 0; i < MovingObj.Length; i++)
            {
                // Turning off isKinematic lets the physics engine move the objects.
                MovingObj[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj[i].StartBenchmark();
            }
        }
        else if (backgroundindex == 1)
        {
            for (int i = 0; i < MovingObj.Length; i++)
            {
                MovingObj11[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj11[i].StartBenchmark();

                MovingObj12[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj12[i].StartBenchmark();
            }
        }
        else if (backgroundindex == 2)
        {
            for (int i = 0; i < MovingObj.Length; i++)
            {
                MovingObj21[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj21[i].StartBenchmark();

                MovingObj22[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj22[i].StartBenchmark();

                MovingObj23[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj23[i].StartBenchmark();
            }
        }
        // Mode 3 scores the CPU on clock speed alone. Every other mode uses the core-count
        // formula.
        if (benchDependency != 3)
        {
            ScoreCPU = BenchmarkCPU(ScoreCPU, CPU, true);
        }
        else
        {
            ScoreCPU = BenchmarkCPUSingleCore(ScoreCPU, CPU, true);
        }
            ScoreGPU = BenchmarkGPU(ScoreGPU, GPU, true);
            // Each RAM slot is scored only when filled, because BenchmarkRAM with yourScore true
            // assumes the component exists.
            if (SlotFull[1]) ScoreRAM = BenchmarkRAM(ScoreRAM, RAM, true);
            Debug.Log("-----GPU: " + ScoreGPU + "; RAM: " + ScoreRAM +"; CPU: " + ScoreCPU);
            if (SlotFull[7])
            {
                ScoreRAM2 = BenchmarkRAM(ScoreRAM2, RAM2, true);
            }
            if (SlotFull[8])
            {
                ScoreRAM3 = BenchmarkRAM(ScoreRAM3, RAM3, true);
            }
            if (SlotFull[9])
            {
                ScoreRAM4 = BenchmarkRAM(ScoreRAM4, RAM4, true);
            }
            if (SlotFull[10])
            {
                ScoreRAM5 = BenchmarkRAM(ScoreRAM5, RAM5, true);
            }
            if (SlotFull[11])
            {
                ScoreRAM6 = BenchmarkRAM(ScoreRAM6, RAM6, true);
            }
            ScoreDATA = BenchmarkDATA(ScoreDATA, DATA, true, Motherboard);

        // Weighted sum. Modes 1 and 3 count the CPU three times, and mode 2 counts the GPU three
        // times. Example with GPU 3181, CPU 14347, RAM 4000 and storage 360: mode 0 gives 21888,
        // and mode 2 gives 9543 + 14347 + 4000 + 360 = 28250.
        switch (benchDependency)
        {
            case 0:
                Score = Score + ScoreRAM + ScoreGPU + ScoreCPU + ScoreDATA + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6;
                break;
            case 1:
                Score = Score + ScoreRAM + ScoreGPU + (ScoreCPU * 3) + ScoreDATA + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6;
                break;
            case 2:
                Score = Score + ScoreRAM + (ScoreGPU * 3) + ScoreCPU + ScoreDATA + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6;
                break;
            case 3:
                Score = Score + ScoreRAM + ScoreGPU + (ScoreCPU * 3) + ScoreDATA + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6;
                break;
            case 4:
                // The performance-per-dollar mode divides the total by this build's saved budget,
                // for example 21888 / 300 = 72.96. The division is in floating point because Score
                // is a float.
                Score = (Score + ScoreRAM + ScoreGPU + ScoreCPU + ScoreDATA + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6) / PlayerPrefs.GetInt("BuildBudget" + selectedPC);
                break;
        }

            DisplayedScore = 0;
            // BenchmarkOpponents ends by calling BenchmarkFinished, which ranks everyone and sets
            // realPlace. The scoreboard setup below depends on both.
            BenchmarkOpponents();
            if(benchDependency != 4)
            {
                CycleScore2();
            }
            else
            {
                CycleScore3();
            }
    }

    /// <summary>
    /// Prepares the bar chart for normal scores. It scales all six sliders to the highest score,
    /// fills the five rival bars in rank order while skipping the player's slot, and starts the
    /// count-up coroutine.
    /// </summary>
    void CycleScore2()
    {
        float TheHighestScore = 0;
        for(int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if(TheHighestScore < Opponents[i].Score)
            {
                TheHighestScore = Opponents[i].Score;
            }
        }
        if(TheHighestScore < Score)
        {
            TheHighestScore = Score;
        }
        // Adds 1000 of headroom and never goes below 15000, so no bar is clamped at the slider
        // maximum. Example: a top score of 12000 gives 13000, which is raised to 15000; a top
        // score of 20000 gives 21000.
        TheHighestScore += 1000;
        if(TheHighestScore < 15000)
        {
            TheHighestScore = 15000;
        }
        for (int i = 0; i < 6; i++)
        {
            Sliders[i].maxValue = TheHighestScore;
        }

        phase = 1;
        target = 1000;
        place = 6;
        // After BenchmarkFinished, index realPlace-1 holds a duplicate rival. So bars before the
        // player's rank read Opponents[i-1] and the others read Opponents[i]. Example: with
        // realPlace 3, bars 1 to 5 read indexes 0, 1, 3, 4 and 5.
        for (int i = 1; i < 6; i++)
        {
            if (i < realPlace)
            {
                Sliders[i].value = Opponents[i - 1].Score;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Opponents[i - 1].name;

                Sliders[i].gameObject.GetComponentInChildren<Text>().text += ": " + Opponents[i - 1].Score;
            }
            else
            {
                Sliders[i].value = Opponents[i].Score;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Opponents[i].name;

                Sliders[i].gameObject.GetComponentInChildren<Text>().text += ": " + Opponents[i].Score;
            }
        }
        // The coroutine is started by name, so this string must match the method name.
        StartCoroutine("CycleScores");
    }

    /// <summary>
    /// Same setup as CycleScore2, but for the performance-per-dollar mode. Its scores are small, so
    /// the headroom is only 50 with no minimum, and the count-up uses stopNumber2.
    /// </summary>
    void CycleScore3()
    {
        float TheHighestScore = 0;
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if (TheHighestScore < Opponents[i].Score)
            {
                TheHighestScore = Opponents[i].Score;
            }
        }
        if (TheHighestScore < Score)
        {
            TheHighestScore = Score;
        }
        // Example: a top ratio of 72.96 gives a slider maximum of 122.96.
        TheHighestScore += 50;
        for (int i = 0; i < 6; i++)
        {
            Sliders[i].maxValue = TheHighestScore;
        }

        phase = 1;
        target = 0.1f;
        place = 6;
        for (int i = 1; i < 6; i++)
        {
            if (i < realPlace)
            {
                Sliders[i].value = Opponents[i - 1].Score;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Opponents[i - 1].name;

                Sliders[i].gameObject.GetComponentInChildren<Text>().text += ": " + Opponents[i - 1].Score;
            }
            else
            {
                Sliders[i].value = Opponents[i].Score;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Opponents[i].name;

                Sliders[i].gameObject.GetComponentInChildren<Text>().text += ": " + Opponents[i].Score;
            }
        }
        StartCoroutine("CycleScores2");
    }


    /// <summary>
    /// Animates the player's bar. It eases the value toward the current target, moves the bar up a
    /// row each time it reaches the bar above, and pushes overtaken bars down a row. When the next
    /// target would pass the player's score, it settles on the score and schedules BenchmarkScore.
    /// It runs one step per frame, for about 2000 frames at most.
    /// </summary>
    IEnumerator CycleScores()
    {
        // Steps of 0.005 up to 10 give about 2000 iterations. Each iteration yields once, so this
        // is the longest the animation can last in frames.
        for (float i = 0; i < 10; i += 0.005f)
        {
            if (place > 1)
            {
                // Overtaking uses a margin of 1: when the player's value plus 1 reaches the bar at
                // row place-1, place drops by one.
                if ((Sliders[0].value + 1) >= Sliders[place - 1].value)
                {
                    place--;
                    Debug.Log("kylam");
                }
            }
            Sliders[0].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[0].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[place], 2f);
            // The bar at index k moves to row k+1 once the player has passed it (place < k+1), so
            // overtaken rivals slide down one row.
            if (place < 6)
            {
                Sliders[5].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[5].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[6], 2f);
            }
            if (place < 5)
            {
                Sliders[4].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[4].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[5], 2f);
            }

            if (place < 4)
            {
                Sliders[3].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[3].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[4], 2f);
            }
            if (place < 3)
            {
                Sliders[2].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[2].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[3], 2f);
            }
            if (place < 2)
            {
                Sliders[1].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[1].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[2], 2f);
            }
            // Lerp clamps its factor to the range 0 to 1. The factor grows with i, so the bar
            // moves slowly at first and faster as the loop goes on.
            Sliders[0].value = Mathf.Lerp(Sliders[0].value, target, i * Time.deltaTime);
            Sliders[0].gameObject.GetComponentInChildren<Text>().text = "Your score: " + (int)(Sliders[0].value + 1);
            // Odd phases climb: once the value is within 50 below stopNumber[phase], the next
            // waypoint becomes the target. Even phases fall: once the value is within 50 above it,
            // the next waypoint is taken.
            if (phase % 2 != 0)
            {
                if (Sliders[0].value >= stopNumber[phase] - 50)
                {
                    phase++;
                    target = stopNumber[phase];
                }
            }
            else
            {
                if (Sliders[0].value <= stopNumber[phase] + 50)
                {
                    phase++;
                    target = stopNumber[phase];
                    // When the next waypoint is above the player's final score, the score itself
                    // becomes the target and phase becomes 0. The result window then opens 4
                    // seconds later through Invoke, which calls BenchmarkScore by name.
                    if(target > Score)
                    {
                        target = Score;
                        phase = 0;
                        Invoke("BenchmarkScore", 4f);
                    }
                }

            }
            yield return null;
        }
    }

    /// <summary>
    /// Same count-up as CycleScores, for the performance-per-dollar mode. It uses thresholds of 1
    /// instead of 50, has no overtaking margin, and shows the raw float value in the label.
    /// </summary>
    IEnumerator CycleScores2()
    {
        for (float i = 0; i < 10; i += 0.005f)
        {
            if (place > 1)
            {
                if(Sliders[0].value >= Sliders[place - 1].value)
                {
                    place--;
                    Debug.Log("kylam");
                }
            }
            Sliders[0].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[0].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[place], 2f);
            if (place < 6)
            {
                Sliders[5].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[5].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[6], 2f);
            }
            if (place < 5)
            {
                Sliders[4].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[4].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[5], 2f);
            }

            if (place < 4)
            {
                Sliders[3].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[3].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[4], 2f);
            }
            if (place < 3)
            {
                Sliders[2].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[2].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[3], 2f);
            }
            if (place < 2)
            {
                Sliders[1].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[1].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[2], 2f);
            }
            Sliders[0].value = Mathf.Lerp(Sliders[0].value, target, i * Time.deltaTime);
            Sliders[0].gameObject.GetComponentInChildren<Text>().text = "Your score: " + Sliders[0].value;
            if (phase % 2 != 0)
            {
                if (Sliders[0].value >= stopNumber2[phase] - 1f)
                {
                    phase++;
                    target = stopNumber2[phase];
                }
            }
            else
            {
                if (Sliders[0].value <= stopNumber2[phase] + 1f)
                {
                    phase++;
                    target = stopNumber2[phase];
                    if (target > Score)
                    {
                        target = Score;
                        phase = 0;
                        Invoke("BenchmarkScore", 4f);
                    }
                }

            }
            yield return null;
        }
    }

    /// <summary>
    /// Opens the part-info window for the boosted part after a boost. slot uses the codes 1 GPU, 2
    /// RAM and 6 CPU, and 0 keeps the previous slotBoost. Any other code passes this object, whose
    /// tag matches no part case.
    /// </summary>
    public void BoostFinished(int slot)
    {
        if(slot != 0)
        {
            slotBoost = slot;
        }
        GameObject Part = this.gameObject;
        switch (slotBoost)
        {
            case 1:
                Part = GPU.gameObject;
                break;
            case 2:
                Part = RAM.gameObject;
                break;
            case 6:
                Part = CPU.gameObject;
                break;
        }
        OpenPartInfoWindow(Part);
    }

    /// <summary>
    /// Fills the part-info window for a GPU, RAM, board, storage, PSU or CPU object, chosen by its
    /// tag. When BoostScore is non-zero it applies the boost to the shown part, and BACK stays
    /// locked while a boost is pending. It is called for the player's parts, for rivals' parts
    /// through CheckOpponentPart, and from MoreInfo.
    /// </summary>
    public void OpenPartInfoWindow(GameObject Part)
    {
        // Every part variable starts as the first rival's part, so the categories that do not
        // match still hold something. Only the variable for the tag's category is replaced and
        // read below.
        GraphicsCardInfo partG = Opponents[0].GPU;
        RAMInfo partR = Opponents[0].RAM;
        ProcessorInfo partC = Opponents[0].CPU;
        DATAInfo partD = Opponents[0].DATA;
        MotherboardInfo partM = Opponents[0].Motherboard;
        PSUInfo partP = Opponents[0].PSU;
        switch (Part.tag)
        {
            case "GPU":
                partG = Part.GetComponent<GraphicsCardInfo>();
                break;
            case "RAM":
                partR = Part.GetComponent<RAMInfo>();
                break;
            case "CPU":
                partC = Part.GetComponent<ProcessorInfo>();
                break;
            case "DATA":
                partD = Part.GetComponent<DATAInfo>();
                break;
            case "Mobo":
                partM = Part.GetComponent<MotherboardInfo>();
                break;
            case "PSU":
                partP = Part.GetComponent<PSUInfo>();
                break;
        }
        // Codes: 1 GPU, 2 RAM, 3 board, 4 storage, 5 PSU, 6 CPU. An unknown tag leaves 0, which
        // matches no display case below.
        int WhatPart = 0;
        switch (Part.transform.tag)
        {
            case "GPU":
                WhatPart = 1;
                break;

            case "RAM":
                WhatPart = 2;
                break;

            case "CPU":
                WhatPart = 6;
                break;

            case "DATA":
                WhatPart = 4;
                break;

            case "Mobo":
                WhatPart = 3;
                break;

            case "PSU":
                WhatPart = 5;
                break;
        }

        // Storing the code lets BoostFinished(0) reopen the same part.
        slotBoost = WhatPart;

        BoostWindowAnim.GoBack();
        PartInfoAnim.GoForward();

        // All five rows are re-enabled first because earlier calls may have hidden some. Each case
        // then hides the rows it does not use.
        for (int i = 0; i < PartInfoNametxt.Length; i++)
        {
            PartInfoNametxt[i].gameObject.SetActive(true);
            PartInfoValuetxt[i].gameObject.SetActive(true);
        }
        float boostVal = 0;
        float percentageBoost = 0;
        // MaxVal is the divisor in the RAM and CPU boost formulas. The GPU boost does not use it.
        float MaxVal = 220;

        switch (WhatPart)
        {
            case 1:
                PartInfoPartFrame.GetComponent<Image>().sprite = partG.GetComponent<Image>().sprite;
                PartInfoTitle.text = partG.transform.GetComponentInChildren<Text>().text;
                // The GPU boost is the raw BoostScore added to the clock in MHz; for example, 40
                // turns 1000 MHz into 1040 MHz. A zero BoostScore clears boosted here.
                percentageBoost = 100;
                if (BoostScore != 0)
                {
                    boosted = true;

                    boostVal = BoostScore;
                }
                else
                {
                    boosted = false;
                }
                PartInfoNametxt[0].text = "VRAM: ";
                PartInfoValuetxt[0].text = partG.VRAM + " MB";
                PartInfoNametxt[1].text = "Clock speed: ";
                PartInfoValuetxt[1].text = partG.ClockSpeed + " MHz ";
                if (boosted)
                {
                    if(boostVal > 0)
                    {
                        BoostText[1].text = "+ " + (int)boostVal + "";
                    }
                    else if (boostVal < 0)
                    {
                        BoostText[1].text = "" + boostVal;
                        BoostText[1].color = Red;
                    }
                }

                PartInfoNametxt[2].text = "Shader cores: ";
                PartInfoValuetxt[2].text = "" + partG.ShaderCores;
                PartInfoNametxt[3].text = "Bandwith: ";
                PartInfoValuetxt[3].text = partG.Bandwidth + " GB/s";
                PartInfoNametxt[4].text = "Memory type: ";
                PartInfoValuetxt[4].text = "" + partG.MemoryType;
                // The boost is written into the component after the rows are filled, so the window
                // shows the old clock next to the added value.
                partG.ClockSpeed += (int)boostVal;
                break;
            case 2:
                PartInfoPartFrame.GetComponent<Image>().sprite = partR.GetComponent<Image>().sprite;
                PartInfoTitle.text = partR.transform.GetComponentInChildren<Text>().text;
                percentageBoost = 150;
                if (BoostScore != 0)
                {
                    boosted = true;
                    // The RAM boost scales BoostScore by 150 / 220. BoostScore 110 gives 150 ×
                    // 11000 / 220 / 100 = 75 MHz.
                    boostVal = ((percentageBoost * (BoostScore * 100) / MaxVal) / 100);
                }
                PartInfoNametxt[3].gameObject.SetActive(false);
                PartInfoValuetxt[3].gameObject.SetActive(false);
                PartInfoNametxt[4].gameObject.SetActive(false);
                PartInfoValuetxt[4].gameObject.SetActive(false);
                PartInfoNametxt[0].text = "Type: ";
                PartInfoValuetxt[0].text = partR.Type + "";
                PartInfoNametxt[1].text = "Capacity: ";
                PartInfoValuetxt[1].text = partR.Capacity + " GB";
                PartInfoNametxt[2].text = "Frequency: ";
                PartInfoValuetxt[2].text = partR.Frequency + " MHz";
                if (boosted)
                {
                    if (boostVal > 0)
                    {
                        BoostText[2].text = "+ " + (int)boostVal + "";
                    }
                    else if (boostVal < 0)
                    {
                        BoostText[2].text = "" + boostVal;
                        BoostText[2].color = Red;
                    }
                }
                // The (int) cast truncates, so a fractional boost such as 74.9 adds only 74.
                partR.Frequency += (int)boostVal;
                break;
            case 3:
                PartInfoPartFrame.GetComponent<Image>().sprite = partM.GetComponent<Image>().sprite;
                PartInfoTitle.text = partM.transform.GetComponentInChildren<Text>().text;
                PartInfoNametxt[0].text = "OC Boost: ";
                if (partM.CPUOverclocking)
                {
                    PartInfoValuetxt[0].text = "+";
                }
                else
                {
                    PartInfoValuetxt[0].text = "-";
                }
                PartInfoNametxt[1].text = "Dual Channel RAM: ";
                if (partM.DualChannelRAM)
                {
                    PartInfoValuetxt[1].text = "+";
                }
                else
                {
                    PartInfoValuetxt[1].text = "-";
                }
                PartInfoNametxt[2].text = "CPU Socket: ";
                PartInfoValuetxt[2].text = partM.CPUSocket.ToString();
                PartInfoNametxt[3].text = "SATA: ";
                PartInfoValuetxt[3].text = partM.SATA.ToString();
                PartInfoNametxt[4].text = "DIMMs: ";
                PartInfoValuetxt[4].text = partM.DIMMs.ToString();
                break;
            case 4:
                PartInfoPartFrame.GetComponent<Image>().sprite = partD.GetComponent<Image>().sprite;
                PartInfoTitle.text = partD.transform.GetComponentInChildren<Text>().text;
                PartInfoNametxt[3].gameObject.SetActive(false);
                PartInfoValuetxt[3].gameObject.SetActive(false);
                PartInfoNametxt[4].gameObject.SetActive(false);
                PartInfoValuetxt[4].gameObject.SetActive(false);
                PartInfoNametxt[0].text = "Type: ";
                PartInfoValuetxt[0].text = partD.Type + "";
                PartInfoNametxt[1].text = "Storage: ";
                // StorageInGB picks the unit label for the same Storage number.
                if (partD.StorageInGB)
                {
                    PartInfoValuetxt[1].text = partD.Storage + " GB";
                }
                else
                {
                    PartInfoValuetxt[1].text = partD.Storage + " TB";
                }
                PartInfoNametxt[2].text = "Speed: ";
                // Speed is shown in RPM for HDD and as a transfer rate for every other type,
                // matching how BenchmarkDATA treats them.
                if (partD.Type == "HDD")
                {
                    PartInfoValuetxt[2].text = partD.Speed + " RPM";
                }
                else
                {
                    PartInfoValuetxt[2].text = partD.Speed + " Mb/s";
                }
                break;
            case 5:
                PartInfoPartFrame.GetComponent<Image>().sprite = partP.GetComponent<Image>().sprite;
                PartInfoTitle.text = partP.transform.GetComponentInChildren<Text>().text;
                PartInfoNametxt[1].gameObject.SetActive(false);
                PartInfoValuetxt[1].gameObject.SetActive(false);
                PartInfoNametxt[2].gameObject.SetActive(false);
                PartInfoValuetxt[2].gameObject.SetActive(false);
                PartInfoNametxt[3].gameObject.SetActive(false);
                PartInfoValuetxt[3].gameObject.SetActive(false);
                PartInfoNametxt[4].gameObject.SetActive(false);
                PartInfoValuetxt[4].gameObject.SetActive(false);
                PartInfoNametxt[0].text = "Power: ";
                PartInfoValuetxt[0].text = partP.MaximumPower.ToString();
                break;
            case 6:
                PartInfoPartFrame.GetComponent<Image>().sprite = partC.GetComponent<Image>().sprite;
                PartInfoTitle.text = partC.transform.GetComponentInChildren<Text>().text;
                // The CPU boost scales BoostScore by 100 / 220 and converts MHz to GHz by dividing
                // by 1000. BoostScore 110 gives 50, which is shown as + 0.050 and added as 0.05
                // GHz.
                percentageBoost = 100;
                double cpuboost = 0;
                if (BoostScore != 0)
                {
                    boosted = true;
                    if (BoostScore >= 0)
                    {
                        boostVal = ((percentageBoost * (BoostScore * 100) / MaxVal) / 100);
                    }
                    else
                    {
                        boostVal = ((percentageBoost * (BoostScore * 100) / MaxVal) / 100);
                    }
                    Debug.Log("Boost ammount: " + boostVal / 1000);
                }
                PartInfoNametxt[0].text = "Hyperthreading: ";
                if (partC.Hyperthreading)
                {
                    PartInfoValuetxt[0].text = "+";
                }
                else
                {
                    PartInfoValuetxt[0].text = "-";
                }
                PartInfoNametxt[1].text = "Turbo boost: ";
                if (partC.TurboBoost)
                {
                    PartInfoValuetxt[1].text = "+";
                }
                else
                {
                    PartInfoValuetxt[1].text = "-";
                }
                PartInfoNametxt[2].text = "Cores: ";
                PartInfoValuetxt[2].text = "" + partC.Cores;
                PartInfoNametxt[3].text = "Clock speed: ";
                PartInfoValuetxt[3].text = partC.ClockSpeed + " GHz";
                // cpuboost is used only for the three-decimal label. The same amount is added to
                // ClockSpeed further down.
                cpuboost = boostVal / 1000;
                if (boosted)
                {
                    if (boostVal > 0)
                    {
                        BoostText[3].text = "+ " + cpuboost.ToString("F3");
                    }
                    else if (boostVal < 0)
                    {
                        BoostText[3].text = cpuboost.ToString("F3");
                        BoostText[3].color = Red;
                    }

                }

                PartInfoNametxt[4].text = "Socket: ";
                PartInfoValuetxt[4].text = partC.Socket + "";

                // Applied after the clock row is filled, so the window shows the clock before the
                // boost.
                partC.ClockSpeed += boostVal / 1000;
                break;
        }

        // BACK stays locked while a boost is pending, so the player has to go on to the benchmark.
        // Without a boost it is re-enabled, which also overrides the lock set by
        // CheckOpponentPart.
        if (boosted)
        {
            BACKButton.GetComponent<Button>().interactable = false;
        }
        else
        {
            BACKButton.GetComponent<Button>().interactable = true;
        }
        // Cleared here so that reopening any part-info window does not apply the same boost again.
        BoostScore = 0;
    }
    /// <summary>
    /// Handles CONTINUE in the part-info window. With a pending boost it starts the benchmark and
    /// resets the boost state and labels; without one it launches a mini-game.
    /// </summary>
    public void ContinueFromPartInfo()
    {
        if(boosted == true)
        {
            visualizeBenchProcess();
            PartInfoAnim.GoBack();
            BACKButton.GetComponent<Button>().interactable = true;
            boosted = false;
            PartInfCONTINUE.GetComponent<Button>().interactable = false;
            BoostText[0].gameObject.SetActive(false);
            BoostText[1].gameObject.SetActive(false);
            BoostText[2].gameObject.SetActive(false);
            BoostText[3].gameObject.SetActive(false);
            BoostText[4].gameObject.SetActive(false);
        }
        else
        {
            StartMiniGame();
        }
    }

    /// <summary>
    /// Shows a rival's build in the check window, opened from the reward window. It relies on a
    /// fixed child hierarchy: child 0 is the title, child 1 holds budget and score, and eleven part
    /// rows sit under child 2/0/0. Rows 0 to 5 are the fixed parts and rows 6 to 10 the extra
    /// sticks.
    /// </summary>
    public void CheckPC(int PlayerID)
    {
        // Stored so that CheckOpponentPart knows whose part to open and BackToBoost returns to
        // this window.
        OpponentID = PlayerID;
        RewardWindowAnim.GoBack();
        PCCheckWindowAnim.GoForward();
        // PlayerID indexes the ranked Opponents array from BenchmarkFinished, so it follows
        // leaderboard order.
        PCCheckWindow.transform.GetChild(0).GetComponent<Text>().text = (Opponents[PlayerID].name + " PC");
        PCCheckWindow.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = "Budget: " + Opponents[PlayerID].Budget;
        PCCheckWindow.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Score: " + Opponents[PlayerID].Score;

        GameObject[] objs = new GameObject[11];
        for(int i = 0; i < 11; i++)
        {
            objs[i] = PCCheckWindow.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject;
        }

        // The extra-RAM rows are hidden first, so a rival with fewer sticks does not show rows
        // left from a build viewed earlier.
        for(int i = 6; i < 11; i++)
        {
            objs[i].SetActive(false);
        }

        objs[0].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].GPU.GetComponent<Image>().sprite;
        objs[0].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].GPU.GetComponentInChildren<Text>().text;
        objs[0].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].GPU.ClockSpeed + " MHz";
        objs[0].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].GPU.VRAM.ToString() + " MB";

        objs[1].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].CPU.GetComponent<Image>().sprite;
        objs[1].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].CPU.GetComponentInChildren<Text>().text;
        objs[1].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].CPU.Cores.ToString();
        objs[1].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].CPU.ClockSpeed + " GHz";

        objs[2].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].DATA.GetComponent<Image>().sprite;
        objs[2].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].DATA.GetComponentInChildren<Text>().text;
        objs[2].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].DATA.Storage.ToString();
        if (Opponents[PlayerID].DATA.StorageInGB)
        {
            objs[2].transform.GetChild(3).GetChild(0).GetComponent<Text>().text += " GB";
        }
        else
        {
            objs[2].transform.GetChild(3).GetChild(0).GetComponent<Text>().text += " TB";
        }
        if (Opponents[PlayerID].DATA.Type == "HDD")
        {
            objs[2].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].DATA.Speed + " RPM";
        }
        else
        {
            objs[2].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].DATA.Speed + " Mb/s";
        }

        objs[3].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].RAM.GetComponent<Image>().sprite;
        objs[3].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].RAM.GetComponentInChildren<Text>().text;
        objs[3].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].RAM.Capacity + " GB";
        objs[3].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].RAM.Frequency.ToString() + " MHz";

        objs[4].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].Motherboard.GetComponent<Image>().sprite;
        objs[4].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].Motherboard.GetComponentInChildren<Text>().text;
        objs[4].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].Motherboard.CPUSocket;
        objs[4].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].Motherboard.DIMMType;

        objs[5].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].PSU.GetComponent<Image>().sprite;
        objs[5].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].PSU.GetComponentInChildren<Text>().text;
        objs[5].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].PSU.MaximumPower + " W";

        // Row i+4 shows AdditionalRAM[i-1]. With InsertedRAMCount 3, rows 6 and 7 show
        // AdditionalRAM[1] and AdditionalRAM[2]; a count of 0 or 1 shows no extra rows.
        for(int i = 2; i <= Opponents[PlayerID].InsertedRAMCount; i++)
        {
            objs[i + 4].SetActive(true);
            objs[i + 4].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].AdditionalRAM[i-1].GetComponent<Image>().sprite;
            objs[i + 4].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].AdditionalRAM[i - 1].GetComponentInChildren<Text>().text;
            objs[i + 4].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].AdditionalRAM[i - 1].Capacity + " GB";
            objs[i + 4].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].AdditionalRAM[i - 1].Frequency.ToString() + " MHz";
           }
    }

    /// <summary>
    /// Opens the info window for one part of the rival chosen in CheckPC. slot uses the codes 1
    /// GPU, 2 RAM, 3 board, 4 storage, 5 PSU, 6 CPU. OpponentID must already be set.
    /// </summary>
    public void CheckOpponentPart(int slot)
    {
        GameObject part = this.gameObject;
        // OpenPartInfoWindow re-enables BACK at its end unless a boost is pending, so this lock
        // only holds in that case.
        BACKButton.GetComponent<Button>().interactable = false;
        switch (slot)
        {
            case 1:
                part = Opponents[OpponentID].GPU.gameObject;
                break;
            case 2:
                part = Opponents[OpponentID].RAM.gameObject;
                break;
            case 3:
                part = Opponents[OpponentID].Motherboard.gameObject;
                break;
            case 4:
                part = Opponents[OpponentID].DATA.gameObject;
                break;
            case 5:
                part = Opponents[OpponentID].PSU.gameObject;
                break;
            case 6:
                part = Opponents[OpponentID].CPU.gameObject;
                break;
        }
        PCCheckWindowAnim.GoBack();
        PartInfoAnim.GoForward();
        OpenPartInfoWindow(part);
    }


    public void MoreInfo(GameObject Part)
    {
        OpenPartInfoWindow(Part);
    }

    public void GoBackFromPCCheck()
    {
        PCCheckWindowAnim.GoBack();
        RewardWindowAnim.GoForward();
    }
    public void BackFromBoost()
    {
        BoostWindowAnim.GoBack();
        WelcomeWindowAnim.GoForward();
    }
    /// <summary>
    /// Goes back from part info: to the boost window if no rival's PC has been opened, otherwise to
    /// the PC check window.
    /// </summary>
    public void BackToBoost()
    {
        if (OpponentID == -1)
        {
            PartInfoAnim.GoBack();
            BoostWindowAnim.GoForward();
        }
        else
        {
            PCCheckWindowAnim.GoForward();
            PartInfoAnim.GoBack();
        }
    }
    /// <summary>
    /// Runs the benchmark without a mini-game boost.
    /// </summary>
    public void SkipBoost()
    {
        BoostWindowAnim.GoBack();
        visualizeBenchProcess();
    }
    /// <summary>
    /// Called by name through Invoke 4 seconds after the count-up settles. It shows the final
    /// score, opens the reward window and sets the saved NextDay flag.
    /// </summary>
    void BenchmarkScore()
    {
        scoreboardtxt.text = "Your Score:              " + Score + "\n";
        CancelInvoke("CycleScore");
        RewardWindowAnim.GoForward();
        PlayerPrefsX.SetBool("NextDay", true);

    }

    /// <summary>
    /// Scores every rival with the same formulas as the player, combines the scores with the same
    /// weights, then ranks everyone through BenchmarkFinished. yourScore is false, so a null part
    /// adds nothing.
    /// </summary>
    void BenchmarkOpponents()
    {
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if(benchDependency != 3)
            {
                Opponents[i].ScoreCPU = BenchmarkCPU(Opponents[i].ScoreCPU, Opponents[i].CPU, false);
            }
            else
            {
                Opponents[i].ScoreCPU = BenchmarkCPUSingleCore(Opponents[i].ScoreCPU, Opponents[i].CPU, false);
            }
                Opponents[i].ScoreGPU = BenchmarkGPU(Opponents[i].ScoreGPU, Opponents[i].GPU, false);
                // The primary stick is scored first. Each extra stick then adds its own score,
                // because BenchmarkRAM replaces the passed-in value with the stick's own
                // frequency-based score.
                Opponents[i].ScoreRAM = BenchmarkRAM(Opponents[i].ScoreRAM, Opponents[i].RAM, false);
                Opponents[i].ScoreDATA = BenchmarkDATA(Opponents[i].ScoreDATA, Opponents[i].DATA, false, Opponents[i].Motherboard);
                for (int j = 1; j < Opponents[i].InsertedRAMCount; j++)
                {
                Opponents[i].ScoreRAM += BenchmarkRAM(Opponents[i].ScoreRAM, Opponents[i].AdditionalRAM[j], false);
                 }
            switch (benchDependency)
            {
                case 0:
                    Opponents[i].Score = (Opponents[i].ScoreCPU + Opponents[i].ScoreGPU + Opponents[i].ScoreRAM + Opponents[i].ScoreDATA);
                    break;
                case 1:
                    Opponents[i].Score = ((Opponents[i].ScoreCPU * 3) + Opponents[i].ScoreGPU + Opponents[i].ScoreRAM + Opponents[i].ScoreDATA);
                    break;
                case 2:
                    Opponents[i].Score = Opponents[i].ScoreCPU + (Opponents[i].ScoreGPU * 3) + Opponents[i].ScoreRAM + Opponents[i].ScoreDATA;
                    break;
                case 3:
                    Opponents[i].Score = (Opponents[i].ScoreCPU * 3) + Opponents[i].ScoreGPU + Opponents[i].ScoreRAM + Opponents[i].ScoreDATA;
                    break;
                case 4:
                    // The per-dollar mode divides by the rival's generated Budget. The sum is an
                    // int and Budget is a double, so the division is in floating point.
                    Opponents[i].Score = (float)((Opponents[i].ScoreCPU + Opponents[i].ScoreGPU + Opponents[i].ScoreRAM + Opponents[i].ScoreDATA) / Opponents[i].Budget);
                    break;
            }

        }
        BenchmarkFinished();
    }

    /// <summary>
    /// Ranks everyone, fills the leaderboard and pays the reward. It sorts the rivals by descending
    /// score and counts how many beat the player to get place (1-based). It then copies them into
    /// an array one entry longer and shifts the rivals at or below that place down one, so the
    /// player's row is at index place-1. Finally it sets realPlace for the scoreboard.
    /// </summary>
    void BenchmarkFinished()
    {
        RewardWindow.SetActive(true);
        int place = 1;
        // Swapping whenever Opponents[i] scores more than Opponents[j], over every pair i, j,
        // leaves the array in descending order.
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            for (int j = 0; j < BenchmarkInfo.Opponents; j++)
            {
                if (Opponents[i].Score > Opponents[j].Score)
                {
                    Opponent OP = Opponents[i];
                    Opponents[i] = Opponents[j];
                    Opponents[j] = OP;
                }
            }
        }
        // Ties favour the player: only rivals with a strictly higher score push the place down.
        for (int i = 0; i < BenchmarkInfo.Opponents ; i++)
        {
            if (Score < Opponents[i].Score)
            {
                place++;
            }
        }
        // Example: rivals scoring 9000, 8000, 7000, 6000 and 5000 with a player at 7500 give place
        // 3. After the copy and shift the array holds 9000, 8000, 7000, 7000, 6000, 5000, and the
        // board shows index 2 as You.
        Opponent[] Opponents2 = Opponents;
        Opponents = new Opponent[(BenchmarkInfo.Opponents + 1)];
        // Copies N+1 entries from the ten-slot array. The last copied entry is an empty null slot,
        // which the shift below fills.
        System.Array.Copy(Opponents2, Opponents, (BenchmarkInfo.Opponents + 1));
        for (int i = BenchmarkInfo.Opponents; i > place - 1; i--)
        {
            Opponents[i] = Opponents[i - 1];
        }
        // Row i shows the entry at index i and the reward for place i+1, with a dash when that
        // reward is 0. The player's row is written afterwards.
        for (int i = 0; i < BenchmarkInfo.Opponents + 1; i++)
        {
            if (Opponents[i] != null)
            {
                LeaderboardBar[i].transform.GetChild(3).GetComponent<Text>().text = Opponents[i].Score.ToString();
                LeaderboardBar[i].transform.GetChild(2).GetComponent<Text>().text = Opponents[i].name.ToString();
                LeaderboardBar[i].transform.GetChild(1).GetComponent<Text>().text = BenchmarkInfo.Reward[i+1].ToString() + " $";
                if (BenchmarkInfo.Reward[i+1] == 0)
                {
                    LeaderboardBar[i].transform.GetChild(1).GetComponent<Text>().text = "-";
                }
            }
        }
        // Overwrites the duplicated rival at index place-1 with the player's score, name and a
        // green highlight.
        LeaderboardBar[(place - 1)].transform.GetChild(3).GetComponent<Text>().text = Score.ToString();
        LeaderboardBar[(place - 1)].GetComponent<Image>().color = Green;
        LeaderboardBar[(place - 1)].transform.GetChild(2).GetComponent<Text>().text = "You";
        // Money is a saved float, and the reward for the final place is added right away. Place 6
        // reads Reward[6], which no event sets, so last place earns 0.
        double reward = PlayerPrefs.GetFloat("money");
        switch (place)
        {
            case 1:
                RewardText.text = "Congratulations you won!!!";
                break;
            case 2:
                RewardText.text = "You are 2nd";
                break;
            case 3:
                RewardText.text = "You are 3rd";
                break;
            case 4:
                RewardText.text = "You are 4th";
                break;
            case 5:
                RewardText.text = "You are 5th";
                break;
            case 6:
                RewardText.text = "You are 6th";
                break;
        }
        reward += (BenchmarkInfo.Reward[place]);
        RewardText2.text = "Reward: " + BenchmarkInfo.Reward[place] + " $";
        PlayerPrefs.SetFloat("money", (float)reward);
        PartInfCONTINUE.SetActive(false);

        // Hides the check button on the player's own row.
        CheckPCButtons[place - 1].SetActive(false);
        realPlace = place;
    }

    /// <summary>
    /// Scores a GPU and adds the result to the incoming score. The formula is 4 × clock and 3 ×
    /// shader cores, each scaled by an architecture factor, plus 11 × bandwidth scaled by VRAM size
    /// and memory type; the total, including the incoming score, is then halved. For the player,
    /// presence comes from SlotFull[0]; for rivals, from a null check. Without a GPU the incoming
    /// score is returned unchanged.
    /// </summary>
    int BenchmarkGPU(int scoreGPU, GraphicsCardInfo gpu, bool yourScore)
    {
        bool hasGPU = false;
        if (yourScore)
        {
            if (SlotFull[0])
            {
                hasGPU = true;
            }
            else
            {
                hasGPU = false;
            }
        }
        if (!yourScore)
        {
            if (gpu != null)
            {
                hasGPU = true;
            }
            else
            {
                hasGPU = false;
            }
        }
        if (hasGPU)
        {
            // Example with clock 1000, 100 shader cores, and an architecture whose case multiplies
            // both by 1: clockRate 4000 and coreCount 300.
            int clockRate = gpu.ClockSpeed * 4;
            int coreCount = gpu.ShaderCores * 3;
            // Each (int) cast truncates after scaling. An architecture string with no matching
            // case keeps the unscaled values.
            switch (gpu.Architecture)
            {
                case "TeraScale1":
                    coreCount *= 1;
                    break;
                case "Tesla":
                    coreCount = (int)(coreCount * 4.4);
                    clockRate = (int)(clockRate * 1.3);
                    break;
                case "TeraScale2":
                    coreCount = (int)(coreCount * 1.11);
                    clockRate = (int)(clockRate * 1.15);
                    break;
                case "Fermi":
                    coreCount = (int)(coreCount * 4.4);
                    clockRate = (int)(clockRate * 1.3);
                    break;
                case "TeraScale3":
                    coreCount = (int)(coreCount * 1.19);
                    clockRate = (int)(clockRate * 1.2);
                    break;
                case "GCN1stGen":
                    coreCount = (int)(coreCount * 1.24);
                    clockRate = (int)(clockRate * 1.3);
                    break;
                case "GCN2ndGen":
                    coreCount = (int)(coreCount * 1.28);
                    clockRate = (int)(clockRate * 1.33);
                    break;
                case "Kepler":
                    coreCount = (int)(coreCount * 2.3);
                    clockRate = (int)(clockRate * 1.36);
                    break;
                case "GCN3rdGen":
                    coreCount = (int)(coreCount * 1.3);
                    clockRate = (int)(clockRate * 1.36);
                    break;
                case "GCN4thGen":
                    coreCount = (int)(coreCount * 1.3);
                    clockRate = (int)(clockRate * 1.4);
                    break;
                case "Maxwell":
                    coreCount *= 2;
                    clockRate = (int)(clockRate * 1.8);
                    break;
                case "Pascal":
                    coreCount *= 3;
                    clockRate = (int)(clockRate * 1.8);
                    break;
            }

            scoreGPU += clockRate;
            scoreGPU += coreCount;

            // Continuing the example: bandwidth 100 gives 1100, VRAM 1024 multiplies it by 1.25 to
            // 1375, and a ×1.5 memory type gives 2062. Then 4000 + 300 + 2062 = 6362, halved to
            // 3181.
            int memoryScore = gpu.Bandwidth * 11;
            switch (gpu.VRAM)
            {
                case 512:
                    memoryScore *= 1;
                    break;
                case 896:
                    memoryScore = (int)(memoryScore * 1.15);
                    break;
                case 1024:
                    memoryScore = (int)(memoryScore * 1.25);
                    break;
                case 1536:
                    memoryScore = (int)(memoryScore * 1.3);
                    break;
                case 1792:
                    memoryScore = (int)(memoryScore * 1.33);
                    break;
                case 2048:
                    memoryScore = (int)(memoryScore * 1.38);
                    break;
                case 3072:
                    memoryScore = (int)(memoryScore * 1.42);
                    break;
                case 4096:
                    memoryScore = (int)(memoryScore * 1.46);
                    break;
                case 6144:
                    memoryScore = (int)(memoryScore * 1.52);
                    break;
                case 8192:
                    memoryScore = (int)(memoryScore * 1.58);
                    break;
                // An unknown VRAM size or memory type logs an error and leaves the memory score
                // unscaled.
                default:
                    Debug.LogError("Unspecified GPU VRAM!!! " + gpu.VRAM);
                    break;
            }
            switch (gpu.MemoryType)
            {
                case "DDR3":
                    memoryScore *= 1;
                    break;
                case "GDDR3":
                    memoryScore = (int)(memoryScore * 1.5);
                    break;
                case "GDDR5":
                    memoryScore = (int)(memoryScore * 1.8);
                    break;
                case "GDDR5X":
                    memoryScore = (int)(memoryScore * 2.2);
                    break;
                default:
                    Debug.LogError("Unspecified GPU Memory Type!!!");
                    break;
            }
            scoreGPU += memoryScore;

            // Integer division, so an odd sum loses its half point.
            scoreGPU = scoreGPU / 2;
        }
        return scoreGPU;
    }

    /// <summary>
    /// Scores storage and adds the result to the incoming score. An HDD scores speed / 70. Any
    /// other type scores 90% of its speed, capped by the board's SATA generation string. For the
    /// player, presence comes from SlotFull[3]; for rivals, from a null check.
    /// </summary>
    int BenchmarkDATA(int scoreDATA, DATAInfo data, bool yourScore, MotherboardInfo motherboard)
    {
        bool hasDATA = false;
        if (yourScore)
        {
            if (SlotFull[3])
            {
                hasDATA = true;
            }
            else
            {
                hasDATA = false;
            }
        }
        if (!yourScore)
        {
            if (data != null)
            {
                hasDATA = true;
            }
            else
            {
                hasDATA = false;
            }
        }
        int MaxSpeed = 0;
        if (hasDATA)
        {

            // Example: a 7200 RPM HDD adds 7200 / 70 = 102 after truncation.
            if (data.Type == "HDD")
            {
                scoreDATA += (int)(data.Speed / 70);
            }
            else
            {
                // The motherboard must not be null for non-HDD storage. An unrecognised SATA
                // string leaves the cap at 0, so such a drive scores 0.
                switch (motherboard.SATA)
                {
                    case "SATA 1":
                        MaxSpeed = 200;
                        break;
                    case "SATA 2":
                        MaxSpeed = 400;
                        break;
                    case "SATA 3":
                        MaxSpeed = 750;
                        break;
                }
                // The cap is kept when the drive is faster than it; otherwise the drive speed is
                // used. A 550 drive on a board capped at 400 adds 360, and on a 750 cap it adds
                // 495.
                if (MaxSpeed < data.Speed)
                {
                }
                else
                {
                    MaxSpeed = (int)data.Speed;
                }
                scoreDATA += (int)(MaxSpeed * 0.9);
            }
        }
        return scoreDATA;
    }

    /// <summary>
    /// Scores a CPU, overwriting the incoming score instead of adding to it. The score is 1000 ×
    /// clock in GHz, scaled by a core-count factor, by 1.22 with hyperthreading, by 1.12 with turbo
    /// boost, and by a socket factor. For the player, presence comes from SlotFull[5]; for rivals,
    /// from a null check.
    /// </summary>
    int BenchmarkCPU(int scoreCPU, ProcessorInfo cpu, bool yourScore)
    {
        bool hasCPU = false;
        if (yourScore)
        {
            if (SlotFull[5])
            {
                hasCPU = true;
            }
            else
            {
                hasCPU = false;
            }
        }
        if (!yourScore)
        {
            if (cpu != null)
            {
                hasCPU = true;
            }
            else
            {
                hasCPU = false;
            }
        }
        if (hasCPU)
        {
            // Example: 3.0 GHz gives 3000. Four cores (×3.5) give 10500, hyperthreading gives
            // 12810 and turbo gives 14347. A socket whose case multiplies by 1 leaves 14347.
            scoreCPU = (int)(cpu.ClockSpeed * 1000);
            switch (cpu.Cores)
            {
                case 1:
                    scoreCPU *= 1;
                    break;
                case 2:
                    scoreCPU *= 2;
                    break;
                case 3:
                    scoreCPU = (int)(scoreCPU * 2.7);
                    break;
                case 4:
                    scoreCPU = (int)(scoreCPU * 3.5);
                    break;
                case 6:
                    scoreCPU = (int)(scoreCPU * 4.5);
                    break;
                case 8:
                    scoreCPU = (int)(scoreCPU * 5.6);
                    break;
                case 10:
                    scoreCPU = (int)(scoreCPU * 5.9);
                    break;
                case 12:
                    scoreCPU = (int)(scoreCPU * 6.1);
                    break;
                case 14:
                    scoreCPU = (int)(scoreCPU * 6.22);
                    break;
                case 15:
                    scoreCPU = (int)(scoreCPU * 6.259);
                    break;
                case 16:
                    scoreCPU = (int)(scoreCPU * 6.31);
                    break;
                case 18:
                    scoreCPU = (int)(scoreCPU * 6.42);
                    break;
                case 20:
                    scoreCPU = (int)(scoreCPU * 6.63);
                    break;
                case 22:
                    scoreCPU = (int)(scoreCPU * 6.84);
                    break;
                case 28:
                    scoreCPU = (int)(scoreCPU * 7.3);
                    break;
                // A core count that is not listed logs an error and keeps the single-core value.
                default:
                    Debug.LogError("Unspecified CPU Cores!!! " + cpu.Cores);
                    break;
            }
            if (cpu.Hyperthreading)
            {
                scoreCPU = (int)(scoreCPU * 1.22f);
            }
            if (cpu.TurboBoost)
            {
                scoreCPU = (int)(scoreCPU * 1.12f);
            }

            // Every factor is applied with a truncating cast. An unlisted socket logs an error and
            // keeps the value as it is.
            switch (cpu.Socket)
            {
                case "A":
                    scoreCPU = (int)(scoreCPU * 0.95);
                    break;
                case "754":
                    scoreCPU *= 1;
                    break;
                case "939":
                    scoreCPU = (int)(scoreCPU * 1.03);
                    break;
                case "LGA775":
                    scoreCPU = (int)(scoreCPU * 1.07);
                    break;
                case "AM2":
                    scoreCPU = (int)(scoreCPU * 1.08);
                    break;
                case "AM2+":
                    scoreCPU = (int)(scoreCPU * 1.10);
                    break;
                case "LGA1366":
                    scoreCPU = (int)(scoreCPU * 1.10);
                    break;
                case "AM3":
                    scoreCPU = (int)(scoreCPU * 1.14);
                    break;
                case "LGA1156":
                    scoreCPU = (int)(scoreCPU * 1.14);
                    break;
                case "LGA1567":
                    scoreCPU = (int)(scoreCPU * 1.16);
                    break;
                case "LGA1155":
                    scoreCPU = (int)(scoreCPU * 1.18);
                    break;
                case "AM3+":
                    scoreCPU = (int)(scoreCPU * 1.18);
                    break;
                case "LGA2011-v1":
                    scoreCPU = (int)(scoreCPU * 1.21);
                    break;
                case "LGA1356":
                    scoreCPU = (int)(scoreCPU * 1.19);
                    break;
                case "LGA1150":
                    scoreCPU = (int)(scoreCPU * 1.23);
                    break;
                case "LGA2011-v3":
                    scoreCPU = (int)(scoreCPU * 1.24);
                    break;
                case "LGA1151":
                    scoreCPU = (int)(scoreCPU * 1.249);
                    break;
                case "AM4":
                    scoreCPU = (int)(scoreCPU * 1.302);
                    break;
                default:
                    Debug.LogError("Unspecified CPU Socket Type!!! " + cpu.Socket);
                    break;
            }
        }
        return scoreCPU;
    }

    /// <summary>
    /// CPU score for mode 3, added to the incoming value. It is 1000 × clock, divided by 1.6 with
    /// hyperthreading, multiplied by 1.2 with turbo, then divided by 3; the core count is ignored.
    /// The socket switch changes nothing and only logs unknown sockets.
    /// </summary>
    int BenchmarkCPUSingleCore(int scoreCPU, ProcessorInfo cpu, bool yourScore)
    {
        bool hasCPU = false;
        if (yourScore)
        {
            if (SlotFull[5])
            {
                hasCPU = true;
            }
            else
            {
                hasCPU = false;
            }
        }
        if (!yourScore)
        {
            if (cpu != null)
            {
                hasCPU = true;
            }
            else
            {
                hasCPU = false;
            }
        }
        if (hasCPU)
        {
            // Example: 3.0 GHz without hyperthreading and with turbo gives 3000, then 3600, then
            // 3600 / 3 = 1200.
            scoreCPU += (int)(1000 * cpu.ClockSpeed);
            
            
            if (cpu.Hyperthreading)
            {
                scoreCPU = (int)(scoreCPU / 1.6f);
            }
            if (cpu.TurboBoost)
            {
                scoreCPU = (int)(scoreCPU * 1.2f);
            }

            switch (cpu.Socket)
            {
                case "LGA775":
                    break;
                case "LGA1155":
                    break;
                case "LGA1150":
                    break;
                case "LGA1151":
                    break;
                case "754":
                    break;
                case "939":
                    break;
                case "A":
                    break;
                case "AM2":
                    break;
                case "AM2+":
                    break;
                case "AM3":
                    break;
                case "AM3+":
                    break;
                case "AM4":
                    break;
                default:
                    Debug.LogError("Unspecified CPU Socket Type!!!");
                    break;
            }
            scoreCPU = scoreCPU / 3;
        }
        return scoreCPU;
    }

    /// <summary>
    /// Scores one stick by replacing the incoming value with the stick's frequency, scaled by a
    /// DDR-generation factor and a capacity factor. With yourScore true the stick is assumed
    /// present, so callers check SlotFull first.
    /// </summary>
    int BenchmarkRAM(int scoreRAM, RAMInfo ram, bool yourScore)
    {
        bool hasRAM = false;
        if (yourScore)
        {
            hasRAM = true;
        }
        if (!yourScore)
        {
            if (ram != null)
            {
                hasRAM = true;
            }
            else
            {
                hasRAM = false;
            }
        }
        if (hasRAM)
        {
            // Example: 1600 MHz DDR3 gives 1600 × 2.5 = 4000, and a capacity of 2 keeps it at
            // 4000.
            scoreRAM = ram.Frequency;
            switch (ram.Type)
            {
                // Types without a factor keep the raw frequency. An unlisted type string also
                // keeps it.
                case "EDO":
                    break;
                case "FPM":
                    break;
                case "SDRAM":
                    scoreRAM = (int)(scoreRAM * 0.5f);
                    break;
                case "DDR":
                    scoreRAM *= 1;
                    break;
                case "DDR2":
                    scoreRAM *= 2;
                    break;
                case "DDR3":
                    scoreRAM = (int)(scoreRAM * 2.5f);
                    break;
                case "DDR4":
                    scoreRAM = (int)(scoreRAM * 2.9f);
                    break;
            }
            // Capacity 512 has its own case alongside the small values 1 to 16, and it gets the
            // lowest factor.
            switch (ram.Capacity)
            {
                case 512:
                    scoreRAM = (int)(scoreRAM * 0.9f);
                    break;
                case 1:
                    scoreRAM = (int)(scoreRAM * 0.95f);
                    break;
                case 2:
                    scoreRAM = (int)(scoreRAM * 1f);
                    break;
                case 3:
                    scoreRAM = (int)(scoreRAM * 1.06f);
                    break;
                case 4:
                    scoreRAM = (int)(scoreRAM * 1.15f);
                    break;
                case 8:
                    scoreRAM = (int)(scoreRAM * 1.26f);
                    break;
                case 16:
                    scoreRAM = (int)(scoreRAM * 1.46f);
                    break;
                // An unknown capacity adds 1002 per unit instead of scaling. For example, 32 adds
                // 32064 to the frequency-based value.
                default:
                    Debug.LogError("Unknown RAM capacity!!!");
                    scoreRAM += ram.Capacity * 1002;
                    break;
            }
        }
       return scoreRAM;
    }




    /// <summary>
    /// Builds the rivals' PSU pool, then gives each rival a random PSU. A prefab enters the pool if
    /// it sits at index 1 or later, was released on or before the saved game date, and its current
    /// price fits the budget limit (any price when the limit is 0). The pool is sorted by ascending
    /// price. Counting in a first pass and filling in a second makes the array exactly the right
    /// size.
    /// </summary>
    void GetOpponentAvailablePSU()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        double price = 0;
        // Index 0 of each prefab array is skipped in every pool.
        for (int i = 1; i < ItemPref.PSUPrefabs.Length; i++)
        {
            ReleaseDate ItemRealDateinfo = ItemPref.PSUPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.PSUPrefabs[i]);
            bool willItFit = false;
            // Only the single part's price is compared with the limit. Whether the whole build
            // fits is checked later, in Start.
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                willItFit = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    willItFit = true;
                }
            }
            if (willItFit)
            {
                // Date test: the part counts if it came out in an earlier year, in the same year
                // with an earlier month, or in the same month with an earlier or equal day, so
                // parts released today count.
                if (ItemRealDateinfo.year < year)
                {
                    AvailableCount++;
                }
                else if (ItemRealDateinfo.year == year)
                {
                    if (ItemRealDateinfo.month < month)
                    {
                        AvailableCount++;
                    }
                    else if (ItemRealDateinfo.month == month)
                    {
                        if (ItemRealDateinfo.day <= day)
                        {
                            AvailableCount++;
                        }
                    }
                }
            }
        }

        // The second pass must apply exactly the same tests as the first, or the array would be
        // too small or end with null entries.
        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        double[] prices = new double[AvailableCount + 1];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.PSUPrefabs.Length; i++)
        {
            ReleaseDate ItemRealDateinfo = ItemPref.PSUPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.PSUPrefabs[i]);
            bool willItFit = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                willItFit = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    willItFit = true;
                }
            }
            if (willItFit)
            {
                if (ItemRealDateinfo.year < year)
                {
                    AvailablePrefs[AvailableCount] = ItemPref.PSUPrefabs[i];
                    prices[AvailableCount] = price;
                    AvailableCount++;
                }
                else if (ItemRealDateinfo.year == year)
                {
                    if (ItemRealDateinfo.month < month)
                    {
                        AvailablePrefs[AvailableCount] = ItemPref.PSUPrefabs[i];
                        prices[AvailableCount] = price;
                        AvailableCount++;
                    }
                    else if (ItemRealDateinfo.month == month)
                    {
                        if (ItemRealDateinfo.day <= day)
                        {
                            AvailablePrefs[AvailableCount] = ItemPref.PSUPrefabs[i];
                            prices[AvailableCount] = price;
                            AvailableCount++;
                        }
                    }
                }
            }
        }
        // Swapping whenever prices[i] < prices[j], over every pair i, j, leaves both arrays in
        // ascending price order. They are swapped together, so each price stays with its prefab.
        for (int i = 0; i < AvailablePrefs.Length; i++)
        {
            for (int j = 0; j < AvailablePrefs.Length; j++)
            {
                if (prices[i] < prices[j])
                {
                    double tempPrice = prices[i];
                    prices[i] = prices[j];
                    prices[j] = tempPrice;
                    GameObject tempPref = AvailablePrefs[i];
                    AvailablePrefs[i] = AvailablePrefs[j];
                    AvailablePrefs[j] = tempPref;
                }
            }
        }
        // Saved so that Start can redraw from the same pool when rebuilding over-budget rivals.
        AvailablePSUPrefs = AvailablePrefs;
        availablePartCountPSU = AvailableCount;
        // Each rival's Budget grows by the chosen PSU's price here, on top of the parts already
        // picked.
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentPSU(AvailableCount, AvailablePrefs, i);
        }
    }

    /// <summary>
    /// Gives a rival a random PSU from the pool and adds its price to Budget. The pool must not be
    /// empty: Random.Range(0, 0) returns 0, and indexing an empty array throws.
    /// </summary>
    void GetOpponentPSU(int availablePartCount, GameObject[] AvailablePSUPref, int OpponentID)
    {
        int a = Random.Range(0, availablePartCount);

        Opponents[OpponentID].PSU = AvailablePSUPref[a].GetComponent<PSUInfo>();
        Opponents[OpponentID].Budget += GetNewPrice(Opponents[OpponentID].PSU.gameObject);
        // The price is computed again from the saved date, so it equals the amount just added to
        // Budget.
        Opponents[OpponentID].PSUPrice = GetNewPrice(Opponents[OpponentID].PSU.gameObject);
    }

    /// <summary>
    /// Rebuilds AllItems.instance.AvailableItems, with one list per category holding the items
    /// released on or before the saved game date.
    /// </summary>
    void GetAvailableParts()
    {
        int Year = PlayerPrefs.GetInt("year");
        int Month = PlayerPrefs.GetInt("month");
        int Day = PlayerPrefs.GetInt("day");
        // Clears and recreates the per-category lists, so their indexes line up with allItems.
        AllItems.instance.AvailableItems.Clear();
        for (int i = 0; i < AllItems.instance.allItems.Count; i++)
        {
            AllItems.instance.AvailableItems.Add(new List<Item>());
        }
        for (int i = 0; i < AllItems.instance.allItems.Count; i++)
        {

            if (AllItems.instance.allItems[i].Length != 0)
            {
                for (int j = 0; j < AllItems.instance.allItems[i].Length; j++)
                {
                    Item In = AllItems.instance.allItems[i][j];
                    // releaseDate packs year × 10000 + month × 100 + day. These lines unpack it
                    // for the same date test used by the prefab pools.
                    int Year2 = In.releaseDate / 10000;
                    int Month2 = In.releaseDate / 100 % 100;
                    int Day2 = In.releaseDate % 100;

                    if (Year2 < Year)
                    {
                        AllItems.instance.AvailableItems[i].Add(In);
                    }
                    else if (Year2 == Year)
                    {
                        if (Month2 < Month)
                        {
                            AllItems.instance.AvailableItems[i].Add(In);
                        }
                        else if (Month2 == Month)
                        {
                            if (Day2 <= Day)
                            {
                                AllItems.instance.AvailableItems[i].Add(In);
                            }
                        }
                    }
                }

                int DaysPassed = PlayerPrefs.GetInt("year") - 2003;
                int NothingPasses = 1;
                NothingPasses = ((DaysPassed) / 2) - 1;
                int RemovedALot = Random.Range(NothingPasses, DaysPassed);

                for (int k = 0; k < RemovedALot; k++)
                {
                    int RandomNumber = Random.Range(0, AllItems.instance.AvailableItems[i].Count);
                }
            }
        }
    }



    /// <summary>
    /// Same pool building as the PSU version, applied to GPU prefabs and also sorted by price; it
    /// then picks a GPU for each rival. It runs first in Start, before any other part is chosen.
    /// </summary>
    void GetOpponentAvailableGPU()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        double price = 0;
        for (int i = 1; i < ItemPref.GPUPrefabs.Length; i++)
        {
            ReleaseDate ItemRealDateinfo = ItemPref.GPUPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.GPUPrefabs[i]);
            bool willItFit = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                willItFit = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    willItFit = true;
                }
            }
            if (willItFit)
            {
                if (ItemRealDateinfo.year < year)
                {
                    AvailableCount++;
                }
                else if (ItemRealDateinfo.year == year)
                {
                    if (ItemRealDateinfo.month < month)
                    {
                        AvailableCount++;
                    }
                    else if (ItemRealDateinfo.month == month)
                    {
                        if (ItemRealDateinfo.day <= day)
                        {
                            AvailableCount++;
                        }
                    }
                }
            }
        }

        // The count from the first pass sizes the pool. prices gets one extra slot, which the sort
        // never reads.
        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        double[] prices = new double[AvailableCount + 1];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.GPUPrefabs.Length; i++)
        {
            ReleaseDate ItemRealDateinfo = ItemPref.GPUPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.GPUPrefabs[i]);
            bool willItFit = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                willItFit = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    willItFit = true;
                }
            }
            if (willItFit)
            {
                if (ItemRealDateinfo.year < year)
                {
                    AvailablePrefs[AvailableCount] = ItemPref.GPUPrefabs[i];
                    prices[AvailableCount] = price;
                    AvailableCount++;
                }
                else if (ItemRealDateinfo.year == year)
                {
                    if (ItemRealDateinfo.month < month)
                    {
                        AvailablePrefs[AvailableCount] = ItemPref.GPUPrefabs[i];
                        prices[AvailableCount] = price;
                        AvailableCount++;
                    }
                    else if (ItemRealDateinfo.month == month)
                    {
                        if (ItemRealDateinfo.day <= day)
                        {
                            AvailablePrefs[AvailableCount] = ItemPref.GPUPrefabs[i];
                            prices[AvailableCount] = price;
                            AvailableCount++;
                        }
                    }
                }
            }
        }
        // Pairwise swaps as in the PSU pool, giving ascending prices.
        for (int i = 0; i < AvailablePrefs.Length; i++)
        {
            for (int j = 0; j < AvailablePrefs.Length; j++)
            {
                if (prices[i] < prices[j])
                {
                    double tempPrice = prices[i];
                    prices[i] = prices[j];
                    prices[j] = tempPrice;
                    GameObject tempPref = AvailablePrefs[i];
                    AvailablePrefs[i] = AvailablePrefs[j];
                    AvailablePrefs[j] = tempPref;
                }
            }
        }
        AvailableGPUPrefs = AvailablePrefs;
        availablePartCountGPU = AvailableCount;
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentGPU(AvailableCount, AvailablePrefs, i);
        }
    }

    /// <summary>
    /// Gives a rival a random GPU from the pool, adds its price to Budget and keeps it in GPUPrice.
    /// The pool must not be empty.
    /// </summary>
    void GetOpponentGPU(int availablePartCount, GameObject[] AvailableGPUPref, int OpponentID)
    {
        int a = UnityEngine.Random.Range(0, availablePartCount);

        Opponents[OpponentID].GPU = AvailableGPUPref[a].GetComponent<GraphicsCardInfo>();
        Opponents[OpponentID].Budget += GetNewPrice(Opponents[OpponentID].GPU.gameObject);
        Opponents[OpponentID].GPUPrice = GetNewPrice(Opponents[OpponentID].GPU.gameObject);

    }

    /// <summary>
    /// Same date and budget filter as the other pools, applied to CPU prefabs but with no sort, so
    /// the pool keeps prefab order. It then picks a CPU for each rival, which GetOpponentMOBO
    /// needs.
    /// </summary>
    void GetOpponentAvailableCPU()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        double price = 0;
        for (int i = 1; i < ItemPref.CPUPrefabs.Length; i++)
        {
            ReleaseDate ItemRealDateinfo = ItemPref.CPUPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.CPUPrefabs[i]);
            bool willItFit = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                willItFit = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    willItFit = true;
                }
            }
            if (willItFit)
            {
                if (ItemRealDateinfo.year < year)
                {
                    AvailableCount++;
                }
                else if (ItemRealDateinfo.year == year)
                {
                    if (ItemRealDateinfo.month < month)
                    {
                        AvailableCount++;
                    }
                    else if (ItemRealDateinfo.month == month)
                    {
                        if (ItemRealDateinfo.day <= day)
                        {
                            AvailableCount++;
                        }
                    }
                }
            }
        }

        // No price array here, since the CPU pool is not sorted.
        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.CPUPrefabs.Length; i++)
        {
            ReleaseDate ItemRealDateinfo = ItemPref.CPUPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.CPUPrefabs[i]);
            bool willItFit = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                willItFit = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    willItFit = true;
                }
            }
            if (willItFit)
            {
                if (ItemRealDateinfo.year < year)
                {
                    AvailablePrefs[AvailableCount] = ItemPref.CPUPrefabs[i];
                    AvailableCount++;
                }
                else if (ItemRealDateinfo.year == year)
                {
                    if (ItemRealDateinfo.month < month)
                    {
                        AvailablePrefs[AvailableCount] = ItemPref.CPUPrefabs[i];
                        AvailableCount++;
                    }
                    else if (ItemRealDateinfo.month == month)
                    {
                        if (ItemRealDateinfo.day <= day)
                        {
                            AvailablePrefs[AvailableCount] = ItemPref.CPUPrefabs[i];
                            AvailableCount++;
                        }
                    }
                }
            }
        }
        AvailableCPUPrefs = AvailablePrefs;
        availablePartCountCPU = AvailableCount;
        // Each rival's CPU is set here before GetOpponentAvailableMOBO reads its socket.
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentCPU(AvailableCount, AvailablePrefs, i);
        }

    }

    /// <summary>
    /// Gives a rival a random CPU from the pool, adds its price to Budget and keeps it in CPUPrice.
    /// The pool must not be empty.
    /// </summary>
    void GetOpponentCPU(int availablePartCount, GameObject[] AvailableCPUPref, int OpponentID)
    {
        int a = UnityEngine.Random.Range(0, availablePartCount);

        Opponents[OpponentID].CPU = AvailableCPUPref[a].GetComponent<ProcessorInfo>();
        Opponents[OpponentID].Budget += GetNewPrice(Opponents[OpponentID].CPU.gameObject);
        Opponents[OpponentID].CPUPrice = GetNewPrice(Opponents[OpponentID].CPU.gameObject);
    }

    /// <summary>
    /// Date- and budget-filtered RAM prefabs, sorted by price, then a primary stick for each rival.
    /// It must run after GetOpponentAvailableMOBO, because GetOpponentRAM reads each rival's board.
    /// </summary>
    void GetOpponentAvailableRAM()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        double price = 0;
        for (int i = 1; i < ItemPref.RAMPrefabs.Length; i++)
        {
            ReleaseDate ItemRealDateinfo = ItemPref.RAMPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.RAMPrefabs[i]);
            bool willItFit = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                willItFit = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    willItFit = true;
                }
            }
            if (willItFit)
            {
                if (ItemRealDateinfo.year < year)
                {
                    AvailableCount++;
                }
                else if (ItemRealDateinfo.year == year)
                {
                    if (ItemRealDateinfo.month < month)
                    {
                        AvailableCount++;
                    }
                    else if (ItemRealDateinfo.month == month)
                    {
                        if (ItemRealDateinfo.day <= day)
                        {
                            AvailableCount++;
                        }
                    }
                }
            }
        }

        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        double[] prices = new double[AvailableCount+1];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.RAMPrefabs.Length; i++)
        {
            ReleaseDate ItemRealDateinfo = ItemPref.RAMPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.RAMPrefabs[i]);
            bool willItFit = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                willItFit = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    willItFit = true;
                }
            }
            if (willItFit)
            {
                if (ItemRealDateinfo.year < year)
                {
                    AvailablePrefs[AvailableCount] = ItemPref.RAMPrefabs[i];
                    prices[AvailableCount] = price;
                    AvailableCount++;
                }
                else if (ItemRealDateinfo.year == year)
                {
                    if (ItemRealDateinfo.month < month)
                    {
                        AvailablePrefs[AvailableCount] = ItemPref.RAMPrefabs[i];
                        prices[AvailableCount] = price;
                        AvailableCount++;
                    }
                    else if (ItemRealDateinfo.month == month)
                    {
                        if (ItemRealDateinfo.day <= day)
                        {
                            AvailablePrefs[AvailableCount] = ItemPref.RAMPrefabs[i];
                            prices[AvailableCount] = price;
                            AvailableCount++;
                        }
                    }
                }
            }
        }
        for (int i = 0; i < AvailablePrefs.Length; i++)
        {
            for (int j = 0; j < AvailablePrefs.Length; j++)
            {
                if (prices[i] < prices[j])
                {
                    double tempPrice = prices[i];
                    prices[i] = prices[j];
                    prices[j] = tempPrice;
                    GameObject tempPref = AvailablePrefs[i];
                    AvailablePrefs[i] = AvailablePrefs[j];
                    AvailablePrefs[j] = tempPref;
                }
            }
        }
        AvailableRAMPrefs = AvailablePrefs;
        availablePartCountRAM = AvailableCount;
        // slotID 0 picks the primary stick, whose price is added to Budget.
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentRAM(AvailableCount, AvailablePrefs, i,0);
        }

    }

    /// <summary>
    /// Picks a random stick whose Type equals the rival board's DIMMType. Slot 0 is the primary
    /// stick, and its price is added to Budget. Other slots only store the stick and its price in
    /// AdditionalRAM, so that Start can decide whether it fits. At least one compatible stick must
    /// exist.
    /// </summary>
    void GetOpponentRAM(int availablePartCount, GameObject[] AvailableRAMPref, int OpponentID, int slotID)
    {
        // Sized to the whole pool, the most that can match. Only the first newAvailablePartCount
        // entries are filled.
        GameObject[] newAvailablePrefs = new GameObject[availablePartCount];
        int newAvailablePartCount = 0;
        for (int i = 0; i < AvailableRAMPref.Length; i++)
        {
            if (Opponents[OpponentID].Motherboard.DIMMType == AvailableRAMPref[i].GetComponent<RAMInfo>().Type)
            {
                newAvailablePrefs[newAvailablePartCount] = AvailableRAMPref[i];
                Debug.Log(newAvailablePrefs[newAvailablePartCount].name);
                newAvailablePartCount++;
            }
        }

        int a = UnityEngine.Random.Range(0, newAvailablePartCount);
        Debug.Log(">>>>>>>" + a + ": " + newAvailablePartCount);

        // The primary stick goes into RAM and its price into RAMPrice.
        if (slotID == 0)
        {
            Opponents[OpponentID].RAM = newAvailablePrefs[a].GetComponent<RAMInfo>();
            Opponents[OpponentID].Budget += GetNewPrice(Opponents[OpponentID].RAM.gameObject);
            Opponents[OpponentID].RAMPrice = GetNewPrice(Opponents[OpponentID].RAM.gameObject);
        }
        else
        {
            // Extra sticks are indexed by DIMM slot, so slot j writes AdditionalRAM[j] and
            // AdditionalRAMPrice[j].
            Opponents[OpponentID].AdditionalRAM[slotID] = newAvailablePrefs[a].GetComponent<RAMInfo>();
            Opponents[OpponentID].AdditionalRAMPrice[slotID] = GetNewPrice(Opponents[OpponentID].AdditionalRAM[slotID].gameObject);
        }
    }

    /// <summary>
    /// Date- and budget-filtered storage prefabs in prefab order, then one for each rival.
    /// </summary>
    void GetOpponentAvailableDATA()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        double price = 0;
        for (int i = 1; i < ItemPref.DATAPrefabs.Length; i++)
        {
            ReleaseDate ItemRealDateinfo = ItemPref.DATAPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.DATAPrefabs[i]);
            bool willItFit = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                willItFit = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    willItFit = true;
                }
            }
            if (willItFit)
            {
                if (ItemRealDateinfo.year < year)
                {
                    AvailableCount++;
                }
                else if (ItemRealDateinfo.year == year)
                {
                    if (ItemRealDateinfo.month < month)
                    {
                        AvailableCount++;
                    }
                    else if (ItemRealDateinfo.month == month)
                    {
                        if (ItemRealDateinfo.day <= day)
                        {
                            AvailableCount++;
                        }
                    }
                }
            }
        }

        // Fills the pool in the same order as the count pass, with no sort.
        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.DATAPrefabs.Length; i++)
        {
            ReleaseDate ItemRealDateinfo = ItemPref.DATAPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.DATAPrefabs[i]);
            bool willItFit = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                willItFit = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    willItFit = true;
                }
            }
            if (willItFit)
            {
                if (ItemRealDateinfo.year < year)
                {
                    AvailablePrefs[AvailableCount] = ItemPref.DATAPrefabs[i];
                    AvailableCount++;
                }
                else if (ItemRealDateinfo.year == year)
                {
                    if (ItemRealDateinfo.month < month)
                    {
                        AvailablePrefs[AvailableCount] = ItemPref.DATAPrefabs[i];
                        AvailableCount++;
                    }
                    else if (ItemRealDateinfo.month == month)
                    {
                        if (ItemRealDateinfo.day <= day)
                        {
                            AvailablePrefs[AvailableCount] = ItemPref.DATAPrefabs[i];
                            AvailableCount++;
                        }
                    }
                }
            }
        }
        AvailableDATAPrefs = AvailablePrefs;
        availablePartCountDATA = AvailableCount;
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentDATA(AvailableCount, AvailablePrefs, i);
        }
    }

    /// <summary>
    /// Gives a rival a random storage part, adds its price to Budget and keeps it in DATAPrice. The
    /// pool must not be empty.
    /// </summary>
    void GetOpponentDATA(int availablePartCount, GameObject[] AvailableDATAPref, int OpponentID)
    {
        int a = UnityEngine.Random.Range(0, availablePartCount);

        Opponents[OpponentID].DATA = AvailableDATAPref[a].GetComponent<DATAInfo>();
        Opponents[OpponentID].Budget += GetNewPrice(Opponents[OpponentID].DATA.gameObject);
        Opponents[OpponentID].DATAPrice = GetNewPrice(Opponents[OpponentID].DATA.gameObject);
    }

    /// <summary>
    /// Board pool filtered by release date only, with no budget test and no sort. Each rival's
    /// board is then picked to fit its CPU.
    /// </summary>
    void GetOpponentAvailableMOBO()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        double price = 0;
        for (int i = 1; i < ItemPref.MOBOPrefabs.Length; i++)
        {
            ReleaseDate ItemRealDateinfo = ItemPref.MOBOPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.MOBOPrefabs[i]);
            // Unlike the other pools, a board's price does not decide whether it enters the pool.
            if (ItemRealDateinfo.year < year)
            {
                AvailableCount++;
            }
            else if (ItemRealDateinfo.year == year)
            {
                if (ItemRealDateinfo.month < month)
                {
                    AvailableCount++;
                }
                else if (ItemRealDateinfo.month == month)
                {
                    if (ItemRealDateinfo.day <= day)
                    {
                        AvailableCount++;
                    }
                }
            }
        }

        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.MOBOPrefabs.Length; i++)
        {
            ReleaseDate ItemRealDateinfo = ItemPref.MOBOPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.MOBOPrefabs[i]);
            if (ItemRealDateinfo.year < year)
            {
                AvailablePrefs[AvailableCount] = ItemPref.MOBOPrefabs[i];
                AvailableCount++;
            }
            else if (ItemRealDateinfo.year == year)
            {
                if (ItemRealDateinfo.month < month)
                {
                    AvailablePrefs[AvailableCount] = ItemPref.MOBOPrefabs[i];
                    AvailableCount++;
                }
                else if (ItemRealDateinfo.month == month)
                {
                    if (ItemRealDateinfo.day <= day)
                    {
                        AvailablePrefs[AvailableCount] = ItemPref.MOBOPrefabs[i];
                        AvailableCount++;
                    }
                }
            }
        }
        AvailableMOBOPrefs = AvailablePrefs;
        availablePartCountMOBO = AvailableCount;
        // Each rival's CPU must already be set, because GetOpponentMOBO compares sockets.
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentMOBO(AvailableCount, AvailablePrefs, i);
        }

    }

    /// <summary>
    /// Picks a random board that fits the rival's CPU socket and adds its price to Budget. The
    /// rival's CPU must already be set, and at least one compatible board must exist.
    /// </summary>
    void GetOpponentMOBO(int availablePartCount, GameObject[] AvailableMOBOPref, int OpponentID)
    {
        GameObject[] newAvailablePrefs = new GameObject[availablePartCount];
        int newAvailablePartCount = 0;
        for (int i = 0; i < AvailableMOBOPref.Length; i++)
        {
           bool isSameSocket = false;
            // Besides equal socket strings, four listed pairs also count as compatible. Each pair
            // works only in the direction written: the CPU's socket on the left, the board's
            // socket on the right.
            if (Opponents[OpponentID].CPU.Socket == AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket)
            {
                isSameSocket = true;
            }
            else if (Opponents[OpponentID].CPU.Socket == "AM3" && AvailableMOBOPref[i].GetComponent <MotherboardInfo> ().CPUSocket == "AM2+")
            {
                isSameSocket = true;
            }
            else if (Opponents[OpponentID].CPU.Socket == "AM2+" && AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket == "AM2")
            {
                isSameSocket = true;
            }
            else if (Opponents[OpponentID].CPU.Socket == "AM2" && AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket == "AM2+")
            {
                isSameSocket = true;
            }
            else if (Opponents[OpponentID].CPU.Socket == "AM3+" && AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket == "AM3")
            {
                isSameSocket = true;
            }
            Debug.Log(">>opponentCpuSocket>>" + Opponents[OpponentID].CPU.Socket + "; MOBOCPUSocket>> " + AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket);
            if (isSameSocket)
            {
                newAvailablePrefs[newAvailablePartCount] = AvailableMOBOPref[i];
                Debug.Log(newAvailablePrefs[newAvailablePartCount].name);
                newAvailablePartCount++;
            }
        }

        // The index is drawn from the compatible boards only.
        int a = UnityEngine.Random.Range(0, newAvailablePartCount);
        Debug.Log(">>>>>>>" + a +": " + newAvailablePartCount);


        Opponents[OpponentID].Motherboard = newAvailablePrefs[a].GetComponent<MotherboardInfo>();
        Opponents[OpponentID].Budget += GetNewPrice(Opponents[OpponentID].Motherboard.gameObject);
        Opponents[OpponentID].MOBOPrice = GetNewPrice(Opponents[OpponentID].Motherboard.gameObject);
    }

    /// <summary>
    /// Current price of a part: the base price reduced by 15% for each full six months since
    /// release, by at most 60%, then rounded to cents. Only the year and month of the dates are
    /// used.
    /// </summary>
    double GetNewPrice(GameObject Part)
    {
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int ItemYearReleased;
        int ItemMonthReleased;
        ItemYearReleased = Part.GetComponent<ReleaseDate>().year;
        ItemMonthReleased = Part.GetComponent<ReleaseDate>().month;
        double ItemPrice = Part.GetComponent<Price>().price;
        double devalue = 0.15;
        // Example: a part released 18 months before the saved date gets 18 / 6 = 3 steps, so 100
        // becomes 100 − 45 = 55. With 30 months it gets 5 steps, capped at 4, so 100 becomes 40.
        // Integer division drops partial half-years, so 11 months gives 1 step.
        int timepassed = (((year * 12 + month) - (ItemYearReleased * 12 + ItemMonthReleased))) / 6;
        // Four steps is the cap, which is 60% off.
        if (timepassed >= 4)
        {
            ItemPrice -= ItemPrice * (devalue * 4);
        }
        else
        {
            ItemPrice -= ItemPrice * (devalue * timepassed);
        }
        // Rounds to two decimals using float arithmetic.
        ItemPrice = Mathf.Round(((float)ItemPrice) * 100) / 100;
        return ItemPrice;
    }

    /// <summary>
    /// Adds the reward for realPlace to saved money a second time, on top of what BenchmarkFinished
    /// already added. The label shows twice the place's reward, which equals the total from both
    /// payments. Example: place 1 with a reward of 8 shows 16.
    /// </summary>
    public void RewardPlayer()
    {
        float reward = PlayerPrefs.GetFloat("money");
        reward += BenchmarkInfo.Reward[realPlace];
        RewardText2.text = "Reward: " + BenchmarkInfo.Reward[realPlace]*2 + " $";
        Debug.Log("reward player: " + BenchmarkInfo.Reward[realPlace]);
        PlayerPrefs.SetFloat("money", reward);
        
   }

    /// <summary>
    /// Fixed description of one event, chosen by id: opponent count, budget limit (0 means none),
    /// reward per place, texts and logo. It reads Benchmark.BenchLogo, so it must be constructed
    /// after Awake.
    /// </summary>
    public class BenchInfo
    {
        public int EventID;
        public int Opponents;
        public int BudgetLimit;
        public string InfoText;
        public string TitleText;
        public string[] OpponentName;
        public Sprite logo;

        /// <summary>
        /// Indexed by finishing place 1 to 6. Index 0 is never read, and index 6 stays 0 in every
        /// event, so sixth place earns nothing.
        /// </summary>
        public float[] Reward = new float[7];

        public BenchInfo(int eventid)
        {
            EventID = eventid;
            // Ids outside this switch leave every field at its default.
            switch (EventID)
            {
                case 1:
                    Opponents = 5;
                    BudgetLimit = 300;
                    Reward[1] = 8;
                    Reward[2] = 3;
                    Reward[3] = 1;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    InfoText = ("This is your weekly local town benchmark. It has extremely tight budget and because of that it is very popular with people who are starting out their benchmark career. You won't see fancy parts in here, just old and cheap PC's. Unfortunately you won't find great rewards in here either.  ");
                    TitleText = ("Beginner Benchmark");
                    logo = Benchmark.BenchLogo[1];
                    break;
                case 2:
                    Opponents = 5;
                    BudgetLimit = 350;
                    Reward[1] = 10;
                    Reward[2] = 4;
                    Reward[3] = 2;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    InfoText = ("This benchmark is great for starting your career, because you don't have to compete with professionals. It has tight budget and because of that it is very popular with people who are starting out their benchmark career. You won't see fancy parts in here, just old and cheap PC's. Unfortunately you won't find great rewards in here either.  ");
                    TitleText = ("Bench Line");
                    logo = Benchmark.BenchLogo[11];
                    break;
                case 3:
                    Opponents = 5;
                    BudgetLimit = 450;
                    Reward[1] = 13;
                    Reward[2] = 6;
                    Reward[3] = 4;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    InfoText = ("Great for people who have some money. It takes more to win here than in Beginner Bench. You will see all kinds of parts and PC's ind here. The rewards are pretty decent.");
                    TitleText = ("Test the Best");
                    logo = Benchmark.BenchLogo[6];
                    break;
                case 4:
                    Opponents = 5;
                    // A limit of 0 turns off every budget check: the rivals' pools, the rebuild
                    // loop in Start and the player's qualification.
                    BudgetLimit = 0;
                    Reward[1] = 17;
                    Reward[2] = 8;
                    Reward[3] = 5;
                    Reward[4] = 2;
                    Reward[5] = 0;
                    InfoText = ("Here you need to push your hardware to the limits and get as much performance from dollar as possible. That means that the winner is the person who gets the most performance from one dollar. This is an unusual benchmark and you can get pretty nice rewards.");
                    TitleText = ("Performance per Dollar");
                    logo = Benchmark.BenchLogo[14];
                    break;
                case 5:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 17;
                    Reward[2] = 8;
                    Reward[3] = 5;
                    Reward[4] = 2;
                    Reward[5] = 0;
                    InfoText = ("As the title describes there are no limits here. Because it doesn't have any budget limits it is very popular with wealthier enthusiasts. You will need a lot to win this one");
                    TitleText = ("NoLimits Bench");
                    logo = Benchmark.BenchLogo[5];
                    break;
                case 6:
                    Opponents = 5;
                    BudgetLimit = 300;
                    Reward[1] = 9;
                    Reward[2] = 5;
                    Reward[3] = 2;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    InfoText = ("This is your weekly local town benchmark. It has extremely tight budget and because of that it is very popular with people who are starting out their benchmark career. You won't see fancy parts in here, just old and cheap PC's. Unfortunately you won't find great rewards in here either.");
                    TitleText = ("Bench It Benchmark");
                    logo = Benchmark.BenchLogo[7];
                    break;
                case 7:
                    Opponents = 5;
                    BudgetLimit = 400;
                    Reward[1] = 12;
                    Reward[2] = 4;
                    Reward[3] = 2;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    InfoText = ("Great for people who have some money. It takes more to win here than in Beginner Bench. You will see all kinds of parts and PC's ind here. The rewards are pretty decent.");
                    TitleText = ("99 Bench");
                    logo = Benchmark.BenchLogo[9];
                    break;
                case 8:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 16;
                    Reward[2] = 8;
                    Reward[3] = 4;
                    Reward[4] = 2;
                    Reward[5] = 0;
                    InfoText = ("In this benchmark there is no budget limit. The winner is the one who can score the highest on the benchmark, it doesn't matter how much your PC costs. The competitors could be tough, but the rewards are very lucrative");
                    TitleText = ("BenchLine Benchmark");
                    logo = Benchmark.BenchLogo[11];
                    break;
                case 9:
                    Opponents = 5;
                    BudgetLimit = 300;
                    Reward[1] = 9;
                    Reward[2] = 5;
                    Reward[3] = 2;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    InfoText = ("This is your weekly local town benchmark. It has extremely tight budget and because of that it is very popular with people who are starting out their benchmark career. You won't see fancy parts in here, just old and cheap PC's. Unfortunately you won't find great rewards in here either.");
                    TitleText = ("G Bench");
                    logo = Benchmark.BenchLogo[3];
                    break;
                case 10:
                    Opponents = 5;
                    BudgetLimit = 400;
                    Reward[1] = 12;
                    Reward[2] = 4;
                    Reward[3] = 2;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    InfoText = ("Great for people who have some money. It takes more to win here than in Beginner Bench. You will see all kinds of parts and PC's ind here. The rewards are pretty decent.");
                    TitleText = ("BM Bench");
                    logo = Benchmark.BenchLogo[2];
                    break;
                case 11:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 16;
                    Reward[2] = 8;
                    Reward[3] = 4;
                    Reward[4] = 2;
                    Reward[5] = 0;
                    InfoText = ("In this benchmark there is no budget limit. The winner is the one who can score the highest on the benchmark, it doesn't matter how much your PC costs. You will compete with professionals from your country, so it will be really tough, but the the rewards are worth fighting for.");
                    TitleText = ("Feel The Force Bench");
                    logo = Benchmark.BenchLogo[10];
                    break;
                case 101:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 20;
                    Reward[2] = 9;
                    Reward[3] = 6;
                    Reward[4] = 2;
                    Reward[5] = 0;
                    InfoText = ("This is a big deal. Best enthusiasts gather here to prove that their PC is the one to beat them all. Good luck");
                    TitleText = ("City Bench");
                    logo = Benchmark.BenchLogo[12];
                    break;
                case 102:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 40;
                    Reward[2] = 12;
                    Reward[3] = 8;
                    Reward[4] = 5;
                    Reward[5] = 0;
                    InfoText = ("National bench is no joke. Winning it will take a lot, but the rewards are worth it");
                    TitleText = ("National Bench");
                    logo = Benchmark.BenchLogo[4];
                    break;
                case 103:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 60;
                    Reward[2] = 32;
                    Reward[3] = 15;
                    Reward[4] = 5;
                    Reward[5] = 0;
                    InfoText = ("Prove that you are the best in the world. This is every enthusiasts dream. Try to be the one who can be officialy called the best in the world");
                    TitleText = ("WorldWide Bench");
                    logo = Benchmark.BenchLogo[13];
                    break;
                case 104:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 100;
                    Reward[2] = 50;
                    Reward[3] = 30;
                    Reward[4] = 10;
                    Reward[5] = 0;
                    InfoText = ("As if WorldWide Bench wasn't enough. The next step from being the best in the world is to become the best in the entire universe. Not a lot of people have heard about it but it's prizes speak for themselves");
                    TitleText = ("Space Bench");
                    logo = Benchmark.BenchLogo[8];
                    break;
            }
        }
    }

    /// <summary>
    /// A generated rival: part components drawn from the filtered pools, per-part scores, the total
    /// Score, and the running Budget that the GetOpponent* methods add to.
    /// </summary>
    public class Opponent
    {
        public string name;
        public int ScoreRAM;
        public int ScoreCPU;
        public int ScoreGPU;
        public int ScoreDATA;
        /// <summary>
        /// Number of sticks including the primary one. Extra sticks sit in AdditionalRAM[1] to
        /// AdditionalRAM[count-1].
        /// </summary>
        public int InsertedRAMCount;

        public float Score;


        public GraphicsCardInfo GPU;
        public MotherboardInfo Motherboard;
        public RAMInfo RAM;
        /// <summary>
        /// Indexed by DIMM slot. Index 0 stays empty because the primary stick is kept in RAM.
        /// </summary>
        public RAMInfo[] AdditionalRAM;
        public DATAInfo DATA;
        public PSUInfo PSU;
        public ProcessorInfo CPU;

        /// <summary>
        /// Sum of the chosen parts' current prices. Start resets it to 0 before each rebuild, and
        /// the per-dollar mode uses it as the divisor.
        /// </summary>
        public double Budget;
        public double GPUPrice;
        public double CPUPrice;
        public double RAMPrice;
        public double DATAPrice;
        public double MOBOPrice;
        public double PSUPrice;
        public double[] AdditionalRAMPrice;

        /// <summary>
        /// Names only ids 0 to 4. Any other id leaves name null.
        /// </summary>
        public Opponent(int id)
        {
            switch (id)
            {
                case 0:
                    name = "LinusTechTips";
                    break;
                case 1:
                    name = "RandomBenchGuy";
                    break;
                case 2:
                    name = "UltraGamerHD4886";
                    break;
                case 3:
                    name = "MarkBench";
                    break;
                case 4:
                    name = "Senchro";
                    break;
            }
            // Seven slots, so DIMM indexes up to 6 can be stored.
            AdditionalRAM = new RAMInfo[7];
            AdditionalRAMPrice = new double[7];
        }
    }
}
