/*
 * Item asset for a storage drive, holding capacity, speed and an extra view sprite.
 */
using UnityEngine;

[System.Serializable][CreateAssetMenu(fileName = "DATA", menuName = "Inventory/Item/DATA")]
public class DATA : Item
{
    public bool StorageInGB;
    public string Type; //hdd or ssd
    public int Storage;
    public float Speed;
    public Sprite OtherViewSprite;
    public DATA() {
    }

}
