/*
 * Builds the events scene, scene 6: an eventSpawner with its list parent, an event-entry prefab,
 * the thirteen-entry month table and five logos, plus an exit and a home button.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Scene 6, the events: the special benches of this month and the coming year, and the way home.
public static class EventsScene
{
    public static void Build()
    {
        new GameObject("AllItems").AddComponent<AllItems>();
        Transform canvas = new GameObject("Canvas").transform;

        eventSpawner spawner = Ui.Add<eventSpawner>("EventSpawner", canvas);
        // The list's Content sits under a Viewport placed directly on the canvas.
        spawner.transformParent = Ui.Make("Content", Ui.Make("Viewport", canvas).transform).transform;
        GameObject entry = new GameObject("Event");
        // In the entry, Logo is child 0 and Date is child 1.
        Ui.Image("Logo", entry.transform);
        Ui.Text("Date", entry.transform);
        spawner.eventas = Loop.Asset(entry);
        spawner.MonthExample = new[] { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        spawner.Logos = Enumerable.Range(0, 5).Select(i => new Sprite("EventLogo" + i)).ToArray();

        Ui.Add<Exit>("Exit", canvas);
        Ui.Image("Home", canvas).gameObject.AddComponent<Button>();
    }
}
