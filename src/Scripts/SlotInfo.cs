using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tints the slot's Image with its Button's normal or disabled color according to interactable;
/// after changing interactable, call RefreshSlotStatus again.
/// </summary>
public class SlotInfo : MonoBehaviour {
    public int SlotIndex;
    public bool interactable = true;
    private void Start()
    {
        RefreshSlotStatus();
    }
    public void RefreshSlotStatus()
    {
        if (interactable)
        {
            gameObject.GetComponent<Image>().color = gameObject.GetComponent<Button>().colors.normalColor;
        }
        else
        {
            gameObject.GetComponent<Image>().color = gameObject.GetComponent<Button>().colors.disabledColor;
        }
    }
}
