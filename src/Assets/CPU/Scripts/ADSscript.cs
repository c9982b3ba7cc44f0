/*
 * Rotates two banner ads, one for a graphics card and one for a processor, by sliding each panel
 * in and out along x. Start launches GPU(). Each coroutine fills its panel with the newest product
 * of the current brand released on or before the saved game date, waits 4 seconds, then parks the
 * other panel at x 2850 with empty text and clears its own move flag. Update reads the flags gp,
 * gpuMove, cpuMove and o every frame to move the panels toward x 958 or -973. On the handoff frame
 * it starts the other coroutine, so the two coroutines keep alternating while the object lives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class ADSscript : MonoBehaviour
{



    public GameObject gpuAD;
    public GameObject cpuAD;

    public GameObject prefabs;

    public GameObject[] gpuPrefabs;
    public GameObject[] cpuPrefabs;

    public Sprite rmdgpu, rmdcpu, nvidia, kintelis, ai;

    /// <summary>
    /// Maximum distance per second, in local units, for every MoveTowards call in Update.
    /// </summary>
    public int speed;


    /// <summary>
    /// True while that panel's coroutine sits in its 4-second wait, so Update slides the panel in
    /// toward x 958; the coroutine clears it afterwards, and Update then sends the panel out.
    /// </summary>
    bool gpuMove;
    bool cpuMove;




    /// <summary>
    /// True while the GPU ad is the current one; GPU() sets it and CPU() clears it, and it picks
    /// which half of Update runs.
    /// </summary>
    bool gp;

    /// <summary>
    /// Stays false until the first handoff, so until then neither outgoing-panel block moves
    /// anything and the CPU panel stays where the scene placed it.
    /// </summary>
    bool o; // ar dar nepradeta iki galo
    /// <summary>
    /// rmd and kintel flip after every successful search, so the brand alternates each cycle: rmd
    /// false admits RMD and AI GPU names, true admits RVIDIA; kintel false admits RMD CPUs, true
    /// admits Kintel.
    /// </summary>
    bool rmd;
    bool kintel;

    public Font nvidiaFont, kintelFont, rmdGpuFont, rmdCpuFont, aiGPUfont;


    /// <summary>
    /// StartCoroutine runs the new coroutine synchronously up to its first yield, and that code
    /// flips gp and sets its own move flag, so later in this same frame the opposite branch takes
    /// over and the start call is not repeated on the next frames.
    /// </summary>
    void Update() // pradeda judet kai pereina visa ekrana
    {
        if (gp)
        {
            if (gpuMove)
            {
                gpuAD.transform.localPosition = Vector2.MoveTowards(gpuAD.transform.localPosition, new Vector2(958, -404), Time.deltaTime * speed);
            }
            if (!gpuMove)
            {

                gpuAD.transform.localPosition = Vector2.MoveTowards(gpuAD.transform.localPosition, new Vector2(-973, -404), Time.deltaTime * speed); // desine rema
                cpuAD.transform.localPosition = Vector2.MoveTowards(cpuAD.transform.localPosition, new Vector2(958, -404), Time.deltaTime * speed);
                o = true;

                StartCoroutine(CPU());


            }
        }
        // Keeps pushing the GPU panel out toward -973 after a handoff; on the handoff frame it
        // gets a second step, because the block above has already moved it once.
        if (!gp && o)
        {

            gpuAD.transform.localPosition = Vector2.MoveTowards(gpuAD.transform.localPosition, new Vector2(-973, -404), Time.deltaTime * speed); // desine rema



        }
        if (!gp)
        {
            if (cpuMove)
            {
                cpuAD.transform.localPosition = Vector2.MoveTowards(cpuAD.transform.localPosition, new Vector2(958, -404), Time.deltaTime * speed);
            }
            if (!cpuMove)
            {

                cpuAD.transform.localPosition = Vector2.MoveTowards(cpuAD.transform.localPosition, new Vector2(-973, -404), Time.deltaTime * speed); // desine rema
                gpuAD.transform.localPosition = Vector2.MoveTowards(gpuAD.transform.localPosition, new Vector2(958, -404), Time.deltaTime * speed);
                o = true;

                StartCoroutine(GPU());


            }
        }
        if (gp && o)
        {

            cpuAD.transform.localPosition = Vector2.MoveTowards(cpuAD.transform.localPosition, new Vector2(-973, -404), Time.deltaTime * speed); // desine rema



        }
    }


    /// <summary>
    /// GPU() runs up to its first yield here, before the first Update, so gp and gpuMove are
    /// already set when Update first runs.
    /// </summary>
    void Start()
    {


        StartCoroutine(GPU()); // ijungus programa pradeda gpu
    }
    /// <summary>
    /// Finds the newest GPU of the current brand released on or before the saved date, appends its
    /// name to the GPU panel and styles it. After 4 seconds it parks the CPU panel and clears
    /// gpuMove, which starts the handoff in Update.
    /// </summary>
    IEnumerator GPU() // gpu reklamos
    {
        // MoveTowards lands exactly on its target, so this reset fires only if the CPU panel has
        // fully left. Otherwise the reset after the wait handles it.
        if (cpuAD.transform.localPosition.x == -973)
        {
            cpuAD.GetComponentInChildren<Text>().text = string.Empty;
            cpuAD.transform.localPosition = new Vector2(2850, -404); // desine saleje

        }
        gp = true;

        gpuMove = true;

        int diena = PlayerPrefs.GetInt("day");
        int menuo = PlayerPrefs.GetInt("month");
        int metai = PlayerPrefs.GetInt("year");
        bool yra = false; // netyciniai ekranai ikrenta
        bool yra2 = false; // ar jau nustate menesi timpa, nes kartais nera to menesio ir gali uzlust


        gpuPrefabs = prefabs.GetComponent<ItemPrefabs>().GPUPrefabs; // kad kodo nebutu per daug

        // Each pass checks one calendar day. If no prefab of the wanted brand was released on that
        // day, the date steps back one day and the pass repeats, so the loop ends only when a
        // match is found.
        while (!yra2) // randamas tekstas, jei nera to to timpo, tai atimamas menesis kol tekstas bus
        {
            // Index 0 of the prefab array is never checked.
            for (int i = 1; i < gpuPrefabs.Length; i++)
            {
                // Every prefab that matches the day and the brand is appended on its own line, so
                // two releases on the same day both appear.
                if (gpuPrefabs[i].GetComponent<ReleaseDate>().year == metai && gpuPrefabs[i].GetComponent<ReleaseDate>().month == menuo && gpuPrefabs[i].GetComponent<ReleaseDate>().day == diena)
                {

                    string trying = gpuPrefabs[i].GetComponentInChildren<Text>().text;


                    if (trying.StartsWith("RMD") && !rmd && trying.StartsWith("RMD"))
                    {
                        gpuAD.GetComponent<Image>().sprite = rmdgpu;
                        gpuAD.GetComponentInChildren<Text>().font = rmdGpuFont;
                        // Remove(0, 4) drops the brand and its trailing space, so "RMD Adeon 100"
                        // becomes "Adeon 100", which the Adeon check below then recognises.
                        string assigned = gpuPrefabs[i].GetComponentInChildren<Text>().text.Remove(0, 4);
                        gpuAD.GetComponentInChildren<Text>().text += assigned + "\n";
                        gpuAD.GetComponentInChildren<Text>().transform.localPosition = new Vector2(-12f, -36f);
                        gpuAD.GetComponentInChildren<Text>().fontSize = 96;
                        gpuAD.GetComponentInChildren<Text>().color = Color.white;

                        yra = true;
                    }
                    // AI names share the !rmd turn with RMD names, and Remove(0, 3) strips "AI ".
                    if (trying.StartsWith("AI") && !rmd)
                    {
                          gpuAD.GetComponent<Image>().sprite = ai;
                          gpuAD.GetComponentInChildren<Text>().font = aiGPUfont;
                        string assigned = gpuPrefabs[i].GetComponentInChildren<Text>().text.Remove(0, 3);
                        gpuAD.GetComponentInChildren<Text>().text += assigned + "\n";
                        gpuAD.GetComponentInChildren<Text>().transform.localPosition = new Vector2(-300f, -107f);
                        gpuAD.GetComponentInChildren<Text>().fontSize = 85;
                        gpuAD.GetComponentInChildren<Text>().color = new Color32(60,60,60,255);

                        yra = true;
                    }
                    // This branch sets only the sprite and font; the LeForce branch below sets
                    // placement, size and colour when the stripped name starts with LeForce.
                    if (trying.StartsWith("RVIDIA") && rmd)
                    {
                        gpuAD.GetComponent<Image>().sprite = nvidia;
                        gpuAD.GetComponentInChildren<Text>().font = nvidiaFont;
                        string assigned = gpuPrefabs[i].GetComponentInChildren<Text>().text.Remove(0, 7);
                        gpuAD.GetComponentInChildren<Text>().text += assigned + "\n";
                        yra = true;

                    }
                }
            }
            // This check reads the panel text after the scan and appends one tagline after the
            // last name line. Random.Range(0, 3) on ints returns 0, 1 or 2, so each case is
            // reachable.
            if (gpuAD.GetComponentInChildren<Text>().text.StartsWith("LeForce"))
            {
                gpuAD.GetComponentInChildren<Text>().transform.localPosition = new Vector2(-51f, -170f);
                gpuAD.GetComponentInChildren<Text>().fontSize = 75;
                gpuAD.GetComponentInChildren<Text>().color = new Color32(163, 255, 0, 255);
                switch (Random.Range(0, 3))
                {
                    case 0:
                        gpuAD.GetComponentInChildren<Text>().text += "is available now!";
                        break;
                    case 1:
                        gpuAD.GetComponentInChildren<Text>().text += "see the future";
                        break;
                    case 2:
                        gpuAD.GetComponentInChildren<Text>().text += "Just feel it";
                        break;
                }



            }
            else if (gpuAD.GetComponentInChildren<Text>().text.StartsWith("Adeon"))
            {
                // Adeon names keep the layout that the RMD branch set and only get a tagline.
                switch (Random.Range(0, 3))
                {
                    case 0:
                        gpuAD.GetComponentInChildren<Text>().text += "Join the red team";
                        break;
                    case 1:
                        gpuAD.GetComponentInChildren<Text>().text += "Master Quality";
                        break;
                    case 2:
                        gpuAD.GetComponentInChildren<Text>().text += "make a change";
                        break;

                }


            }






            // A match flips the brand for the next cycle and ends the search.
            if (yra)
            {
                rmd = !rmd;
                yra2 = true;

            }
            diena--;

            // Stepping back past day 1 moves to the last day of the previous month. For 1 January,
            // day becomes 0 and month becomes 0, so the year drops by one and the date becomes 31
            // December.
            if (diena == 0)
            {
                menuo--;
                if (menuo == 0)
                {
                    metai--;
                    menuo = 12;
                    diena = 31;

                }
                else
                  if (menuo == 1 || menuo == 3 || menuo == 5 || menuo == 7 || menuo == 8 || menuo == 10 || menuo == 12)
                {
                    diena = 31;
                }
                else if (menuo == 2)
                {
                    // Any year divisible by 4 is treated as a leap year here.
                    if (metai % 4 == 0)
                    {
                        diena = 29;
                    }
                    else
                    {
                        diena = 28;
                    }

                }
                else if (menuo == 4 || menuo == 6 || menuo == 9 || menuo == 11)
                {
                    diena = 30;
                }
            }



        }




        // The panel slides in during this wait. Afterwards the other panel, which is already out,
        // is parked at x 2850 with its text emptied, because its next fill appends with +=.
        yield return new WaitForSeconds(4);
        cpuAD.transform.localPosition = new Vector2(2850, -404);
        cpuAD.GetComponentInChildren<Text>().text = string.Empty;
        // Dropping the flag lets Update slide this panel out and start CPU().
        gpuMove = false;



    }
    /// <summary>
    /// Does for the CPU panel what GPU() does for the GPU panel: the same backward date search over
    /// CPUPrefabs, brands alternating through kintel, the same 4-second wait, and then the GPU
    /// panel is parked and cpuMove cleared.
    /// </summary>
    IEnumerator CPU()
    {
        if (gpuAD.transform.localPosition.x == -973)
        {
            gpuAD.GetComponentInChildren<Text>().text = string.Empty;
            gpuAD.transform.localPosition = new Vector2(2850, -404); // desine saleje

        }
        gp = false;
        cpuMove = true;

        int diena = PlayerPrefs.GetInt("day");
        int menuo = PlayerPrefs.GetInt("month");
        int metai = PlayerPrefs.GetInt("year");
        bool yra = false; // netyciniai ekranai ikrenta

        bool yra2 = false; // ar jau nustate menesi timpa, nes kartais nera to menesio ir gali uzlust

        cpuPrefabs = prefabs.GetComponent<ItemPrefabs>().CPUPrefabs; // kad kodo nebutu per daug

        while (!yra2) // randamas tekstas, jei nera to to timpo, tai atimamas menesis kol tekstas bus
        {
            for (int i = 1; i < cpuPrefabs.Length; i++)
            {
                if (cpuPrefabs[i].GetComponent<ReleaseDate>().year == metai && cpuPrefabs[i].GetComponent<ReleaseDate>().month == menuo && cpuPrefabs[i].GetComponent<ReleaseDate>().day == diena)
                {

                    string trying = cpuPrefabs[i].GetComponentInChildren<Text>().text;


                    // An RMD CPU is taken only on the !kintel turn and a Kintel one only on the
                    // kintel turn. Remove strips "RMD " or "Kintel ", which is 4 or 7 characters.
                    if (trying.StartsWith("RMD") && !kintel)
                    {
                        cpuAD.GetComponent<Image>().sprite = rmdcpu;
                        cpuAD.GetComponentInChildren<Text>().font = rmdCpuFont;
                        string assigned = cpuPrefabs[i].GetComponentInChildren<Text>().text.Remove(0, 4);
                        cpuAD.GetComponentInChildren<Text>().text += assigned + "\n";
                        yra = true;
                    }
                    else if (trying.StartsWith("Kintel") && kintel)
                    {
                        cpuAD.GetComponent<Image>().sprite = kintelis;
                        cpuAD.GetComponentInChildren<Text>().font = kintelFont;
                        string assigned = cpuPrefabs[i].GetComponentInChildren<Text>().text.Remove(0, 7);
                        cpuAD.GetComponentInChildren<Text>().text += assigned + "\n";
                        yra = true;

                    }
                }
            }
            // The layout depends on the stripped name: the first group gets blue text tilted -6
            // degrees, the second light grey text tilted +6 degrees, and each gets one random
            // tagline.
            if (cpuAD.GetComponentInChildren<Text>().text.StartsWith("Leceron") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("Lentium") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("Lexon") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("Lore"))
            {
                cpuAD.GetComponentInChildren<Text>().transform.localPosition = new Vector2(493, -65f);
                cpuAD.GetComponentInChildren<Text>().fontSize = 60;
                cpuAD.GetComponentInChildren<Text>().color = new Color32(32, 98, 167, 255);
                cpuAD.GetComponentInChildren<Text>().transform.eulerAngles = new Vector3(0, 0, -6);
                switch (Random.Range(0, 3))
                {
                    case 0:
                        cpuAD.GetComponentInChildren<Text>().text += "Feel the Power";
                        break;
                    case 1:
                        cpuAD.GetComponentInChildren<Text>().text += "The fastest";
                        break;
                    case 2:
                        cpuAD.GetComponentInChildren<Text>().text += "Amazing experience";
                        break;
                }


            }
            else if (cpuAD.GetComponentInChildren<Text>().text.StartsWith("Henom") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("Emprons") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("Lyzen") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("LX") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("Marathon"))
            {
                cpuAD.GetComponentInChildren<Text>().transform.localPosition = new Vector2(-284f, 64f);
                cpuAD.GetComponentInChildren<Text>().fontSize = 72;
                cpuAD.GetComponentInChildren<Text>().color = new Color32(238, 238, 238, 255);
                cpuAD.GetComponentInChildren<Text>().transform.eulerAngles = new Vector3(0, 0, 6);
                switch (Random.Range(0, 3))
                {
                    case 0:
                        cpuAD.GetComponentInChildren<Text>().text += "The Number 1";
                        break;
                    case 1:
                        cpuAD.GetComponentInChildren<Text>().text += "Outstanding performance";
                        break;
                    case 2:
                        cpuAD.GetComponentInChildren<Text>().text += "Get now!!!";
                        break;

                }


            }


            if (yra)
            {
                kintel = !kintel;
                yra2 = true;

            }
            diena--;


            if (diena == 0)
            {
                menuo--;
                if (menuo == 0)
                {
                    metai--;
                    menuo = 12;
                    diena = 31;

                }
                else
                    if (menuo == 1 || menuo == 3 || menuo == 5 || menuo == 7 || menuo == 8 || menuo == 10 || menuo == 12)
                {
                    diena = 31;
                }
                else if (menuo == 2)
                {
                    if (metai % 4 == 0)
                    {
                        diena = 29;
                    }
                    else
                    {
                        diena = 28;
                    }

                }
                else if (menuo == 4 || menuo == 6 || menuo == 9 || menuo == 11)
                {
                    diena = 30;
                }
            }

        }



        yield return new WaitForSeconds(4);
        gpuAD.transform.localPosition = new Vector2(2850, -404);
        gpuAD.GetComponentInChildren<Text>().text = string.Empty;
        cpuMove = false;
    }
}
