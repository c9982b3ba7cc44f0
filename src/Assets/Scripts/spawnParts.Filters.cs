/*
 * Shows and hides parts in an inventory list when the UI toggles change: each handler walks every
 * object in Inventory, reads the storage size and type from its DATAInfo or the maximum power from
 * its PSUInfo, and switches objects on or off with SetActive. The SSD handlers share the counter
 * kiekssd, and the PSU handlers share kiekpsu. The first toggle counted in a group hides
 * everything outside its own band, and later toggles add their bands to what is visible. When the
 * count falls back to one and that toggle goes off, the group's items are shown again. The SSD
 * handlers and changePrice end by calling priceRange whenever pric is above zero, so the price
 * filter is applied again over the new selection.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class spawnParts : MonoBehaviour
{
    /// <summary>
    /// Handles the smallest SSD band, storage below 128. HDD items count as outside every SSD band,
    /// so no branch in the SSD handlers ever makes one visible.
    /// </summary>
    public void ifSSD128()
    {
        // First SSD toggle to count: hides every HDD and every item at 128 or more, so only SSDs
        // under 128 stay. Each of the two checks can hide an item on its own. For example, an SSD
        // of 256 fails the size check and an HDD of 64 fails the type check.
        if (gb128.isOn == true && kiekssd == 0)
        {
            for (int i = 0; i < inventoryCount; i++) {
                int thisStorage = Inventory[i].GetComponentInChildren<DATAInfo>().Storage;
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (thisType == "HDD")
                {
                    Inventory[i].SetActive(false);
                }
                if (thisStorage >= 128) //isstojam tik SSD kurie yra <128gb
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd++;
        }
        // With the counter at one or more, this band is added to what is visible rather than
        // narrowing the list. Only non-HDD items under 128 are switched on, and nothing is hidden.
        if (gb128.isOn == true && kiekssd >= 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisStorage = Inventory[i].GetComponentInChildren<DATAInfo>().Storage;
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (thisStorage < 128 && thisType != "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd++;
        }

        // Switching off while more than one toggle is counted hides only this band, so the other
        // chosen bands stay visible.
        if (gb128.isOn == false && kiekssd > 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisStorage = Inventory[i].GetComponentInChildren<DATAInfo>().Storage;
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (thisStorage < 128 && thisType != "HDD")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd--;
        }
        // Switching off at a count of one shows every non-HDD item again. HDD items are left as
        // they are, so any hidden when the filter began stay hidden.
        if (gb128.isOn == false && kiekssd == 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;
                if (thisType != "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd--;
        }


        // The storage branches may have shown items outside the chosen price range, so the price
        // filter runs again once pric is above zero.
        if (pric > 0)
        {
            priceRange();
        }
    }

    /// <summary>
    /// Same scheme as ifSSD128, for storage from 128 up to but not including 256. A 128 item falls
    /// in this band, while a 256 item belongs to ifSSD512.
    /// </summary>
    public void ifSSD256()
    {
        if (gb256.isOn == true && kiekssd == 0)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisStorage = Inventory[i].GetComponentInChildren<DATAInfo>().Storage;
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (thisType == "HDD") //atsikratom HDD
                {
                    Inventory[i].SetActive(false);
                }
                // Failing either bound hides the item, so 100 and 300 are both hidden while 200
                // stays.
                if (thisStorage < 128 || thisStorage >= 256) //isstojam tik SSD kurie yra nuo 128 iki <256gb
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd++;
        }
        if (gb256.isOn == true && kiekssd >= 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisStorage = Inventory[i].GetComponentInChildren<DATAInfo>().Storage;
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (thisStorage >= 128 && thisStorage < 256 && thisType != "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd++;
        }
        if (gb256.isOn == false && kiekssd > 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisStorage = Inventory[i].GetComponentInChildren<DATAInfo>().Storage;
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (thisStorage >= 128 && thisStorage < 256 && thisType != "HDD")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd--;
        }
        if (gb256.isOn == false && kiekssd == 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;
                if (thisType != "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd--;
        }


        if (pric > 0)
        {
            priceRange();
        }
    }

    /// <summary>
    /// Same scheme for storage from 256 up to but not including 512.
    /// </summary>
    public void ifSSD512()
    {
        if (gb512.isOn == true && kiekssd == 0)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisStorage = Inventory[i].GetComponentInChildren<DATAInfo>().Storage;
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (thisType == "HDD") //atsikratom HDD
                {
                    Inventory[i].SetActive(false);
                }
                if (thisStorage < 256 || thisStorage >= 512) //isstojam tik SSD kurie yra nuo 256 iki <512gb
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd++;
        }
        if (gb512.isOn == true && kiekssd >= 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisStorage = Inventory[i].GetComponentInChildren<DATAInfo>().Storage;
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (thisStorage >= 256 && thisStorage < 512 && thisType != "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd++;
        }
        if (gb512.isOn == false && kiekssd > 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisStorage = Inventory[i].GetComponentInChildren<DATAInfo>().Storage;
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (thisStorage >= 256 && thisStorage < 512 && thisType != "HDD")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd--;
        }
        if (gb512.isOn == false && kiekssd == 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;
                if (thisType != "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd--;
        }
        if (pric > 0)
        {
            priceRange();
        }
    }

    /// <summary>
    /// Same scheme for the top band: every non-HDD item of 512 or more, with no upper bound.
    /// </summary>
    public void ifSSD1TB()
    {
        if (ssdtb1.isOn == true && kiekssd == 0)
        {

            for (int i = 0; i < inventoryCount; i++)
            {
                int thisStorage = Inventory[i].GetComponentInChildren<DATAInfo>().Storage;
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (thisType == "HDD") //atsikratom HDD
                {
                    Inventory[i].SetActive(false);
                }
                // The cut is at 512, so a 512 item counts here and not in ifSSD512.
                if (thisStorage < 512) //isstojam tik SSD 1TB
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd++;
        }
        if (ssdtb1.isOn == true && kiekssd >= 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisStorage = Inventory[i].GetComponentInChildren<DATAInfo>().Storage;
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (thisStorage >= 512 && thisType != "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd++;
        }
        if (ssdtb1.isOn == false && kiekssd > 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisStorage = Inventory[i].GetComponentInChildren<DATAInfo>().Storage;
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (thisStorage >= 512 && thisType != "HDD")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd--;
        }
        if (ssdtb1.isOn == false && kiekssd == 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                string thisType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;
                if (thisType != "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd--;
        }
        if (pric > 0)
        {
            priceRange();
        }
    }

    /// <summary>
    /// PSU filter for maximum power below 300, read from PSUInfo. Unlike the SSD handlers, it
    /// ignores the part type and does not call priceRange.
    /// </summary>
    public void ifPSU300()
    {
        // While no PSU toggle is counted, every item is hidden first, so the band shown next is
        // the only one visible. This runs on any call with the counter at zero, whatever state the
        // toggle is in.
        if (kiekpsu == 0)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // Each switch-on adds this band to the visible set and counts one more PSU toggle.
        if (p300.isOn == true)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if (thisPower < 300)
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekpsu++;
        }

        // The else-if means only one off branch runs per call. With more than one toggle counted,
        // only this band is hidden. With exactly one counted, every item is shown again, which
        // undoes the hide-all step.
        if (p300.isOn == false && kiekpsu > 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if (thisPower < 300)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekpsu--;
        }
        else if (p300.isOn == false && kiekpsu == 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekpsu--;
        }
    }

    /// <summary>
    /// Same scheme for 300 up to but not including 500. Each band's lower bound is the previous
    /// band's upper bound, so a 500 item falls in ifPSU700.
    /// </summary>
    public void ifPSU500()
    {
        if (kiekpsu == 0)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (p500.isOn == true)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if (thisPower >= 300 && thisPower < 500)
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekpsu++;
        }

        if (p500.isOn == false && kiekpsu > 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if (thisPower >= 300 && thisPower < 500)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekpsu--;
        }
        else if (p500.isOn == false && kiekpsu == 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekpsu--;
        }
    }

    /// <summary>
    /// Same scheme for power from 500 up to but not including 700.
    /// </summary>
    public void ifPSU700()
    {
        if (kiekpsu == 0)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (p700.isOn == true)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if (thisPower >= 500 && thisPower < 700)
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekpsu++;
        }

        if (p700.isOn == false && kiekpsu > 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if (thisPower >= 500 && thisPower < 700)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekpsu--;
        }
        else if (p700.isOn == false && kiekpsu == 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekpsu--;
        }
    }

    /// <summary>
    /// Same scheme for power from 700 up to but not including 1000.
    /// </summary>
    public void ifPSU1000()
    {
        if (kiekpsu == 0)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (p1000.isOn == true)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if (thisPower >= 700 && thisPower < 1000)
                {
                    Inventory[i].SetActive(true);
                } 
            }
            kiekpsu++;
        }

        if (p1000.isOn == false && kiekpsu > 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if (thisPower >= 700 && thisPower < 1000)
                {
                    Inventory[i].SetActive(false);
                } 
            }
            kiekpsu--;
        }
        else if (p1000.isOn == false && kiekpsu == 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekpsu--;
        }
    }

    /// <summary>
    /// Same scheme for 1000 up to but not including 1500. An item of 1500 or more matches no PSU
    /// band, so it stays hidden while any PSU toggle is counted.
    /// </summary>
    public void ifPSU1500()
    {
        if (kiekpsu == 0)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (p1500.isOn == true)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if (thisPower >= 1000 && thisPower < 1500)
                {
                    Inventory[i].SetActive(true);
                } 
            }
            kiekpsu++;
        }

        if (p1500.isOn == false && kiekpsu > 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                int thisPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if (thisPower >= 1000 && thisPower < 1500)
                {
                    Inventory[i].SetActive(false);
                } 
            }
            kiekpsu--;
        }
        else if (p1500.isOn == false && kiekpsu == 1)
        {
            for (int i = 0; i < inventoryCount; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekpsu--;
        }
    }

    /// <summary>
    /// Runs the price filter again without touching the storage or power filters. It does nothing
    /// while pric is zero or below.
    /// </summary>
    public void changePrice() //funkcija kuria prikabinam prie min amoung scroll bar
    {
        if (pric > 0)
        {
            priceRange();
        }
    }

}
