/*
 * Keeps a shopping cart of computer parts in static parallel arrays, so every ebuy instance shares
 * one cart. ChoosePart reads the clicked listing and calls Cart, which adds a UI row and grows the
 * arrays. ChoosePart then fills the new slot and adds its price to the running total through
 * cashStackas. DestroyItem removes a row, shifts later entries down and renumbers their index
 * components. buyParts spends the total, turns each entry into a shipped Item and empties the
 * cart. Slot i of every array describes the same part, and kiek counts the filled slots.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;

public class ebuy : MonoBehaviour {
    private GraphicsCardInfo GPUInfo;
    private RAMInfo RAMInfo;
    private ProcessorInfo CPUInfo;
    public static MotherboardInfo MoboInfo;
    private PSUInfo PSUInfo;
    private DATAInfo DATAInfo;
    private Cash cashScript;

    /// <summary>
    /// Tag of each cart entry, such as "GPU" or "Mobo"; buyParts maps it to a category number.
    /// </summary>
    public static string[] dalys = new string[10];
    /// <summary>
    /// Price of each entry, read from the listing's Price component.
    /// </summary>
    public static double[] kaina = new double[10];
    /// <summary>
    /// Shipping days of each entry; the whole cart ships in the largest of these.
    /// </summary>
    public static int[] ship = new int[10];
    /// <summary>
    /// Part Index taken from the listing's info component, which buyParts treats as 1-based.
    /// </summary>
    static int[] cartParts = new int[10];
    /// <summary>
    /// Purchase date packed as year*10000+month*100+day.
    /// </summary>
    static int[] buyDate=new int[10];
    /// <summary>
    /// Cart row object for each entry, whose index component holds its slot.
    /// </summary>
    static GameObject[] dropDownButtons = new GameObject[10];
    Button cartObj;
    static GameObject drop;
    /// <summary>
    /// Number of filled slots; entries at kiek and above are not read.
    /// </summary>
    public static int kiek;

    static bool itIs = false;

    Dropdown down;

    static int moboCount = 0;
    static int cpuCount = 0;
    static int gpuCount = 0;
    static int ramCount = 0;
    static int dataCount = 0;
    static int psuCount = 0;

    static int[] moboIndex;
    static int[] cpuIndex;
    static int[] gpuIndex;
    static int[] ramIndex;
    static int[] dataIndex;
    static int[] psuIndex;

    /// <summary>
    /// Running total of the cart's prices, shown on the buy button and charged by buyParts.
    /// </summary>
    static double cashStack;
    public Shipping shippingScript;
    int limit;

    public int shipas;

    SpawnLetters spawnLettersScripts;
    int kiekLaisku= 0;

    static Dictionary<string, int> dj;

    // Use this for initialization
    void Start() {
        // The Cash component is looked up only in build index 4, so buyParts needs that scene.
        if (SceneManager.GetActiveScene().buildIndex == 4)
        {
            cashScript = GameObject.Find("Cash").GetComponent<Cash>();
        }
        // Statics outlive scene loads; an ebuy starting in the first half second of a level clears
        // the count and total, while the arrays keep their contents.
        if (Time.timeSinceLevelLoad < 0.5f)
        {
            kiek = 0;
            cashStack = 0;
        }
    }

    public void Cart(Text name, Text cost)
    {
        // Adds a row under the cart's second child and grows each parallel array by one, copying
        // the old contents. It registers the row at slot kiek before incrementing it, so the
        // caller fills that slot's data afterwards at kiek-1.
        cartObj = GameObject.Find("Cart").GetComponent<Button>();

        drop = Instantiate(GameObject.Find("item"), cartObj.transform.GetChild(1));
        drop.tag = "itemas";
        // Arrays grow by one on every add regardless of free space, so their length stays above
        // kiek.
        GameObject[] temp = new GameObject[dropDownButtons.Length + 1];
        string[] ktemp = new string[dalys.Length + 1];
        double[] ftemp = new double[kaina.Length + 1];
        int[] itemp = new int[ship.Length + 1];
        int[] temp2 = new int[cartParts.Length + 1];
        int[] temp3 = new int[buyDate.Length + 1];
        for (int x = 0; x < temp.Length - 1; x++)
        {
            temp[x] = dropDownButtons[x];
            temp2[x] = cartParts[x];
            ktemp[x] = dalys[x];
            ftemp[x] = kaina[x];
            itemp[x] = ship[x];
            temp3[x] = buyDate[x];
        }
        dropDownButtons = temp;
        cartParts = temp2;
        buyDate = temp3;
        kaina = ftemp;
        dalys = ktemp;
        ship = itemp;
        dropDownButtons[kiek] = drop;
        drop.GetComponent<index>().indeksas = kiek;

        kiek++;
        Text fin_name = drop.transform.GetChild(0).GetComponent<Text>();
        Text fin_cost = drop.transform.GetChild(1).GetComponent<Text>();
        fin_name.text = name.text;
        fin_cost.text = cost.text;

        Text obj_text = cartObj.transform.GetChild(0).GetComponent<Text>();
        // The cart button's first child shows the item count.
        obj_text.text = kiek.ToString();
    }

    /// <summary>
    /// Moves every entry after index one slot left, then copies into arrays one shorter. It reads
    /// kiek before DestroyItem decrements it, so kiek-1 entries survive. Shifted rows get their
    /// indeksas lowered to match: removing slot 1 of three moves slot 2 to 1 and sets its indeksas
    /// from 2 to 1.
    /// </summary>
    void DestroyPart(int index)
    {
        for (int i = index; i < kiek - 1; i++)
        {
            dropDownButtons[i] = dropDownButtons[i + 1];
            cartParts[i] = cartParts[i + 1];
            buyDate[i] = buyDate[i + 1];
            dalys[i] = dalys[i + 1];
            kaina[i] = kaina[i + 1];
            ship[i] = ship[i + 1];
        }
        GameObject[] temp = new GameObject[dropDownButtons.Length - 1];
        string[] ktemp = new string[dalys.Length-1];
        double[] ftemp = new double[kaina.Length-1];
        int[] itemp = new int[ship.Length - 1];
        int[] temp2 = new int[cartParts.Length - 1];
        int[] temp3 = new int[buyDate.Length - 1];
        for (int x = 0; x < kiek - 1; x++)
        {
            temp[x] = dropDownButtons[x];
            temp2[x] = cartParts[x];
            temp3[x] = buyDate[x];
            ktemp[x] = dalys[x];
            ftemp[x] = kaina[x];
            itemp[x] = ship[x];
        }
        dropDownButtons = temp;
        cartParts = temp2;
        buyDate = temp3;
        kaina = ftemp;
        dalys = ktemp;
        ship = itemp;
        for (int x = index; x < kiek - 1; x++)
        {
            dropDownButtons[x].GetComponent<index>().indeksas--;
        }
    }

    public void DestroyItem(GameObject part)
    {
        // Unity's Destroy takes effect at the end of the frame, so part's index component can
        // still be read below.
        Destroy(part);
        cartObj = GameObject.Find("Cart").GetComponent<Button>();
        Text obj_text = cartObj.transform.GetChild(0).GetComponent<Text>();
        // The total is lowered here because cashStackasMinus only redraws the text.
        cashStack -= kaina[part.GetComponent<index>().indeksas];
        DestroyPart(part.GetComponent<index>().indeksas);
        kiek--;
        cashStackasMinus();
        obj_text.text = kiek.ToString();
        // An emptied cart gets fresh ten-slot arrays and is marked closed.
        if (kiek== 0)
        {
            dropDownButtons = new GameObject[10];
            cartParts = new int[10];
            cartObj = GameObject.Find("Cart").GetComponent<Button>();
            cartObj.GetComponent<cart>().isOpen = false;
        }
    }

    public void ChoosePart(GameObject Part)
    {
        // No defaults here, so a missing key gives 0 and a packed date of 0; buyParts falls back
        // to 2009-01-01 instead.
        int fin_year = PlayerPrefs.GetInt("year");
        int fin_month = PlayerPrefs.GetInt("month");
        int fin_day = PlayerPrefs.GetInt("day");
        
        // The cart holds at most ten parts.
        if (kiek < 10)
        {
            // The listing's sixth child carries the part tag and info component; the name and cost
            // texts are its siblings at children 1 and 4.
            Part = Part.transform.parent.GetChild(5).gameObject;
            Text name = Part.transform.parent.GetChild(1).GetComponent<Text>();
            Text cost = Part.transform.parent.GetChild(4).GetComponent<Text>();
            // Cart has already incremented kiek, so the new entry's slot is kiek-1.
            Cart(name, cost);
            Text pirk = GameObject.Find("pirk").transform.GetChild(0).GetComponent<Text>();
            switch (Part.transform.tag)
            {
                case "Mobo":
                    cartParts[kiek - 1] = Part.GetComponent<MotherboardInfo>().Index;
                    // Packed date example: year 2010, month 3, day 7 gives 20100307.
                    buyDate[kiek - 1] =  fin_year*10000+fin_month*100+ fin_day;
                    dalys[kiek - 1] = Part.transform.tag;
                    // Price and shipping come from this button's parent, not from Part.
                    kaina[kiek - 1] = transform.parent.GetComponentInChildren<Price>().price;
                    ship[kiek - 1] = transform.parent.GetComponentInChildren<Shipping>().howLong;
                    break;
                case "CPU":
                    Debug.Log("Kiek: "+kiek);
                    cartParts[kiek - 1] = Part.GetComponent<ProcessorInfo>().Index;
                    buyDate[kiek - 1] = fin_year * 10000 + fin_month * 100 + fin_day;
                    dalys[kiek - 1] = Part.transform.tag;
                    kaina[kiek - 1] = transform.parent.GetComponentInChildren<Price>().price;
                    ship[kiek - 1] = transform.parent.GetComponentInChildren<Shipping>().howLong; ;
                    Debug.Log("Index: "+ Part.GetComponent<ProcessorInfo>().Index);
                    break;
                case "GPU":
                    cartParts[kiek - 1] = Part.GetComponent<GraphicsCardInfo>().Index;
                    buyDate[kiek - 1] = fin_year * 10000 + fin_month * 100 + fin_day;
                    dalys[kiek - 1] = Part.transform.tag;
                    kaina[kiek - 1] = transform.parent.GetComponentInChildren<Price>().price;
                    ship[kiek - 1] = transform.parent.GetComponentInChildren<Shipping>().howLong;
                    break;
                case "PSU":
                    cartParts[kiek - 1] = Part.GetComponent<PSUInfo>().Index;
                    buyDate[kiek - 1] = fin_year * 10000 + fin_month * 100 + fin_day;
                    dalys[kiek - 1] = Part.transform.tag;
                    kaina[kiek - 1] = transform.parent.GetComponentInChildren<Price>().price;
                    ship[kiek - 1] = transform.parent.GetComponentInChildren<Shipping>().howLong;
                    break;
                case "RAM":
                    cartParts[kiek - 1] = Part.GetComponent<RAMInfo>().Index;
                    buyDate[kiek - 1] = fin_year * 10000 + fin_month * 100 + fin_day;
                    dalys[kiek - 1] = Part.transform.tag;
                    kaina[kiek - 1] = transform.parent.GetComponentInChildren<Price>().price;
                    ship[kiek - 1] = transform.parent.GetComponentInChildren<Shipping>().howLong;
                    break;
                case "DATA":
                    cartParts[kiek - 1] = Part.GetComponent<DATAInfo>().Index;
                    buyDate[kiek - 1] = fin_year * 10000 + fin_month * 100 + fin_day;
                    dalys[kiek - 1] = Part.transform.tag;
                    kaina[kiek - 1] = transform.parent.GetComponentInChildren<Price>().price;
                    ship[kiek - 1] = transform.parent.GetComponentInChildren<Shipping>().howLong;
                    break;
            }
            // Adds the new entry's price to the total and redraws the buy button.
            cashStackas();
        }
    }

 public void buyParts()
    {
        // The purchase goes through only when the cash covers the whole total; otherwise nothing
        // changes.
        if (cashScript.cash >= cashStack)
        {
            Text[] nameTexts = new Text[kiek];
            string[] names = new string[kiek];
            int type = 0;
            int fin_year = PlayerPrefs.GetInt("year", 2009);
            int fin_month = PlayerPrefs.GetInt("month", 1);
            int fin_day = PlayerPrefs.GetInt("day", 1);
            for (int i = 0; i < kiek; i++)
            {
                // The tag picks the category list in AllItems.allItems: GPU 0, RAM 1, Mobo 2, DATA
                // 3, PSU 4, CPU 5, CASE 6.
                switch (dalys[i])
                {
                    case "GPU":
                        type = 0;
                        break;
                    case "RAM":
                        type = 1;
                        break;
                    case "Mobo":
                        type = 2;
                        break;
                    case "DATA":
                        type = 3;
                        break;
                    case "PSU":
                        type = 4;
                        break;
                    case "CPU":
                        type = 5;
                        break;
                    case "CASE":
                        type = 6;
                        break;
                }

                // cartParts holds 1-based indices, hence the -1.
                Item item = Instantiate(AllItems.instance.allItems[type][cartParts[i] - 1]);
                // The price is truncated to an int.
                item.boughtPrice = (int)kaina[i];
                item.buyDate = fin_year * 10000 + fin_month * 100 + fin_day;
                // Every item gets the same shipping time, the longest among the cart's entries.
                item.shipmentTime = AddShipping();
                AllItems.instance.ItemsInShippment.Add(item);

                if (i < kiek)
                {
                    nameTexts[i] = dropDownButtons[i].transform.GetChild(0).GetComponent<Text>();
                    names[i] = nameTexts[i].text;
                }
            }

            cashScript.cash -= cashStack;
            PlayerPrefs.SetFloat("money", (float)cashScript.cash);
            cashScript.RefreshCash();
            // Rows are found by the itemas tag set in Cart, and the first kiek of them are
            // destroyed.
            GameObject[] tagai = GameObject.FindGameObjectsWithTag("itemas");
            for (int i = 0; i < kiek; i++)
            {
                Destroy(tagai[i]);
            }
            cartObj = GameObject.Find("Cart").GetComponent<Button>();
            Text obj_text = cartObj.transform.GetChild(0).GetComponent<Text>();
            kiek = 0;
            obj_text.text = kiek.ToString();
            dropDownButtons = new GameObject[10];
            cartParts = new int[10];
            buyDate = new int[10];
            dalys = new string[10];
            kaina = new double[10];
            ship = new int[10];
            dropDownButtons = new GameObject[10];
            cartObj = GameObject.Find("Cart").GetComponent<Button>();
            cartObj.GetComponent<cart>().isOpen = false;
            // The total is cleared before cashStackasMinus, which with kiek 0 blanks the buy
            // button text.
            cashStack = 0;
            cashStackasMinus();
            // Marks a purchase in PlayerPrefs and persists the shipment list.
            PlayerPrefsX.SetBool("bought", true);
            AllItems.instance.SaveShippment();
        }
    }

    /// <summary>
    /// Adds only the last entry's price, so it must run exactly once after each add; calling it
    /// twice counts that part twice.
    /// </summary>
    public void cashStackas() {
        Text cashText = GameObject.Find("pirk").transform.GetChild(0).GetComponent<Text>();

        if (kiek == 0)
            cashText.text = string.Empty;
        else
        {
            cashStack += kaina[kiek - 1];
            cashText.text = "Buy for " + cashStack.ToString() + "$\n\nShipping " + AddShipping()+ " days";
        }
    }
    /// <summary>
    /// Redraws the buy button from the current total without changing it.
    /// </summary>
    public void cashStackasMinus()
    {
        Text cashText = GameObject.Find("pirk").transform.GetChild(0).GetComponent<Text>();
        if (kiek == 0)
            cashText.text = string.Empty;
        else
        {
            cashText.text = "Buy for " + cashStack.ToString() + "$\n\nShipping " + AddShipping() + " days";
        }
    }

    /// <summary>
    /// Returns the largest shipping time among the kiek entries and also stores it in shipas: with
    /// 3, 7 and 5 days it returns 7. With an empty cart it returns ship[0].
    /// </summary>
    int AddShipping()
    {
        shipas = ship[0];
        for (int i = 0; i < kiek; i++)
        {
            if (shipas<ship[i])
            {
                shipas = ship[i];
            }
        }
        return shipas;
    }
}
