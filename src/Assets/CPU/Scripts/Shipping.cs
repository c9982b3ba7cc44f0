/*
 * Only when the scene at build index 4 is active, writes "Shipping N days" into the Text on the
 * parent's fourth child, where N is howLong.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Shipping : MonoBehaviour
{
    public int howLong;
    Text howLongText;

    // Start is called before the first frame update
    void Start()
    {
        if (SceneManager.GetActiveScene().buildIndex == 4)
        {
            howLongText = gameObject.transform.parent.GetChild(3).GetComponent<Text>();
            howLongText.text = "Shipping " + howLong + " days";

        }

    }


}
