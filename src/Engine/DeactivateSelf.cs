/*
 * Hides its own GameObject, or only its Image component, when that Image has no sprite. The check
 * runs at Start and again on each Recheck call.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeactivateSelf : MonoBehaviour
{
    public enum Disable
    {
        GameObect,
        Image
    }

    Image image;
    public Disable disable;
    /// <summary>
    /// The Image is looked up once here; without one, Recheck does nothing.
    /// </summary>
    private void Awake()
    {
        image = gameObject.GetComponent<Image>();
    }

    // Start is called before the first frame update
    void Start()
    {
        Recheck();
    }

    public void Recheck()
    {
        if(disable == Disable.GameObect)
            DeactivateIfImageIsNull(image);
        else
        {
            DeactivateImageIfImageIsNull(image);
        }
    }

    void DeactivateIfImageIsNull(Image image)
    {
        if(image != null)
            gameObject.SetActive(image.sprite != null);
    }

    void DeactivateImageIfImageIsNull(Image image)
    {
        if(image != null)
            image.enabled = image.sprite != null ? true : false;
    }
}
