/*
 * Button handlers that load scenes by build index: Eshop loads 4, EMail loads 5, Events loads 6,
 * and Main sets the passed button's image colour back to white and then loads 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Exit : MonoBehaviour
{


    public void Eshop()
    {
        SceneManager.LoadScene(4);
    }


    public void EMail()
    {
        SceneManager.LoadScene(5);
    }

    public void Events()
    {
        SceneManager.LoadScene(6);
    }

    public void Main(GameObject Button)
    {
         Button.GetComponent<Image>().color = Color.white;
        SceneManager.LoadScene(0);
    }

}
