/*
 * Builds the parts-table scene in code: a Canvas holding a PartTest component fed with the game's
 * item prefabs, a Content object under a Viewport for its list, one row template each for GPUs,
 * CPUs and RAM, and the category and sort dropdowns with year, month and day fields. Row builds
 * every template from the same five common texts plus six category columns, so all three share one
 * child layout.
 */
using UnityEngine;
using UnityEngine.UI;

// The PartTest scene, the developers' parts table: kept apart from the game's scenes 0-6.
public static class PartTestScene
{
    public const int Index = 100;

    static readonly string[] Columns = { "Name", "Price", "Power", "Index", "Score" };

    public static void Build()
    {
        Transform canvas = new GameObject("Canvas").transform;
        PartTest table = Ui.Add<PartTest>("PartTest", canvas);
        table.ItemPrefs = Parts.ItemPrefabs().GetComponent<ItemPrefabs>();
        table.content = Ui.Make("Content", Ui.Make("Viewport", canvas).transform);
        table.ListItems = new GameObject[0];
        // Each template passes six spec names, which fill children 7-12; a seventh name would push
        // Watts from child 13 to 14.
        table.ItemPrefab = Row("GPURow", "FPS", "VRAM", "ClockSpeed", "ShaderCores", "Bandwidth", "MemoryType");
        table.ItemPrefab1 = Row("CPURow", "FPS", "Cores", "ClockSpeed", "Socket", "TurboBoost", "Hyperthreading");
        table.ItemPrefab2 = Row("RAMRow", "PerfIncrease", "Capacity", "Frequency", "Type", "PerfIncreaseToPC", "PerfIncreaseReadable");
        Ui.Add<Dropdown>("Category", canvas);
        Ui.Add<Dropdown>("SortType", canvas);
        foreach (string field in new[] { "Year", "Month", "Day" }) Ui.Add<InputField>(field, canvas);
    }

    // A row of the table: 0 background, 1 picture, 2-6 name, price, power, index, score, 7-12 the category's columns, 13 watts.
    static GameObject Row(string name, params string[] specs)
    {
        GameObject row = new GameObject(name);
        Ui.Image("Background", row.transform);
        Ui.Image("Picture", row.transform);
        // The order of these calls sets the child indices the row layout relies on.
        foreach (string column in Columns) Ui.Text(column, row.transform);
        foreach (string column in specs) Ui.Text(column, row.transform);
        Ui.Text("Watts", row.transform);
        return Loop.Asset(row);
    }
}
