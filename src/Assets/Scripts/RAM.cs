/*
 * Item asset for memory; its Type must equal the motherboard's DIMMType to be insertable.
 */
using UnityEngine;

[System.Serializable][CreateAssetMenu(fileName = "RAM", menuName = "Inventory/Item/RAM")]
public class RAM : Item
{
    public string Type; //DDR or DDR2
    public int Capacity;
    public int Frequency;
    public Sprite OtherViewSprite;

    public RAM() {
    }

}
