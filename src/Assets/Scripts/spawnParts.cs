/*
 * Holds the UI toggles, texts and containers assigned in the inspector for a parts panel, along
 * with integer counters, boolean flags and fixed-size object arrays that other members of this
 * partial class work with. Unity calls Awake first. Awake seeds saved year, month and day values
 * in PlayerPrefs when no year is stored, creates an instance of itemPrefabs to reach its
 * ItemPrefabs component, and caches the grid's RectTransform. Start runs before the first frame
 * and puts the flags and counters into their zero state.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class spawnParts : MonoBehaviour
{
    ebuy ebuyScript;

    public Transform transformParent;
    bool yra;
    ProcessorInfo procas; GraphicsCardInfo vaizdo; DATAInfo data; MotherboardInfo motka; RAMInfo ramai; PSUInfo psu; Price kaina;
    /// <summary>
    /// The field initializer allocates this array once, so it can hold at most 350 references, and
    /// each entry stays null until something assigns it.
    /// </summary>
    GameObject[] clonas = new GameObject[350];
    GameObject[] cpuInventory; GameObject[] gpuInventory; GameObject[] ramInventory; GameObject[] moboInventory; GameObject[] psuInventory; GameObject[] dataInventory;
    GameObject[] Inventory;
    GameObject slot;
    ItemPrefabs itemPrefabScript;
    public GameObject itemPrefabs;
    public GameObject itemSlot;
    int inventoryCount;


    public GameObject grid;
    public GameObject cpuss;
    public GameObject coress;
    public GameObject moboss;
    bool isCPUon;
    bool isCoreon;
    bool isMoboon;
    bool isAlready;
    RectTransform rect;


    int pric;
    public GameObject kainos;
    public GameObject Socket;

    public Toggle LGA1155;
    public Toggle LGA2011;
    public Toggle LGA1150;
    public Toggle LGA1151;
    public Toggle LGA775;
    public Toggle LGA1156;
    public Toggle LGA1366;
    public Toggle LGA1356;
    public Toggle LGA1567;
    public Toggle Socket754;
    public Toggle Socket939;
    public Toggle AM2;
    public Toggle AM3;
    public Toggle AM2Plus;
    public Toggle AM3Plus;
    public Toggle AM4;
    public GameObject MoboSocket;
    public Toggle LGA1155m;
    public Toggle LGA2011m;
    public Toggle LGA1150m;
    public Toggle LGA1151m;
    public Toggle LGA775m;
    public Toggle LGA1156m;
    public Toggle LGA1366m;
    public Toggle LGA1356m;
    public Toggle LGA1567m;
    public Toggle Socket754m;
    public Toggle Socket939m;
    public Toggle SocketAm;
    public Toggle AM2m;
    public Toggle AM3m;
    public Toggle AM3Plusm;
    public Toggle AM2Plusm;
    public Toggle AM4m;
    public GameObject Cores;
    public Toggle core1;
    public Toggle core2;
    public Toggle core3;
    public Toggle core4;
    public Toggle core6;
    public Toggle core8;
    public Toggle core10;
    public Toggle core12;
    public Toggle core14;
    public Toggle core16;
    public Toggle core18;
    public Toggle core20;
    public Text Vram;
    public Toggle gb1;
    public Toggle gb2;
    public Toggle gb4;
    public Toggle gb6;
    public Toggle gb8;
    public Text GpuRam;
    public Toggle gddr2;
    public Toggle ddr3;
    public Toggle gddr3;
    public Toggle gddr5;
    public Toggle gddr5x;
    public Text MoboRam;
    public Toggle DDR2m;
    public Toggle DDR3m;
    public Toggle DDR4m;
    public Text RAMDimms;
    public Toggle DDR2;
    public Toggle DDR3;
    public Toggle DDR4;
    public Text RAMSize;
    public Toggle ram1;
    public Toggle ram2;
    public Toggle ram4;
    public Toggle ram8;
    public Text DATAtype;
    public Toggle hdd;
    public Toggle ssd;
    public Text Hdd;
    public Toggle gb500;
    public Toggle hddtb1;
    public Toggle hddtb2;
    public Text Ssd;
    public Toggle gb128;
    public Toggle gb256;
    public Toggle gb512;
    public Toggle ssdtb1;
    public Text PSUPower;
    public Toggle p300;
    public Toggle p500;
    public Toggle p700;
    public Toggle p1000;
    public Toggle p1500;

    int kiekSocketu;
    int kiekMoboSocketu;
    int kiekCoru;
    int kiekVRAM;
    int kiekMoboRam;
    int kiekRAM;
    int kiekRAMDimms;
    int kiekGPURAM;
    int kiekDDR;
    int kiekhdd;
    int kiekssd;
    int kiekpsu;






    // Use this for initialization
    void Start()
    {

        isCPUon = false;
        isCoreon = false;
        isMoboon = false;
        yra = false;
        // Unity calls Start after Awake, so resetting these here keeps their zero state
        // independent of anything Awake did.
        kiekpsu = 0; kiekhdd = 0; kiekssd = 0;  kiekSocketu = 0;  kiekMoboSocketu = 0;  kiekCoru = 0;  kiekVRAM = 0;  kiekMoboRam = 0;  kiekRAM = 0;
        kiekRAMDimms = 0;  kiekDDR = 0;  kiekGPURAM = 0;
    }


    void Awake()
    {

        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so this branch runs on a
        // first launch or when year was stored as 0, and it leaves an existing saved date
        // untouched.
        if (PlayerPrefs.GetInt("year") == 0)
        {
            PlayerPrefs.SetInt("year", 2009);
            PlayerPrefs.SetInt("month", 1);
            PlayerPrefs.SetInt("day", 1);


        }
        // The component lookup runs on the new scene copy that Instantiate returns, not on the
        // assigned asset, so itemPrefabScript points to a live instance created each time Awake
        // runs.
        itemPrefabScript = Instantiate(itemPrefabs).GetComponent<ItemPrefabs>();
        // grid must be assigned before Awake runs. Caching the RectTransform here lets later code
        // resize or reposition the grid without repeating GetComponent.
        rect = grid.GetComponent<RectTransform>();

    }
}
