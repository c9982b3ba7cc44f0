using UnityEngine;

[System.Serializable][CreateAssetMenu(fileName = "NewItem", menuName = "Inventory/Item")]
public class Item: ScriptableObject
{
    public string name = "New Item";
    public Sprite sprite;
    public double releasePrice = 1;
    public double currentPrice = 1;
    public double boughtPrice = 1;
    public int releaseDate = 20080101;
    public int buyDate = 20080101;
    public int index = 1; //index to the item, AllItems -> allItems [t#][i]
    private bool newPrice; //item price is updated if false
    public bool Enhanced;
    public int type = -1;
    public int shipmentTime = 1;
    public int power = 1; //power consumption from PSU
    public double discountAmmount = 0.2; //how much the price will drop in half a year, constant
    public bool insertable = true; // is it interactable or not (not interactable only with user interface, but still usable in build demo)

    public Item(int t_index) {
        index = t_index;
    }

    public Item() {
    }

    /// <summary>
    /// Lowers currentPrice by discountAmmount of releasePrice per whole six months since release,
    /// capped at four steps, then rounds to cents.
    /// </summary>
    public void GetNewerPrice() {
        if (newPrice != true) {
            int currentYear = PlayerPrefs.GetInt("year");
            int currentMonth = PlayerPrefs.GetInt("month");
            int releaseYear = releaseDate / 10000;
            int releaseMonth = (releaseDate/100)%100;
            // Dates are yyyymmdd; e.g. released 20080301, now 2009 month 5: 14 months / 6 = 2, so
            // 200 drops to 120 at 0.2.
            int dif = ((currentYear * 12 + currentMonth) - (releaseYear*12+releaseMonth))/6;
            if (dif >= 4) {
                currentPrice = releasePrice - releasePrice*(discountAmmount*4);
            } else {
                currentPrice = releasePrice - releasePrice*(discountAmmount*dif);
            }
            currentPrice = Mathf.Round((float)currentPrice*100f)/100f;
        } 
    }

}
