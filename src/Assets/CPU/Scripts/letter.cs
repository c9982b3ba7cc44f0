/*
 * Each letter item drives one shared detail panel. Clicked scales the panel open, passes its index
 * to SpawnLetters, and writes the message, payment, benchmark, deadline and any extra requirements
 * into text fields held by SpawnLetters. DeleteLetter hands removal to SpawnLetters and then
 * collapses the panel. Both references are looked up by object name, so every letter uses the same
 * panel and script.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class letter : MonoBehaviour, IPointerDownHandler
{
    bool isOpen;
    /// <summary>
    /// Static, so all letters share one panel and one SpawnLetters; each letter's Awake assigns
    /// them again.
    /// </summary>
    static RectTransform container;
    static SpawnLetters SpawnLettersScript;


    public int thisLetterID;
    public int thisLetterindex;
    public string message;

    public int reward;
    public int minBench;
    public string until;
    public int moreRequests1;
    public int moreRequests2;
    public int moreRequests3;
    Button letterContent;
    void Awake()
    {
        container = GameObject.Find("LetterContent").transform.GetComponent<RectTransform>();
        SpawnLettersScript = GameObject.Find("SpawnLetters").GetComponent<SpawnLetters>();

    }


    /// <summary>
    /// Collapses the shared panel by setting its vertical scale to 0 instead of deactivating it;
    /// Clicked reopens it with scale 1.
    /// </summary>
    public void CloseLetter()
    {
        Vector3 scale = container.localScale;
        scale.y = 0f;
        container.localScale = scale;
    }

    public void Clicked()
    {
        // All three extra-request rows are hidden first so that rows from a previously opened
        // letter do not stay visible; each row is shown again only if this letter's value is
        // nonzero.
        SpawnLettersScript.MoreRequests1txt.transform.parent.gameObject.SetActive(false);
        SpawnLettersScript.MoreRequests2txt.transform.parent.gameObject.SetActive(false);
        SpawnLettersScript.MoreRequests3txt.transform.parent.gameObject.SetActive(false);
        Vector3 scale = container.localScale;
        scale.y = 1f;
        container.localScale = scale;
        SpawnLettersScript.ReadLetter(thisLetterindex);
        container.GetChild(0).GetComponent<Text>().text = message;
        SpawnLettersScript.rewardtxt.text = "I will pay: " + reward + " $";
        SpawnLettersScript.minBenchtxt.text = "Minimum benchmark score: " + minBench;
        SpawnLettersScript.untiltxt.text = "I need it untill: " + until;

        if (moreRequests1 != 0)
        {
            SpawnLettersScript.MoreRequests1txt.transform.parent.gameObject.SetActive(true);
            SpawnLettersScript.MoreRequests1txt.text = "Minimum GPU VRAM: " + moreRequests1 + " MB";
        }
        if (moreRequests2 != 0)
        {
            SpawnLettersScript.MoreRequests2txt.transform.parent.gameObject.SetActive(true);
            // The division is by 1000.0, so the fraction is kept: 3500 shows as 3.5.
            SpawnLettersScript.MoreRequests2txt.text = "Minimum CPU clock speed: " + moreRequests2 / 1000.0 + " Ghz";
        }
        if (moreRequests3 != 0)
        {
            SpawnLettersScript.MoreRequests3txt.transform.parent.gameObject.SetActive(true);
            // Values under 1000 show as GB. From 1000 up they are divided by 1000.0, so 2000 shows
            // as 2 TB and 1500 as 1.5 TB.
            if (moreRequests3 < 1000)
            {
                SpawnLettersScript.MoreRequests3txt.text = "Minimum DATA storage: " + moreRequests3 + " GB";
            }
            else
                SpawnLettersScript.MoreRequests3txt.text = "Minimum DATA storage: " + moreRequests3 / 1000.0 + " TB";
        }

        // For ID 100 the message written above is replaced by the shipment list, one stored
        // "parts1" entry per line, while the payment, benchmark and deadline lines stay as set.
        switch (thisLetterID)
        {
            case 100:
                container.GetChild(0).GetComponent<Text>().text = "Hi, your shipping is here. Take a look what we brought\n\n";
                for (int i = 0; i < PlayerPrefsX.GetStringArray("parts1").Length; i++)
                {
                    container.GetChild(0).GetComponent<Text>().text += PlayerPrefsX.GetStringArray("parts1")[i] + "\n";
                }
                isOpen = false;
                break;
            case 10:
                isOpen = false;
                break;
        }
    }

    public void DeleteLetter()
    {
        SpawnLettersScript.DeleteLetter(thisLetterindex);
        CloseLetter();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!isOpen)
        {
            isOpen = true;
        }
        else
        {
            isOpen = false;
        }
    }

    void OnApplicationQuit()
    {

    }
}
