/*
 * Runs the email flow: letters are queued, opened, judged against a PC and then sold or shown as
 * failed. Mail is seeded directly through PlayerPrefs, either as queued mail or as saved letters,
 * so a test does not depend on random days. StartWithAPC builds PC 0 from the best parts, and the
 * judging tests compare the score and extra requests with a letter's needs. Letter(i) is the i-th
 * spawned letter, newest first, and Signature fingerprints one so it can be followed as the list
 * moves.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EmailTests
{
    static SpawnLetters Letters { get { return Host.Find<SpawnLetters>("SpawnLetters"); } }

    /// <summary>
    /// Looked up by name on each use, since the letter view lives in the email scene.
    /// </summary>
    static Transform LetterContent { get { return GameObject.Find("LetterContent").transform; } }

    static letter Letter(int index)
    {
        return Letters.laiskai[index].GetComponent<letter>();
    }

    // The best parts released by 2009-01-01, in PC 0: GPU 3, RAM 3 (sticks of it), MOBO 3, DATA 1, PSU 2, CPU 3, Case 1; GPU 1 spare.
    static string StartWithAPC(int sticks)
    {
        // RAM gets `sticks` copies of index 3 so the score can be checked with one or two sticks.
        string folder = Play.Start(new[] { 3, 1 }, Enumerable.Repeat(3, sticks).ToArray(), new[] { 3 }, new[] { 1 }, new[] { 2 }, new[] { 3 }, new[] { 1 });
        Play.UI.PCSelected(0);
        foreach (int[] part in new[] { new[] { 6, 1 }, new[] { 2, 3 }, new[] { 5, 3 }, new[] { 1, 3 }, new[] { 0, 3 }, new[] { 3, 1 }, new[] { 4, 2 } })
            Play.Insert(part[0], part[0], part[1]);
        // Extra RAM slots start at 7: with 2 sticks the loop inserts only into slot 7, and with 1
        // it inserts nothing.
        for (int slot = 7; slot < 6 + sticks; slot++) Play.Insert(slot, 1, 3);
        return folder;
    }

    // Queues customers' mails as Date.NextDay does, without waiting for them.
    static void QueueMails(int count)
    {
        // The count and the ID list must agree, one ID per queued letter.
        PlayerPrefs.SetInt("ungeneratedLetters", count);
        PlayerPrefsX.SetIntArray("ungeneratedIDs", Enumerable.Repeat(10, count).ToArray());
    }

    [Fact]
    public void AQueuedMailBecomesALetterThatIsReadCheckedSoldAndDeleted()
    {
        string folder = StartWithAPC(1);
        Date date = Host.Find<Date>("Date");
        for (int i = 0; i < 100 && PlayerPrefs.GetInt("ungeneratedLetters") == 0; i++) date.NextDay();
        System.DateTime today = System.DateTime.Parse(date.yearText.text);
        date.PressedOnUnredMail();
        Play.Frames(2);

        SpawnLetters letters = Letters;
        letter mail = Letter(0);
        Assert.Equal("1", letters.maxLetters.text);
        Assert.Equal(letters.UnreadColor, mail.GetComponent<Image>().color);
        Assert.StartsWith("From: ", mail.transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal(0, PlayerPrefs.GetInt("ungeneratedLetters"));
        // A spawned letter has a reward above 35 and a minimum score above 0.
        Assert.True(mail.reward > 35 && mail.minBench > 0);

        mail.Clicked();
        Assert.Equal(1, LetterContent.localScale.y);
        Assert.Equal(mail.message, LetterContent.GetChild(0).GetComponent<Text>().text);
        Assert.Equal("I will pay: " + mail.reward + " $", letters.rewardtxt.text);
        Assert.Equal("Minimum benchmark score: " + mail.minBench, letters.minBenchtxt.text);
        // The due date lies 7 to 31 days after today. The dates are compared as yyyy-MM-dd
        // strings, which sort like the dates.
        Assert.InRange(mail.until, today.AddDays(7).ToString("yyyy-MM-dd"), today.AddDays(31).ToString("yyyy-MM-dd"));
        Assert.Equal("I need it untill: " + mail.until, letters.untiltxt.text);
        Assert.Equal(mail.moreRequests1 != 0, letters.MoreRequests1txt.transform.parent.gameObject.activeSelf);
        Assert.Equal(letters.ReadColor, mail.GetComponent<Image>().color);
        Assert.False(PlayerPrefsX.GetBoolArray("unredMail")[0]);
        Assert.Equal("You can sell this PC", letters.Notifytxt.text);
        Assert.True(letters.ConfirmButton.interactable);
        Assert.True(int.Parse(letters.YourScoreTxt.text) >= mail.minBench);

        float money = PlayerPrefs.GetFloat("money");
        // Selling adds the reward to the saved money and closes the letter view.
        letters.ConfirmSellingPC();
        Assert.Equal(money + mail.reward, PlayerPrefs.GetFloat("money"));
        Assert.Equal(0, LetterContent.localScale.y);

        Play.Restart(folder);
        // The sold PC's slots come back empty or marked with type -1.
        Assert.All(AllItems.instance.ItemsInSlots[0], slot => Assert.True(slot == null || slot.type == -1));
        Host.Find<Dropdown1>("Menu").Email();
        Play.Frames(2);

        Assert.Equal("1", Letters.maxLetters.text);
        Assert.Equal(mail.message, Letter(0).message);
        Letter(0).Clicked();
        // A letter already sold opens as completed, with no sell panel.
        Assert.True(Letters.Completed.activeSelf);
        Assert.False(Letters.SellPC.activeSelf);
        Letter(0).DeleteLetter();
        Assert.Equal("0", Letters.maxLetters.text);

        Host.Find<Exit>("Exit").Main(GameObject.Find("Home"));
        Play.Frames(1);
        Assert.Equal(0, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }

    // Saves letters as SaveLetterInfo does, each { minimum score, VRAM, CPU clock, storage, due year, month, day }.
    static void SaveLetters(params int[][] letters)
    {
        // Every array has 11 entries, so all 11 positions are filled. Positions past the last
        // letter get 0, and the text IDs all get 2.
        PlayerPrefs.SetInt("laiskai", letters.Length);
        foreach (string key in new[] { "WelcomeID", "NamesID", "ReputationID", "ReasonID", "ProgramsID", "EndLetterID" })
            PlayerPrefsX.SetIntArray(key, Enumerable.Repeat(2, 11).ToArray());
        PlayerPrefsX.SetIntArray("mailIDs", Enumerable.Repeat(10, 11).ToArray());
        string[] keys = { "MinBench", "moreRequests1", "moreRequests2", "moreRequests3", "untilYear", "untilMonth", "untilDay" };
        // Key k takes the k-th value of each letter, in the same order as the letter arrays.
        for (int k = 0; k < keys.Length; k++)
            PlayerPrefsX.SetIntArray(keys[k], Enumerable.Range(0, 11).Select(i => i < letters.Length ? letters[i][k] : 0).ToArray());
    }

    static string Signature(int index)
    {
        letter mail = Letter(index);
        // Joins the fields that make a letter unique, so equal strings mean the same letter.
        return mail.message + mail.reward + mail.minBench + mail.until + mail.moreRequests1 + mail.moreRequests2 + mail.moreRequests3;
    }

    static void OpenEmail()
    {
        Host.Load(5);
        Play.Frames(1);
    }

    [Fact]
    public void TenLettersAreKeptNewestFirstAndDeletingOneMovesTheRestUp()
    {
        string folder = Play.Start();
        QueueMails(1);
        OpenEmail();
        string first = Signature(0);
        // Nine more letters are added ahead of the first, so it moves from position 0 to 9 and the
        // count reaches the cap of 10.
        QueueMails(9);
        OpenEmail();
        Assert.Equal("10", Letters.maxLetters.text);
        Assert.Equal(first, Signature(9));
        // Each of the nine draws its own extra requests: one drawn after a letter with a request can lack it.
        int[][] requests = Enumerable.Range(0, 9).Select(i => new[] { Letter(i).moreRequests1, Letter(i).moreRequests2, Letter(i).moreRequests3 }).ToArray();
        Assert.Contains(Enumerable.Range(1, 8), i => Enumerable.Range(0, 3).Any(k => requests[i][k] != 0 && requests[i - 1][k] == 0));
        string second = Signature(1);

        // Deleting the top letter moves the second up to position 0 and renumbers its index to 0.
        Letter(0).DeleteLetter();
        Play.Frames(1);
        Assert.Equal("9", Letters.maxLetters.text);
        Assert.Equal(9, Letters.transformParent.childCount);
        Assert.Equal(second, Signature(0));
        Assert.Equal(0, Letter(0).thisLetterindex);
        Letter(0).Clicked();
        Assert.Equal(Letter(0).message, LetterContent.GetChild(0).GetComponent<Text>().text);
        Assert.False(PlayerPrefsX.GetBoolArray("unredMail")[0]);

        // Two more letters on 9 would make 11, so the oldest, the first, is dropped and the second
        // moves to position 2.
        Fresh.Restart(folder);
        QueueMails(2);
        Host.Register();
        OpenEmail();
        Assert.Equal("10", Letters.maxLetters.text);
        Assert.Equal(second, Signature(2));
        Assert.DoesNotContain(first, Enumerable.Range(0, 10).Select(Signature));
    }

    [Fact]
    public void ThePCIsJudgedByItsPartsItsScoreAndTheExtraRequirements()
    {
        StartWithAPC(2);
        SaveLetters(new[] { 1, 0, 0, 0, 2009, 2, 1 }, new[] { 20000, 0, 0, 0, 2009, 2, 1 }, new[] { 1, 1024, 2000, 1000, 2009, 2, 1 });
        Host.Find<Dropdown1>("Menu").Email();
        Play.Frames(2);
        SpawnLetters letters = Letters;

        Letter(0).Clicked();
        // GPU 3: 2588, RAM 3: 3332 a stick, DATA 1: 102, CPU 3: 5414.
        Assert.Equal("14768", letters.YourScoreTxt.text);
        Assert.True(letters.ConfirmButton.interactable);
        // PC 1 was never built, so it cannot be sold.
        letters.PCSelection.value = 1;
        letters.SelectedPCChanged();
        Assert.Equal("PC doesn't work", letters.Notifytxt.text);
        Assert.False(letters.ConfirmButton.interactable);

        letters.PCSelection.value = 0;
        letters.SelectedPCChanged();
        Letter(1).Clicked();
        Assert.Equal("This PC is not powerful enough", letters.Notifytxt.text);
        // The score 14768 is below the minimum of 20000, so the minimum turns red.
        Assert.Equal(letters.RedColor, letters.minBenchtxt.color);
        Assert.False(letters.ConfirmButton.interactable);

        Letter(2).Clicked();
        Assert.Equal("Additional requirements are not met", letters.Notifytxt.text);
        Assert.False(letters.ConfirmButton.interactable);
        // The request values 1024, 2000 and 1000 show as MB, Ghz and TB. Only the CPU request is
        // green: 2000 maps to 2 Ghz and CPU 3 meets it.
        Assert.Equal("Minimum GPU VRAM: 1024 MB", letters.MoreRequests1txt.text);
        Assert.Equal("Minimum CPU clock speed: 2 Ghz", letters.MoreRequests2txt.text);
        Assert.Equal("Minimum DATA storage: 1 TB", letters.MoreRequests3txt.text);
        Assert.Equal(new[] { letters.RedColor, letters.GreenColor, letters.RedColor },
            new[] { letters.MoreRequests1txt.color, letters.MoreRequests2txt.color, letters.MoreRequests3txt.color });

        // The RAM left only in an extra slot: the PC works, its stick scored once, and the check's copies of the parts go.
        // GPU 1 (Tesla) in: 1796, its clock speed counted.
        Host.Find<Exit>("Exit").Main(GameObject.Find("Home"));
        Play.Frames(1);
        Play.UI.SlotSelected(Play.Slot(0, 1));
        Play.Inventory.RemovePartFromSlot(null);
        // Slot 1's stick is taken out and GPU 3 is swapped for GPU 1, so 14768 − 3332 − 2588 +
        // 1796 = 10644.
        Play.Insert(0, 0, 1);
        Host.Find<Dropdown1>("Menu").Email();
        Play.Frames(2);
        Letter(0).Clicked();
        Play.Frames(1);
        Assert.Equal("10644", Letters.YourScoreTxt.text);
        // No objects tagged as parts are left once scoring is over.
        Assert.Empty(new[] { "GPU", "RAM", "Mobo", "DATA", "CPU" }.SelectMany(GameObject.FindGameObjectsWithTag));
    }

    [Fact]
    public void ADecemberOrderIsDueNextJanuaryAndOnePastItsDateFails()
    {
        Fresh.Start();
        PlayerPrefs.SetInt("day", 31);
        PlayerPrefs.SetInt("month", 12);
        PlayerPrefs.SetInt("year", 2009);
        // Today is 2009-12-31; the saved letters are due 12-31, 12-30, 11-30 and 2008-12-31.
        SaveLetters(new[] { 1, 0, 0, 0, 2009, 12, 31 }, new[] { 1, 0, 0, 0, 2009, 12, 30 }, new[] { 1, 0, 0, 0, 2009, 11, 30 }, new[] { 1, 0, 0, 0, 2008, 12, 31 });
        QueueMails(1);
        Host.Register();
        OpenEmail();

        // The new letter sits first and is due in the next January.
        Assert.InRange(Letter(0).until, "2010-01-07", "2010-01-31");
        for (int i = 0; i < 5; i++)
        {
            Letter(i).Clicked();
            // Positions 0 and 1, the new letter and the one due today, can still be sold; the
            // three past their date show as failed.
            Assert.Equal(i > 1, Letters.Failed.activeSelf);
            Assert.Equal(i <= 1, Letters.SellPC.activeSelf);
        }
    }
}
