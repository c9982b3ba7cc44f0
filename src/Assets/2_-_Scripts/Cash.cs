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

    public void RefreshCash()
    {
        cash = PlayerPrefs.GetFloat("money", 8.677256e+17f);
        cash = Mathf.Round((float)cash * 100) / 100;
        cashText.text = cash + "$";
    }
}
