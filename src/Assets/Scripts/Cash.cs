using UnityEngine;
using UnityEngine.UI;

public class Cash : MonoBehaviour
{
    public Text cashText;
    public double cash;
    // Start is called before the first frame update
    void Start()
    {
        RefreshCash();
    }

    /// <summary>
    /// Shows the saved money rounded to cents, e.g. 19.996 shows as "20$".
    /// </summary>
    public void RefreshCash()
    {
        cash = PlayerPrefs.GetFloat("money");
        cash = Mathf.Round((float)cash * 100) / 100;
        cashText.text = cash + "$";
    }
}
