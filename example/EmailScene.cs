/*
 * Builds the e-mail scene, scene 5: a SpawnLetters component with its letter prefab, its list
 * parent and a letter-content panel. The panel holds the texts, the PC dropdown and the outcome
 * marks the component fills. Letter and Request each return one piece, and the colours are set
 * last.
 */
using UnityEngine;
using UnityEngine.UI;

// Scene 5, the e-mail orders: the objects, children and fields that its scripts read.
public static class EmailScene
{
    public static void Build()
    {
        new GameObject("AllItems").AddComponent<AllItems>();
        Transform canvas = new GameObject("Canvas").transform;

        SpawnLetters letters = Ui.Add<SpawnLetters>("SpawnLetters", canvas);
        letters.ItemPref = Parts.ItemPrefabs().GetComponent<ItemPrefabs>();
        // The same thirteen-entry month table as the calendar's, with 0 at index 0.
        letters.monthExample = new[] { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        letters.LetterPrefab = Letter();
        // Letters are placed under the nested Letters, Viewport and Content objects.
        letters.transformParent = Ui.Make("Content", Ui.Make("Viewport", Ui.Make("Letters", canvas).transform).transform).transform;
        letters.maxLetters = Ui.Text("LetterCount", canvas);

        Transform content = Ui.Make("LetterContent", canvas).transform;
        // The content panel starts collapsed vertically, with a y-scale of 0.
        content.localScale = new Vector3(1, 0, 1);
        // Message is not stored in any field, and it is child 0 of the content.
        Ui.Text("Message", content);
        letters.rewardtxt = Ui.Text("Reward", content);
        letters.minBenchtxt = Ui.Text("MinBench", content);
        letters.untiltxt = Ui.Text("Until", content);
        // Each request row goes through Ui.Hidden, and only its Text is stored.
        letters.MoreRequests1txt = Request("GPURequest", content);
        letters.MoreRequests2txt = Request("CPURequest", content);
        letters.MoreRequests3txt = Request("DATARequest", content);

        letters.SellPC = Ui.Make("SellPC", content);
        Transform sell = letters.SellPC.transform;
        letters.PCSelection = Ui.Add<Dropdown>("PCSelection", sell);
        letters.ConfirmButton = Ui.Add<Button>("Confirm", sell);
        letters.Notifytxt = Ui.Text("Notify", sell);
        letters.YourScoreTxt = Ui.Text("YourScore", sell);
        // The Completed and Failed marks both go through Ui.Hidden.
        letters.Completed = Ui.Hidden(Ui.Make("Completed", content));
        letters.Failed = Ui.Hidden(Ui.Make("Failed", content));

        letters.ReadColor = Color.white;
        letters.UnreadColor = new Color(1, 0.9f, 0.6f);
        letters.RedColor = Color.red;
        letters.GreenColor = Color.green;
        letters.BlackColor = Color.black;

        Ui.Add<Exit>("Exit", canvas);
        Ui.Image("Home", canvas).gameObject.AddComponent<Button>();
    }

    // A letter in the list: its background, child 0 the heading.
    static GameObject Letter()
    {
        // The letter is made without a parent and is returned through Loop.Asset, carrying the
        // lowercase letter component.
        GameObject letter = new GameObject("Letter");
        letter.AddComponent<Image>();
        letter.AddComponent<letter>();
        Ui.Text("From", letter.transform);
        return Loop.Asset(letter);
    }

    // An extra requirement's text, in the row that Clicked shows or hides.
    static Text Request(string name, Transform parent)
    {
        return Ui.Text("Text", Ui.Hidden(Ui.Make(name, parent)).transform);
    }
}
