/*
 * Runs the in-game mailbox of PC orders. Start rebuilds eleven stored order slots from
 * PlayerPrefs, puts newly queued orders at the front and spawns a UI letter for each of the first
 * mailCount slots. Building a new order has three steps: it joins random sentence fragments into a
 * message, picks a plausible parts list from components released by the in-game date (sorted by
 * depreciated price) to set a reward and a minimum benchmark score, and draws a deadline. Opening
 * a letter through ReadLetter records its index and checks the deadline, and CheckIfPCFits scores
 * the PC chosen in the dropdown with the same benchmark methods. ConfirmSellingPC then pays the
 * reward, and every change to the order list is saved through SaveLetterInfo.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The generation methods pass results through the G-prefixed fields instead of return values, so
/// their call order matters. GenerateOrderMessage sets GProgramsID, GenerateMinBench reads it, and
/// GenerateNewLetters reads all the G fields afterwards to build the stored letterInfo.
/// </summary>
public class SpawnLetters : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GetExampleTexts();
        // This is the number of letters to display, persisted under the key 'laiskai'.
        // GenerateNewLetters may raise it, up to at most 10, before any letter is spawned.
        mailCount = PlayerPrefs.GetInt("laiskai");

        // Each stored field is its own parallel PlayerPrefsX array. The extra arguments give the
        // default value and length used when a key is absent, so a first run yields eleven entries
        // with 0 IDs, unread true and completed false.
        LetterInfo = new letterInfo[UnreadLetters];
        int[] tempWelcome = PlayerPrefsX.GetIntArray("WelcomeID", 0, UnreadLetters);
        int[] tempName = PlayerPrefsX.GetIntArray("NamesID", 0, UnreadLetters);
        int[] tempReputation = PlayerPrefsX.GetIntArray("ReputationID", 0, UnreadLetters);
        int[] tempReason = PlayerPrefsX.GetIntArray("ReasonID", 0, UnreadLetters);
        int[] tempPrograms = PlayerPrefsX.GetIntArray("ProgramsID", 0, UnreadLetters);
        int[] tempEnd = PlayerPrefsX.GetIntArray("EndLetterID", 0, UnreadLetters);
        int[] tempMinBench = PlayerPrefsX.GetIntArray("MinBench", 0, UnreadLetters);
        int[] tempReward = PlayerPrefsX.GetIntArray("Rewards", 0, UnreadLetters);
        int[] tempMailID = PlayerPrefsX.GetIntArray("mailIDs", 0, UnreadLetters);
        bool[] tempUnreadMail = PlayerPrefsX.GetBoolArray("unredMail", true, UnreadLetters);
        bool[] tempCompleted = PlayerPrefsX.GetBoolArray("completed", false, UnreadLetters);
        int[] tempUntilMonths = PlayerPrefsX.GetIntArray("untilMonth", 0, UnreadLetters);
        int[] tempUntilDays = PlayerPrefsX.GetIntArray("untilDay", 0, UnreadLetters);
        int[] tempUntilYears = PlayerPrefsX.GetIntArray("untilYear", 0, UnreadLetters);
        int[] tempMoreRequests1 = PlayerPrefsX.GetIntArray("moreRequests1", 0, UnreadLetters);
        int[] tempMoreRequests2 = PlayerPrefsX.GetIntArray("moreRequests2", 0, UnreadLetters);
        int[] tempMoreRequests3 = PlayerPrefsX.GetIntArray("moreRequests3", 0, UnreadLetters);
        for (int i = 0; i < UnreadLetters; i++) {
            // Message text is not persisted, so it starts as string.Empty here and SpawnLetter
            // rebuilds it from the six sentence IDs. The constructor takes the name ID before the
            // welcome ID, which is why tempName comes first.
            LetterInfo[i] = new letterInfo(tempName[i], tempWelcome[i], tempReputation[i], tempReason[i], tempPrograms[i], tempEnd[i], string.Empty, tempMinBench[i], tempReward[i],
                                           tempMailID[i], tempUnreadMail[i], tempCompleted[i], tempUntilMonths[i], tempUntilDays[i], tempUntilYears[i], 
                                           tempMoreRequests1[i], tempMoreRequests2[i], tempMoreRequests3[i]);
        }

        // This must run after LetterInfo is fully built, because each new letter shifts the
        // existing entries back by one slot.
        GenerateNewLetters();

        maxLetters.text = mailCount.ToString();
        // Only the first mailCount entries get a UI object. Later slots stay in LetterInfo and are
        // still saved.
        for (int i = 0; i < mailCount; i++) {
            SpawnLetter(i);
        }
	}

    /// <summary>
    /// Fills the sentence tables used to assemble order emails. Index 0 of every table is never
    /// assigned, because the Generate methods draw IDs from 1 to Length-1. Saved letters store only
    /// these IDs, so reordering or removing entries here changes the text of letters already in the
    /// mailbox.
    /// </summary>
    void GetExampleTexts()
    {
        // Greetings. GenerateOrderMessage treats welcome ID 1 specially and leaves the name out of
        // the message for it.
        text1[1] = string.Empty;
        text1[2] = "Hello my name is";
        text1[3] = "You are the guy who builds PCs? I am";
        text1[4] = "Hi, you build PCs? I am";
        text1[5] = "Hi I am";
        text1[6] = "Hi I think you are the guy who builds PC. It wasn't easy to find your email. You should think about advertising yourself. Btw I am";
        text1[7] = "If I am correct you build PCs. Its a little weird to send an email to someones personal email but hey I think at least you won't rob me like all those other thieves who sell PCs. Oh btw I am";

        // Sender names. The table has 41 slots, so the random draw yields IDs 1 through 40. The
        // same ID also feeds the 'From:' heading in SpawnLetter.
        text2[1] = "Collin";
        text2[2] = "Brian";
        text2[3] = "Tom";
        text2[4] = "Alice";
        text2[5] = "Jacob";
        text2[6] = "Kate";
        text2[7] = "Harold";
        text2[8] = "James";
        text2[9] = "Julian";
        text2[10] = "Frederick";
        text2[11] = "Dimitri";
        text2[12] = "Misha";
        text2[13] = "Seriozha";
        text2[14] = "Adam";
        text2[15] = "Butyrka";
        text2[16] = "Henric";
        text2[17] = "Valodia";
        text2[18] = "Slavenskas";
        text2[19] = "Manfred";
        text2[20] = "Luke";
        text2[21] = "Gerrard";
        text2[22] = "Ash";
        text2[23] = "Yuri";
        text2[24] = "Darrell";
        text2[25] = "Terry";
        text2[26] = "Jason";
        text2[27] = "Charlie";
        text2[28] = "Roger";
        text2[29] = "Colby";
        text2[30] = "Tony";
        text2[31] = "Rurik";
        text2[32] = "Stevie";
        text2[33] = "Sigmund";
        text2[34] = "Vance";
        text2[35] = "Greg";
        text2[36] = "Michail";
        text2[37] = "Nelson";
        text2[38] = "Jamey";
        text2[39] = "Shaun";
        text2[40] = "Don";

        // Reputation sentences, drawn with IDs 1 to 10 because text3 has 11 slots.
        text3[1] = "I have heard that you build PCs.";
        text3[2] = "My friend recommended to buy a PC from you.";
        text3[3] = "I have seen you participate in benchmark tournaments.";
        text3[4] = "I haven't heard about you, but my friends say that you build decent PCs.";
        text3[5] = "You have got quite a reputation for yourself.";
        text3[6] = "You participate in all those benchmarks I thought you could help me out.";
        text3[7] = "Maybe you could help me out.";
        text3[8] = "I would like to make an offer.";
        text3[9] = "Maybe you sell PCs?";
        text3[10] = string.Empty;

        // Reason openers. Each one ends mid-sentence and is completed by a program phrase from
        // text5 after a single space.
        text4[1] = "I need a PC for my son. He will use it to";
        text4[2] = "I want to buy a PC that could be used to";
        text4[3] = "I need a PC for my wife, she will use it to";
        text4[4] = "My friend wants a PC for his birthday that could be used to";
        text4[5] = "I need a PC for work that could be used to";
        text4[6] = "I am going to university next year, so I thought it would be a great time to switch from my old, slow PC to something more powerful. I will use it to";
        text4[7] = "So I have been saving money for a PC for quite a long time now, but now the problem is that I don't want to risk buying bad parts and wasting my money. So I thought I would ask help from a professional. I will use this PC to";
        text4[8] = "My old PC crashed and I don't have time to fix it. To be honest I don't even think that its worth fixing that old junk. Look I just need a new PC fast. I will use it mainly to";
        text4[9] = "I want to buy a PC, but I never owned one. I don't know anything about building PC so I thought I would ask you to sell me one. I would use this PC to";
        text4[10] = "I own a Mac, but my friends always say ''if you haven't owned a PC - you havent lived''. I think they are exaggerating, but still I would like to try it out. I don't know anything about PCs and especially about building one. So I thought you could help me out. I need this PC to";

        // Program phrases. The chosen ID (GProgramsID) also selects the requirement profile in
        // GenerateMinBench: 1-3 office, 4-5 coding and web, 6 photo and CAD, 7-8 3D and video,
        // 9-10 mining and gaming. Reordering these lines therefore changes how demanding each
        // letter is.
        text5[1] = "surf the net";
        text5[2] = "watch videos on the internet, facebook and playing games like minesweeper, solitaire and other everyday activities";
        text5[3] = "prepare some statistics in Excell, PowerPoint, Word and maybe a little bit of PhotoShop";
        text5[4] = "learn some coding. So a decent processor would be great";
        text5[5] = "make websites and host them";
        text5[6] = "do graphiclly demanding work like: PhotoShop, Autocad and a little bit of light gaming";
        text5[7] = "do graphiclly demanding stuff like: 3D design, and gaming in at least medium settings";
        text5[8] = "film gaming videos for a Youtube channel. So a responsive PC with great video card is a must";
        text5[9] = "mine bitcoin. More than decent graphics card could come in really handy";
        text5[10] = "play all modern games in ultra-high settings";

        // Closing sentences. They are appended last and get no trailing punctuation from
        // GenerateOrderMessage.
        text6[1] = "So i hope you can help me out";
        text6[2] = "I will pay a decent price";
        text6[3] = "I hope you are not too busy";
        text6[4] = "I hope you will find some time to help me out";
        text6[5] = "I hope I am not asking too much";
        text6[6] = "I don't think that it should be difficult for you";
        text6[7] = "Thats probbably pretty usual to you. Hope you could help me out";
        text6[8] = "I hope you are not too busy with all those benchmarks";
        text6[9] = "It would help you out as much as it would help me out";
        text6[10] = "I hope thats not only beneficial for me";
    }

    /// <summary>
    /// Consumes the queue of pending letters stored under 'ungeneratedLetters' and
    /// 'ungeneratedIDs'. Each pass shifts LetterInfo back one slot, overwriting the entry in slot
    /// 10, and writes the new letter into slot 0. Because j runs from the last queued ID to the
    /// first, the first queued ID ends up at the top. The ID array must hold at least
    /// mailsToGenerate entries.
    /// </summary>
    void GenerateNewLetters()
    {
        // Refreshes the released-part lists and depreciated prices that GenerateMinBench picks
        // from. It must come before the first order is generated.
        GetAvailableParts();
        int mailsToGenerate = PlayerPrefs.GetInt("ungeneratedLetters");
        int[] newLettersIDs = PlayerPrefsX.GetIntArray("ungeneratedIDs");
        for (int j = mailsToGenerate; j > 0; j--)
        {
            // Copies references from back to front so that nothing is overwritten before it moves.
            // Slot 10 receives slot 9, and so on down to slot 1 receiving slot 0.
            for (int i = 10; i > 0; i--)
            {
                LetterInfo[i] = LetterInfo[i - 1];
            }
            // Only mail ID 10 builds an order letter. The three calls must stay in this order
            // because GenerateMinBench reads the GProgramsID left by GenerateOrderMessage.
            if (newLettersIDs[j-1] == 10)
            {
                // Passing all zeros asks every Generate method for a random ID.
                GenerateOrderMessage(0,0,0,0,0,0);
                GenerateMinBench();
                GenerateDate();
                // A new letter starts unread and not completed. Gmessage is stored here, but it is
                // rebuilt when the letter is spawned.
                LetterInfo[0] = new letterInfo(GNameID, GWelcomeID, GReputationID, GReasonID, GProgramsID, GEndLetterID, Gmessage, GminBench, Greward, newLettersIDs[j-1],
                                               true, false, GuntilMonth, GuntilDay, GuntilYear, GmoreRequests1, GmoreRequests2, GmoreRequests3);
            }
            // The visible count is capped at 10 even though storage has 11 slots. For example, 9
            // letters plus 3 queued ones gives 10.
            if (mailCount < 10) mailCount++;
        }
        // Clears the queue so the same letters are not generated again on the next Start. It then
        // persists the new count and the shifted list.
        mailsToGenerate = 0;
        PlayerPrefs.SetInt("ungeneratedLetters", mailsToGenerate);
        PlayerPrefsX.SetIntArray("ungeneratedIDs", new int[0]);
        PlayerPrefs.SetInt("laiskai", mailCount);
        SaveLetterInfo();
    }

    void GenerateOrderMessage(int welcome, int name, int reputation, int reason, int program, int end)
    {
        Gmessage = GenerateWelcomeID(welcome);
        Gmessage += " ";
        // For welcome ID 1 the name is left out of the message. GenerateName(0) still runs so that
        // a fresh letter gets a random GNameID for its heading. For letters rebuilt in
        // SpawnLetter, that draw only changes GNameID, which SpawnLetter does not read.
        if (GWelcomeID != 1) { 
        Gmessage += GenerateName(name);
        Gmessage += ". ";
        }
        else { GenerateName(0); }
        Gmessage += GenerateReputation(reputation);
        Gmessage += " ";
        Gmessage += GenerateReason(reason);
        Gmessage += " ";
        Gmessage += GenerateProgram(program);
        Gmessage += ". ";
        Gmessage += GenerateEnd(end);
    }

    /// <summary>
    /// Collects GPU prefabs whose release date is on or before the in-game date in PlayerPrefs,
    /// then sorts them by depreciated price, cheapest first. Prefab index 0 is skipped. Two passes
    /// are made, one to size the arrays and one to fill them, so both passes must apply the same
    /// date test or the second pass overruns or underfills.
    /// </summary>
    void GetAvailableGPU()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        for (int i = 1; i < ItemPref.GPUPrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.GPUPrefabs[i].GetComponent<ReleaseDate>();
            // Dates are compared by year, then month, then day, and a part counts as released on
            // its release day itself. Example for a current date of 2010-05-10: releases on
            // 2009-12-01, 2010-04-30 and 2010-05-10 qualify, and 2010-05-11 does not.
            if (releaseDate.year < year)
            {
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailableCount++;
                }
            }
        }
        // AvailableCount is reset and reused as the write cursor. After the second pass it again
        // equals the array length.
        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        double[] AvailablePrices = new double[AvailableCount];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.GPUPrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.GPUPrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.GPUPrefabs[i]);
                AvailablePrefs[AvailableCount] = ItemPref.GPUPrefabs[i];
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.GPUPrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.GPUPrefabs[i];
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.GPUPrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.GPUPrefabs[i];
                    AvailableCount++;
                }
            }
        }
        // Exchange sort: every x is compared with every y and swapped when price[x] < price[y].
        // With both loops covering the whole array this leaves prices ascending, for example 30,
        // 10, 20 becomes 10, 20, 30. The prefab array is swapped in step so that index i still
        // pairs price i with prefab i.
        for (int x = 0; x < AvailablePrefs.Length; x++)
        {
            for (int y = 0; y < AvailablePrefs.Length; y++)
            {
                if (AvailablePrices[x] < AvailablePrices[y])
                {
                    double tempPrice = AvailablePrices[x];
                    GameObject tempPref = AvailablePrefs[x];
                    AvailablePrices[x] = AvailablePrices[y];
                    AvailablePrices[y] = tempPrice;
                    AvailablePrefs[x] = AvailablePrefs[y];
                    AvailablePrefs[y] = tempPref;
                }
            }
        }
        // GenerateMinBench reads these fields. The count always matches the lengths of both
        // arrays.
        AvailableGPUPrice = AvailablePrices;
        AvailableGPUPrefs = AvailablePrefs;
        availablePartCountGPU = AvailableCount;
    }

    /// <summary>
    /// Applies the same two-pass date filter and price sort as GetAvailableGPU, to CPUs. A low
    /// index therefore means a cheap CPU, which is what the percentage bounds in GenerateMinBench
    /// rely on.
    /// </summary>
    void GetAvailableCPU()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        for (int i = 1; i < ItemPref.CPUPrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.CPUPrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailableCount++;
                }
            }
        }
        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        double[] AvailablePrices = new double[AvailableCount];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.CPUPrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.CPUPrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.CPUPrefabs[i]);
                AvailablePrefs[AvailableCount] = ItemPref.CPUPrefabs[i];
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.CPUPrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.CPUPrefabs[i];
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.CPUPrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.CPUPrefabs[i];
                    AvailableCount++;
                }
            }
        }
        // Sorting here determines which CPUs fall inside each profile's index window. The
        // motherboard is later filtered by the socket of the CPU chosen from this list.
        for (int x = 0; x < AvailablePrefs.Length; x++)
        {
            for (int y = 0; y < AvailablePrefs.Length; y++)
            {
                if (AvailablePrices[x] < AvailablePrices[y])
                {
                    double tempPrice = AvailablePrices[x];
                    GameObject tempPref = AvailablePrefs[x];
                    AvailablePrices[x] = AvailablePrices[y];
                    AvailablePrices[y] = tempPrice;
                    AvailablePrefs[x] = AvailablePrefs[y];
                    AvailablePrefs[y] = tempPref;
                }
            }
        }
        AvailableCPUPrice = AvailablePrices;
        AvailableCPUPrefs = AvailablePrefs;
        availablePartCountCPU = AvailableCount;
    }

    /// <summary>
    /// Filters RAM only by date here. GenerateMinBench later narrows the list to the DIMM type of
    /// the chosen motherboard before applying its RAM percentages, so the sort order carries over
    /// into that filtered list.
    /// </summary>
    void GetAvailableRAM()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        for (int i = 1; i < ItemPref.RAMPrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.RAMPrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailableCount++;
                }
            }
        }
        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        double[] AvailablePrices = new double[AvailableCount];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.RAMPrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.RAMPrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.RAMPrefabs[i]);
                AvailablePrefs[AvailableCount] = ItemPref.RAMPrefabs[i];
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.RAMPrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.RAMPrefabs[i];
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.RAMPrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.RAMPrefabs[i];
                    AvailableCount++;
                }
            }
        }
        for (int x = 0; x < AvailablePrefs.Length; x++)
        {
            for (int y = 0; y < AvailablePrefs.Length; y++)
            {
                if (AvailablePrices[x] < AvailablePrices[y])
                {
                    double tempPrice = AvailablePrices[x];
                    GameObject tempPref = AvailablePrefs[x];
                    AvailablePrices[x] = AvailablePrices[y];
                    AvailablePrices[y] = tempPrice;
                    AvailablePrefs[x] = AvailablePrefs[y];
                    AvailablePrefs[y] = tempPref;
                }
            }
        }
        AvailableRAMPrice = AvailablePrices;
        AvailableRAMPrefs = AvailablePrefs;
        availablePartCountRAM = AvailableCount;
    }

    /// <summary>
    /// Storage drives are filtered and sorted the same way. GenerateMinBench indexes this list
    /// directly with the profile's data bounds.
    /// </summary>
    void GetAvailableDATA()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        for (int i = 1; i < ItemPref.DATAPrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.DATAPrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailableCount++;
                }
            }
        }
        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        double[] AvailablePrices = new double[AvailableCount];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.DATAPrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.DATAPrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.DATAPrefabs[i]);
                AvailablePrefs[AvailableCount] = ItemPref.DATAPrefabs[i];
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.DATAPrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.DATAPrefabs[i];
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.DATAPrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.DATAPrefabs[i];
                    AvailableCount++;
                }
            }
        }
        for (int x = 0; x < AvailablePrefs.Length; x++)
        {
            for (int y = 0; y < AvailablePrefs.Length; y++)
            {
                if (AvailablePrices[x] < AvailablePrices[y])
                {
                    double tempPrice = AvailablePrices[x];
                    GameObject tempPref = AvailablePrefs[x];
                    AvailablePrices[x] = AvailablePrices[y];
                    AvailablePrices[y] = tempPrice;
                    AvailablePrefs[x] = AvailablePrefs[y];
                    AvailablePrefs[y] = tempPref;
                }
            }
        }
        AvailableDATAPrice = AvailablePrices;
        AvailableDATAPrefs = AvailablePrefs;
        availablePartCountDATA = AvailableCount;
    }

    /// <summary>
    /// Motherboards are not picked by percentage. GenerateMinBench keeps only the boards whose
    /// socket matches the chosen CPU and draws among them at random, whatever their price.
    /// </summary>
    void GetAvailableMOBO()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        for (int i = 1; i < ItemPref.MOBOPrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.MOBOPrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailableCount++;
                }
            }
        }
        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        double[] AvailablePrices = new double[AvailableCount];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.MOBOPrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.MOBOPrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.MOBOPrefabs[i]);
                AvailablePrefs[AvailableCount] = ItemPref.MOBOPrefabs[i];
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.MOBOPrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.MOBOPrefabs[i];
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.MOBOPrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.MOBOPrefabs[i];
                    AvailableCount++;
                }
            }
        }
        for (int x = 0; x < AvailablePrefs.Length; x++)
        {
            for (int y = 0; y < AvailablePrefs.Length; y++)
            {
                if (AvailablePrices[x] < AvailablePrices[y])
                {
                    double tempPrice = AvailablePrices[x];
                    GameObject tempPref = AvailablePrefs[x];
                    AvailablePrices[x] = AvailablePrices[y];
                    AvailablePrices[y] = tempPrice;
                    AvailablePrefs[x] = AvailablePrefs[y];
                    AvailablePrefs[y] = tempPref;
                }
            }
        }
        AvailableMOBOPrice = AvailablePrices;
        AvailableMOBOPrefs = AvailablePrefs;
        availablePartCountMOBO = AvailableCount;
    }

    /// <summary>
    /// Only the cheapest PSU, at index 0 after sorting, is used. Its price goes into the reward, so
    /// at least one released PSU is needed.
    /// </summary>
    void GetAvailablePSU()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        for (int i = 1; i < ItemPref.PSUPrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.PSUPrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailableCount++;
                }
            }
        }
        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        double[] AvailablePrices = new double[AvailableCount];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.PSUPrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.PSUPrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.PSUPrefabs[i]);
                AvailablePrefs[AvailableCount] = ItemPref.PSUPrefabs[i];
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.PSUPrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.PSUPrefabs[i];
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.PSUPrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.PSUPrefabs[i];
                    AvailableCount++;
                }
            }
        }
        for (int x = 0; x < AvailablePrefs.Length; x++)
        {
            for (int y = 0; y < AvailablePrefs.Length; y++)
            {
                if (AvailablePrices[x] < AvailablePrices[y])
                {
                    double tempPrice = AvailablePrices[x];
                    GameObject tempPref = AvailablePrefs[x];
                    AvailablePrices[x] = AvailablePrices[y];
                    AvailablePrices[y] = tempPrice;
                    AvailablePrefs[x] = AvailablePrefs[y];
                    AvailablePrefs[y] = tempPref;
                }
            }
        }
        AvailablePSUPrice = AvailablePrices;
        AvailablePSUPrefs = AvailablePrefs;
        availablePartCountPSU = AvailableCount;
    }
    /// <summary>
    /// GenerateMinBench draws index 0 or 1 from this list, so it needs at least two released cases.
    /// </summary>
    void GetAvailableCase()
    {
        int AvailableCount = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        for (int i = 1; i < ItemPref.CasePrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.CasePrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailableCount++;
                }
            }
        }
        GameObject[] AvailablePrefs = new GameObject[AvailableCount];
        double[] AvailablePrices = new double[AvailableCount];
        AvailableCount = 0;
        for (int i = 1; i < ItemPref.CasePrefabs.Length; i++)
        {
            ReleaseDate releaseDate = ItemPref.CasePrefabs[i].GetComponent<ReleaseDate>();
            if (releaseDate.year < year)
            {
                AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.CasePrefabs[i]);
                AvailablePrefs[AvailableCount] = ItemPref.CasePrefabs[i];
                AvailableCount++;
            }
            else if (releaseDate.year == year)
            {
                if (releaseDate.month < month)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.CasePrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.CasePrefabs[i];
                    AvailableCount++;
                }
                else if (releaseDate.month == month && releaseDate.day <= day)
                {
                    AvailablePrices[AvailableCount] = GetNewPrice(ItemPref.CasePrefabs[i]);
                    AvailablePrefs[AvailableCount] = ItemPref.CasePrefabs[i];
                    AvailableCount++;
                }
            }
        }
        for (int x = 0; x < AvailablePrefs.Length; x++)
        {
            for (int y = 0; y < AvailablePrefs.Length; y++)
            {
                if (AvailablePrices[x] < AvailablePrices[y])
                {
                    double tempPrice = AvailablePrices[x];
                    GameObject tempPref = AvailablePrefs[x];
                    AvailablePrices[x] = AvailablePrices[y];
                    AvailablePrices[y] = tempPrice;
                    AvailablePrefs[x] = AvailablePrefs[y];
                    AvailablePrefs[y] = tempPref;
                }
            }
        }
        AvailableCasePrice = AvailablePrices;
        AvailableCasePrefs = AvailablePrefs;
        availablePartCountCase = AvailableCount;
    }
    /// <summary>
    /// Rebuilds all seven lists. Each method reads the date on its own, so they are independent and
    /// their order does not matter.
    /// </summary>
    void GetAvailableParts()
    {
        GetAvailableCPU();
        GetAvailableDATA();
        GetAvailableGPU();
        GetAvailableRAM();
        GetAvailableMOBO();
        GetAvailablePSU();
        GetAvailableCase();
    }

    /// <summary>
    /// Depreciates a part's base Price by 15% for each full six months since its release month, up
    /// to four steps, and ignores days. Example: base 200, released 2008-01, now 2009-03. That is
    /// 14 months, so 14 / 6 = 2 steps, and 200 - 200*0.30 = 140. A part 24 or more months old sells
    /// at 40% of base.
    /// </summary>
    double GetNewPrice(GameObject Part)
    {
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int pYear = Part.GetComponent<ReleaseDate>().year;
        int pMonth = Part.GetComponent<ReleaseDate>().month;
        double temp = Part.GetComponent<Price>().price;
        double decrease = 0.15;
        // Both dates become month counts (year*12 + month), so their difference is the elapsed
        // months. Integer division then drops any partial half-year.
        int howMuch = (((year * 12) + month) - ((pYear * 12) + pMonth)) / 6;
        if (howMuch >= 4) // after 2 years don't decrease anymore
        {
            temp -= (temp * (decrease * 4));
        }
        else
        {
            temp -= (temp * (decrease * howMuch));
        }
        // Rounds to two decimals through float, so 123.456 becomes 123.46.
        temp = Mathf.Round((float)temp * 100f) / 100f;
        return temp;
    }

    /// <summary>
    /// Sets the pattern shared by all six Generate methods. An ID of 0 draws a random ID from 1 to
    /// Length-1, because Unity's integer Random.Range excludes its upper bound; any other ID is
    /// used as given without a range check. The chosen ID is kept in a G field and its sentence is
    /// returned. For text1, which has 8 slots, the draw yields 1 to 7.
    /// </summary>
    public string GenerateWelcomeID(int ID)
    {
        if (ID == 0)
        {
            GWelcomeID = UnityEngine.Random.Range(1, text1.Length);
        }
        else
        {
            GWelcomeID = ID;
        }
        return text1[GWelcomeID];
    }
    /// <summary>
    /// SpawnLetter also calls this to build the 'From:' heading. With a stored NameID it only looks
    /// up the name, but it still overwrites GNameID as a side effect.
    /// </summary>
    public string GenerateName(int ID)
    {
        if (ID == 0)
        {
            GNameID = UnityEngine.Random.Range(1, text2.Length);
        }
        else
        {
            GNameID = ID;
        }
        return text2[GNameID];
    }
    /// <summary>
    /// Draws reputation IDs 1 to 10 when given 0 and stores the choice in GReputationID.
    /// </summary>
    public string GenerateReputation(int ID)
    {
        if (ID == 0)
        {
            GReputationID = UnityEngine.Random.Range(1, text3.Length);
        }
        else
        {
            GReputationID = ID;
        }
        return text3[GReputationID];
    }
    /// <summary>
    /// Draws reason IDs 1 to 10 when given 0. The sentence returned is always followed by a program
    /// phrase.
    /// </summary>
    public string GenerateReason(int ID)
    {
        if (ID == 0)
        {
            GReasonID = UnityEngine.Random.Range(1, text4.Length);
        }
        else
        {
            GReasonID = ID;
        }
        return text4[GReasonID];
    }
    /// <summary>
    /// The GProgramsID set here selects the requirement profile in GenerateMinBench, so this call
    /// must come first.
    /// </summary>
    public string GenerateProgram(int ID)
    {
        if (ID == 0)
        {
            GProgramsID = UnityEngine.Random.Range(1, text5.Length);
        }
        else
        {
            GProgramsID = ID;
        }
        return text5[GProgramsID];
    }
    /// <summary>
    /// Draws closing IDs 1 to 10 when given 0. The returned sentence ends the message as it is.
    /// </summary>
    public string GenerateEnd(int ID)
    {
        if (ID == 0)
        {
            GEndLetterID = UnityEngine.Random.Range(1, text6.Length);
        }
        else
        {
            GEndLetterID = ID;
        }
        return text6[GEndLetterID];
    }
    /// <summary>
    /// Builds a parts list the customer would accept and derives GminBench, Greward and up to three
    /// extra requests from it. The profile for GProgramsID sets an upper and a lower index bound
    /// per category as a percentage of each price-sorted list, so a higher percentage admits
    /// pricier parts. One part per category is drawn between the bounds, with the upper bound
    /// exclusive. Only the GPU, CPU, RAM and storage benchmarks count toward the minimum score;
    /// motherboard, case and PSU add only to the price.
    /// </summary>
    public void GenerateMinBench()
    {
        int minBench = 0;
        int minGPUbench = 0;
        int limitGPU = 0;
        int minCPUbench = 0;
        int limitCPU = 0;
        int minRAMbench = 0;
        int limitRAM = 0;
        int minDataBench = 0;
        int limitData = 0;
        int limitCPU2 = 0;
        int limitGPU2 = 0;
        int limitRAM2 = 0;
        int limitData2 = 0;
        int percentRAM = 0;
        int percentRAM2 = 0;
        double partsPrice = 0;
        double chance1 = 0;
        double chance2 = 0;
        double chance3 = 0;

        // Example: with 25 released GPUs, the office profile gives limitGPU = 25*20/100 = 5, so
        // the GPU is one of the five cheapest. The lower bounds stay 0 for this profile.
        if (GProgramsID == 1 || GProgramsID == 2 || GProgramsID == 3) // all office stuff
        {
            limitGPU = (availablePartCountGPU * 20) / 100;
            limitCPU = (availablePartCountCPU * 10) / 100;
            percentRAM = 40;
            limitData = (availablePartCountDATA * 20) / 100;
            chance1 = 0.2; // videocard
            chance2 = 0.2; // cpu speed
            chance3 = 0.2; // ssd
        }
        else if (GProgramsID == 4 || GProgramsID == 5) // making websites
        {
            // The second limit is a floor. With 20 CPUs, limitCPU2 = 5 and limitCPU = 12, so the
            // CPU index is drawn from 5 to 11.
            limitGPU = (availablePartCountGPU * 20) / 100;
            limitCPU = (availablePartCountCPU * 60) / 100;
            percentRAM = 40;
            limitData = (availablePartCountDATA * 40) / 100;
            limitCPU2 = (availablePartCountCPU * 25) / 100;
            percentRAM2 = 20;
            chance1 = 0.2; // videocard
            chance2 = 0.7; // cpu speed
            chance3 = 0.3; // ssd
        }
        else if (GProgramsID == 6) // photo/autocad
        {
            limitGPU = (availablePartCountGPU * 50) / 100;
            limitCPU = (availablePartCountCPU * 40) / 100;
            percentRAM = 40;
            limitData = (availablePartCountDATA * 80) / 100;
            limitGPU2 = (availablePartCountGPU * 20) / 100;
            percentRAM2 = 20;
            chance1 = 0.4; // videocard
            chance2 = 0.2; // cpu speed
            chance3 = 0.4; // ssd
        }
        else if (GProgramsID == 7 || GProgramsID == 8) // 3d/film
        {
            limitGPU = (availablePartCountGPU * 80) / 100;
            limitCPU = (availablePartCountCPU * 40) / 100;
            percentRAM = 50;
            limitData = (availablePartCountDATA * 90) / 100;
            limitGPU2 = (availablePartCountGPU * 40) / 100;
            percentRAM2 = 20;
            chance1 = 0.6; // videocard
            chance2 = 0.3; // cpu speed
            chance3 = 0.7; // ssd
        }
        else if (GProgramsID == 9 || GProgramsID == 10) // filmbox/gaming
        {
            limitGPU = (availablePartCountGPU * 100) / 100;
            limitCPU = (availablePartCountCPU * 80) / 100;
            percentRAM = 80;
            limitData = (availablePartCountDATA * 70) / 100;
            limitGPU2 = (availablePartCountGPU * 70) / 100;
            limitCPU2 = (availablePartCountCPU * 50) / 100;
            percentRAM2 = 50;
            chance1 = 0.7; // videocard
            chance2 = 0.5; // cpu speed
            chance3 = 0.5; // ssd
        }
        // Integer percentages of short lists round down to 0. Raising each upper bound to 1 keeps
        // index 0, the cheapest part, available to the draw.
        if (limitGPU == 0) limitGPU = 1;
        if (limitCPU == 0) limitCPU = 1;
        if (limitRAM == 0) limitRAM = 1;
        if (limitData == 0) limitData = 1;
        // When floor and ceiling are equal, lowering the floor by one leaves exactly one valid
        // index. Example: 2 CPUs under the gaming profile give limitCPU = 160/100 = 1 and
        // limitCPU2 = 100/100 = 1. The floor becomes 0, so the CPU is index 0.
        if (limitGPU == limitGPU2) limitGPU2--;
        if (limitCPU == limitCPU2) limitCPU2--;
        if (limitRAM == limitRAM2) limitRAM2--;
        if (limitData == limitData2) limitData2--;
        Debug.Log("limitGPU: " + limitGPU + "; limitCPU: " + limitCPU + "; limitRAM: " + limitRAM + "; limitDATA: " + limitData);
        Debug.Log("minGPU: " + limitGPU2 + "; minCPU: " + limitCPU2 + "; minRAM: " + limitRAM2 + "; minDATA: " + limitData2);

        // The GPU index is drawn in [limitGPU2, limitGPU). Its depreciated price and its benchmark
        // feed the reward and the minimum score.
        int random = UnityEngine.Random.Range(limitGPU2, limitGPU);
        partsPrice += AvailableGPUPrice[random];
        GraphicsCardInfo tempGPU = AvailableGPUPrefs[random].GetComponent<GraphicsCardInfo>();
        minGPUbench += BenchmarkGPU(tempGPU);
        Debug.Log(tempGPU.name);

        random = UnityEngine.Random.Range(limitCPU2, limitCPU);
        partsPrice += AvailableCPUPrice[random];
        ProcessorInfo tempCPU = AvailableCPUPrefs[random].GetComponent<ProcessorInfo>();
        minCPUbench += BenchmarkCPU(tempCPU);
        Debug.Log(tempCPU.name);

        // The temporary arrays are sized for the case where every board matches, but only the
        // first MOBOCount entries are filled, so the draw below uses MOBOCount and not the array
        // length. At least one released board must share the CPU's socket for the pick to find a
        // board.
        GameObject[] MOBOtemp = new GameObject[availablePartCountMOBO];
        double[] MOBOPricetemp = new double[availablePartCountMOBO];
        int MOBOCount = 0;
        for (int i = 0; i < availablePartCountMOBO; i++) // motherboard socket check
        {
            if (AvailableMOBOPrefs[i].GetComponent<MotherboardInfo>().CPUSocket == tempCPU.Socket)
            {
                MOBOtemp[MOBOCount] = AvailableMOBOPrefs[i];
                MOBOPricetemp[MOBOCount] = AvailableMOBOPrice[i];
                MOBOCount++;
            }
        }
        random = UnityEngine.Random.Range(0, MOBOCount); // motherboard
        partsPrice += MOBOPricetemp[random];
        MotherboardInfo tempMOBO = MOBOtemp[random].GetComponent<MotherboardInfo>();
        Debug.Log(tempMOBO.name);

        // RAM must match the DIMM type of the chosen board. The profile's RAM percentages are
        // applied to this filtered count, not to all released RAM.
        GameObject[] RAMtemp = new GameObject[availablePartCountRAM];
        double[] RAMPricetemp = new double[availablePartCountRAM];
        int RAMCount = 0;
        for (int i = 0; i < availablePartCountRAM; i++) // motherboard ram check
        {
            if (AvailableRAMPrefs[i].GetComponent<RAMInfo>().Type == tempMOBO.DIMMType)
            {
                RAMtemp[RAMCount] = AvailableRAMPrefs[i];
                RAMPricetemp[RAMCount] = AvailableRAMPrice[i];
                RAMCount++;
            }
        }
        // Example: 10 matching modules under the gaming profile give limitRAM = 8 and limitRAM2 =
        // 5, so the RAM index is drawn from 5 to 7.
        limitRAM = (RAMCount * percentRAM) / 100;
        limitRAM2 = (RAMCount * percentRAM2) / 100;
        random = UnityEngine.Random.Range(limitRAM2, limitRAM); // ram
        partsPrice += RAMPricetemp[random];
        RAMInfo tempRAM = RAMtemp[random].GetComponent<RAMInfo>();
        minRAMbench += BenchmarkRAM(tempRAM);
        Debug.Log(tempRAM.name);

        // Storage is drawn from the unfiltered, price-sorted list using the profile's data bounds.
        random = UnityEngine.Random.Range(limitData2, limitData); // data
        partsPrice += AvailableDATAPrice[random];
        DATAInfo tempData = AvailableDATAPrefs[random].GetComponent<DATAInfo>();
        minDataBench += BenchmarkDATA(tempData);
        Debug.Log(tempData.name);

        // Range(0, 2) yields 0 or 1, which is one of the two cheapest cases.
        random = UnityEngine.Random.Range(0, 2); // case
        partsPrice += AvailableCasePrice[random];
        GameObject tempCase = AvailableCasePrefs[random];
        Debug.Log(tempCase.name);

        // The requests are reset first so a value from an earlier letter cannot carry into this
        // one. A value of 0 means no extra request, and CheckIfPCFits skips it.
        GmoreRequests1 = 0;
        GmoreRequests2 = 0;
        GmoreRequests3 = 0;
        // Random.value lies in [0, 1]. With chance1 = 0.7, the letter asks for at least this GPU's
        // VRAM about 70% of the time.
        if (UnityEngine.Random.value <= chance1)
        {
            GmoreRequests1 = tempGPU.VRAM;
        }
        if (UnityEngine.Random.value <= chance2)
        {
            // Clock speed is stored as an int times 1000, so 3.5 becomes 3500. CheckIfPCFits
            // divides by 1000 again before comparing.
            GmoreRequests2 = (int)(tempCPU.ClockSpeed * 1000);
        }
        if (UnityEngine.Random.value <= chance3)
        {
            // When StorageInGB is false the size is multiplied by 1000. CheckIfPCFits applies the
            // same conversion to the built PC, so both sides compare in one unit.
            if (tempData.StorageInGB)
            {
                GmoreRequests3 = tempData.Storage;
            }
            else
            {
                GmoreRequests3 = tempData.Storage * 1000;
            }
        }

        // Adds the cheapest PSU's price. The reward is the truncated parts total plus a flat 35,
        // so parts totalling 412.78 give 447.
        partsPrice += AvailablePSUPrice[0];
        Greward = (int)partsPrice + 35;
        // The local minBench stays 0, so the threshold is just the four benchmark results added
        // together.
        GminBench = minBench + minGPUbench + minRAMbench + minCPUbench + minDataBench;
    }

    /// <summary>
    /// Sets a deadline 7 to 31 days after the in-game date. Surplus days roll into the following
    /// months using monthExample, which is indexed by month number. When the month passes 12, the
    /// year advances and the month wraps to 1. Example, assuming monthExample[12] is 31: 2010-12-28
    /// plus 10 days is day 38, which becomes day 7 of month 13 and then 2011-01-07.
    /// </summary>
    void GenerateDate()
    {
        int day = PlayerPrefs.GetInt("day");
        int month = PlayerPrefs.GetInt("month");
        int year = PlayerPrefs.GetInt("year");
        day += UnityEngine.Random.Range(7, 32);
        // The month <= 12 test ends the loop before it would read monthExample[13].
        while (month <= 12 && day > monthExample[month])
        {
            day -= monthExample[month];
            month++;
        }
        if (month > 12)
        {
            year++;
            month = 1;
        }
        GuntilDay = day;
        GuntilMonth = month;
        GuntilYear = year;
    }

    /// <summary>
    /// Scores a GPU as half the sum of three terms: clock speed times 4, shader count times 3 (both
    /// scaled by an architecture factor), and bandwidth times 11 scaled by a VRAM-size factor and
    /// then a memory-type factor. Each scaling truncates to int. Example: clock 700, 240 shaders,
    /// Tesla, bandwidth 100, 1024 VRAM, GDDR3 gives 3640 + 3168 + 2062 = 8870, halved to 4435.
    /// </summary>
    int BenchmarkGPU(GraphicsCardInfo gpu)
    {
        int bench = 0;

        int clockSpeed = (gpu.ClockSpeed * 4);
        int shaders = (gpu.ShaderCores * 3);

        // Architectures not listed keep factor 1 without logging an error, unlike the VRAM and
        // memory-type switches below.
        switch (gpu.Architecture)
        {
            case ("TeraScale1"):
                shaders *= 1;
                break;
            case ("Tesla"):
                shaders = (int)(shaders * 4.4);
                clockSpeed = (int)(clockSpeed * 1.3);
                break;
            case ("TeraScale2"):
                shaders = (int)(shaders * 1.11);
                clockSpeed = (int)(clockSpeed * 1.15);
                break;
            case ("Fermi"):
                shaders = (int)(shaders * 4.4);
                clockSpeed = (int)(clockSpeed * 1.30);
                break;
            case ("TeraScale3"):
                shaders = (int)(shaders * 1.19);
                clockSpeed = (int)(clockSpeed * 1.20);
                break;
            case ("GCN1stGen"):
                shaders = (int)(shaders * 1.24);
                clockSpeed = (int)(clockSpeed * 1.30);
                break;
            case ("GCN2ndGen"):
                shaders = (int)(shaders * 1.28);
                clockSpeed = (int)(clockSpeed * 1.33);
                break;
            case ("Kepler"):
                shaders = (int)(shaders * 2.3);
                clockSpeed = (int)(clockSpeed * 1.36);
                break;
            case ("GCN3rdGen"):
                shaders = (int)(shaders * 1.3);
                clockSpeed = (int)(clockSpeed * 1.36);
                break;
            case ("GCN4thGen"):
                shaders = (int)(shaders * 1.3);
                clockSpeed = (int)(clockSpeed * 1.40);
                break;
            case ("Maxwell"):
                shaders *= 2;
                clockSpeed = (int)(clockSpeed * 1.8);
                break;
            case ("Pascal"):
                shaders *= 3;
                clockSpeed = (int)(clockSpeed * 1.8);
                break;
        }
        bench += clockSpeed;
        bench += shaders;
        int bandwidth = gpu.Bandwidth * 11;
        // VRAM sizes not listed log an error and keep factor 1, so the score is still produced.
        switch (gpu.VRAM)
        {
            case 512:
                bandwidth *= 1;
                break;
            case 896:
                bandwidth = (int)(bandwidth * 1.15);
                break;
            case 1024:
                bandwidth = (int)(bandwidth * 1.25);
                break;
            case 1536:
                bandwidth = (int)(bandwidth * 1.30);
                break;
            case 1792:
                bandwidth = (int)(bandwidth * 1.33);
                break;
            case 2048:
                bandwidth = (int)(bandwidth * 1.38);
                break;
            case 3072:
                bandwidth = (int)(bandwidth * 1.42);
                break;
            case 4096:
                bandwidth = (int)(bandwidth * 1.46);
                break;
            case 6144:
                bandwidth = (int)(bandwidth * 1.52);
                break;
            case 8192:
                bandwidth = (int)(bandwidth * 1.58);
                break;
            default:
                Debug.LogError("Unspecified GPU VRAM!!! " + gpu.VRAM);
                break;
        }
        switch (gpu.MemoryType)
        {
            case "DDR3":
                bandwidth *= 1;
                break;
            case "GDDR3":
                bandwidth = (int)(bandwidth * 1.5);
                break;
            case "GDDR5":
                bandwidth = (int)(bandwidth * 1.8);
                break;
            case "GDDR5X":
                bandwidth = (int)(bandwidth * 2.2);
                break;
            default:
                Debug.LogError("Unspecified GPU Memory Type!!!");
                break;
        }
        bench += bandwidth;
        // Integer halving, so odd totals round down.
        bench /= 2;

        return bench;
    }

    /// <summary>
    /// Scores storage by type. A drive whose Type is 'HDD' gets Speed/70. Any other type gets
    /// min(Speed, 400) * 0.9, which caps it at 360. Example: an HDD with Speed 7200 scores 102, a
    /// drive with Speed 550 scores 360, and one with Speed 300 scores 270.
    /// </summary>
    int BenchmarkDATA(DATAInfo data)
    {
        int bench = 0;
        int speed = 0;
        if (data.Type == "HDD")
        {
            bench += (int)(data.Speed / 70);
        }
        else
        {
            speed = 400;
        }
        // For an HDD, speed is still 0 here, so a positive Speed adds nothing more. For other
        // types, speed ends up as the smaller of 400 and data.Speed.
        if (speed < data.Speed)
        {

        }
        else
        {
            speed = (int)data.Speed;
        }
        bench += (int)(speed * 0.9);
        return bench;
    }

    /// <summary>
    /// Scores a CPU as clock speed times 1000, multiplied in turn by a core-count factor, by 1.22
    /// with hyperthreading, by 1.12 with turbo boost, and by a socket factor, truncating after each
    /// step. Example: ClockSpeed 3.5, 4 cores, both features, LGA1155 goes 3500, 12250, 14945,
    /// 16738, 19750.
    /// </summary>
    int BenchmarkCPU(ProcessorInfo cpu)
    {
        int bench = (int)(cpu.ClockSpeed * 1000);
        // Core counts not listed, such as 5, log an error and keep factor 1.
        switch (cpu.Cores)
        {
            case 1:
                bench *= 1;
                break;
            case 2:
                bench *= 2;
                break;
            case 3:
                bench = (int)(bench * 2.7);
                break;
            case 4:
                bench = (int)(bench * 3.50);
                break;
            case 6:
                bench = (int)(bench * 4.5);
                break;
            case 8:
                bench = (int)(bench * 5.6);
                break;
            case 10:
                bench = (int)(bench * 5.9);
                break;
            case 12:
                bench = (int)(bench * 6.1);
                break;
            case 14:
                bench = (int)(bench * 6.22);
                break;
            case 15:
                bench = (int)(bench * 6.259);
                break;
            case 16:
                bench = (int)(bench * 6.31);
                break;
            case 18:
                bench = (int)(bench * 6.42);
                break;
            case 20:
                bench = (int)(bench * 6.63);
                break;
            case 22:
                bench = (int)(bench * 6.84);
                break;
            case 28:
                bench = (int)(bench * 7.3);
                break;
            default:
                Debug.LogError("Unspecified CPU Cores!!! " + cpu.Cores);
                break;
        }
        if (cpu.Hyperthreading)
        {
            bench = (int)(bench * 1.22f);
        }
        if (cpu.TurboBoost)
        {
            bench = (int)(bench * 1.12f);
        }
        // Sockets not listed log an error and keep factor 1. Socket 'A' is the only case with a
        // factor below 1.
        switch (cpu.Socket)
        {
            case "A":
                bench = (int)(bench * 0.95);
                break;
            case "754":
                bench *= 1;
                break;
            case "939":
                bench = (int)(bench * 1.03);
                break;
            case "LGA775":
                bench = (int)(bench * 1.07);
                break;
            case "AM2":
                bench = (int)(bench * 1.08);
                break;
            case "AM2+":
                bench = (int)(bench * 1.10);
                break;
            case "LGA1366":
                bench = (int)(bench * 1.10);
                break;
            case "AM3":
                bench = (int)(bench * 1.14);
                break;
            case "LGA1156":
                bench = (int)(bench * 1.14);
                break;
            case "LGA1567":
                bench = (int)(bench * 1.16);
                break;
            case "LGA1155":
                bench = (int)(bench * 1.18);
                break;
            case "AM3+":
                bench = (int)(bench * 1.18);
                break;
            case "LGA2011-v1":
                bench = (int)(bench * 1.21);
                break;
            case "LGA1356":
                bench = (int)(bench * 1.19);
                break;
            case "LGA1150":
                bench = (int)(bench * 1.23);
                break;
            case "LGA2011-v3":
                bench = (int)(bench * 1.24);
                break;
            case "LGA1151":
                bench = (int)(bench * 1.249);
                break;
            case "AM4":
                bench = (int)(bench * 1.302);
                break;
            default:
                Debug.LogError("Unspecified CPU Socket Type!!! " + cpu.Socket);
                break;
        }
        return bench;
    }

    /// <summary>
    /// Scores one RAM module: Frequency times a type factor (EDO, FPM and unlisted types keep 1),
    /// then a capacity factor. Capacity 512 and the values 1 to 16 have their own cases; any other
    /// capacity logs an error and adds Capacity*1002 instead of scaling. Example: DDR3 at 1333 with
    /// capacity 4 gives 1333*2.5 = 3332, then 3332*1.15 = 3831. CheckIfPCFits calls this once per
    /// filled RAM slot, so modules add up.
    /// </summary>
    int BenchmarkRAM(RAMInfo ram)
    {
        int bench = ram.Frequency;
        switch (ram.Type)
        {
            case "EDO":
                break;
            case "FPM":
                break;
            case "SDRAM":
                bench = (int)(bench * 0.5f);
                break;
            case "DDR":
                bench *= 1;
                break;
            case "DDR2":
                bench *= 2;
                break;
            case "DDR3":
                bench = (int)(bench * 2.5f);
                break;
            case "DDR4":
                bench = (int)(bench * 2.9f);
                break;
        }
        switch (ram.Capacity)
        {
            case 512:
                bench = (int)(bench * 0.9f);
                break;
            case 1:
                bench = (int)(bench * 0.95f);
                break;
            case 2:
                bench *= 1;
                break;
            case 3:
                bench = (int)(bench * 1.06f);
                break;
            case 4:
                bench = (int)(bench * 1.15f);
                break;
            case 8:
                bench = (int)(bench * 1.26f);
                break;
            case 16:
                bench = (int)(bench * 1.46f);
                break;
            default:
                Debug.LogError("Unknown RAM capacity!!!");
                bench += (ram.Capacity * 1002);
                break;
        }
        return bench;
    }


    /// <summary>
    /// Creates the UI object for stored entry index and copies its order data onto the letter
    /// component. Messages are not persisted, so the text is rebuilt from the six stored sentence
    /// IDs. The entry is then replaced by a letterInfo with the same values plus the rebuilt
    /// message.
    /// </summary>
    void SpawnLetter(int index)
    {
        laiskai[index] = Instantiate(LetterPrefab, new Vector3(0, 0, 0), Quaternion.identity, transformParent);
        // Unread letters get UnreadColor. ReadLetter switches the color to ReadColor the first
        // time one is opened.
        if (LetterInfo[index].unredMail)
        {
            laiskai[index].GetComponent<Image>().color = UnreadColor;
        }
        else
        {
            laiskai[index].GetComponent<Image>().color = ReadColor;
        }

        GenerateOrderMessage(LetterInfo[index].WelcomeID, LetterInfo[index].NameID, LetterInfo[index].ReputationID,
                             LetterInfo[index].ReasonID, LetterInfo[index].ProgramsID, LetterInfo[index].EndLetterID);
        LetterInfo[index] = new letterInfo(LetterInfo[index].NameID, LetterInfo[index].WelcomeID, LetterInfo[index].ReputationID, LetterInfo[index].ReasonID, LetterInfo[index].ProgramsID, 
                                           LetterInfo[index].EndLetterID, Gmessage, LetterInfo[index].minBench, LetterInfo[index].reward,
                                           LetterInfo[index].mailID, LetterInfo[index].unredMail, LetterInfo[index].completed, LetterInfo[index].untilMonth,
                                           LetterInfo[index].untilDay, LetterInfo[index].untilYear, LetterInfo[index].moreRequests1, LetterInfo[index].moreRequests2, LetterInfo[index].moreRequests3);
        // Only order letters (mailID 10) get a 'From:' heading; any other ID keeps the text
        // 'empty'.
        string heading = "empty";
        if (LetterInfo[index].mailID == 10)
        {
            heading = "From: " + GenerateName(LetterInfo[index].NameID);
        }

        laiskai[index].transform.GetChild(0).GetComponent<Text>().text = heading;
        // The component keeps the letter's index into laiskai and LetterInfo. DeleteLetter
        // decrements it when entries shift forward.
        laiskai[index].GetComponent<letter>().thisLetterindex = index;
        laiskai[index].GetComponent<letter>().thisLetterID = LetterInfo[index].mailID;
        laiskai[index].GetComponent<letter>().message = LetterInfo[index].message;
        laiskai[index].GetComponent<letter>().reward = LetterInfo[index].reward;
        laiskai[index].GetComponent<letter>().minBench = LetterInfo[index].minBench;
        // The deadline is shown as year-month-day with month and day zero-padded; appending the
        // int 0 adds the character '0'. Example: 2011, 3, 7 gives '2011-03-07'.
        laiskai[index].GetComponent<letter>().until = LetterInfo[index].untilYear + "-";
        if (LetterInfo[index].untilMonth < 10)
        {
            laiskai[index].GetComponent<letter>().until += 0;
        }
        laiskai[index].GetComponent<letter>().until += LetterInfo[index].untilMonth + "-";
        if (LetterInfo[index].untilDay < 10)
        {
            laiskai[index].GetComponent<letter>().until += 0;
        }
        laiskai[index].GetComponent<letter>().until += LetterInfo[index].untilDay;

        laiskai[index].GetComponent<letter>().moreRequests1 = LetterInfo[index].moreRequests1;
        laiskai[index].GetComponent<letter>().moreRequests2 = LetterInfo[index].moreRequests2;
        laiskai[index].GetComponent<letter>().moreRequests3 = LetterInfo[index].moreRequests3;
    }

    /// <summary>
    /// Removes letter index by destroying its object and moving every later entry one slot forward
    /// in both laiskai and LetterInfo, then persists. Example: with 4 letters, deleting index 1
    /// moves entries 2 and 3 into slots 1 and 2 and leaves mailCount at 3. The loop stops at the
    /// new mailCount, so the LetterInfo slots past it keep their old contents.
    /// </summary>
    public void DeleteLetter(int index)
    {
        Destroy(laiskai[index]);
        mailCount--;
        for (int i = index; i < mailCount; i++)
        {
            if (laiskai[i + 1] != null) // only moves parent index if there is mail to read
            {
                laiskai[i] = laiskai[i + 1];
                // Each moved letter's stored index drops by one, and its ID is re-read from the
                // entry that moves with it.
                laiskai[i].GetComponent<letter>().thisLetterindex--;
                laiskai[i].GetComponent<letter>().thisLetterID = LetterInfo[i + 1].mailID;
            }
            // LetterInfo shifts even where there is no UI object, which keeps the two arrays
            // aligned by index.
            LetterInfo[i] = LetterInfo[i + 1];
        }
        maxLetters.text = mailCount.ToString();
        PlayerPrefs.SetInt("laiskai", mailCount);
        SaveLetterInfo();
    }

    /// <summary>
    /// Writes all UnreadLetters entries, not only the first mailCount, as one PlayerPrefsX array
    /// per field. Every slot in LetterInfo must be non-null. The message text is not among the
    /// saved fields.
    /// </summary>
    public void SaveLetterInfo()
    {
        int[] tempWelcome = new int[UnreadLetters];
        int[] tempName = new int[UnreadLetters];
        int[] tempReputation = new int[UnreadLetters];
        int[] tempReason = new int[UnreadLetters];
        int[] tempPrograms = new int[UnreadLetters];
        int[] tempEnd = new int[UnreadLetters];
        int[] tempMinBench = new int[UnreadLetters];
        int[] tempReward = new int[UnreadLetters];
        int[] tempMailID = new int[UnreadLetters];
        bool[] tempUnreadMail = new bool[UnreadLetters];
        bool[] tempCompleted = new bool[UnreadLetters];
        int[] tempUntilMonth = new int[UnreadLetters];
        int[] tempUntilDay = new int[UnreadLetters];
        int[] tempUntilYear = new int[UnreadLetters];
        int[] tempMoreRequests1 = new int[UnreadLetters];
        int[] tempMoreRequests2 = new int[UnreadLetters];
        int[] tempMoreRequests3 = new int[UnreadLetters];
        for (int i = 0; i < UnreadLetters; i++)
        {
            tempWelcome[i] = LetterInfo[i].WelcomeID;
            tempName[i] = LetterInfo[i].NameID;
            tempReputation[i] = LetterInfo[i].ReputationID;
            tempReason[i] = LetterInfo[i].ReasonID;
            tempPrograms[i] = LetterInfo[i].ProgramsID;
            tempEnd[i] = LetterInfo[i].EndLetterID;
            tempMinBench[i] = LetterInfo[i].minBench;
            tempReward[i] = LetterInfo[i].reward;
            tempMailID[i] = LetterInfo[i].mailID;
            tempUnreadMail[i] = LetterInfo[i].unredMail;
            tempCompleted[i] = LetterInfo[i].completed;
            tempUntilMonth[i] = LetterInfo[i].untilMonth;
            tempUntilDay[i] = LetterInfo[i].untilDay;
            tempUntilYear[i] = LetterInfo[i].untilYear;
            tempMoreRequests1[i] = LetterInfo[i].moreRequests1;
            tempMoreRequests2[i] = LetterInfo[i].moreRequests2;
            tempMoreRequests3[i] = LetterInfo[i].moreRequests3;
        }
        // These keys must match the ones Start reads exactly, including 'unredMail' and 'NamesID',
        // or saved letters will not load back.
        PlayerPrefsX.SetIntArray("WelcomeID", tempWelcome);
        PlayerPrefsX.SetIntArray("NamesID", tempName);
        PlayerPrefsX.SetIntArray("ReputationID", tempReputation);
        PlayerPrefsX.SetIntArray("ReasonID", tempReason);
        PlayerPrefsX.SetIntArray("ProgramsID", tempPrograms);
        PlayerPrefsX.SetIntArray("EndLetterID", tempEnd);
        PlayerPrefsX.SetIntArray("MinBench", tempMinBench);
        PlayerPrefsX.SetIntArray("Rewards", tempReward);
        PlayerPrefsX.SetIntArray("mailIDs", tempMailID);
        PlayerPrefsX.SetBoolArray("unredMail", tempUnreadMail);
        PlayerPrefsX.SetBoolArray("completed", tempCompleted);
        PlayerPrefsX.SetIntArray("untilMonth", tempUntilMonth);
        PlayerPrefsX.SetIntArray("untilDay", tempUntilDay);
        PlayerPrefsX.SetIntArray("untilYear", tempUntilYear);
        PlayerPrefsX.SetIntArray("moreRequests1", tempMoreRequests1);
        PlayerPrefsX.SetIntArray("moreRequests2", tempMoreRequests2);
        PlayerPrefsX.SetIntArray("moreRequests3", tempMoreRequests3);
    }
    /// <summary>
    /// Handles the PC dropdown. It stores the chosen index into AllItems.instance.ItemsInSlots and
    /// re-checks that PC against the open order.
    /// </summary>
    public void SelectedPCChanged()
    {
        selectedPC = PCSelection.value;
        CheckIfPCFits();
    }

    /// <summary>
    /// Checks the selected PC against the open order (openedMailIndex, set by ReadLetter) and
    /// updates the notice, score, colors and confirm button. Slots 0, 2, 3, 4, 5 and 6 must all be
    /// filled, and at least one of slots 1 and 7 to 11. For a working PC, the slot items' stats are
    /// copied onto temporary prefab instances so the Benchmark methods can score them, the three
    /// extra requests are checked, and the temporaries are destroyed.
    /// </summary>
    public void CheckIfPCFits()
    {
        bool ok = true;
        bool hasRAM = false;
        int score = 0;
        ok = true; // computer is able to start
        for (int i = 0; i < 12; i++)
        {
            Debug.Log(i);
            // A slot counts as filled when it holds an item whose type is not -1. An empty
            // required slot ends the scan early with ok false.
            if (i != 1 && i != 7 && i != 8 && i != 9 && i != 10 && i != 11)
            {
                if (AllItems.instance.ItemsInSlots[selectedPC][i] != null && AllItems.instance.ItemsInSlots[selectedPC][i].type != -1)
                {

                }
                else
                {
                    ok = false;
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
        // ok is still true only if every required slot is filled. It then also needs at least one
        // filled optional slot.
        if (ok)
        {
            ok = hasRAM;
        }

        if (!ok)
        {
            Notifytxt.text = "PC doesn't work";
            Notifytxt.color = RedColor;
            ConfirmButton.interactable = false;
        }
        else
        {
            Notifytxt.color = GreenColor;
            ConfirmButton.interactable = true;
            // Slots are read by fixed position: GPU 0, motherboard 2, storage 3, CPU 5. The casts
            // assume those slots hold those item types.
            GPU gpuItem = (GPU)AllItems.instance.ItemsInSlots[selectedPC][0];
            // The prefab is instantiated only as a carrier for the GraphicsCardInfo fields. Its
            // own values are overwritten from the slot item.
            GraphicsCardInfo tempGPU = Instantiate(ItemPref.GPUPrefabs[1]).GetComponent<GraphicsCardInfo>();
            tempGPU.VRAM = gpuItem.VRAM;
            tempGPU.ClockSpeed = gpuItem.ClockSpeed;
            tempGPU.ShaderCores = gpuItem.ShaderCores;
            tempGPU.Bandwidth = gpuItem.Bandwidth;
            tempGPU.MemoryType = gpuItem.MemoryType;
            tempGPU.Index = gpuItem.index;
            tempGPU.Architecture = gpuItem.Architecture;
            tempGPU.gameObject.GetComponent<Image>().sprite = gpuItem.sprite;
            // The first RAM item anywhere in the slot list seeds ramItem. Each later tempRAM
            // copies its slot's RAM if that slot is filled, otherwise the previous ramItem, but
            // only filled slots are benchmarked below.
            RAM ramItem = (RAM)AllItems.instance.ItemsInSlots[selectedPC].Find(slotItem => slotItem is RAM);
            RAMInfo tempRAM = Instantiate(ItemPref.RAMPrefabs[ramItem.index]).GetComponent<RAMInfo>();
            tempRAM.Type = ramItem.Type;
            tempRAM.Capacity = ramItem.Capacity;
            tempRAM.Frequency = ramItem.Frequency;
            tempRAM.Index = ramItem.index;
            tempRAM.gameObject.GetComponent<Image>().sprite = ramItem.sprite;
            MOBO moboItem = (MOBO)AllItems.instance.ItemsInSlots[selectedPC][2];
            MotherboardInfo tempMOBO = Instantiate(ItemPref.MOBOPrefabs[2]).GetComponent<MotherboardInfo>();
            tempMOBO.CPUOverclocking = moboItem.CPUOverclocking;
            tempMOBO.DualChannelRAM = moboItem.DualChannelRAM;
            tempMOBO.CPUSocket = moboItem.CPUSocket;
            tempMOBO.DIMMType = moboItem.DIMMType;
            tempMOBO.DIMMs = moboItem.DIMMs;
            tempMOBO.PCIType = moboItem.PCIType;
            tempMOBO.SATA = moboItem.SATA;
            tempMOBO.PCIx = moboItem.PCIx;
            tempMOBO.Index = moboItem.index;
            DATA dataItem = (DATA)AllItems.instance.ItemsInSlots[selectedPC][3];
            DATAInfo tempDATA = Instantiate(ItemPref.DATAPrefabs[2]).GetComponent<DATAInfo>();
            tempDATA.StorageInGB = dataItem.StorageInGB;
            tempDATA.Type = dataItem.Type;
            tempDATA.Storage = dataItem.Storage;
            tempDATA.Speed = dataItem.Speed;
            CPU cpuItem = (CPU)AllItems.instance.ItemsInSlots[selectedPC][5];
            ProcessorInfo tempCPU = Instantiate(ItemPref.CPUPrefabs[3]).GetComponent<ProcessorInfo>();
            tempCPU.Hyperthreading = cpuItem.Hyperthreading;
            tempCPU.TurboBoost = cpuItem.TurboBoost;
            tempCPU.K = cpuItem.K;
            tempCPU.T = cpuItem.T;
            tempCPU.Cores = cpuItem.Cores;
            tempCPU.PowerConsumption = cpuItem.power;
            tempCPU.ClockSpeed = cpuItem.ClockSpeed;
            tempCPU.Socket = cpuItem.Socket;
            tempCPU.Index = cpuItem.index;
            tempCPU.gameObject.GetComponent<Image>().sprite = cpuItem.sprite;
            if (AllItems.instance.ItemsInSlots[selectedPC][7] != null && AllItems.instance.ItemsInSlots[selectedPC][7].type != -1)
            {
                ramItem = (RAM)AllItems.instance.ItemsInSlots[selectedPC][7];
            }
            RAMInfo tempRAM1 = Instantiate(ItemPref.RAMPrefabs[2]).GetComponent<RAMInfo>();
            tempRAM1.Type = ramItem.Type;
            tempRAM1.Capacity = ramItem.Capacity;
            tempRAM1.Frequency = ramItem.Frequency;
            tempRAM1.Index = ramItem.index;
            if (AllItems.instance.ItemsInSlots[selectedPC][8] != null && AllItems.instance.ItemsInSlots[selectedPC][8].type != -1)
            {
                ramItem = (RAM)AllItems.instance.ItemsInSlots[selectedPC][8];
            }
            RAMInfo tempRAM2 = Instantiate(ItemPref.RAMPrefabs[2]).GetComponent<RAMInfo>();
            tempRAM2.Type = ramItem.Type;
            tempRAM2.Capacity = ramItem.Capacity;
            tempRAM2.Frequency = ramItem.Frequency;
            tempRAM2.Index = ramItem.index;
            if (AllItems.instance.ItemsInSlots[selectedPC][9] != null && AllItems.instance.ItemsInSlots[selectedPC][9].type != -1)
            {
                ramItem = (RAM)AllItems.instance.ItemsInSlots[selectedPC][9];
            }
            RAMInfo tempRAM3 = Instantiate(ItemPref.RAMPrefabs[2]).GetComponent<RAMInfo>();
            tempRAM3.Type = ramItem.Type;
            tempRAM3.Capacity = ramItem.Capacity;
            tempRAM3.Frequency = ramItem.Frequency;
            tempRAM3.Index = ramItem.index;
            if (AllItems.instance.ItemsInSlots[selectedPC][10] != null && AllItems.instance.ItemsInSlots[selectedPC][10].type != -1)
            {
                ramItem = (RAM)AllItems.instance.ItemsInSlots[selectedPC][10];
            }
            RAMInfo tempRAM4 = Instantiate(ItemPref.RAMPrefabs[2]).GetComponent<RAMInfo>();
            tempRAM4.Type = ramItem.Type;
            tempRAM4.Capacity = ramItem.Capacity;
            tempRAM4.Frequency = ramItem.Frequency;
            tempRAM4.Index = ramItem.index;
            if (AllItems.instance.ItemsInSlots[selectedPC][11] != null && AllItems.instance.ItemsInSlots[selectedPC][11].type != -1)
            {
                ramItem = (RAM)AllItems.instance.ItemsInSlots[selectedPC][11];
            }
            RAMInfo tempRAM5 = Instantiate(ItemPref.RAMPrefabs[2]).GetComponent<RAMInfo>();
            tempRAM5.Type = ramItem.Type;
            tempRAM5.Capacity = ramItem.Capacity;
            tempRAM5.Frequency = ramItem.Frequency;
            tempRAM5.Index = ramItem.index;

            // The score is GPU + storage + CPU plus one BenchmarkRAM per filled RAM slot (1 and 7
            // to 11). The motherboard copy and slots 4 and 6 do not contribute.
            score += BenchmarkGPU(tempGPU);
            if (AllItems.instance.ItemsInSlots[selectedPC][1] != null && AllItems.instance.ItemsInSlots[selectedPC][1].type != -1)
                score += BenchmarkRAM(tempRAM);
            score += BenchmarkDATA(tempDATA);
            score += BenchmarkCPU(tempCPU);
            if (AllItems.instance.ItemsInSlots[selectedPC][7] != null && AllItems.instance.ItemsInSlots[selectedPC][7].type != -1)
                score += BenchmarkRAM(tempRAM1);
            if (AllItems.instance.ItemsInSlots[selectedPC][8] != null && AllItems.instance.ItemsInSlots[selectedPC][8].type != -1)
                score += BenchmarkRAM(tempRAM2);
            if (AllItems.instance.ItemsInSlots[selectedPC][9] != null && AllItems.instance.ItemsInSlots[selectedPC][9].type != -1)
                score += BenchmarkRAM(tempRAM3);
            if (AllItems.instance.ItemsInSlots[selectedPC][10] != null && AllItems.instance.ItemsInSlots[selectedPC][10].type != -1)
                score += BenchmarkRAM(tempRAM4);
            if (AllItems.instance.ItemsInSlots[selectedPC][11] != null && AllItems.instance.ItemsInSlots[selectedPC][11].type != -1)
                score += BenchmarkRAM(tempRAM5);

            // A score equal to the order's minBench is enough to sell.
            if (score >= LetterInfo[openedMailIndex].minBench)
            {
                YourScoreTxt.text = score.ToString();
                YourScoreTxt.color = GreenColor;
                Notifytxt.text = "You can sell this PC";
                Notifytxt.color = GreenColor;
                ConfirmButton.interactable = true;
                minBenchtxt.color = GreenColor;
            }
            else
            {
                YourScoreTxt.text = score.ToString();
                YourScoreTxt.color = RedColor;
                minBenchtxt.color = RedColor;
                Notifytxt.text = "This PC is not powerful enough";
                Notifytxt.color = RedColor;
                ConfirmButton.interactable = false;
            }

            // Requests are checked after the score, so an unmet request disables the button and
            // replaces the notice even when the score passes. A request of zero leaves its text
            // color as ReadLetter set it.
            bool requestsMet = true;
            if (LetterInfo[openedMailIndex].moreRequests1 != 0)
            {
                if (LetterInfo[openedMailIndex].moreRequests1 <= tempGPU.VRAM)
                {
                    MoreRequests1txt.color = GreenColor;
                }
                else
                {
                    MoreRequests1txt.color = RedColor;
                    requestsMet = false;
                }
            }

            if (LetterInfo[openedMailIndex].moreRequests2 != 0)
            {
                // Request 2 is stored times 1000, so 3500 requires a ClockSpeed of 3.5 or more.
                if (LetterInfo[openedMailIndex].moreRequests2 / 1000d <= tempCPU.ClockSpeed)
                {
                    MoreRequests2txt.color = GreenColor;
                }
                else
                {
                    MoreRequests2txt.color = RedColor;
                    requestsMet = false;
                }
            }

            if (LetterInfo[openedMailIndex].moreRequests3 != 0)
            {
                // Storage is converted the same way as in GenerateMinBench so that both sides of
                // the comparison use one unit.
                int temp = tempDATA.Storage;
                if (!tempDATA.StorageInGB)
                {
                    temp = tempDATA.Storage * 1000;
                }
                if (LetterInfo[openedMailIndex].moreRequests3 <= temp)
                {
                    MoreRequests3txt.color = GreenColor;
                }
                else
                {
                    MoreRequests3txt.color = RedColor;
                    requestsMet = false;
                }
            }
            if(!requestsMet)
            {
                ConfirmButton.interactable = false;
                Notifytxt.text = "Additional requirements are not met";
                Notifytxt.color = RedColor;
            }
            // Destroys the ten temporary instances so that each dropdown change or reopened letter
            // does not leave objects in the scene.
            foreach (Component temp in new Component[] { tempGPU, tempRAM, tempMOBO, tempDATA, tempCPU, tempRAM1, tempRAM2, tempRAM3, tempRAM4, tempRAM5 })
            {
                Destroy(temp.gameObject);
            }
        }
    }

    /// <summary>
    /// Completes the open order. It empties and saves the selected PC's twelve slots, adds the
    /// reward to the stored money, closes the letter, then marks the order completed and saves. It
    /// does not re-check the PC itself; CheckIfPCFits governs whether the confirm button is
    /// enabled.
    /// </summary>
    public void ConfirmSellingPC()
    {
        for (int i = 0; i < 12; i++)
        {
            AllItems.instance.ItemsInSlots[selectedPC][i] = null;
        }
        float money = PlayerPrefs.GetFloat("money");
        money += LetterInfo[openedMailIndex].reward;
        AllItems.instance.SaveItemSlots();
        PlayerPrefs.SetFloat("money", money);
        laiskai[openedMailIndex].GetComponent<letter>().CloseLetter();
        // letterInfo is a class, so this edits the stored entry in place. Reopening the letter
        // then shows the Completed panel.
        LetterInfo[openedMailIndex].completed = true;
        SaveLetterInfo();
    }

    /// <summary>
    /// Opens letter index. It records the index as openedMailIndex for CheckIfPCFits and
    /// ConfirmSellingPC, and marks the letter read, recoloring and saving only the first time. It
    /// then shows either the Completed panel or the sell panel with a fresh fit check, switching to
    /// Failed if the in-game date is past the deadline.
    /// </summary>
    public void ReadLetter(int index)
    {
        openedMailIndex = index;
        if (LetterInfo[index].unredMail)
        {
            LetterInfo[index] = new letterInfo(LetterInfo[index].NameID, LetterInfo[index].WelcomeID, LetterInfo[index].ReputationID, LetterInfo[index].ReasonID, LetterInfo[index].ProgramsID,
                                               LetterInfo[index].EndLetterID, LetterInfo[index].message, LetterInfo[index].minBench, LetterInfo[index].reward,
                                               LetterInfo[index].mailID, false, LetterInfo[index].completed, LetterInfo[index].untilMonth,
                                               LetterInfo[index].untilDay, LetterInfo[index].untilYear, LetterInfo[index].moreRequests1, LetterInfo[index].moreRequests2, LetterInfo[index].moreRequests3);
            laiskai[index].GetComponent<Image>().color = ReadColor;
            SaveLetterInfo();
        }
        // Request and score texts are reset to black before CheckIfPCFits, so only the requests
        // the order actually has get recolored.
        if (!LetterInfo[index].completed)
        {
            SellPC.SetActive(true);
            MoreRequests1txt.color = BlackColor;
            MoreRequests2txt.color = BlackColor;
            MoreRequests3txt.color = BlackColor;
            minBenchtxt.color = BlackColor;

            CheckIfPCFits();

            Failed.SetActive(false);
            Completed.SetActive(false);
            int day = PlayerPrefs.GetInt("day");
            int month = PlayerPrefs.GetInt("month");
            int year = PlayerPrefs.GetInt("year");
            // The deadline day itself still counts; the order fails only on a later day. Example
            // with deadline 2011-03-07: 2011-03-07 stays open, while 2011-03-08, 2011-04-01 or any
            // day in 2012 show Failed.
            if (year == LetterInfo[index].untilYear)
            {
                if (month == LetterInfo[index].untilMonth)
                {
                    if (day > LetterInfo[index].untilDay)
                    {
                        SellPC.SetActive(false);
                        Failed.SetActive(true);
                        MoreRequests1txt.color = BlackColor;
                        MoreRequests2txt.color = BlackColor;
                        MoreRequests3txt.color = BlackColor;
                        minBenchtxt.color = BlackColor;
                    }
                }
                else if (month > LetterInfo[index].untilMonth)
                {
                    SellPC.SetActive(false);
                    Failed.SetActive(true);
                    MoreRequests1txt.color = BlackColor;
                    MoreRequests2txt.color = BlackColor;
                    MoreRequests3txt.color = BlackColor;
                    minBenchtxt.color = BlackColor;
                }
            }
            else if (year > LetterInfo[index].untilYear)
            {
                SellPC.SetActive(false);
                Failed.SetActive(true);
                MoreRequests1txt.color = BlackColor;
                MoreRequests2txt.color = BlackColor;
                MoreRequests3txt.color = BlackColor;
                minBenchtxt.color = BlackColor;
            }
        }
        else
        {
            SellPC.SetActive(false);
            Completed.SetActive(true);
            Failed.SetActive(false);
            MoreRequests1txt.color = BlackColor;
            MoreRequests2txt.color = BlackColor;
            MoreRequests3txt.color = BlackColor;
            minBenchtxt.color = BlackColor;
        }
    }

    /// <summary>
    /// Returns a new array of length count holding the old values at the same indexes, with the
    /// remaining slots set to 0. count must be at least the old length or the copy throws.
    /// Reassigning the parameter does not change the caller's array.
    /// </summary>
    int[] IncreaseArraySize(int[] Array, int count)
    {
        int[] tempArray = Array;
        Array = new int[count];
        for (int i = 0; i < tempArray.Length; i++)
        {
            Array[i] = tempArray[i];
        }
        return Array;
    }

    /// <summary>
    /// Holds one stored letter. The six IDs index the sentence tables. minBench, reward and the
    /// three extra requests come from GenerateMinBench, and the until fields hold the deadline. A
    /// moreRequests value of 0 means that request is absent.
    /// </summary>
    public class letterInfo
    {
        public int WelcomeID, NameID, ReputationID, ReasonID, ProgramsID, EndLetterID;

        public string message;

        public int minBench;
        public int reward;
        public int mailID;
        public bool unredMail;
        public bool completed;
        public int untilMonth, untilDay, untilYear;
        public int moreRequests1, moreRequests2, moreRequests3;
        /// <summary>
        /// The parameter order differs from the field order: the name ID comes first, then welcome.
        /// Every caller passes them in this order.
        /// </summary>
        public letterInfo(int tname, int twelcome, int treputation, int treason, int tprograms, int tendletter, string tmessage, int tminBench, int treward, int tmailID,
                          bool tunredMail, bool tcompleted, int tuntilMonth, int tuntilDay, int tuntilYear, int tmoreRequests1, int tmoreRequests2, int tmoreRequests3)
        {
            WelcomeID = twelcome;
            NameID = tname;
            ReputationID = treputation;
            ReasonID = treason;
            ProgramsID = tprograms;
            EndLetterID = tendletter;
            message = tmessage;
            minBench = tminBench;
            this.reward = treward;
            this.mailID = tmailID;
            this.unredMail = tunredMail;
            this.completed = tcompleted;
            this.untilMonth = tuntilMonth;
            this.untilDay = tuntilDay;
            this.untilYear = tuntilYear;
            this.moreRequests1 = tmoreRequests1;
            this.moreRequests2 = tmoreRequests2;
            this.moreRequests3 = tmoreRequests3;
        }
    }

    /// <summary>
    /// Storage size for letters. GenerateNewLetters shows at most 10 but shifts entries into slot
    /// 10, so the extra slot holds the letter pushed out of view. Every saved array uses this
    /// length.
    /// </summary>
    const int UnreadLetters = 11;

    /// <summary>
    /// Spawned letter objects, indexed the same way as LetterInfo.
    /// </summary>
    public GameObject[] laiskai = new GameObject[UnreadLetters];
    /// <summary>
    /// Sentence tables. Each table's size sets its random ID range, drawn from index 1 to size
    /// minus one.
    /// </summary>
    private string[] text1 = new string[8];
    private string[] text2 = new string[41];
    private string[] text3 = new string[11];
    private string[] text4 = new string[11];
    private string[] text5 = new string[11];
    private string[] text6 = new string[11];

    /// <summary>
    /// Results of the most recent generation calls. GenerateNewLetters reads them when it builds a
    /// letterInfo.
    /// </summary>
    int GNameID;
    int GWelcomeID;
    int GReputationID;
    int GReasonID;
    int GProgramsID;
    int GEndLetterID;
    int GmoreRequests1;
    int GmoreRequests2;
    int GmoreRequests3;
    int Greward;
    int GminBench;
    string Gmessage;

    /// <summary>
    /// Index into AllItems.instance.ItemsInSlots, chosen through the PCSelection dropdown.
    /// </summary>
    public int selectedPC;
    /// <summary>
    /// Index of the letter last opened with ReadLetter. CheckIfPCFits and ConfirmSellingPC act on
    /// it.
    /// </summary>
    int openedMailIndex;

    /// <summary>
    /// Days per month indexed by month number 1 to 12, read by GenerateDate to roll the deadline
    /// over.
    /// </summary>
    public int[] monthExample;
    /// <summary>
    /// Lengths of the matching Available arrays, set by the GetAvailable methods and used by
    /// GenerateMinBench for its bounds.
    /// </summary>
    private int availablePartCountGPU;
    private int availablePartCountCPU;
    private int availablePartCountRAM;
    private int availablePartCountDATA;
    private int availablePartCountMOBO;
    private int availablePartCountPSU;
    private int availablePartCountCase;
    /// <summary>
    /// Released parts sorted by ascending price, paired by index with the price arrays below.
    /// </summary>
    public GameObject[] AvailableGPUPrefs;
    public GameObject[] AvailableCPUPrefs;
    public GameObject[] AvailableRAMPrefs;
    public GameObject[] AvailableDATAPrefs;
    public GameObject[] AvailableMOBOPrefs;
    public GameObject[] AvailablePSUPrefs;
    public GameObject[] AvailableCasePrefs;
    private double[] AvailableGPUPrice;
    private double[] AvailableCPUPrice;
    private double[] AvailableRAMPrice;
    private double[] AvailableDATAPrice;
    private double[] AvailableMOBOPrice;
    private double[] AvailablePSUPrice;
    private double[] AvailableCasePrice;
    public ItemPrefabs ItemPref;

    public Text MoreRequests1txt;
    public Text MoreRequests2txt;
    public Text MoreRequests3txt;
    public Text rewardtxt;
    public Text minBenchtxt;
    public Text untiltxt;
    public Dropdown PCSelection;
    public Button ConfirmButton;
    public GameObject LetterPrefab;
    public Transform transformParent;
    public GameObject MailInfoPrefab;
    public Text Notifytxt;
    public Text YourScoreTxt;
    /// <summary>
    /// Number of displayed letters, persisted under 'laiskai'.
    /// </summary>
    public int mailCount;
    public Text maxLetters;
    public GameObject SellPC;
    public GameObject Completed;
    public GameObject Failed;

    /// <summary>
    /// Deadline chosen by GenerateDate for the letter being generated.
    /// </summary>
    int GuntilDay, GuntilMonth, GuntilYear;

    /// <summary>
    /// Stored letters, UnreadLetters long and built in Start. Every slot must stay non-null for
    /// SaveLetterInfo.
    /// </summary>
    private letterInfo[] LetterInfo;
    public Color ReadColor, UnreadColor, RedColor, GreenColor, BlackColor;
}
