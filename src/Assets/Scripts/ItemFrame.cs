/*
 * Draws one Item on this object's Image. Callers set item and then call Recheck, which copies the
 * sprite and, for types 0, 1 and 5, shows or hides the parent's third child as the enhanced
 * marker. For type 6 it also fills the two child images with the case's front and panel sprites,
 * and with no item it clears the image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemFrame : MonoBehaviour
{
    // each itemframe will have an item component that defines the icon etc.
    public Item item;

    private void Start()
    {
        Recheck();
    }

    public void Recheck() {
        if (item != null)
        {
            // A null item sprite leaves whatever sprite the Image already had.
            if (item.sprite != null)
            {
                GetComponent<Image>().sprite = item.sprite;
            }
            if (item.type == 0 || item.type == 1 || item.type == 5)
            {
                if(transform.parent.GetChild(2) != null && transform.parent.GetChild(2).GetComponent<Image>() != null)
                {
                    if (item.Enhanced) {
                        transform.parent.GetChild(2).gameObject.SetActive(true);
                    }
                    else 
                    {
                        transform.parent.GetChild(2).gameObject.SetActive(false);
                    }
                }
            }

            if (item.type == 6)
            {                
                // Type 6 is treated as PCCASE. Children 0 and 1 receive the front and panel
                // sprites, and each child's DeactivateSelf is rechecked only when it has one.
                PCCASE tempItem = (PCCASE)item;
                transform.GetChild(0).GetComponent<Image>().sprite = tempItem.spriteFront;
                transform.GetChild(1).GetComponent<Image>().sprite = tempItem.spritePanel;
                if (transform.GetChild(0).GetComponent<DeactivateSelf>() != null)
                {
                    transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
                }
                if (transform.GetChild(1).GetComponent<DeactivateSelf>() != null)
                {
                    transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
                }                
            }
        }
        else
        {
            // Clearing the sprite is how an empty slot or button frame is shown.
            GetComponent<Image>().sprite = null;
        }
    }
}
