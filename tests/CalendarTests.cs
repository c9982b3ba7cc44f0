/*
 * Drives the date, calendar, main menu, web events page and web ads of a new game, mostly through
 * PlayerPrefs and the active scene's build index. Each call to Date.NextDay moves the date one day
 * and, as the tests show, also updates saved keys, shipments, mail and event markers. StartOn
 * writes a date into PlayerPrefs before a restart, so a test can jump to a month or year edge.
 * Scene changes are checked after a set number of frames, because menu moves run over door
 * animations. Build indexes seen here: 0 build, 1 store, 2 benchmark, 3 web, 4 e-shop, 5 email, 6
 * events.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class CalendarTests
{
    static Date Date { get { return Host.Find<Date>("Date"); } }

    static Dropdown1 Menu { get { return Host.Find<Dropdown1>("Menu"); } }

    static Exit Exit { get { return Host.Find<Exit>("Exit"); } }

    static int Active { get { return SceneManager.GetActiveScene().buildIndex; } }

    /// <summary>
    /// Loads scene `from`, taps a control, lets one frame pass so the load takes effect, then
    /// expects scene `to`.
    /// </summary>
    static void Goes(int from, Action tap, int to)
    {
        Host.Load(from);
        tap();
        Play.Frames(1);
        Assert.Equal(to, Active);
    }

    /// <summary>
    /// Days are one-based while children are zero-based, so day 1 is child 0.
    /// </summary>
    static string Logo(GameObject days, int day)
    {
        return days.transform.GetChild(day - 1).GetComponent<Image>().sprite.name;
    }

    /// <summary>
    /// The benchmark entry is the second button in the menu container.
    /// </summary>
    static bool BenchmarkOpen { get { return Menu.transform.GetChild(0).GetChild(1).GetComponent<Button>().interactable; } }

    /// <summary>
    /// The date keys must be set before Restart so the restarted game reads them instead of the
    /// saved day.
    /// </summary>
    static void StartOn(string folder, int year, int month, int day)
    {
        PlayerPrefs.SetInt("year", year);
        PlayerPrefs.SetInt("month", month);
        PlayerPrefs.SetInt("day", day);
        Play.Restart(folder);
    }

    [Fact]
    public void CalendarShowsTheMonthMovesOnQueuesMailAndOpensIt()
    {
        Play.Start();
        Assert.Equal("2009-01-01", Date.yearText.text);
        Transform calendar = Date.Calendar.transform;
        Assert.Equal("2009", calendar.GetChild(1).GetComponent<Text>().text);
        Assert.Equal("January", calendar.GetChild(2).GetComponent<Text>().text);
        // The strip of days and the calendar grid are both checked: 31 days for January, each with
        // the same bench logo per day.
        foreach (GameObject days in new[] { Date.DateContent, calendar.GetChild(0).gameObject })
        {
            Assert.Equal(31, days.transform.childCount);
            Assert.Equal(new[] { "BenchLogo0", "BenchLogo1", "BenchLogo6", "BenchLogo20", "BenchLogo21" },
                new[] { 1, 2, 3, 14, 31 }.Select(d => Logo(days, d)));
        }
        Assert.False(BenchmarkOpen);

        Date.OpenCalendar();
        Play.Frames(30);
        Assert.True(Date.Calendar.activeSelf);
        Date.CloseCalendar();
        Play.Frames(30);
        Assert.False(Date.Calendar.activeSelf);

        // The second day sets dayEvent to 1 and opens the benchmark menu entry.
        Date.NextDay();
        Assert.Equal("2009-01-02", Date.yearText.text);
        Assert.Equal(2, PlayerPrefs.GetInt("day"));
        Assert.Equal(1, PlayerPrefs.GetInt("dayEvent"));
        Assert.True(BenchmarkOpen);
        // The marker moves to day 2's cell, which is child 1, and leaves day 1's cell.
        Assert.True(calendar.GetChild(0).GetChild(1).GetChild(0).gameObject.activeSelf);
        Assert.False(calendar.GetChild(0).GetChild(0).GetChild(0).gameObject.activeSelf);

        Assert.False(Date.Mail.activeSelf);
        // Days advance until a letter is queued, capped at 100 so the loop cannot run on without
        // end.
        for (int i = 0; i < 100 && PlayerPrefs.GetInt("ungeneratedLetters") == 0; i++) Date.NextDay();
        Assert.True(Date.Mail.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("ungeneratedLetters"));
        Assert.Equal(new[] { 10 }, PlayerPrefsX.GetIntArray("ungeneratedIDs"));
        // A queued letter carries ID 10 and starts a cooldown of 15.
        Assert.Equal(15, PlayerPrefs.GetInt("questCooldown"));

        // Opening unread mail loads the email scene, 5, and clears the unread flag.
        Date.PressedOnUnredMail();
        Play.Frames(1);
        Assert.Equal(5, Active);
        Assert.False(PlayerPrefsX.GetBool("unredEmail", true));
    }

    [Fact]
    public void DateRulesShipmentRestockMonthYearAndLeapFebruary()
    {
        string folder = Play.Start();
        Item part = UnityEngine.Object.Instantiate(AllItems.instance.allItems[0][0]);
        // A shipment time of 2 means one NextDay shows one day left and the next moves the part
        // into the crates.
        part.shipmentTime = 2;
        AllItems.instance.ItemsInShippment.Add(part);
        GameObject packages = Host.Find<UnboxManager>("UnboxManager").UnboxIcon;

        Date.NextDay();
        Assert.Equal("Shipment will come in: 1 days", Date.ShipmentText.text);
        Assert.True(Date.ShipmentText.transform.parent.gameObject.activeSelf);
        Assert.False(packages.activeSelf);
        Date.NextDay();
        Assert.Same(part, Assert.Single(AllItems.instance.ItemsInBoxes));
        Assert.Empty(AllItems.instance.ItemsInShippment);
        Assert.False(Date.ShipmentText.transform.parent.gameObject.activeSelf);
        Assert.True(packages.activeSelf);
        Assert.Contains("Crates: 1", Host.BuildScreen());

        // Starting on day 3, these four calls reach 2009-01-07 and the next one 01-08, when new
        // parts are flagged and dayEvent becomes 100.
        for (int day = 4; day <= 7; day++) Date.NextDay();
        Assert.False(PlayerPrefsX.GetBool("GenerateNewParts"));
        Date.NextDay();
        Assert.True(PlayerPrefsX.GetBool("GenerateNewParts"));
        Assert.Equal(100, PlayerPrefs.GetInt("dayEvent"));

        Assert.False(Date.RateWindow.activeSelf);
        // 24 more days from 01-08 land on 02-01: the month header, a 28-day strip, the rate window
        // and the backup date all change.
        for (int day = 9; day <= 32; day++) Date.NextDay();
        Play.Frames(1);
        Assert.Equal("2009-02-01", Date.yearText.text);
        Assert.Equal("February", Date.Calendar.transform.GetChild(2).GetComponent<Text>().text);
        Assert.Equal(28, Date.DateContent.transform.childCount);
        Assert.True(Date.RateWindow.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("BckpMonth"));
        Assert.Equal(1, PlayerPrefs.GetInt("BckpDay"));

        // 2011-12-31 plus one day rolls over both month and year.
        StartOn(folder, 2011, 12, 31);
        Date.NextDay();
        Assert.Equal("2012-01-01", Date.yearText.text);
        Assert.Equal("2012", Date.Calendar.transform.GetChild(1).GetComponent<Text>().text);
        Assert.Equal(1, PlayerPrefs.GetInt("month"));

        // A start after a benchmark moves the day on once, here into a leap February's 29th with a special bench.
        PlayerPrefs.SetInt("daysUntilSpecialBench1", 29);
        // With the NextDay flag set, the restart itself advances 02-28 to 02-29 and clears the
        // flag. 2012 is a leap year, so February gets 29 cells.
        PlayerPrefsX.SetBool("NextDay", true);
        StartOn(folder, 2012, 2, 28);
        Assert.Equal("2012-02-29", Date.yearText.text);
        Assert.False(PlayerPrefsX.GetBool("NextDay"));
        Assert.Equal(-129.9f, Date.DateContent.transform.localPosition.x, 3);
        Assert.Equal(29, Date.DateContent.transform.childCount);
        Assert.Equal("BenchLogo20", Logo(Date.DateContent, 29));
        // Setting daysUntilSpecialBench1 to 29 puts event 1 in slot 29 of monthEvents and logo 20
        // on day 29.
        Assert.Equal(1, PlayerPrefsX.GetIntArray("monthEvents")[29]);
        Date.NextDay();
        Assert.Equal("2012-03-01", Date.yearText.text);
    }

    [Fact]
    public void MenuOpensClosesAndLoadsTheScenesExitsLoadTheirs()
    {
        Play.Start();
        Transform container = Menu.transform.GetChild(0);
        Menu.Open();
        Play.Frames(30);
        Assert.True(container.gameObject.activeSelf);
        Assert.Equal(1, container.localScale.y);
        Menu.Close();
        Play.Frames(30);
        Assert.False(container.gameObject.activeSelf);
        // Opening and closing each play the swoosh once, so there are two plays.
        Assert.Equal(2, Menu.SwooshSound.plays);

        Menu.Store();
        Assert.True(Menu.doorAnim.gameObject.activeSelf);
        Assert.True(Menu.doorAnim.bools["GoToStore"]);
        // The store scene loads only after the door animation: still scene 0 after 80 frames and
        // scene 1 after 95.
        Play.Frames(80);
        Assert.Equal(0, Active);
        Play.Frames(15);
        Assert.Equal(1, Active);
        Menu.Build();
        Assert.True(Menu.doorAnim.bools["GoToBuild"]);
        Play.Frames(95);
        Assert.Equal(0, Active);
        Assert.True(Menu.doorAnim.gameObject.activeSelf);
        // Coming back from the store plays the door in reverse, and it is hidden 35 frames after
        // the build scene loads.
        Assert.True(Menu.doorAnim.bools["BackFromStore"]);
        Play.Frames(35);
        Assert.False(Menu.doorAnim.gameObject.activeSelf);

        Goes(0, () => Menu.Benchmark(), 2);
        Goes(0, () => Menu.Email(), 5);
        Goes(0, () => Menu.Build(), 0);
        Goes(0, () => Menu.Web(), 3);
        Goes(3, () => Exit.Eshop(), 4);
        Goes(3, () => Exit.EMail(), 5);
        Goes(3, () => Exit.Events(), 6);
        Goes(6, () => Exit.Main(GameObject.Find("Home")), 0);

        Menu.Quit();
        Assert.True(Loop.quit);
    }

    [Fact]
    public void EventsListThisMonthAndTheComingYear()
    {
        Play.Start();
        Menu.Web();
        Play.Frames(1);
        Exit.Events();
        Play.Frames(1);
        eventSpawner spawner = Host.Find<eventSpawner>("EventSpawner");

        spawner.SpawnEvents();
        // Spawning twice still leaves 45 rows, so a repeat call does not add duplicates.
        spawner.SpawnEvents();
        Play.Frames(1);

        string[] events = spawner.transformParent.Cast<Transform>()
            .Select(e => e.GetChild(0).GetComponent<Image>().sprite.name.Substring(9) + " " + e.GetChild(1).GetComponent<Text>().text).ToArray();
        Assert.Equal(45, events.Length);
        // Rows run in date order from this month through to the end of next January.
        Assert.Equal(new[] { "1 2009 - 1 - 14", "1 2009 - 1 - 28", "2 2009 - 1 - 31", "1 2009 - 2 - 11" }, events.Take(4));
        Assert.Contains("2 2009 - 2 - 28", events);
        Assert.Contains("3 2009 - 4 - 30", events);
        Assert.Contains("4 2009 - 12 - 31", events);
        Assert.Equal("2 2010 - 1 - 31", events.Last());
    }

    /// <summary>
    /// The slogans an Adeon GPU ad may show.
    /// </summary>
    static readonly string[] Adeon = { "Join the red team", "Master Quality", "make a change" };

    static void Ad(string name, string picture, string font, string[] slogans, GameObject ad)
    {
        Text text = ad.GetComponentInChildren<Text>();
        Assert.Equal(picture, ad.GetComponent<Image>().sprite.name);
        Assert.Equal(font, text.font.name);
        // The ad text is the part name, a newline and one of the brand's slogans.
        Assert.Contains(text.text, slogans.Select(s => name + "\n" + s));
    }

    [Fact]
    public void WebAdsShowTheNewestGPUAndCPUOfEachBrandInTurn()
    {
        Play.Start();
        Menu.Web();
        Play.Frames(1);
        ADSscript ads = Host.Find<ADSscript>("Ads");
        Ad("Adeon HD 4830", "ai", "aiGPUfont", Adeon, ads.gpuAD);
        Play.Frames(60);
        // After 60 frames the GPU ad is still near its start, between 1800 and 1900 on x.
        Assert.InRange(ads.gpuAD.transform.localPosition.x, 1800, 1900);

        // After 250 frames the ads have slid in and the CPU ad now shows a different brand, then
        // brands keep switching every 240 frames.
        Play.Frames(190);
        Ad("Marathon X2 7550", "rmdcpu", "rmdCpuFont", new[] { "The Number 1", "Outstanding performance", "Get now!!!" }, ads.cpuAD);
        Assert.True(ads.gpuAD.transform.localPosition.x < 958);
        Assert.True(ads.cpuAD.transform.localPosition.x < 2850);
        Play.Frames(240);
        Ad("LeForce 8600 GT", "nvidia", "nvidiaFont", new[] { "is available now!", "see the future", "Just feel it" }, ads.gpuAD);
        Play.Frames(240);
        Ad("Lore 2 Duo E7250", "kintelis", "kintelFont", new[] { "Feel the Power", "The fastest", "Amazing experience" }, ads.cpuAD);
    }
}
