/*
 * Item asset for a case, with front and panel sprites that ItemFrame draws.
 */
using UnityEngine;

[System.Serializable][CreateAssetMenu(fileName = "CASE", menuName = "Inventory/Item/CASE")]
public class PCCASE : Item
{
    public Sprite spriteFront;
    public Sprite spritePanel;
    public PCCASE() {
    }
}
