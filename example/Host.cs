/*
 * Registers each scene index with its builder, loads scenes, and reads the build screen's texts
 * into a report. Register must run before loading, so that each index has a builder. BuildScreen
 * assumes scene 0 is loaded and walks the children that BuildScene made.
 */
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The engine's part: the scenes' builders, the script order, loading a scene and what the build screen shows.
public static class Host
{
    /// <summary>
    /// One frame at 60 per second.
    /// </summary>
    public const float Frame = 1 / 60f;

    public static void Register()
    {
        Loop.Scene(0, BuildScene.Build);
        Loop.Scene(1, StoreScene.Build);
        Loop.Scene(2, BenchmarkScene.Build);
        Loop.Scene(3, WebScene.Build);
        Loop.Scene(4, EshopScene.Build);
        Loop.Scene(5, EmailScene.Build);
        Loop.Scene(6, EventsScene.Build);
        Loop.Scene(PartTestScene.Index, PartTestScene.Build);
        // Date gets order -1, the only order set here.
        Loop.Order(typeof(Date), -1);
    }

    public static void Load(int scene)
    {
        // LoadScene does not finish within this call but on the following frame.
        SceneManager.LoadScene(scene);
        Loop.Frame(Frame);
    }

    public static T Find<T>(string name)
    {
        // GameObject.Find finds only active objects and returns null when none matches, in which
        // case GetComponent throws.
        return GameObject.Find(name).GetComponent<T>();
    }

    public static string BuildScreen()
    {
        StringBuilder screen = new StringBuilder();
        screen.AppendLine("Date: " + Find<Date>("Date").yearText.text);
        screen.AppendLine("Cash: " + Find<Cash>("Cash").cashText.text);
        screen.AppendLine("Crates: " + Find<UnboxManager>("UnboxManager").CrateCountTxt.text);
        Inventory inventory = Find<Inventory>("InventoryManager");
        string[] windows = { "GPU", "RAM", "Motherboard", "Storage", "PSU", "CPU", "Case" };
        for (int i = 0; i < windows.Length; i++)
        {
            // Only indexes 0 to 6 are read, so the five repeated RAM entries of ItemWindows are
            // skipped; each path runs Viewport, then Content.
            Transform content = inventory.ItemWindows[i].transform.GetChild(0).GetChild(0);
            // Child 1 of each inventory button holds its ItemFrame; an empty window prints as "-".
            string[] parts = content.Cast<Transform>().Select(b => b.GetChild(1).GetComponent<ItemFrame>().item.name).ToArray();
            screen.AppendLine(windows[i] + " inventory: " + (parts.Length == 0 ? "-" : string.Join(", ", parts)));
        }
        for (int pc = 0; pc < 3; pc++)
        {
            // PCs 0 to 2 are printed as PC 1 to 3.
            screen.AppendLine("PC " + (pc + 1) + ": Build Budget: " + AllItems.instance.buildBudget[pc] + ", Build Power: " + AllItems.instance.buildPower[pc]);
        }
        return screen.ToString();
    }
}
