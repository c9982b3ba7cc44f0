/*
 * Shows the specs of a store item the player picks and lets them buy it. SpecInfo keeps the
 * clicked button and its item in fields. It fills label and value text pairs according to the
 * item's type, then plays the window animations. Buy reads those same fields, so SpecInfo must run
 * before it. A purchase moves the item from the stock lists to the boxes list, writes the new
 * balance to PlayerPrefs, saves both lists, tells the shop list and closes the store.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Buying : MonoBehaviour // is here to save space and not to give it another script
{
    /// <summary>
    /// Label texts here and value texts in PartSpecstext2 are paired by index. SpecInfo uses
    /// indexes 0 to 4, so both arrays need at least five entries. A row is shown or hidden through
    /// the text's parent object.
    /// </summary>
    public Text[] PartSpecstext;
    public Text[] PartSpecstext2;
    public Cash cashScript;
    public Store storeScript;

    public MoveTowards windowAnim;

    public Store StoreScript;

    public InfoTextAnim specsTextAnim;
    public InfoTextAnim specsTextAnim2;

    public ShopScrollList ShopSpawnScript;

    private GameObject Part;

    private bool partSelected;

    private GameObject buyButton;
    public GameObject ItemFrame;

    /// <summary>
    /// Set by SpecInfo and read by Buy, so they stay null until an item has been selected.
    /// </summary>
    private Item SelectedItem;
    private GameObject SelectedButton;

    /// <summary>
    /// The button must have an ItemFrame on its first child. The buy button is taken as the first
    /// child of the button's grandparent, so this depends on the hierarchy order.
    /// </summary>
    public void SpecInfo(GameObject button)
    {
        //shows basic information about the item being selected

        SelectedItem = button.transform.GetChild(0).GetComponent<ItemFrame>().item;
        SelectedButton = button;

        // The case views are hidden first, so only case 6 in the switch below turns them back on.
        ItemFrame.transform.GetChild(0).gameObject.SetActive(false); //case front
        ItemFrame.transform.GetChild(1).gameObject.SetActive(false); //case side

        // Every row is made visible again, because an earlier item may have hidden some. For
        // example, RAM hides rows 3 and 4. Each case below then hides the rows it does not fill.
        for (int i = 0; i < 5; i++)
        {
            PartSpecstext[i].transform.parent.gameObject.SetActive(true);
            PartSpecstext2[i].transform.parent.gameObject.SetActive(true);
        }

        buyButton = button.transform.parent.parent.GetChild(0).gameObject;
        buyButton.SetActive(true);



        // This reads the same item as SelectedItem. Refreshing the price before writing the cost
        // text means the shown price is the one Buy later compares against cash.
        Item item = button.transform.GetChild(0).GetComponent<ItemFrame>().item;
        item.GetNewerPrice(); //make sure it's up to date

        // The cost text is found by child position (child 6, then its child 1), so reordering the
        // window's children breaks this line.
        Text costText = windowAnim.gameObject.transform.GetChild(6).GetChild(1).GetComponent<Text>();
        costText.text = "Cost: " + item.currentPrice;

        ItemFrame.GetComponent<UnityEngine.UI.Image>().sprite = item.sprite;

        // Each case also checks the item's runtime class. If type and class disagree, the rows
        // keep the text from the previous item. Case 6 casts with no check, so a type 6 item must
        // be a PCCASE.
        switch (item.type)
        {
            case 0: //GPU
                if (item is GPU)
                {
                    GPU gpu = (GPU)item;
                    PartSpecstext[0].text = "VRAM: ";
                    PartSpecstext2[0].text = gpu.VRAM.ToString() + " MB";

                    PartSpecstext[1].text = "Clock speed: ";
                    PartSpecstext2[1].text = gpu.ClockSpeed.ToString() + " MHz";

                    PartSpecstext[2].text = "Shader cores: ";
                    PartSpecstext2[2].text = gpu.ShaderCores.ToString();

                    PartSpecstext[3].text = "Bandwith: ";
                    PartSpecstext2[3].text = gpu.Bandwidth + " GB/s";

                    PartSpecstext[4].text = "Memory type: ";
                    PartSpecstext2[4].text = gpu.MemoryType.ToString();
                }
                break;

            case 1: //RAM
                if (item is RAM)
                {
                    RAM ram = (RAM)item;
                    // RAM fills only rows 0 to 2.
                    PartSpecstext[3].transform.parent.gameObject.SetActive(false); 
                    PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
                    PartSpecstext[4].transform.parent.gameObject.SetActive(false); 
                    PartSpecstext2[4].transform.parent.gameObject.SetActive(false);

                    PartSpecstext[0].text = "Type: ";
                    PartSpecstext2[0].text = ram.Type.ToString();

                    PartSpecstext[1].text = "Capacity: ";
                    PartSpecstext2[1].text = ram.Capacity.ToString() + " GB";

                    PartSpecstext[2].text = "Frequency: ";
                    PartSpecstext2[2].text =  ram.Frequency.ToString() + " MHz";
                }
                break;

            case 2: //MOBO
                if (item is MOBO)
                {
                    MOBO mobo = (MOBO)item;

                    PartSpecstext[0].text = "Overclock Boost: ";
                    if (mobo.CPUOverclocking)
                    {
                        PartSpecstext2[0].text = "+";
                    }
                    else
                    {
                        PartSpecstext2[0].text = "-";
                    }

                    PartSpecstext[1].text = "CPU Socket: ";
                    PartSpecstext2[1].text = mobo.CPUSocket.ToString();

                    PartSpecstext[2].text = "DIMMs: ";
                    PartSpecstext2[2].text = mobo.DIMMs.ToString();

                    PartSpecstext[3].text = "DIMM type: ";
                    PartSpecstext2[3].text = mobo.DIMMType.ToString();

                    PartSpecstext[4].text = "SATA: ";
                    PartSpecstext2[4].text = mobo.SATA.ToString();
                }
                break;
                
            case 3: //HDD
                if (item is DATA)
                {
                    DATA hdd = (DATA)item;

                    PartSpecstext[0].text = "Type: ";
                    PartSpecstext2[0].text = hdd.Type.ToString();

                    PartSpecstext[1].text = "Storage: ";
                    // The flag only picks the unit; the number is shown as stored. Storage 500
                    // with the flag set gives "500 GB", and 2 with it clear gives "2 TB".
                    if (hdd.StorageInGB)
                    {
                        PartSpecstext2[1].text = hdd.Storage.ToString() + " GB";
                    }
                    else
                    {
                        PartSpecstext2[1].text = hdd.Storage.ToString() + " TB";
                    }

                    PartSpecstext[2].text = "Speed: ";
                    // This is an exact, case-sensitive string match. Any other type, including a
                    // differently cased "hdd", is shown in Mb/s.
                    if (hdd.Type == "HDD")
                    {
                        PartSpecstext2[2].text = hdd.Speed.ToString() + " RPM";
                    }
                    else
                    {
                        PartSpecstext2[2].text = hdd.Speed.ToString() + " Mb/s";
                    }


                    PartSpecstext[3].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
                    PartSpecstext[4].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
                }
                break;

            case 4: //PSU
                if (item is PSU)
                {
                    PSU psu = (PSU)item;

                    // A PSU shows only row 0, its power.
                    PartSpecstext[1].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[1].transform.parent.gameObject.SetActive(false);
                    PartSpecstext[2].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[2].transform.parent.gameObject.SetActive(false);
                    PartSpecstext[3].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
                    PartSpecstext[4].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[4].transform.parent.gameObject.SetActive(false);

                    PartSpecstext[0].text = "Power: ";
                    PartSpecstext2[0].text = psu.power + " W";
                }
                break;

            case 5: //CPU
                if (item is CPU)
                {
                    CPU cpu = (CPU)item;
                    PartSpecstext[0].text = "Hyperthreading: ";
                    if (cpu.Hyperthreading)
                    {
                        PartSpecstext2[0].text = "+";
                    }
                    else
                    {
                        PartSpecstext2[0].text = "-";
                    }

                    PartSpecstext[1].text = "Turbo boost: ";
                    if (cpu.TurboBoost)
                    {
                        PartSpecstext2[1].text = "+";
                    }
                    else
                    {
                        PartSpecstext2[1].text = "-";
                    }

                    PartSpecstext[2].text = "Cores: ";
                    PartSpecstext2[2].text = cpu.Cores.ToString();

                    PartSpecstext[3].text = "Clock speed: ";
                    PartSpecstext2[3].text = cpu.ClockSpeed.ToString() +" GHz";

                    PartSpecstext[4].text = "Socket: ";
                    PartSpecstext2[4].text = cpu.Socket.ToString();
                }
                break;

            case 6: //Case
                // A case shows no spec rows. It shows its front and side images instead, on top of
                // the main sprite.
                PartSpecstext[0].transform.parent.gameObject.SetActive(false);
                PartSpecstext2[0].transform.parent.gameObject.SetActive(false);
                PartSpecstext[1].transform.parent.gameObject.SetActive(false);
                PartSpecstext2[1].transform.parent.gameObject.SetActive(false);
                PartSpecstext[2].transform.parent.gameObject.SetActive(false);
                PartSpecstext2[2].transform.parent.gameObject.SetActive(false);
                PartSpecstext[3].transform.parent.gameObject.SetActive(false);
                PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
                PartSpecstext[4].transform.parent.gameObject.SetActive(false);
                PartSpecstext2[4].transform.parent.gameObject.SetActive(false);

                ItemFrame.transform.GetChild(0).gameObject.SetActive(true); //case front
                ItemFrame.transform.GetChild(1).gameObject.SetActive(true); //case side

                ItemFrame.GetComponent<UnityEngine.UI.Image>().sprite = item.sprite;
                PCCASE pccase = (PCCASE)item;
                ItemFrame.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = pccase.spriteFront;
                ItemFrame.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().sprite = pccase.spritePanel;
                break;
        }




        // The animations start only after all texts and sprites are set, so the window never shows
        // stale values.
        ItemFrame.GetComponent<InfoTextAnim>().GoBackForward();
        windowAnim.MoveForward();
        specsTextAnim.GoBackForward();
        specsTextAnim2.GoBackForward();
    }

    /// <summary>
    /// The item is bought only when its price is at most the cash, so an equal amount is enough.
    /// With too little cash nothing changes and the window stays open.
    /// </summary>
    public void Buy()
    {
        if (SelectedItem.currentPrice <= cashScript.cash)
        {
            //Stuff with date
            int year = PlayerPrefs.GetInt("year");
            int month = PlayerPrefs.GetInt("month");
            int day = PlayerPrefs.GetInt("day");

            Debug.Log(SelectedItem);
            //Stuff with money
            SelectedItem.boughtPrice = SelectedItem.currentPrice;
            // The date is packed as year*10000 + month*100 + day. For example, year 5, month 11,
            // day 2 gives 51102, so a later date compares larger as long as month and day stay
            // below 100.
            SelectedItem.buyDate = (year * 10000) + (month * 100) + day;

            AllItems.instance.ItemsInBoxes.Add(SelectedItem);
            // The item is removed from the stock list at its type's index, so ItemsInStock needs a
            // list for every type value.
            AllItems.instance.ItemsInStock[SelectedItem.type].Remove(SelectedItem);

            // The new balance is written as a float. cashScript.cash itself stays unchanged until
            // RefreshCash reads it back.
            PlayerPrefs.SetFloat("money", (float)(cashScript.cash - SelectedItem.currentPrice));

            //Stuff with objects
            Destroy(SelectedButton);

            // RefreshCash reads the money from PlayerPrefs and rounds it to cents, so it must come
            // after the SetFloat above.
            cashScript.RefreshCash();
            // Both lists were changed above, so both are saved.
            AllItems.instance.SaveItemsInBoxes();
            AllItems.instance.SaveItemStock();

            // The shop list is told about the sale before the store closes.
            ShopSpawnScript.PartBought(SelectedItem);
            StoreScript.StoreQuit();
        }
    }
}
