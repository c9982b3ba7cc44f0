/*
 * Builds the benchmark scene in code and fills the Benchmark component's fields, so the scene's
 * scripts find the objects, children and values they read. Build first makes AllItems and a
 * canvas. It then adds one group at a time: the welcome window, the boost and part-info windows,
 * the mini-games, the track with its movers and sliders, the reward and PC-check windows, and the
 * ad manager. The private helpers each make one repeated piece and hand it back for Build to
 * store. The five windows start hidden at zero scale, and the build screen's menu is added last
 * through BuildScene.Menu.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Scene 2, the benchmark: the objects, children and fields that its scripts read.
public static class BenchmarkScene
{
    public static void Build()
    {
        // Every scene builder in this document makes AllItems first, before its canvas.
        new GameObject("AllItems").AddComponent<AllItems>();
        Transform canvas = new GameObject("Canvas").transform;
        Benchmark bench = Ui.Add<Benchmark>("Benchmark", canvas);
        bench.ItemPrefs = Parts.ItemPrefabs();
        // These are twenty-four sprites, BenchLogo0 to BenchLogo23, the same count the build
        // screen gives Date.BenchLogo.
        bench.BenchLogotemp = Enumerable.Range(0, 24).Select(i => new Sprite("BenchLogo" + i)).ToArray();
        // Each of the three backgrounds, Background0 to Background2, goes through Ui.Hidden before
        // it is stored.
        bench.Backgrounds = Enumerable.Range(0, 3).Select(i => Ui.Hidden(Ui.Make("Background" + i, canvas))).ToArray();
        bench.LogoPlace = Ui.Image("Logo", canvas);
        bench.Red = Color.red;
        bench.Green = Color.green;
        bench.PlaceToSpawnParts = Ui.Make("Parts", canvas);

        // Window returns the InfoTextAnim, and its transform parents every welcome child below, so
        // they all sit inside the window.
        bench.WelcomeWindowAnim = Window("WelcomeWindow", canvas);
        Transform welcome = bench.WelcomeWindowAnim.transform;
        bench.WelcomeTitle = Ui.Text("Title", welcome);
        bench.InfoText = Ui.Text("Info", welcome);
        bench.BudgetLimit = Ui.Text("BudgetLimit", welcome);
        bench.YourBudget = Ui.Text("YourBudget", welcome);
        bench.YouQualify = Ui.Text("YouQualify", welcome);
        bench.BenchTypetxt = Ui.Text("BenchType", welcome);
        bench.LogoPlace2 = Ui.Image("Logo", welcome);
        // Texts names the pieces with an index, so this gives four texts, Prize0 to Prize3.
        bench.PrizeBoardText = Texts("Prize", 4, welcome);
        bench.PCChooseDropdown = Ui.Add<Dropdown>("PCChoose", welcome);
        bench.CONTINUE = Ui.Add<Button>("Continue", welcome);
        bench.RepresentPCScript = Picture(welcome);

        bench.BoostWindowAnim = Window("BoostWindow", canvas);
        // BoostImg keeps the GameObjects of Boost0 to Boost2, not their Image components.
        bench.BoostImg = Enumerable.Range(0, 3).Select(i => Ui.Image("Boost" + i, bench.BoostWindowAnim.transform).gameObject).ToArray();

        bench.PartInfoAnim = Window("PartInfoWindow", canvas);
        Transform partInfo = bench.PartInfoAnim.transform;
        bench.PartInfoPartFrame = Ui.Image("Part", partInfo).gameObject;
        bench.PartInfoTitle = Ui.Text("Title", partInfo);
        // These are three parallel arrays of five texts each (Name0 to Name4, Value0 to Value4,
        // Boost0 to Boost4), all under the part-info window.
        bench.PartInfoNametxt = Texts("Name", 5, partInfo);
        bench.PartInfoValuetxt = Texts("Value", 5, partInfo);
        bench.BoostText = Texts("Boost", 5, partInfo);
        // Both part-info buttons are stored as GameObjects, not Button components.
        bench.BACKButton = Ui.Add<Button>("Back", partInfo).gameObject;
        bench.PartInfCONTINUE = Ui.Add<Button>("Continue", partInfo).gameObject;

        GameObject miniGames = Ui.Make("MiniGames", canvas);
        // Both mini-games share the MiniGames parent, and each handler points back to the same
        // Benchmark.
        bench.MiniGame = MiniGame("MiniGame", bench, miniGames.transform);
        bench.MiniGame2 = MiniGame("MiniGame2", bench, miniGames.transform);

        Transform track = Ui.Make("Track", canvas).transform;
        // Six calls of two movers each give twelve MovingBench objects under Track; MovingObj, for
        // example, holds Moving0 and Moving1.
        bench.MovingObj = Movers("Moving", track);
        bench.MovingObj11 = Movers("Moving11", track);
        bench.MovingObj12 = Movers("Moving12", track);
        bench.MovingObj21 = Movers("Moving21", track);
        bench.MovingObj22 = Movers("Moving22", track);
        bench.MovingObj23 = Movers("Moving23", track);
        bench.Sliders = Enumerable.Range(0, 6).Select(i => Ui.Add<Slider>("Slider" + i, track)).ToArray();
        // Each of the six sliders gets a child named Text.
        foreach (Slider slider in bench.Sliders) Ui.Text("Text", slider.transform);
        // stopNumber holds eighteen values that start at 0 and end at int.MaxValue, so no int lies
        // above its last entry. stopNumber2 holds fourteen values that end at float.MaxValue.
        // Neither list is sorted: after the leading entries the values step up and down in turn,
        // for example 1000, 700, 3000, 2500.
        bench.stopNumber = new[] { 0, 1000, 700, 3000, 2500, 6000, 5000, 10000, 8000, 15000, 12000, 25000, 20000, 40000, 35000, 70000, 60000, int.MaxValue };
        bench.stopNumber2 = new[] { 0, 0.1f, 0, 4, 3, 8, 6, 15, 12, 30, 25, 60, 50, float.MaxValue };
        // This gives seven positions 60 units apart going down: i = 0 gives (0, 0) and i = 6 gives
        // (0, -360).
        bench.placesInScoreboard = Enumerable.Range(0, 7).Select(i => new Vector2(0, -60 * i)).ToArray();

        bench.RewardWindowAnim = Window("RewardWindow", canvas);
        Transform reward = bench.RewardWindowAnim.transform;
        // RewardWindow and RewardWindowAnim refer to the same object.
        bench.RewardWindow = reward.gameObject;
        bench.scoreboardtxt = Ui.Text("Scoreboard", reward);
        bench.RewardText = Ui.Text("Reward", reward);
        bench.RewardText2 = Ui.Text("Reward2", reward);
        bench.LeaderboardBar = Enumerable.Range(0, 6).Select(i => Bar(i, reward)).ToArray();
        // There are six CheckPC buttons, the same count as the leaderboard bars.
        bench.CheckPCButtons = Enumerable.Range(0, 6).Select(i => Ui.Add<Button>("CheckPC" + i, reward).gameObject).ToArray();

        bench.PCCheckWindowAnim = Window("PCCheckWindow", canvas);
        // PCCheck stores nothing in fields, so the window's parts are reached only by child
        // position, as PCCheck's comment lists.
        bench.PCCheckWindow = bench.PCCheckWindowAnim.gameObject;
        PCCheck(bench.PCCheckWindow.transform);

        // The AdManager and the Benchmark refer to each other through BenchScript and
        // AdManagerScript.
        AdManager ads = Ui.Add<AdManager>("AdManager", canvas);
        ads.BenchScript = bench;
        ads.AdNotLoaded = Ui.Hidden(Ui.Make("AdNotLoaded", canvas));
        bench.AdManagerScript = ads;

        // The menu is shared with the build screen and is built here under this scene's canvas.
        BuildScene.Menu(canvas);
    }

    static InfoTextAnim Window(string name, Transform parent)
    {
        InfoTextAnim window = Ui.ScaleWindow<InfoTextAnim>(name, parent);
        // A scale of (0, 0, 1) collapses x and y and keeps z at 1; each of the five windows of
        // this scene starts this way.
        window.transform.localScale = new Vector3(0, 0, 1);
        Ui.Hidden(window.gameObject);
        return window;
    }

    static Text[] Texts(string name, int count, Transform parent)
    {
        // The index is appended to the name, so Texts("Name", 5, p) gives Name0 to Name4, and a
        // count of 0 gives an empty array.
        return Enumerable.Range(0, count).Select(i => Ui.Text(name + i, parent)).ToArray();
    }

    static GameObject MiniGame(string name, Benchmark bench, Transform parent)
    {
        // Each mini-game's object goes through Ui.Hidden before the handler is added.
        GameObject game = Ui.Hidden(Ui.Make(name, parent));
        game.AddComponent<MiniGameHandler2>().BenchmarkScript = bench;
        return game;
    }

    static MovingBench[] Movers(string name, Transform parent)
    {
        // This always makes exactly two movers, named with 0 and 1 appended.
        return Enumerable.Range(0, 2).Select(i =>
        {
            GameObject mover = Ui.Make(name + i, parent);
            // Physics forces do not move a kinematic Rigidbody2D.
            mover.AddComponent<Rigidbody2D>().isKinematic = true;
            MovingBench bench = mover.AddComponent<MovingBench>();
            bench.movePos = new Vector2(1000, 0);
            return bench;
        }).ToArray();
    }

    // A leaderboard bar: its colour, then 1 the prize, 2 the name, 3 the score.
    static GameObject Bar(int place, Transform parent)
    {
        GameObject bar = Ui.Image("Bar" + place, parent).gameObject;
        // Place is made before the texts, so it takes child 0 and the three texts take children 1
        // to 3.
        Ui.Make("Place", bar.transform);
        foreach (string text in new[] { "Prize", "Name", "Score" }) Ui.Text(text, bar.transform);
        return bar;
    }

    // The opponent's PC: 0 its name, 1 budget and score, 2 the list of eleven parts; in each part 3 two values, 5 the picture and name.
    static void PCCheck(Transform window)
    {
        Ui.Text("Name", window);
        Transform totals = Ui.Make("Totals", window).transform;
        Ui.Text("Budget", totals);
        Ui.Text("Score", totals);
        // The list is the innermost Content, nested as Parts, then Viewport, then Content.
        Transform list = Ui.Make("Content", Ui.Make("Viewport", Ui.Make("Parts", window).transform).transform).transform;
        for (int i = 0; i < 11; i++)
        {
            Transform part = Ui.Make("Part" + i, list).transform;
            // Blank0 to Blank2 fill children 0 to 2, so Values lands at 3, Blank3 at 4 and Picture
            // at 5.
            for (int j = 0; j < 3; j++) Ui.Make("Blank" + j, part);
            Transform values = Ui.Make("Values", part).transform;
            Ui.Text("Value0", values);
            Ui.Text("Value1", values);
            Ui.Make("Blank3", part);
            Transform picture = Ui.Make("Picture", part).transform;
            Ui.Image("Image", picture);
            Ui.Text("Name", picture);
        }
    }

    // The chosen PC as RepresentPC2 draws it.
    static RepresentPC2 Picture(Transform parent)
    {
        RepresentPC2 pc = Ui.Add<RepresentPC2>("PC", parent);
        pc.EmptySprite = new Sprite("Empty");
        pc.CaseL = Ui.Image("CaseL", pc.transform);
        pc.CaseH = Ui.Image("CaseH", pc.transform);
        pc.CaseP = Ui.Image("CaseP", pc.transform);
        pc.Motherboard = Ui.Image("Motherboard", pc.transform);
        // The counts are ten CPU images, five socket images, four RAM groups and two GPU images.
        pc.CPUSockets = Ui.Images("CPU", 10, pc.transform);
        pc.SocketsUP = Ui.Images("SocketUp", 5, pc.transform);
        pc.RAMs = Ui.Images("RAMs", 4, pc.transform);
        // Each of the four RAM groups gets six RAM images, twenty-four in all.
        foreach (GameObject group in pc.RAMs) Ui.Images("RAM", 6, group.transform);
        pc.GPUs = Ui.Images("GPU", 2, pc.transform);
        return pc;
    }
}
