/*
 * Keeps the in-game date, shows the current month as a scrolling strip of day cells and a calendar
 * grid, and moves time forward one day at a time. Awake loads the date and every event countdown
 * from PlayerPrefs. Start builds both views through SpawnCalendar and scrolls to today. NextDay
 * advances the date and calls NextMonth when the month ends. SpawnCalendar counts each countdown
 * down across the month, stamping event logos onto the cells and event codes into MonthEvents,
 * which NextDay then reads for the current day. Each day also ages the items in AllItems' shipment
 * list, moves arrived ones into boxes and may queue a quest mail.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;

public class Date : MonoBehaviour
{
    /// <summary>
    /// Shows how many days remain for the soonest shipment; its parent object is hidden while
    /// nothing is being shipped.
    /// </summary>
    public Text ShipmentText;

    public GameObject test;

    public GameObject DateContent;
    public GameObject DayPrefab;
    public GameObject Calendar;

    /// <summary>
    /// Taken from this object in Start; NextDay and NextMonth move it so the strip shows the
    /// current day.
    /// </summary>
    ScrollRect scrollRect;

    public Dropdown1 DropDownScript;

    /// <summary>
    /// Strip cells for days 1 to N of the month, so Days[d] is day d and index 0 stays null. Sized
    /// N + 1, or N + 2 when the year is divisible by 4 and the month is 2.
    /// </summary>
    GameObject[] Days;
    /// <summary>
    /// Calendar grid cells, sized and indexed like Days; child 0 of each cell is the marker turned
    /// on for the current day.
    /// </summary>
    GameObject[] DaysC;

    /// <summary>
    /// Current date; every method that changes it writes it back under the keys "day", "month" and
    /// "year".
    /// </summary>
    int day;
    int month = 1;
    int year;

    /// <summary>
    /// Indexed by month number 1 to 12 and read as that month's day count; this class never reads
    /// index 0.
    /// </summary>
    public int[] monthExample;

    /// <summary>
    /// Event code per day of the current month, filled by SpawnCalendar: 1 to 11 for a regular
    /// benchmark, 100 for a restock, 101 to 104 for a special event and 0 for no event.
    /// </summary>
    int[] MonthEvents;

    public Text yearText;

    /// <summary>
    /// Days left until each regular benchmark, counted from day 1 of the month on show; Awake
    /// replaces these starting values. SpawnCalendar resets each one to 14 when it fires, so each
    /// benchmark repeats every 14 days.
    /// </summary>
    int daysUntilBenchmark1 = 2;
    int daysUntilBenchmark6 = 3;
    int daysUntilBenchmark9 = 4;
    int daysUntilBenchmark4 = 5;
    int daysUntilBenchmark2 = 6;
    int daysUntilBenchmark7 = 7;
    int daysUntilBenchmark10 = 9;
    int daysUntilBenchmark3 = 10;
    int daysUntilBenchmark8 = 11;
    int daysUntilBenchmark11 = 12;
    int daysUntilBenchmark5 = 13;

    /// <summary>
    /// Countdowns for the four special events. The first repeats every 14 days, the second lands at
    /// the end of each month's count, the third repeats every 120 days and the fourth once a year.
    /// </summary>
    int daysUntilSpecialBench1 = 14;
    int daysUntilSpecialBench2 = 365;
    int daysUntilSpecialBench3 = 120;
    int daysUntilSpecialBench4 = 365;

    /// <summary>
    /// Restock countdown; SpawnCalendar resets it to 7 each time it fires.
    /// </summary>
    int daysUntilRestock = 1;

    /// <summary>
    /// Days left before a quest mail can be rolled; it is set to 15 after a mail is queued.
    /// </summary>
    private int questCooldown = 30;

    public Color BenchColor1;
    public Color BenchColor2;
    public Color BenchColor3;
    public Color BenchColor4;
    public Color BenchColor5;
    public Color BenchColor6;
    public Color RestockColor;

    public Color BenchColor10;
    public Color BenchColor11;

    public Sprite BenchFrame1;
    public Sprite BenchFrame2;
    public Sprite BenchFrame3;
    public Sprite BenchFrame4;
    public Sprite BenchFrame5;
    public Sprite BenchFrame6;
    public Sprite BenchFrame10;
    public Sprite BenchFrame11;
    public Sprite RestockFrame;

    /// <summary>
    /// Event-day sprites by index: 0 for a restock, 1 to 11 for the matching regular benchmark, and
    /// 20 to 23 for the four special events.
    /// </summary>
    public Sprite[] BenchLogo;

    static int moboCount;
    static int cpuCount;
    static int gpuCount;
    static int ramCount;
    static int dataCount;
    static int psuCount;

    static int[] moboIndex;
    static int[] cpuIndex;
    static int[] gpuIndex;
    static int[] ramIndex;
    static int[] dataIndex;
    static int[] psuIndex;

    int[] InventoryMOBOPrice;
    int[] InventoryGPUPrice;
    int[] InventoryCPUPrice;
    int[] InventoryRAMPrice;
    int[] InventoryPSUPrice;
    int[] InventoryDATAPrice;

    int until;

    public RecheckPackagesScript RecheckPackages;
    public GameObject Mail;
    /// <summary>
    /// Set by NextDay when a mail is queued. Only PressedOnUnredMail writes it to PlayerPrefs, and
    /// Awake reads it back to decide whether to show Mail.
    /// </summary>
    bool unredEmail;

    /// <summary>
    /// Set in Start when the "NextDay" flag is found, so the next NextDay call moves the strip at
    /// once instead of through scroll velocity.
    /// </summary>
    bool BackFromBenchmark;

    public static string[] dalys = new string[10];

    static int[] cartParts = new int[10];

    public GameObject RateWindow;

    /// <summary>
    /// Restores the persisted state before Start builds the views. NextMonth saves the countdowns
    /// counted from day 1 of the stored month, which is the starting point SpawnCalendar needs.
    /// </summary>
    private void Awake()
    {
        PlayerPrefs.SetInt("indeksas", 0);
        
        daysUntilRestock = PlayerPrefs.GetInt("daysUntilRestock", 1);

        daysUntilBenchmark1 = PlayerPrefs.GetInt("daysUntilBenchmark1",2);
        daysUntilBenchmark2 = PlayerPrefs.GetInt("daysUntilBenchmark2",6);
        daysUntilBenchmark3 = PlayerPrefs.GetInt("daysUntilBenchmark3",10);
        daysUntilBenchmark4 = PlayerPrefs.GetInt("daysUntilBenchmark4",5);
        daysUntilBenchmark5 = PlayerPrefs.GetInt("daysUntilBenchmark5",13);
        daysUntilBenchmark6 = PlayerPrefs.GetInt("daysUntilBenchmark6",3);
        daysUntilBenchmark7 = PlayerPrefs.GetInt("daysUntilBenchmark7",7);
        daysUntilBenchmark8 = PlayerPrefs.GetInt("daysUntilBenchmark8",11);
        daysUntilBenchmark9 = PlayerPrefs.GetInt("daysUntilBenchmark9",4);
        daysUntilBenchmark10 = PlayerPrefs.GetInt("daysUntilBenchmark10",9);
        daysUntilBenchmark11 = PlayerPrefs.GetInt("daysUntilBenchmark11",12);

        // The default of 2 differs from the field's 30. With no saved value, the first two NextDay
        // calls only count it down and the third one rolls for mail.
        questCooldown = PlayerPrefs.GetInt("questCooldown", 2);
        unredEmail = PlayerPrefsX.GetBool("unredEmail", false);
        if (unredEmail) 
        {
            Mail.SetActive(true);
        }

        day = PlayerPrefs.GetInt("day", 1);
        month = PlayerPrefs.GetInt("month", 1);
        year = PlayerPrefs.GetInt("year", 2009);
        daysUntilSpecialBench1 = PlayerPrefs.GetInt("daysUntilSpecialBench1", 14);
        // Not read from PlayerPrefs: it restarts at the stored month's day count, so it reaches
        // zero on day monthExample[month]. In a 30-day month it starts at 30 and fires on day 30.
        daysUntilSpecialBench2 = monthExample[month];
        daysUntilSpecialBench3 = PlayerPrefs.GetInt("daysUntilSpecialBench3", 120);
        daysUntilSpecialBench4 = PlayerPrefs.GetInt("daysUntilSpecialBench4", 365);


    }

    // Start is called before the first frame update
    void Start()
    {
        scrollRect = GetComponent<ScrollRect>();
        // Builds the label as YYYY-MM-DD with zero padding; year 2009, month 3 and day 7 give
        // 2009-03-07.
        if(month < 10)
            yearText.text = year + "-0" + month;
        else
            yearText.text = year + "-" + month;
        if (day < 10)
            yearText.text += "-0" + day;
        else
            yearText.text += "-" + day;
        // A February in a year divisible by 4 gets one extra cell. Slot 0 is left empty and the
        // loop below starts at 1.
        if(year % 4 == 0 && month == 2)
        {
            Days = new GameObject[monthExample[month]+2];
        }
        else
        {
            Days = new GameObject[monthExample[month]+1];
        }
        for (int i = 1; i < Days.Length; i++)
        {
            
                Days[i] = Instantiate(DayPrefab, DateContent.transform, false);
            

        }
        // Must come after the strip is built, because SpawnCalendar sizes DaysC and MonthEvents
        // from Days.Length and sets sprites in both arrays.
        SpawnCalendar();

        // Scrolls so today is in view, using a fixed step per day chosen by month length. For day
        // 11 of a 31-day month the position is 10 * 0.0333 = 0.333.
        if (day != 1)
        {
            if(monthExample[month] == 30)
            {
                scrollRect.horizontalNormalizedPosition = (day - 1) * 0.0345f;
            }
            else if(monthExample[month] == 31)
            {
                scrollRect.horizontalNormalizedPosition = (day - 1) * 0.0333f;
            }
            else if (monthExample[month] == 28 && year % 4 == 0)
            {
                scrollRect.horizontalNormalizedPosition = (day - 1) * 0.034107f;
            }
            else
            {
                scrollRect.horizontalNormalizedPosition = (day - 1) * 0.0369f;
            }
        }
        // Writes the date back, so a first launch stores the default date.
        PlayerPrefs.SetInt("day", day);
        PlayerPrefs.SetInt("month", month);
        PlayerPrefs.SetInt("year", year);
        // When the "NextDay" flag is set, the day advances once on load with the instant strip
        // move. The flag is then cleared so a later load does not advance it again.
        if (PlayerPrefsX.GetBool("NextDay"))
        {
            BackFromBenchmark = true;
            NextDay();
            PlayerPrefsX.SetBool("NextDay", false);
            PlayerPrefs.SetInt("day", day);
        }
        // Shows the mail button while queued letters are waiting to be generated.
        if (PlayerPrefs.GetInt("ungeneratedLetters", 0) != 0)
        {
            Mail.SetActive(true);
        }
        // Sorting first puts the soonest shipment at index 0, which is the item the label reads.
        FilterShipment();
        if (AllItems.instance.ItemsInShippment.Count != 0)
        {
            ShipmentText.transform.parent.gameObject.SetActive(true);
            if (AllItems.instance.ItemsInShippment[0].shipmentTime > 0)
                ShipmentText.text = "Shipment will come in: " + AllItems.instance.ItemsInShippment[0].shipmentTime + " days";
            else
                ShipmentText.text = "All shipment has arrived";
        }
        else
        {
            ShipmentText.transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Runs once per NextDay: every shipment's remaining time drops by one, then ShippedParts
    /// handles the items that have arrived.
    /// </summary>
    public void ShippmentDayOver()
    {
        for(int i = 0; i < AllItems.instance.ItemsInShippment.Count; i++)
        {
            AllItems.instance.ItemsInShippment[i].shipmentTime--;
        }
        ShippedParts();
    }

    /// <summary>
    /// Moves each item whose shipmentTime is below 1 from the shipment list into ItemsInBoxes. For
    /// each moved item it saves both lists, clears "bought" and rechecks packages, and at the end
    /// it refreshes the label.
    /// </summary>
    public void ShippedParts()
    {
        bool refresh = false;
        for (int i = 0; i < AllItems.instance.ItemsInShippment.Count; i++)
        {
            // FilterShipment reorders the list after each removal, so the scan starts again from
            // index 0 on the next pass.
            if (refresh)
            {
                i = 0;
                refresh = false;
            }
            if (AllItems.instance.ItemsInShippment[i].shipmentTime < 1)
            {
                refresh = true;
                AllItems.instance.ItemsInBoxes.Add(AllItems.instance.ItemsInShippment[i]);
                AllItems.instance.ItemsInShippment.RemoveAt(i);
                FilterShipment();
                AllItems.instance.SaveItemsInBoxes();
                AllItems.instance.SaveShippment();
                PlayerPrefsX.SetBool("bought", false);
                RecheckPackages.RecheckPackages();

                i--;
            }
        }
        // Same label rule as in Start, applied to the list after arrivals were removed.
        if (AllItems.instance.ItemsInShippment.Count != 0)
        {
            ShipmentText.transform.parent.gameObject.SetActive(true);
            if (AllItems.instance.ItemsInShippment[0].shipmentTime > 0)
                ShipmentText.text = "Shipment will come in: " + AllItems.instance.ItemsInShippment[0].shipmentTime + " days";
            else
                ShipmentText.text = "All shipment has arrived";
        }
        else
        {
            ShipmentText.transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sorts the shipment list in place by shipmentTime, soonest first, by comparing every pair and
    /// swapping when item i is sooner than item j. For times 3, 1, 2 the passes give 1, 3, 2 and
    /// then 1, 2, 3. Both item lists are saved afterwards, and the cost grows with the square of
    /// the list length.
    /// </summary>
    void FilterShipment()
    {
        for (int i = 0; i < AllItems.instance.ItemsInShippment.Count; i++)
        {
            for (int j = 0; j < AllItems.instance.ItemsInShippment.Count; j++)
            {
                if(AllItems.instance.ItemsInShippment[i].shipmentTime < AllItems.instance.ItemsInShippment[j].shipmentTime)
                {
                    Item tempItem = AllItems.instance.ItemsInShippment[i];
                    AllItems.instance.ItemsInShippment[i] = AllItems.instance.ItemsInShippment[j];
                    AllItems.instance.ItemsInShippment[j] = tempItem;
                }
            }
        }
        AllItems.instance.SaveItemsInBoxes();
        AllItems.instance.SaveShippment();
    }
    /// <summary>
    /// Returns a new array of length count holding the first count - 1 entries of Index, with the
    /// last slot left at its default value. Index must have at least count - 1 entries or the copy
    /// throws.
    /// </summary>
    int[] XIndexReturn(int[] Index, int count)
    {
        int[] temp = Index;
        Index = new int[count];
        for(int i = 0; i < Index.Length - 1; i++)
        {
            Index[i] = temp[i];
        }

        return Index;
    }
    /// <summary>
    /// Same as the int overload, for bool arrays.
    /// </summary>
    bool[] XIndexReturn(bool[] Index, int count)
    {
        bool[] temp = Index;
        Index = new bool[count];
        for (int i = 0; i < Index.Length - 1; i++)
        {
            Index[i] = temp[i];
        }

        return Index;
    }

    /// <summary>
    /// Advances one day. It moves the strip, rolls the month if needed, flags a restock day, saves
    /// the date, ages shipments and may queue a quest mail, then refreshes the label and the
    /// calendar marker. MonthEvents is read after any NextMonth call, so on day 1 it already holds
    /// the new month's codes.
    /// </summary>
    public void NextDay()
    {
        if (!BackFromBenchmark)
        {
            // The normal path slides the strip one day to the left through scroll velocity. The
            // benchmark path shifts the content child directly by 129.9 units and clears the flag.
            scrollRect.velocity += new Vector2(-305.5f, 0);
        }
        else
        {
            scrollRect.transform.GetChild(3).GetChild(0).localPosition = scrollRect.transform.GetChild(3).GetChild(0).localPosition - new Vector3(129.9f, 0, 0);
            BackFromBenchmark = false;
        }

        day++;
        // In a February of a year divisible by 4 the day may reach monthExample[month] + 1 before
        // rolling over; other months roll over once the day passes their count.
        if(year % 4 == 0 && month == 2)
        { 
            if (day > monthExample[month] + 1)
            {
                NextMonth();
            }
        
        }
        
        else if (day > monthExample[month])
        {
            NextMonth();
        }

        // Code 100 is the restock code that SpawnCalendar writes.
        if (MonthEvents[day] == 100)
            PlayerPrefsX.SetBool("GenerateNewParts", true);

        PlayerPrefs.SetInt("day", day);
        PlayerPrefs.SetInt("month", month);
        PlayerPrefs.SetInt("year", year);
        ShippmentDayOver();
        // Counts the cooldown down to zero. From then on each day has a 1 in 5 chance to queue a
        // letter with ID 10, because Random.Range(0, 5) returns 0 to 4 and only 1 counts. A queued
        // letter adds one to ungeneratedLetters and restarts the cooldown at 15.
        if(questCooldown > 0)
            questCooldown--;
        else
        {
            int randomChance = UnityEngine.Random.Range(0, 5);
                if(randomChance == 1)
                {
                    Mail.SetActive(true);
                    unredEmail = true;
                    questCooldown = 15;
                    int IDCount = PlayerPrefs.GetInt("ungeneratedLetters", 0);
                    int[] IDs = PlayerPrefsX.GetIntArray("ungeneratedIDs");
                    IDCount++;
                    // IncreaseArraySize keeps the stored IDs and adds a slot at the end, so
                    // IDs[IDCount - 1] holds the new letter.
                    IDs = IncreaseArraySize(IDs, IDCount);
                    IDs[IDCount - 1] = 10;
                    PlayerPrefs.SetInt("ungeneratedLetters", IDCount);
                    PlayerPrefsX.SetIntArray("ungeneratedIDs", IDs);
                }

        }
        PlayerPrefs.SetInt("questCooldown", questCooldown);
        PlayerPrefs.SetInt("dayEvent", MonthEvents[day]);
        DropDownScript.RefreshDay();
        RecheckPackages.RecheckPackages();
        if (month < 10)
            yearText.text = year + "-0" + month;
        else
            yearText.text = year + "-" + month;
        if (day < 10)
            yearText.text += "-0" + day;
        else
            yearText.text += "-" + day;
        // Moves the today marker. After a month change the day is 1 and the grid was just rebuilt,
        // so there is no earlier cell to clear.
        DaysC[day].transform.GetChild(0).gameObject.SetActive(true);
        if (day != 1)
        {
            
                DaysC[day - 1].transform.GetChild(0).gameObject.SetActive(false);
        }
        // A separate counter under the lowercase key "daysuntilrestock", not "daysUntilRestock". A
        // stored 1 drops to 0 and is reset to 7, so the stored value stays between 1 and 7.
        int daysuntilrestock = PlayerPrefs.GetInt("daysuntilrestock", 7);
        daysuntilrestock--;
        if (daysuntilrestock <= 0)
        {
            daysuntilrestock = 7;
        }
        PlayerPrefs.SetInt("daysuntilrestock", daysuntilrestock);
        
    }

    


    /// <summary>
    /// Saves every countdown first. SpawnCalendar has already run them through the whole current
    /// month, so the saved values count from day 1 of the next month, which is what Awake reads
    /// back. It then moves to day 1 of the next month, rebuilds the strip and grid, and has
    /// AllItems save a backup.
    /// </summary>
    void NextMonth()
    {
        PlayerPrefs.SetInt("daysUntilBenchmark1", daysUntilBenchmark1);
        PlayerPrefs.SetInt("daysUntilBenchmark2", daysUntilBenchmark2);
        PlayerPrefs.SetInt("daysUntilBenchmark3", daysUntilBenchmark3);
        PlayerPrefs.SetInt("daysUntilBenchmark4", daysUntilBenchmark4);
        PlayerPrefs.SetInt("daysUntilBenchmark5", daysUntilBenchmark5);
        PlayerPrefs.SetInt("daysUntilBenchmark6", daysUntilBenchmark6);
        PlayerPrefs.SetInt("daysUntilBenchmark7", daysUntilBenchmark7);
        PlayerPrefs.SetInt("daysUntilBenchmark8", daysUntilBenchmark8);
        PlayerPrefs.SetInt("daysUntilBenchmark9", daysUntilBenchmark9);
        PlayerPrefs.SetInt("daysUntilBenchmark10", daysUntilBenchmark10);
        PlayerPrefs.SetInt("daysUntilBenchmark11", daysUntilBenchmark11);
        PlayerPrefs.SetInt("daysUntilSpecialBench1", daysUntilSpecialBench1);
        PlayerPrefs.SetInt("daysUntilSpecialBench2", daysUntilSpecialBench2);
        PlayerPrefs.SetInt("daysUntilSpecialBench3", daysUntilSpecialBench3);
        PlayerPrefs.SetInt("daysUntilSpecialBench4", daysUntilSpecialBench4);
        PlayerPrefs.SetInt("daysUntilRestock", daysUntilRestock);
        day = 1;
        month++;
        // December rolls over into January of the next year.
        if (month > 12)
        {
            month = 1;
            year++;
            PlayerPrefs.SetInt("year", year);
        }
        // Label without the day; NextDay, the only caller shown, appends the day right after.
        if (month < 10)
            yearText.text = year + "-0" + month;
        else
            yearText.text = year + "-" + month;

        PlayerPrefs.SetInt("month", month);
        PlayerPrefs.SetInt("day", day);
        

        // Destroys the old strip cells before Days is replaced; slot 0 was never filled.
        for (int i = 1; i < Days.Length; i++)
        {
            
            Destroy(Days[i]);
           
        }

        if(year % 4 == 0 && month == 2)
        {
            Days = new GameObject[monthExample[month]+2];
        }
        else
        {
            Days = new GameObject[monthExample[month]+1];
        }
        for (int i = 1; i < Days.Length; i++)
        {
            
                Days[i] = Instantiate(DayPrefab, DateContent.transform, false);
            
        }
            // Scrolls back to the first day of the new month.
            scrollRect.horizontalNormalizedPosition = 0;
        // DespawnCalendar has to run before SpawnCalendar replaces DaysC, or the old grid cells
        // would stay in the scene.
        DespawnCalendar();
        SpawnCalendar();
        // The day is always 1 at this point, so RateWindow opens when the date rolls from January
        // into February 2009.
        if(year == 2009 && month == 2 && day == 1)
            {
            RateWindow.SetActive(true);
        }
        Debug.Log("SaveBackup");
        AllItems.instance.SaveBackup();
    }
    /// <summary>
    /// Builds the calendar grid for the current month and picks each day's event. It finds the
    /// parts of Calendar by child position: 0 holds the cells, 1 the year text and 2 the month
    /// name.
    /// </summary>
    void SpawnCalendar()
    {
        GameObject Container = Calendar.transform.GetChild(0).gameObject;
        Text Year = Calendar.transform.GetChild(1).GetComponent<Text>();
        Text Month = Calendar.transform.GetChild(2).GetComponent<Text>();

        // DaysC and MonthEvents take their size from Days.Length, so Days must already be built
        // for the current month.
        DaysC = new GameObject[Days.Length];
        MonthEvents = new int[Days.Length];

        for (int i = 1; i < DaysC.Length; i++)
        {
            DaysC[i] = Instantiate(DayPrefab, Container.transform, false);
        }

        Year.text = year.ToString();
        switch(month)
        {
            case 1:
                Month.text = "January";
                break;
            case 2:
                Month.text = "February";
                break;
            case 3:
                Month.text = "March";
                break;
            case 4:
                Month.text = "April";
                break;
            case 5:
                Month.text = "May";
                break;
            case 6:
                Month.text = "June";
                break;
            case 7:
                Month.text = "July";
                break;
            case 8:
                Month.text = "August";
                break;
            case 9:
                Month.text = "September";
                break;
            case 10:
                Month.text = "October";
                break;
            case 11:
                Month.text = "November";
                break;
            case 12:
                Month.text = "December";
                break;
        }

        // Records only the special events, as 1 to 4, and is saved apart from MonthEvents.
        int[] monthEvents = new int[Days.Length];
        // Each countdown drops once per day before it is tested, so a countdown of n fires on day
        // n; with daysUntilBenchmark1 at 2, benchmark 1 falls on days 2, 16 and 30. Each match
        // overwrites the sprites and the code, so a later check on the same day wins: special
        // events over a restock, a restock over benchmarks, and benchmark 1 over the others.
        for (int i = 1; i < DaysC.Length; i++)
        {


            daysUntilSpecialBench1--;
            daysUntilSpecialBench2--;
            daysUntilSpecialBench3--;
            daysUntilSpecialBench4--;
            daysUntilBenchmark11--;
            daysUntilBenchmark10--;
            daysUntilBenchmark9--;
            daysUntilBenchmark8--;
            daysUntilBenchmark7--;
            daysUntilBenchmark6--;
            daysUntilBenchmark5--;
            daysUntilBenchmark4--;
            daysUntilBenchmark3--;
            daysUntilBenchmark2--;
            daysUntilBenchmark1--;
            daysUntilRestock--;


            if (daysUntilBenchmark11 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[11];
                Days[i].GetComponent<Image>().sprite = BenchLogo[11];
                MonthEvents[i] = 11;
                daysUntilBenchmark11 = 14;
            }
            if (daysUntilBenchmark10 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[10];
                Days[i].GetComponent<Image>().sprite = BenchLogo[10];
                MonthEvents[i] = 10;
                daysUntilBenchmark10 = 14;
            }
            if (daysUntilBenchmark9 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[9];
                Days[i].GetComponent<Image>().sprite = BenchLogo[9];
                MonthEvents[i] = 9;
                daysUntilBenchmark9 = 14;
            }
            if (daysUntilBenchmark8 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[8];
                Days[i].GetComponent<Image>().sprite = BenchLogo[8];
                MonthEvents[i] = 8;
                daysUntilBenchmark8 = 14;
            }
            if (daysUntilBenchmark7 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[7];
                Days[i].GetComponent<Image>().sprite = BenchLogo[7];
                MonthEvents[i] = 7;
                daysUntilBenchmark7 = 14;
            }
            if (daysUntilBenchmark6 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[6];
                Days[i].GetComponent<Image>().sprite = BenchLogo[6];
                MonthEvents[i] = 6;
                daysUntilBenchmark6 = 14;
            }
            if (daysUntilBenchmark5 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[5];
                Days[i].GetComponent<Image>().sprite = BenchLogo[5];
                MonthEvents[i] = 5;
                daysUntilBenchmark5 = 14;
            }
            if (daysUntilBenchmark4 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[4];
                Days[i].GetComponent<Image>().sprite = BenchLogo[4];
                MonthEvents[i] = 4;
                daysUntilBenchmark4 = 14;
            }
            if (daysUntilBenchmark3 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[3];
                Days[i].GetComponent<Image>().sprite = BenchLogo[3];
                MonthEvents[i] = 3;
                daysUntilBenchmark3 = 14;
            }
            if (daysUntilBenchmark2 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[2];
                Days[i].GetComponent<Image>().sprite = BenchLogo[2];
                MonthEvents[i] = 2;
                daysUntilBenchmark2 = 14;
            }
            if (daysUntilBenchmark1 == 0)
            {
                    DaysC[i].GetComponent<Image>().sprite = BenchLogo[1];
                    Days[i].GetComponent<Image>().sprite = BenchLogo[1];
                MonthEvents[i] = 1;
                daysUntilBenchmark1 = 14;
            }
            if (daysUntilRestock == 0)
            {
                    DaysC[i].GetComponent<Image>().sprite = BenchLogo[0];
                    Days[i].GetComponent<Image>().sprite = BenchLogo[0];
                MonthEvents[i] = 100;
                daysUntilRestock = 7;
            }



            if (daysUntilSpecialBench1 == 0)
            {
                monthEvents[i] = 1;
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[20];
                Days[i].GetComponent<Image>().sprite = BenchLogo[20];
                MonthEvents[i] = 101;

                daysUntilSpecialBench1 = 14;
            }
            if (daysUntilSpecialBench2 == 0)
            {
                monthEvents[i] = 2;
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[21];
                Days[i].GetComponent<Image>().sprite = BenchLogo[21];
                MonthEvents[i] = 102;
                // The next occurrence is set one full month count ahead, using the next month's
                // day count; December wraps to January's count.
                if(month < 12)
                     daysUntilSpecialBench2 = monthExample[month+1];
                else
                {
                    daysUntilSpecialBench2 = monthExample[1];
                }

            }
            if (daysUntilSpecialBench3 == 0)
            {
                monthEvents[i] = 3;
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[22];
                Days[i].GetComponent<Image>().sprite = BenchLogo[22];
                MonthEvents[i] = 103;

                daysUntilSpecialBench3 = 120;
            }
            if (daysUntilSpecialBench4 == 0)
            {
                monthEvents[i] = 4;
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[23];
                Days[i].GetComponent<Image>().sprite = BenchLogo[23];
                MonthEvents[i] = 104;
                // The next yearly event is 366 days away when year + 1 is a Gregorian leap year
                // and 365 otherwise. For year 2011, 2012 is divisible by 4 but not by 100, which
                // gives 366.
                if ((year + 1) % 400 == 0 || (year + 1) % 100 != 0 && (year + 1) % 4 == 0)
                    daysUntilSpecialBench4 = 366;
                else
                    daysUntilSpecialBench4 = 365;
            }
        }
        // Marks today's cell; day must lie within this month's cells.
        DaysC[day].transform.GetChild(0).gameObject.SetActive(true);

        // Saves the countdowns as they stand after the whole month under separate temp keys; only
        // NextMonth writes the plain keys.
        PlayerPrefs.SetInt("daysUntilSpecialBench1temp", daysUntilSpecialBench1);
        PlayerPrefs.SetInt("daysUntilSpecialBench2temp", daysUntilSpecialBench2);
        PlayerPrefs.SetInt("daysUntilSpecialBench3temp", daysUntilSpecialBench3);
        PlayerPrefs.SetInt("daysUntilSpecialBench4temp", daysUntilSpecialBench4);

        PlayerPrefsX.SetIntArray("monthEvents", monthEvents);
        PlayerPrefsX.SetIntArray("MonthEvents", MonthEvents);
    }

    /// <summary>
    /// Copies every entry of Array into a new array of length count; count must be at least
    /// Array.Length or the copy throws.
    /// </summary>
    private int[] IncreaseArraySize(int[] Array, int count)
    {
        int[] temp = Array;
        Array = new int[count];
        for(int i = 0; i < temp.Length; i++)
        {
            Array[i] = temp[i];
        }

        return Array;
    }

    /// <summary>
    /// Destroys the grid cells from index 1, since slot 0 is never filled.
    /// </summary>
    void DespawnCalendar()
    {
        for (int i = 1; i < DaysC.Length; i++)
        {
            Destroy(DaysC[i]);
        }
    }

    /// <summary>
    /// Hands the open and close actions to the xyScaleAnim component on Calendar, calling GoForward
    /// here and GoBack in CloseCalendar.
    /// </summary>
    public void OpenCalendar()
    {
        Calendar.GetComponent<xyScaleAnim>().GoForward();
    }

    public void CloseCalendar()
    {
        Calendar.GetComponent<xyScaleAnim>().GoBack();
    }

    /// <summary>
    /// Clears the unread flag and saves it, so Awake will not show Mail on the next load, then
    /// calls DropDownScript.Email.
    /// </summary>
    public void PressedOnUnredMail()
    {
        unredEmail = false;
        PlayerPrefsX.SetBool("unredEmail", unredEmail);
        DropDownScript.Email();
    }

}
