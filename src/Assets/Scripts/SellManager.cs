/*
 * Prices and carries out the sale of one part, taken either from an inventory button or from the
 * selected PC slot. SellPartWindow stores the frame, the source and the income, then opens the
 * window. ConfirmSellFromSlot adds that income to cash, saves the money and removes the part, so
 * the two must be called in that order. A part sold within seven days of purchase returns its
 * bought price; otherwise it returns half the current market price rounded to cents.
 */
using UnityEngine;
using UnityEngine.UI;

public class SellManager : MonoBehaviour {

    public xyScaleAnim SellWindowAnim;
    public Date DateScript;
    public Text moneyYouGetForSelling;
    public Text marketPricetxt;
    private double income;
    public Inventory InvScript;
    private ItemFrame ItemFrame;
    public Cash CashScript;
    private bool SellingFromSlot;

    public void SellPartWindow(ItemFrame itemFrame, bool fromSlot) {
        SellingFromSlot = fromSlot;
        ItemFrame = itemFrame;
        int day = PlayerPrefs.GetInt("day");
        int month = PlayerPrefs.GetInt("month");
        int year = PlayerPrefs.GetInt("year");
        SellWindowAnim.GoForward();
        Item item = itemFrame.item;
        int buyDay = 0;
        int buyMonth = 0;
        int buyYear = 0;
        // A zero buy date is replaced before parsing. Dates are yyyymmdd integers, so 20090315
        // gives day 15, month 3 and year 2009.
        if (item.buyDate == 0) {
            item.buyDate = 20090101;
        }
        buyDay = item.buyDate % 100;
        buyMonth = (item.buyDate/100) % 100;
        buyYear = item.buyDate/10000;
        income = 0;
        // Recomputes currentPrice from the release date and the stored year and month, dropping
        // discountAmmount of the release price per half year, capped at four steps.
        item.GetNewerPrice();
        if(year == buyYear){
            if(month == buyMonth) {
                if (day - buyDay <= 7) {
                    income = item.boughtPrice;
                } else {
                    income = item.currentPrice * 0.5;
                    income = Mathf.Round((float)income*100f)/100f;
                }
            } else if (month - buyMonth < 2) { // naudodami tik state day maziausiai 1 men skirtuma
                Debug.Log("--//--" + buyMonth + " ;" + item.boughtPrice);
                // Across a month boundary, the elapsed days are today's day plus the days left in
                // the purchase month from monthExample. A part bought on the 28th of a 30-day
                // month and sold on the 3rd gives 3 + 2 = 5, which is within seven, so the full
                // price is returned.
                if (day + (DateScript.monthExample[buyMonth] - buyDay) <= 7) {
                    income = item.boughtPrice;
                } else {
                    income = item.currentPrice * 0.5;
                    income = Mathf.Round((float)income*100f)/100f;
                }
            } else {
                income = item.currentPrice * 0.5;
                income = Mathf.Round((float)income*100f)/100f;
            }
        } else if(month == 1 && buyMonth == 12 && year - buyYear == 1) { // sausis
            if (day + (DateScript.monthExample[buyMonth] - buyDay) <= 7) {
                income = item.boughtPrice;
            } else {
                income = item.currentPrice * 0.5;
                income = Mathf.Round((float)income*100f)/100f;
            }
        } else {
            income = item.currentPrice * 0.5;
            income = Mathf.Round((float)income*100f)/100f;
        }
        moneyYouGetForSelling.text = "You will get: " + income + " $";
        marketPricetxt.text = "Market price: " + item.currentPrice + " $";

    }

    /// <summary>
    /// Sold from a slot, the part is removed through DeletePartFromSlot at selectedSlot. Otherwise
    /// the button, which is the frame's parent, is taken out of ItemButtons and ItemsInInventory
    /// and then destroyed.
    /// </summary>
    public void ConfirmSellFromSlot() {
        CashScript.cash += income;
        PlayerPrefs.SetFloat("money", (float)CashScript.cash);
        CashScript.RefreshCash();
        if (SellingFromSlot) {
            InvScript.DeletePartFromSlot(InvScript.selectedSlot);
        } else {
            InvScript.ItemButtons[ItemFrame.item.type].Remove(ItemFrame.transform.parent.gameObject);
            AllItems.instance.ItemsInInventory[ItemFrame.item.type].Remove(ItemFrame.item);

            Destroy(ItemFrame.gameObject.transform.parent.gameObject);
            AllItems.instance.SaveItemInventory();
        }
        Cancel();
    }

    public void Cancel() {
        SellWindowAnim.GoBack();
    }



}
