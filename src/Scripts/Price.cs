/*
 * Turns a part's base price into a displayed price that is discounted by the part's age in
 * half-years, chosen by scene build index, and writes it into a sibling Text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Price : MonoBehaviour {
    public double price;
    public double boughtPrice;
    Text priceText;
    public bool newPrice;
    public int buyDate;
    double discountAmmount = 0.15;
	private void Start ()
    {
        // Scene 1 shows the discounted price in the parent's child 1. Scene 4 adds a 20% markup
        // and rounds to cents again before writing to child 4.
        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            GetNewerPrice();
            priceText = gameObject.transform.parent.GetChild(1).GetComponent<Text>();
            priceText.text = price + "$";
        }
        if (SceneManager.GetActiveScene().buildIndex == 4)
        {
            GetNewerPrice();
            price += price * 0.2d;
            price = Mathf.Round((float)price * 100) / 100;
            priceText = (transform.parent.GetChild(4)).GetComponent<Text>();
            priceText.text = price + "$";
        }
    }
    public void GetNewerPrice()
    {

        // The newPrice flag makes the discount apply only once, however often this is called.
        if (!newPrice)
        {
            int year = PlayerPrefs.GetInt("year");
            int month = PlayerPrefs.GetInt("month");
            int releaseYear = gameObject.GetComponent<ReleaseDate>().year;
            int releaseMonth = gameObject.GetComponent<ReleaseDate>().month;
            // Counts whole half-years between the saved date and the release, ignoring days. Saved
            // 2010/3 and release 2008/11 give (24123 - 24107) / 6 = 2, so 0.15 * 2 = 30% off; the
            // discount is capped at 60%.
            int totalMonths = ((year * 12 + month) - (releaseYear * 12 + releaseMonth)) / 6;
            Debug.Log(gameObject.name + ": " + totalMonths);
            if (totalMonths >= 4)
            {
                price = price - (price * (discountAmmount * 4));
            }
            else
            {
                price = price - (price * (discountAmmount * totalMonths));
            }
            price = Mathf.Round((float)price * 100) / 100;
            newPrice = true;
        }
      
    }
}
