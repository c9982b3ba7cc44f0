/*
 * Drives the benchmark event as a player would: a PC is built from inventory, the date moved to
 * the first event, the benchmark opened from the menu, and its windows, boosts, mini-game, scores,
 * leaderboard, prizes and rewarded ad are checked. Play.Frames runs frames so window animations
 * finish and the ad stub's events, which arrive a frame later, take effect. Reload changes the
 * event and budget through PlayerPrefs and loads scene 2 again, so one setup serves several
 * events. PlayerPrefs money and NextDay and the shared RewardBasedVideoAd.Instance carry state
 * between the steps of a test.
 */
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BenchmarkTests
{
    // The first PC: GPU 3, RAM 3 (DDR3), MOBO 3 (LGA775, DDR3, 4 DIMMs), DATA 1 (HDD), PSU 1, CPU 3 (LGA775, 2 cores, 2.53 GHz), Case 1,
    // with as many more RAM 3 as given, and 100 $; then the next day, the first event (Beginner Benchmark), opened from the menu.
    static Benchmark OpenOnEventDay(int moreRAM)
    {
        // The RAM array holds one stick plus moreRAM more, all RAM 3.
        Play.Start(new[] { 3 }, Enumerable.Repeat(3, 1 + moreRAM).ToArray(), new[] { 3 }, new[] { 1 }, new[] { 1 }, new[] { 3 }, new[] { 1 });
        Play.UI.PCSelected(0);
        // Insert takes slot, type and index; the case goes in first and the board before the CPU
        // and RAM, as a slot stays unusable until the part holding it is in (see the sell and
        // build tests). Slots 3, 4 and 6 take index 1, the rest index 3.
        foreach (int slot in new[] { 6, 2, 5, 1, 0, 3, 4 }) Play.Insert(slot, slot, slot == 3 || slot == 4 || slot == 6 ? 1 : 3);
        // Extra sticks go into slots 7 onward as type 1; board 3 has 4 DIMMs, so moreRAM of up to
        // 3 fits.
        for (int slot = 7; slot < 7 + moreRAM; slot++) Play.Insert(slot, 1, 3);
        PlayerPrefs.SetFloat("money", 100);
        // One day after the start is the first event day, which enables the menu's benchmark
        // button checked below.
        Host.Find<Date>("Date").NextDay();
        Dropdown1 menu = Host.Find<Dropdown1>("Menu");
        Assert.True(menu.transform.GetChild(0).GetChild(1).GetComponent<Button>().interactable);
        menu.Benchmark();
        Play.Frames(2);
        return Host.Find<Benchmark>("Benchmark");
    }

    static bool Shown(xyScaleAnim window)
    {
        // A window counts as shown once it is active and its open animation has scaled the
        // container past 0.9 in y.
        return window.gameObject.activeSelf && window.container.localScale.y > 0.9f;
    }

    static void RunToTheEnd(Benchmark bench)
    {
        // Bounded at 3000 frames so a run that never ends fails at the assert instead of hanging.
        for (int i = 0; i < 3000 && !Shown(bench.RewardWindowAnim); i++) Play.Frames(1);
        Assert.True(Shown(bench.RewardWindowAnim));
    }

    static int Released(Component part)
    {
        ReleaseDate date = part.GetComponent<ReleaseDate>();
        return date.year * 10000 + date.month * 100 + date.day;
    }

    static string Bar(Benchmark bench, int place, int child)
    {
        // Bar children used here: 1 the prize, 2 the name, 3 the score; place 0 is the top bar.
        return bench.LeaderboardBar[place].transform.GetChild(child).GetComponent<Text>().text;
    }

    [Fact]
    public void BenchmarkFromTheMenuOnAnEventDayWithABoostScoresPlacesAndPays()
    {
        Benchmark bench = OpenOnEventDay(3);
        Play.Frames(10);

        Assert.True(Shown(bench.WelcomeWindowAnim));
        Assert.Equal("Beginner Benchmark", bench.WelcomeTitle.text);
        Assert.Equal("Budget Limit: 300 $", bench.BudgetLimit.text);
        Assert.Equal(new[] { "8 $", "3 $", "1 $", "-" }, bench.PrizeBoardText.Select(t => t.text));
        Assert.Equal("BenchLogo1", bench.LogoPlace.sprite.name);
        Assert.True(bench.Backgrounds[0].activeSelf);
        Assert.Equal("You qualify", bench.YouQualify.text);
        Assert.True(bench.CONTINUE.interactable);
        Assert.Equal("mobo3", bench.RepresentPCScript.Motherboard.sprite.name);
        Assert.True(bench.RepresentPCScript.RAMs[1].transform.GetChild(3).gameObject.activeSelf);
        foreach (Benchmark.Opponent opponent in bench.Opponents.Take(5))
        {
            Assert.InRange(opponent.Budget, 1, 300);
            // An opponent's sticks are its RAM plus AdditionalRAM from index 1, one fewer than
            // InsertedRAMCount; index 0 is not counted.
            RAMInfo[] rams = new[] { opponent.RAM }.Concat(opponent.AdditionalRAM.Skip(1).Take(opponent.InsertedRAMCount - 1)).ToArray();
            Component[] parts = new Component[] { opponent.GPU, opponent.CPU, opponent.Motherboard, opponent.DATA, opponent.PSU }.Concat(rams).ToArray();
            // Every opponent part is released no later than the event day, 2009-01-02.
            Assert.All(parts, p => Assert.InRange(Released(p), 20000101, 20090102));
            Assert.All(rams, r => Assert.Equal(opponent.Motherboard.DIMMType, r.Type));
            // LGA775 pairs only with LGA775, while AM2 and AM2+ mix either way.
            Assert.Contains(opponent.CPU.Socket + " " + opponent.Motherboard.CPUSocket, new[] { "LGA775 LGA775", "AM2+ AM2+", "AM2+ AM2", "AM2 AM2+" });
        }

        bench.ContinueFromWelcomeWindow();
        Play.Frames(20);
        // Continuing from the welcome window asks for a rewarded ad, which the stub marks loaded
        // at once.
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
        Assert.False(bench.WelcomeWindowAnim.gameObject.activeSelf);
        Assert.True(Shown(bench.BoostWindowAnim));
        Assert.Equal(new[] { "gpu3", "ram3", "cpu3" }, bench.BoostImg.Select(b => b.GetComponent<Image>().sprite.name));

        // Opens the CPU's part info, as the clock and socket shown below prove; back is still
        // allowed before the boost.
        bench.BoostFinished(6);
        Play.Frames(20);
        Assert.True(Shown(bench.PartInfoAnim));
        Assert.Equal("2.53 GHz", bench.PartInfoValuetxt[3].text);
        Assert.Equal("LGA775", bench.PartInfoValuetxt[4].text);
        Assert.True(bench.BACKButton.GetComponent<Button>().interactable);
        bench.ContinueFromPartInfo();
        Play.Frames(1);
        GameObject miniGame = bench.MiniGame.activeSelf ? bench.MiniGame : bench.MiniGame2;
        Assert.True(miniGame.activeSelf);
        // Eleven taps, then 320 frames for the mini-game to close itself.
        for (int i = 0; i < 11; i++) miniGame.GetComponent<MiniGameHandler2>().OnPointerDown(null);
        Play.Frames(320);
        Assert.False(miniGame.activeSelf);
        // The CPU boost of 0.050 raises 2.53 GHz to 2.58, the 2580 in the score below; with it
        // spent, back is disabled.
        Assert.Equal("+ 0.050", bench.BoostText[3].text);
        Assert.False(bench.BACKButton.GetComponent<Button>().interactable);

        bench.ContinueFromPartInfo();
        Play.Frames(30);
        Assert.All(bench.MovingObj, m => Assert.False(m.GetComponent<Rigidbody2D>().isKinematic));
        // The second continue sets the moving objects going: they turn dynamic and the first has
        // moved right.
        Assert.True(bench.MovingObj[0].GetComponent<RectTransform>().anchoredPosition.x > 0);
        // Gaming: CPU 2580 * 2 cores * 1.07 (LGA775), GPU (575 * 4 + 640 * 3 + 58 * 11 * 1.5) / 2, four RAM 1333 * 2.5 (DDR3), HDD 7200 / 70.
        Assert.Equal(5521 + 2588 + 4 * 3332 + 102, bench.Score);
        Assert.Equal("Congratulations you won!!!", bench.RewardText.text);
        // The 8 $ first prize is paid once the score is known, before the reward window, so money
        // goes from 100 to 108.
        Assert.Equal(108, PlayerPrefs.GetFloat("money"));
        Assert.False(PlayerPrefsX.GetBool("NextDay"));

        RunToTheEnd(bench);
        Assert.True(PlayerPrefsX.GetBool("NextDay"));
        // The slider's label shows its value plus one, cut to an integer; the value ends within 2
        // of the score.
        Assert.Equal("Your score: " + (int)(bench.Sliders[0].value + 1), bench.Sliders[0].GetComponentInChildren<Text>().text);
        Assert.InRange(bench.Sliders[0].value, bench.Score - 2, bench.Score);
        Assert.Equal("You", Bar(bench, 0, 2));
        Assert.Equal(bench.Score.ToString(), Bar(bench, 0, 3));
        Assert.Equal("8 $", Bar(bench, 0, 1));
        Assert.False(bench.CheckPCButtons[0].activeSelf);
        float[] scores = Enumerable.Range(1, 5).Select(i => float.Parse(Bar(bench, i, 3))).ToArray();
        Assert.Equal(scores.OrderByDescending(s => s), scores);
        // Opponents' bars below the player's are in descending order and all score less.
        Assert.True(scores[0] < bench.Score);

        // CheckPC(2) shows Opponents[2], matched here by name, score and GPU name in the check
        // window.
        bench.CheckPC(2);
        Play.Frames(20);
        Benchmark.Opponent second = bench.Opponents[2];
        Transform check = bench.PCCheckWindow.transform;
        Assert.True(Shown(bench.PCCheckWindowAnim));
        Assert.Equal(second.name + " PC", check.GetChild(0).GetComponent<Text>().text);
        Assert.Equal("Score: " + second.Score, check.GetChild(1).GetChild(1).GetComponent<Text>().text);
        Transform gpuRow = check.GetChild(2).GetChild(0).GetChild(0).GetChild(0);
        Assert.Equal(second.GPU.GetComponentInChildren<Text>().text, gpuRow.GetChild(5).GetComponentInChildren<Text>().text);
        // Part 1 of the checked PC is its GPU, so the part info shows its VRAM.
        bench.CheckOpponentPart(1);
        Play.Frames(20);
        Assert.True(Shown(bench.PartInfoAnim));
        Assert.Equal(second.GPU.VRAM + " MB", bench.PartInfoValuetxt[0].text);
        // BackToBoost returns to the PC check window when part info was opened from it, and
        // GoBackFromPCCheck returns to the reward window.
        bench.BackToBoost();
        Play.Frames(20);
        Assert.True(Shown(bench.PCCheckWindowAnim));
        bench.GoBackFromPCCheck();
        Play.Frames(20);
        Assert.True(Shown(bench.RewardWindowAnim));

        Host.Find<Dropdown1>("Menu").Build();
        Play.Frames(3);
        // NextDay was set at the end, so the build screen shows the day after the event day
        // 2009-01-02, with the 108 $ paid.
        Assert.Contains("Date: 2009-01-03", Host.BuildScreen());
        Assert.Contains("Cash: 108$", Host.BuildScreen());
    }

    static Benchmark Reload(int dayEvent, int budget)
    {
        // The welcome window reads dayEvent and BuildBudget0 when scene 2 loads, so both are set
        // before Host.Load.
        PlayerPrefs.SetInt("dayEvent", dayEvent);
        PlayerPrefs.SetInt("BuildBudget0", budget);
        Host.Load(2);
        Benchmark bench = Host.Find<Benchmark>("Benchmark");
        bench.ContinueFromWelcomeWindow();
        return bench;
    }

    [Fact]
    public void TheChosenPCQualifiesDoesNotWorkOrCostsTooMuch()
    {
        Benchmark bench = OpenOnEventDay(1);
        bench.ContinueFromWelcomeWindow();
        bench.BackFromBoost();
        bench.PCChooseDropdown.value = 1;
        bench.PCChanged();
        // The second PC has no parts yet, so it does not work, cannot continue and shows an empty
        // board.
        Assert.Equal("Your PC doesn't work", bench.YouQualify.text);
        Assert.False(bench.CONTINUE.interactable);
        Assert.Equal("Empty", bench.RepresentPCScript.Motherboard.sprite.name);

        // The second PC: the first one's parts with a Tesla GPU (GPU 1) and RAM only in the extra slot.
        List<Item> second = new List<Item>(AllItems.instance.ItemsInSlots[0]);
        second[0] = AllItems.instance.allItems[0][0];
        second[1] = null;
        AllItems.instance.ItemsInSlots[1] = second;
        bench.PCChanged();
        bench.ContinueFromWelcomeWindow();
        bench.SkipBoost();
        // GPU 1: (540 * 4 * 1.3 + 32 * 3 * 4.4 + 22 * 11 * 1.5) / 2.
        Assert.Equal(5414 + 1796 + 3332 + 102, bench.Score);

        bench = Reload(1, 300);
        // A budget equal to the 300 $ limit qualifies, 301 is too high, and event 5 has no limit.
        Assert.Equal("You qualify", bench.YouQualify.text);
        Assert.Equal("Your Budget: 300 $", bench.YourBudget.text);
        bench = Reload(1, 301);
        Assert.Equal("Your budget is too high", bench.YouQualify.text);
        Assert.False(bench.CONTINUE.interactable);
        bench = Reload(5, 5000);
        Assert.Equal("Budget Limit:  No limit", bench.BudgetLimit.text);
        Assert.True(bench.CONTINUE.interactable);
    }

    // One RAM 3: CPU 5414 (2530 * 2 * 1.07) or 843 on one core (2530 / 3), GPU 2588, RAM 3332, HDD 102.
    [Fact]
    public void ScoresFollowTheEventsKind()
    {
        OpenOnEventDay(0);
        Benchmark bench = Reload(9, 200);
        bench.SkipBoost();
        // Event 9 counts the GPU three times and shows background 0.
        Assert.Equal(5414 + 3 * 2588 + 3332 + 102, bench.Score);
        Assert.True(bench.Backgrounds[0].activeSelf);

        bench = Reload(6, 200);
        bench.SkipBoost();
        // Event 6 counts the CPU three times, with the one-core figure 2530 / 3 = 843 when the
        // type text says it has no multi-threading support.
        bool oneCore = bench.BenchTypetxt.text == "Benchmark without multi-threading support";
        Assert.Equal(3 * (oneCore ? 843 : 5414) + 2588 + 3332 + 102, bench.Score);

        bench = Reload(102, 200);
        bench.SkipBoost();
        // Event 102 counts each part once and uses background 2 with its own moving objects.
        Assert.Equal(5414 + 2588 + 3332 + 102, bench.Score);
        Assert.True(bench.Backgrounds[2].activeSelf);
        Assert.All(bench.MovingObj23, m => Assert.False(m.GetComponent<Rigidbody2D>().isKinematic));

        bench = Reload(4, 200);
        Assert.True(bench.Backgrounds[1].activeSelf);
        bench.SkipBoost();
        // Event 4 divides the sum by the 200 $ budget, 11436 / 200 = 57.18, and opponents score 0
        // to 200 on the same scale.
        Assert.Equal((5414 + 2588 + 3332 + 102) / 200f, bench.Score);
        Assert.All(bench.Opponents.Take(6), o => Assert.InRange(o.Score, 0, 200));
        RunToTheEnd(bench);
        Assert.True(PlayerPrefsX.GetBool("NextDay"));
        Assert.InRange(bench.Sliders[0].value, bench.Score - 0.01f, bench.Score);

        // A twin of the player's PC for the same budget ties and comes second: the ad pays the first place again.
        bench = Reload(4, 200);
        Transform mine = bench.PlaceToSpawnParts.transform;
        // Opponents 1-4 get no parts and opponent 0 the player's GPU, CPU, RAM and disk, so it
        // ties and the player still wins.
        for (int i = 1; i < 5; i++) bench.Opponents[i] = new Benchmark.Opponent(i) { Budget = 200 };
        bench.Opponents[0] = new Benchmark.Opponent(0) { Budget = 200, InsertedRAMCount = 1, GPU = mine.GetComponentInChildren<GraphicsCardInfo>(),
            CPU = mine.GetComponentInChildren<ProcessorInfo>(), RAM = mine.GetComponentInChildren<RAMInfo>(), DATA = mine.GetComponentInChildren<DATAInfo>() };
        bench.SkipBoost();
        Assert.Equal("Congratulations you won!!!", bench.RewardText.text);
        RunToTheEnd(bench);
        float money = PlayerPrefs.GetFloat("money");
        Host.Find<AdManager>("AdManager").ShowRewardBasedAd();
        Play.Frames(1);
        // The rewarded ad pays 17 $, this event's first prize, once more.
        Assert.Equal(money + 17, PlayerPrefs.GetFloat("money"));
    }

    // Two opponents with one more RAM score higher, one with the same PC ties (the player goes first), two have no parts.
    [Fact]
    public void PlacesRankEveryoneAndPayThePlacesReward()
    {
        Benchmark bench = OpenOnEventDay(0);
        bench.ContinueFromWelcomeWindow();
        Transform mine = bench.PlaceToSpawnParts.transform;
        for (int i = 0; i < 5; i++)
        {
            Benchmark.Opponent opponent = bench.Opponents[i];
            // Opponents 0-2 share the player's parts; 0 and 1 also get a second stick, 3 and 4 get
            // none.
            opponent.GPU = i < 3 ? mine.GetComponentInChildren<GraphicsCardInfo>() : null;
            opponent.CPU = i < 3 ? mine.GetComponentInChildren<ProcessorInfo>() : null;
            opponent.RAM = i < 3 ? mine.GetComponentInChildren<RAMInfo>() : null;
            opponent.DATA = i < 3 ? mine.GetComponentInChildren<DATAInfo>() : null;
            opponent.AdditionalRAM[1] = opponent.RAM;
            opponent.InsertedRAMCount = i < 2 ? 2 : 1;
        }
        // The last one has just an SSD (230 Mb/s) on its own SATA 1 board (200 at most).
        ItemPrefabs prefabs = bench.ItemPrefs.GetComponent<ItemPrefabs>();
        bench.Opponents[4].DATA = prefabs.DATAPrefabs[4].GetComponent<DATAInfo>();
        bench.Opponents[4].Motherboard = prefabs.MOBOPrefabs[1].GetComponent<MotherboardInfo>();
        bench.SkipBoost();

        // Two opponents score one stick higher and the tied one ranks after the player, so the
        // player is 3rd and paid 1 $: 100 becomes 101.
        Assert.Equal("You are 3rd", bench.RewardText.text);
        Assert.Equal("Reward: 1 $", bench.RewardText2.text);
        Assert.Equal(101, PlayerPrefs.GetFloat("money"));
        Assert.Equal(new[] { "3 $", "1 $", "-", "-" }, Enumerable.Range(1, 4).Select(i => Bar(bench, i, 1)));
        Assert.Equal("You", Bar(bench, 2, 2));
        Assert.Equal(Color.green, bench.LeaderboardBar[2].GetComponent<Image>().color);
        Assert.False(bench.CheckPCButtons[2].activeSelf);
        float you = 5414 + 2588 + 3332 + 102;
        // Bars 0-5 in order: 14768 twice, the player and the tied twin at 11436, 180 for the
        // SSD-only PC and 0 for the empty one.
        Assert.Equal(new[] { you + 3332, you + 3332, you, you, 180, 0 }.Select(s => s.ToString()), Enumerable.Range(0, 6).Select(i => Bar(bench, i, 3)));
    }

    [Fact]
    public void TheRewardedAdPaysTheRewardOnceMore()
    {
        Benchmark bench = OpenOnEventDay(3);
        bench.ContinueFromWelcomeWindow();
        bench.SkipBoost();
        RunToTheEnd(bench);
        AdManager ads = Host.Find<AdManager>("AdManager");

        ads.ShowRewardBasedAd();
        // The first call shows the ad and clears its loaded flag, so the second finds none and
        // shows the notice; the reward comes a frame later with the stub's events.
        ads.ShowRewardBasedAd();
        Assert.True(ads.AdNotLoaded.activeSelf);
        Assert.Equal(108, PlayerPrefs.GetFloat("money"));
        Play.Frames(1);
        // The ad pays the 8 $ prize again, and the reward text shows the doubled 16 $.
        Assert.Equal(116, PlayerPrefs.GetFloat("money"));
        Assert.Equal("Reward: 16 $", bench.RewardText2.text);

        ads.AdNotLoaded.SetActive(false);
        // A new ad is loaded after the first closes, yet a further show pays nothing and shows the
        // notice.
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
        ads.ShowRewardBasedAd();
        Play.Frames(1);
        Assert.True(ads.AdNotLoaded.activeSelf);
        Assert.Equal(116, PlayerPrefs.GetFloat("money"));

        // Offline: the failed load shows the notice once and asks for no more ads.
        RewardBasedVideoAd.Offline = true;
        ads.ShowRewardBasedAd();
        Play.Frames(1);
        ads.AdNotLoaded.SetActive(false);
        Play.Frames(2);
        // The failed load shows the notice a frame later; once hidden, it does not come back in
        // the next two frames.
        Assert.False(ads.AdNotLoaded.activeSelf);
    }

    [Fact]
    public void BoostsRaiseTheGPUClockAndTheRAMFrequency()
    {
        Benchmark bench = OpenOnEventDay(0);
        bench.ContinueFromWelcomeWindow();
        GraphicsCardInfo gpu = bench.PlaceToSpawnParts.GetComponentInChildren<GraphicsCardInfo>();
        RAMInfo ram = bench.PlaceToSpawnParts.GetComponentInChildren<RAMInfo>();

        // Without a boost score the GPU keeps 575 MHz and back is still possible.
        bench.BoostFinished(1);
        Assert.Equal("575 MHz ", bench.PartInfoValuetxt[1].text);
        Assert.True(bench.BACKButton.GetComponent<Button>().interactable);
        bench.BackToBoost();
        bench.BoostScore = 110;
        // A boost score of 110 adds 110 MHz to the GPU: 575 + 110 = 685.
        bench.BoostFinished(1);
        Assert.Equal("+ 110", bench.BoostText[1].text);
        Assert.Equal(685, gpu.ClockSpeed);
        bench.BoostScore = 110;
        // The same 110 adds only 75 MHz to the RAM, 1333 + 75 = 1408; after both boosts back is
        // disabled.
        bench.BoostFinished(2);
        Assert.Equal("+ 75", bench.BoostText[2].text);
        Assert.Equal(1408, ram.Frequency);
        Assert.False(bench.BACKButton.GetComponent<Button>().interactable);
    }
}
