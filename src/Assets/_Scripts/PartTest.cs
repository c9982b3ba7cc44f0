/*
 * Builds a list of graphics card, processor and RAM parts and reorders it. Generate reads the
 * category chosen in a dropdown and destroys the previous rows. It then spawns one row per prefab
 * from the matching ItemPrefs array, filling the row from the part's info components, a benchmark
 * score and a price aged against the year and month typed into input fields. SortByReleaseDate and
 * SortByScore reorder ListItems and the rows under content in place, so Generate must run before
 * either sort. The Dropdown and InputField handlers only store values; nothing changes on screen
 * until Generate or OnSortPressed is called.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class PartTest : MonoBehaviour
{
    /// <summary>
    /// Parent of the spawned rows. The sorts place row j at sibling index j-1, so the order matches
    /// the list only while the rows are its only children.
    /// </summary>
    public GameObject content;
    /// <summary>
    /// Row templates for the GPU, CPU and RAM lists, used for categories 0, 1 and 2. Each needs an
    /// Image at child 1 and Text components at children 2 to 13.
    /// </summary>
    public GameObject ItemPrefab;
    public GameObject ItemPrefab1;
    public GameObject ItemPrefab2;
    /// <summary>
    /// Holds the source prefab arrays. Element 0 of each array is never listed, since every loop
    /// here starts at 1.
    /// </summary>
    public ItemPrefabs ItemPrefs;

    // ReleaseDate filters
    int type;
    /// <summary>
    /// Dropdown value: 0 GPU, 1 CPU, 2 RAM. Any other value makes Generate destroy the current rows
    /// and spawn none.
    /// </summary>
    int category;
    /// <summary>
    /// Category the current rows were built from, copied in Generate. The sorts use it, so they
    /// still read the right prefab array if the dropdown changes afterwards.
    /// </summary>
    int listedCategory;
    /// <summary>
    /// Filter date from the input fields; year and month feed GetNewPrice. They stay 0 until typed,
    /// and a failed parse also writes 0.
    /// </summary>
    int year;
    int month;
    int day;

    // Sorts
    public GameObject[] ListItems;

    private static Dictionary<string, int> releaseYears;

    private static Dictionary<string, int> releaseMonths;

    private static Dictionary<string, int> releaseDays;

    /// <summary>
    /// Rebuilds the list for the current category. Row i shows prefab i and is named i, and the
    /// release-date sort parses that name back to find the prefab. Slot 0 of ListItems is left
    /// null, matching the skipped prefab at index 0.
    /// </summary>
    public void Generate()
    {
        // Starts at 1 because slot 0 holds no row. Destroy takes effect at the end of the frame,
        // so the old rows still sit under content while the new ones are added.
        for (int i = 1; i < ListItems.Length; i++)
        {
            Destroy(ListItems[i]);
        }
        listedCategory = category;
        switch (category)
        {
            case 0:
                {
                    // Sized to the prefab array so that row i and prefab i share an index.
                    ListItems = new GameObject[ItemPrefs.GPUPrefabs.Length];
                    for (int i = 1; i < ItemPrefs.GPUPrefabs.Length; i++)
                    {
                        GameObject spawnedItem = Instantiate(ItemPrefab, content.transform);
                        ListItems[i] = spawnedItem;
                        spawnedItem.name = i.ToString();
                        // The row template's child order is fixed: 1 image, 2 name, 3 price, 4
                        // power, 5 index, 6 score, then category-specific fields up to child 13.
                        Image img = spawnedItem.transform.GetChild(1).GetComponent<Image>();
                        Text itemName = spawnedItem.transform.GetChild(2).GetComponent<Text>();
                        Text itemPrice = spawnedItem.transform.GetChild(3).GetComponent<Text>();
                        Text itemPower = spawnedItem.transform.GetChild(4).GetComponent<Text>();
                        Text itemIndex = spawnedItem.transform.GetChild(5).GetComponent<Text>();
                        Text itemScore = spawnedItem.transform.GetChild(6).GetComponent<Text>();
                        Text FPS = spawnedItem.transform.GetChild(7).GetComponent<Text>();
                        Text VRAM = spawnedItem.transform.GetChild(8).GetComponent<Text>();
                        Text ClockSpeed = spawnedItem.transform.GetChild(9).GetComponent<Text>();
                        Text ShaderCores = spawnedItem.transform.GetChild(10).GetComponent<Text>();
                        Text Bandwidth = spawnedItem.transform.GetChild(11).GetComponent<Text>();
                        Text MemoryType = spawnedItem.transform.GetChild(12).GetComponent<Text>();
                        Text Watts = spawnedItem.transform.GetChild(13).GetComponent<Text>();

                        img.sprite = ItemPrefs.GPUPrefabs[i].GetComponent<Image>().sprite;
                        itemName.text = ItemPrefs.GPUPrefabs[i].GetComponentInChildren<Text>().text;
                        // The price shown is the aged price from GetNewPrice, not the stored one.
                        itemPrice.text = GetNewPrice(ItemPrefs.GPUPrefabs[i]).ToString();
                        itemPower.text = ItemPrefs.GPUPrefabs[i].GetComponent<PowerInfo>().Power.ToString();
                        // Child 5 starts as the prefab index; both sorts overwrite it with the
                        // row's new rank.
                        itemIndex.text = i.ToString();
                        // The score is written as a plain integer, so SortByScore can parse it
                        // back with int.Parse.
                        itemScore.text = BenchmarkGPU(ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>()).ToString();
                        // FPS is three times the score. BenchmarkGPU runs a second time here and
                        // returns the same value, since it reads only the card's fields.
                        FPS.text = (BenchmarkGPU(ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>()) * 3).ToString();
                        VRAM.text = ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>().VRAM.ToString();
                        ClockSpeed.text = ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>().ClockSpeed.ToString();
                        ShaderCores.text = ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>().ShaderCores.ToString();
                        Bandwidth.text = ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>().Bandwidth.ToString();
                        MemoryType.text = ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>().MemoryType.ToString();
                        Watts.text = ItemPrefs.GPUPrefabs[i].GetComponent<PowerInfo>().Power.ToString();
                    }
                    break;
                }
            case 1:
                {
                    ListItems = new GameObject[ItemPrefs.CPUPrefabs.Length];
                    for (int i = 1; i < ItemPrefs.CPUPrefabs.Length; i++)
                    {
                        // CPU rows use the same child layout up to child 6. After that come cores,
                        // clock, socket, turbo, hyperthreading and watts.
                        GameObject spawnedItem = Instantiate(ItemPrefab1, content.transform);
                        ListItems[i] = spawnedItem;
                        spawnedItem.name = i.ToString();
                        Image img = spawnedItem.transform.GetChild(1).GetComponent<Image>();
                        Text itemName = spawnedItem.transform.GetChild(2).GetComponent<Text>();
                        Text itemPrice = spawnedItem.transform.GetChild(3).GetComponent<Text>();
                        Text itemPower = spawnedItem.transform.GetChild(4).GetComponent<Text>();
                        Text itemIndex = spawnedItem.transform.GetChild(5).GetComponent<Text>();
                        Text itemScore = spawnedItem.transform.GetChild(6).GetComponent<Text>();
                        Text FPS = spawnedItem.transform.GetChild(7).GetComponent<Text>();
                        Text Cores = spawnedItem.transform.GetChild(8).GetComponent<Text>();
                        Text ClockSpeed = spawnedItem.transform.GetChild(9).GetComponent<Text>();
                        Text Socket = spawnedItem.transform.GetChild(10).GetComponent<Text>();
                        Text TurboBoost = spawnedItem.transform.GetChild(11).GetComponent<Text>();
                        Text Hyperthreading = spawnedItem.transform.GetChild(12).GetComponent<Text>();
                        Text Watts = spawnedItem.transform.GetChild(13).GetComponent<Text>();
                        img.sprite = ItemPrefs.CPUPrefabs[i].GetComponent<Image>().sprite;
                        itemName.text = ItemPrefs.CPUPrefabs[i].GetComponentInChildren<Text>().text;
                        itemPrice.text = GetNewPrice(ItemPrefs.CPUPrefabs[i]).ToString();
                        itemPower.text = ItemPrefs.CPUPrefabs[i].GetComponent<PowerInfo>().Power.ToString();
                        itemIndex.text = i.ToString();
                        itemScore.text = BenchmarkCPU(ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>()).ToString();
                        // For example, a score of 32675 shows 98025 here.
                        FPS.text = (BenchmarkCPU(ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>()) * 3).ToString();
                        Cores.text = ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>().Cores.ToString();
                        ClockSpeed.text = ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>().ClockSpeed.ToString();
                        Socket.text = ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>().Socket.ToString();
                        TurboBoost.text = ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>().TurboBoost.ToString();
                        Hyperthreading.text = ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>().Hyperthreading.ToString();
                        Watts.text = ItemPrefs.CPUPrefabs[i].GetComponent<PowerInfo>().Power.ToString();
                    }
                    break;
                }
            case 2:
                {
                    ListItems = new GameObject[ItemPrefs.RAMPrefabs.Length];
                    for (int i = 1; i < ItemPrefs.RAMPrefabs.Length; i++)
                    {
                        GameObject spawnedItem = Instantiate(ItemPrefab2, content.transform);
                        ListItems[i] = spawnedItem;
                        spawnedItem.name = i.ToString();
                        Image img = spawnedItem.transform.GetChild(1).GetComponent<Image>();
                        Text itemName = spawnedItem.transform.GetChild(2).GetComponent<Text>();
                        Text itemPrice = spawnedItem.transform.GetChild(3).GetComponent<Text>();
                        Text itemPower = spawnedItem.transform.GetChild(4).GetComponent<Text>();
                        Text itemIndex = spawnedItem.transform.GetChild(5).GetComponent<Text>();
                        Text itemScore = spawnedItem.transform.GetChild(6).GetComponent<Text>();
                        Text PerfIncrease = spawnedItem.transform.GetChild(7).GetComponent<Text>();
                        Text Capacity = spawnedItem.transform.GetChild(8).GetComponent<Text>();
                        Text Frequency = spawnedItem.transform.GetChild(9).GetComponent<Text>();
                        Text Type = spawnedItem.transform.GetChild(10).GetComponent<Text>();
                        Text PerfIncreaseToPC = spawnedItem.transform.GetChild(11).GetComponent<Text>();
                        Text PerfIncreaseReadable = spawnedItem.transform.GetChild(12).GetComponent<Text>();
                        Text Watts = spawnedItem.transform.GetChild(13).GetComponent<Text>();
                        img.sprite = ItemPrefs.RAMPrefabs[i].GetComponent<Image>().sprite;
                        itemName.text = ItemPrefs.RAMPrefabs[i].GetComponentInChildren<Text>().text;
                        itemPrice.text = GetNewPrice(ItemPrefs.RAMPrefabs[i]).ToString();
                        itemPower.text = ItemPrefs.RAMPrefabs[i].GetComponent<PowerInfo>().Power.ToString();
                        itemIndex.text = i.ToString();
                        itemScore.text = BenchmarkRAM(ItemPrefs.RAMPrefabs[i].GetComponent<RAMInfo>()).ToString();
                        // The performance increase shown is three times the RAM score, so 5040
                        // becomes 15120.
                        PerfIncrease.text = (BenchmarkRAM(ItemPrefs.RAMPrefabs[i].GetComponent<RAMInfo>()) * 3).ToString();
                        Capacity.text = ItemPrefs.RAMPrefabs[i].GetComponent<RAMInfo>().Capacity.ToString();
                        Frequency.text = ItemPrefs.RAMPrefabs[i].GetComponent<RAMInfo>().Frequency.ToString();
                        Type.text = ItemPrefs.RAMPrefabs[i].GetComponent<RAMInfo>().Type.ToString();
                        Watts.text = ItemPrefs.RAMPrefabs[i].GetComponent<PowerInfo>().Power.ToString();
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Sorts the rows by release date, earliest first. It uses the category stored at build time,
    /// not the dropdown's current value.
    /// </summary>
    public void SortByReleaseDate()
    {
        int[] sortByRelease = new int[ListItems.Length];
        for (int i = 1; i < ListItems.Length; i++)
        {
            // Row names hold the prefab indices set by Generate, so the lookup still works after
            // earlier sorts have moved rows around.
            int index = int.Parse(ListItems[i].name);
            switch (listedCategory)
            {
                case 0:
                    {
                        // The date is packed as year*10000 + month*100 + day, so 2009-03-15 gives
                        // 20090315. With month and day below 100, integer order matches calendar
                        // order.
                        sortByRelease[i] = ItemPrefs.GPUPrefabs[index].GetComponent<ReleaseDate>().day;
                        sortByRelease[i] += ItemPrefs.GPUPrefabs[index].GetComponent<ReleaseDate>().month * 100;
                        sortByRelease[i] += ItemPrefs.GPUPrefabs[index].GetComponent<ReleaseDate>().year * 10000;
                        break;
                    }
                case 1:
                    {
                        sortByRelease[i] = ItemPrefs.CPUPrefabs[index].GetComponent<ReleaseDate>().day;
                        sortByRelease[i] += ItemPrefs.CPUPrefabs[index].GetComponent<ReleaseDate>().month * 100;
                        sortByRelease[i] += ItemPrefs.CPUPrefabs[index].GetComponent<ReleaseDate>().year * 10000;
                        break;
                    }
                case 2:
                    {
                        sortByRelease[i] = ItemPrefs.RAMPrefabs[index].GetComponent<ReleaseDate>().day;
                        sortByRelease[i] += ItemPrefs.RAMPrefabs[index].GetComponent<ReleaseDate>().month * 100;
                        sortByRelease[i] += ItemPrefs.RAMPrefabs[index].GetComponent<ReleaseDate>().year * 10000;
                        break;
                    }
            }
        }

        // Compares every pair (a, b) and swaps when key a is smaller than key b; this pass order
        // leaves the keys ascending from index 1. Keys and rows swap together, so sortByRelease[k]
        // always describes ListItems[k].
        for (int a = 1; a < ListItems.Length; a++)
        {
            for (int b = 1; b < ListItems.Length; b++)
            {
                if (sortByRelease[a] < sortByRelease[b])
                {
                    int temp = sortByRelease[a];
                    sortByRelease[a] = sortByRelease[b];
                    sortByRelease[b] = temp;

                    GameObject temp1 = ListItems[a];
                    ListItems[a] = ListItems[b];
                    ListItems[b] = temp1;
                }
            }
        }
        // Walks from the last row down, giving row j sibling index j-1 so array slot 1 becomes the
        // first child. It also rewrites the shown index in child 5 to the new rank.
        for (int j = ListItems.Length - 1; j > 0; j--)
        {
            ListItems[j].transform.SetSiblingIndex(j - 1);
            ListItems[j].transform.GetChild(5).GetComponent<Text>().text = j.ToString();
        }
    }

    /// <summary>
    /// Uses the same pairwise sort as SortByReleaseDate, keyed on the score text in child 6, lowest
    /// first. The text is parsed on every comparison, so slots 1 and up must hold rows from
    /// Generate with integer scores.
    /// </summary>
    public void SortByScore()
    {
        for (int a = 1; a < ListItems.Length; a++)
        {
            for (int b= 1; b < ListItems.Length; b++)
            {
                if (int.Parse(ListItems[a].transform.GetChild(6).GetComponent<Text>().text) < int.Parse(ListItems[b].transform.GetChild(6).GetComponent<Text>().text))
                {
                    GameObject temp = ListItems[a];
                    ListItems[a] = ListItems[b];
                    ListItems[b] = temp;
                }
            }
        }
        for (int j = ListItems.Length - 1; j > 0; j--)
        {
            ListItems[j].transform.SetSiblingIndex(j - 1);
            ListItems[j].transform.GetChild(5).GetComponent<Text>().text = j.ToString();
        }
    }

    /// <summary>
    /// Ages a part's stored price by whole six-month steps between its release and the year/month
    /// filter. Each step takes off 15%, capped at 4 steps (60%).
    /// </summary>
    double GetNewPrice(GameObject Part)
    {
        int partYear = Part.GetComponent<ReleaseDate>().year;
        int partMonth = Part.GetComponent<ReleaseDate>().month;
        double newPrice = Part.GetComponent<Price>().price;
        double baseReduction = 0.15;
        // Months are counted as year*12+month, and integer division truncates. Filter 2010-07 and
        // release 2008-01 give (24127-24097)/6 = 5 steps, which the cap turns into 4, so a price
        // of 200 becomes 80. A release 13 months back gives 2 steps, or 30% off.
        int buildsFromRelease = (((year * 12) + month) - ((partYear * 12) + partMonth)) / 6;

        if (buildsFromRelease >= 4)
        {
            newPrice = newPrice - (newPrice * (baseReduction * 4));
        }
        else if (buildsFromRelease > 0)
        {
            // Zero or negative steps keep the full price. This covers a part newer than the filter
            // date, or a year still at 0.
            newPrice = newPrice - (newPrice * (baseReduction * buildsFromRelease));
        }
        // Rounds to two decimals through float, so 19.999 becomes 20.
        newPrice = Mathf.Round((float) newPrice * 100.0f) / 100.0f;
        return newPrice;
    }

    /// <summary>
    /// Scores a graphics card from clock, shader cores, bandwidth, VRAM size and memory type. Every
    /// weighted result is cast to int, so fractions are dropped step by step. Example: clock 1000,
    /// 1000 cores and Maxwell give 7200 and 6000. Bandwidth 200 with 1024 VRAM and GDDR5 gives
    /// 2200, then 2750, then 4950. The total of 18150 halves to 9075.
    /// </summary>
    int BenchmarkGPU(GraphicsCardInfo gpu)
    {
        int benchmarkValue = 0;
        int clockRate = gpu.ClockSpeed * 4;
        int coreCount = gpu.ShaderCores * 3;

        // Architecture names not listed here leave both the clock and core terms at their base
        // weights, and no error is logged.
        switch (gpu.Architecture)
        {
            case "TeraScale1":
                {
                    coreCount *= 1;
                    break;
                }
            case "Tesla":
                {
                    coreCount = (int)(coreCount * 4.4);
                    clockRate = (int)(clockRate * 1.3);
                    break;
                }
            case "TeraScale2":
                {
                    coreCount = (int)(coreCount * 1.11);
                    clockRate = (int)(clockRate * 1.15);
                    break;
                }
            case "Fermi":
                {
                    coreCount = (int)(coreCount * 4.4);
                    clockRate = (int)(clockRate * 1.3);
                    break;
                }
            case "TeraScale3":
                {
                    coreCount = (int)(coreCount * 1.19);
                    clockRate = (int)(clockRate * 1.2);
                    break;
                }
            case "GCN1stGen":
                {
                    coreCount = (int)(coreCount * 1.24);
                    clockRate = (int)(clockRate * 1.3);
                    break;
                }
            case "GCN2ndGen":
                {
                    coreCount = (int)(coreCount * 1.28);
                    clockRate = (int)(clockRate * 1.33);
                    break;
                }
            case "Kepler":
                {
                    coreCount = (int)(coreCount * 2.3);
                    clockRate = (int)(clockRate * 1.36);
                    break;
                }
            case "GCN3rdGen":
                {
                    coreCount = (int)(coreCount * 1.3);
                    clockRate = (int)(clockRate * 1.36);
                    break;
                }
            case "GCN4thGen":
                {
                    coreCount = (int)(coreCount * 1.3);
                    clockRate = (int)(clockRate * 1.4);
                    break;
                }
            case "Maxwell":
                {
                    coreCount *= 2;
                    clockRate = (int)(clockRate * 1.8);
                    break;
                }
            case "Pascal":
                {
                    coreCount *= 3;
                    clockRate = (int)(clockRate * 1.8);
                    break;
                }
        }
        benchmarkValue += clockRate;
        benchmarkValue += coreCount;

        int memoryScore = gpu.Bandwidth * 11;

        // An unlisted VRAM size is logged, but the bandwidth term still counts at weight 1.
        switch (gpu.VRAM)
        {
            case 512:
                {
                    memoryScore *= 1;
                    break;
                }
            case 896:
                {
                    memoryScore = (int)(memoryScore * 1.15);
                    break;
                }
            case 1024:
                {
                    memoryScore = (int)(memoryScore * 1.25);
                    break;
                }
            case 1536:
                {
                    memoryScore = (int)(memoryScore * 1.3);
                    break;
                }
            case 1792:
                {
                    memoryScore = (int)(memoryScore * 1.33);
                    break;
                }
            case 2048:
                {
                    memoryScore = (int)(memoryScore * 1.38);
                    break;
                }
            case 3072:
                {
                    memoryScore = (int)(memoryScore * 1.42);
                    break;
                }
            case 4096:
                {
                    memoryScore = (int)(memoryScore * 1.46);
                    break;
                }
            case 6144:
                {
                    memoryScore = (int)(memoryScore * 1.52);
                    break;
                }
            case 8192:
                {
                    memoryScore = (int)(memoryScore * 1.58);
                    break;
                }
            default:
                {
                    Debug.LogError("Unspecified GPU VRAM!!! " + gpu.VRAM);
                    break;
                }
        }
        // The memory-type weight multiplies on top of the VRAM weight. An unknown type logs an
        // error and leaves the score unchanged.
        switch (gpu.MemoryType)
        {
            case "DDR3":
                {
                    memoryScore *= 1;
                    break;
                }
            case "GDDR3":
                {
                    memoryScore = (int)(memoryScore * 1.5);
                    break;
                }
            case "GDDR5":
                {
                    memoryScore = (int)(memoryScore * 1.8);
                    break;
                }
            case "GDDR5X":
                {
                    memoryScore = (int)(memoryScore * 2.2);
                    break;
                }
            default:
                {
                    Debug.LogError("Unspecified GPU Memory Type!!!");
                    break;
                }
        }
        benchmarkValue += memoryScore;
        // Integer halving drops any odd remainder.
        benchmarkValue /= 2;
        return(benchmarkValue);
    }

    /// <summary>
    /// Scores a processor as clock speed times 10000. The value is divided by 1.3 with
    /// hyperthreading and multiplied by 1.2 with turbo boost, then weighted by socket. Example: 3.0
    /// with both flags and LGA1155 gives 30000, then 23076, 27691 and finally 32675.
    /// </summary>
    int BenchmarkCPU(ProcessorInfo cpu)
    {
        int benchmarkValue = 0;

        benchmarkValue += (int)(10000.0 * cpu.ClockSpeed);
        if (cpu.Hyperthreading)
        {
            benchmarkValue = (int)(benchmarkValue / 1.3f);
        }
        if (cpu.TurboBoost)
        {
            benchmarkValue = (int)(benchmarkValue * 1.2f);
        }
        // Socket strings must match these cases exactly, including case. An unlisted socket logs
        // an error and keeps the score unweighted.
        switch (cpu.Socket)
        {
            case "A":
                {
                    benchmarkValue = (int)(benchmarkValue * 0.95);
                    break;
                }
            case "754":
                {
                    benchmarkValue *= 1;
                    break;
                }
            case "939":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.03);
                    break;
                }
            case "LGA775":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.07);
                    break;
                }
            case "AM2":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.08);
                    break;
                }
            case "AM2+":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.1);
                    break;
                }
            case "LGA1366":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.1);
                    break;
                }
            case "AM3":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.14);
                    break;
                }
            case "LGA1156":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.14);
                    break;
                }
            case "LGA1567":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.16);
                    break;
                }
            case "LGA1155":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.18);
                    break;
                }
            case "AM3+":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.18);
                    break;
                }
            case "LGA2011-v1":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.21);
                    break;
                }
            case "LGA1356":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.19);
                    break;
                }
            case "LGA1150":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.23);
                    break;
                }
            case "LGA2011-v3":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.24);
                    break;
                }
            case "LGA1151":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.249);
                    break;
                }
            case "AM4":
                {
                    benchmarkValue = (int)(benchmarkValue * 1.302);
                    break;
                }
            default:
                {
                    Debug.LogError("Unspecified CPU Socket Type!!! " + cpu.Socket);
                    break;
                }
        }

        return (benchmarkValue);
    }

    /// <summary>
    /// Scores RAM as its frequency weighted first by memory type and then by capacity. For example,
    /// DDR3 at 1600 gives 4000, and capacity 8 raises that to 5040.
    /// </summary>
    int BenchmarkRAM(RAMInfo ram)
    {
        int ramScore = ram.Frequency;

        // EDO, FPM and any unlisted type leave the frequency unweighted, and no error is logged.
        switch (ram.Type)
        {
            case "EDO":
                {
                    break;
                }
            case "FPM":
                {
                    break;
                }
            case "SDRAM":
                {
                    ramScore = (int)(ramScore * 0.5f);
                    break;
                }
            case "DDR":
                {
                    ramScore *= 1;
                    break;
                }
            case "DDR2":
                {
                    ramScore *= 2;
                    break;
                }
            case "DDR3":
                {
                    ramScore = (int)(ramScore * 2.5f);
                    break;
                }
            case "DDR4":
                {
                    ramScore = (int)(ramScore * 2.9f);
                    break;
                }
        }
        // Capacity is matched as 512 or as one of 1, 2, 3, 4, 8 and 16. Any other value logs an
        // error and adds capacity*1002 instead of multiplying, so capacity 6 adds 6012.
        switch (ram.Capacity)
        {
            case 512:
                {
                    ramScore = (int)(ramScore * 0.9f);
                    break;
                }
            case 1:
                {
                    ramScore = (int)(ramScore * 0.95f);
                    break;
                }
            case 2:
                {
                    ramScore *= 1;
                    break;
                }
            case 3:
                {
                    ramScore = (int)(ramScore * 1.06f);
                    break;
                }
            case 4:
                {
                    ramScore = (int)(ramScore * 1.15f);
                    break;
                }
            case 8:
                {
                    ramScore = (int)(ramScore * 1.26f);
                    break;
                }
            case 16:
                {
                    ramScore = (int)(ramScore * 1.46f);
                    break;
                }
            default:
                {
                    Debug.LogError("Unknown RAM capacity!!!");
                    ramScore += (ram.Capacity * 1002);
                    break;
                }
        }

        return (ramScore);
    }

    /// <summary>
    /// Runs the sort chosen in the type dropdown. Values 0 and 2 both sort by release date, 1 sorts
    /// by score, and any other value does nothing.
    /// </summary>
    public void OnSortPressed()
    {
        if (type == 0)
        {
            SortByReleaseDate();
        }
        if (type == 1)
        {
            SortByScore();
        }
        if (type == 2)
        {
            SortByReleaseDate();
        }
    }

    /// <summary>
    /// Only stores the index; the list changes on the next Generate.
    /// </summary>
    public void OnCategoryValueChanged(Dropdown dropdown)
    {
        category = dropdown.value;
    }

    public void OnTypeValueChanged(Dropdown dropdown)
    {
        type = dropdown.value;
    }

    /// <summary>
    /// TryParse leaves year at 0 when the text is not a number. That makes the elapsed time
    /// negative, which turns off price aging in GetNewPrice.
    /// </summary>
    public void OnYearValueChanged(InputField inputField)
    {
        int.TryParse(inputField.text, out year);
    }
    
    /// <summary>
    /// Month is not range-checked, so 13 counts as one more month in the elapsed total.
    /// </summary>
    public void OnMonthValueChanged(InputField inputField)
    {
        int.TryParse(inputField.text, out month);
    }

    /// <summary>
    /// Parses the same way as year and month; a failed parse stores 0.
    /// </summary>
    public void OnDayValueChanged(InputField inputField)
    {
        int.TryParse(inputField.text, out day);
    }
}
