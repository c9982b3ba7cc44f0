/*
 * Item asset for a graphics card; ItemData saves its ClockSpeed and power when its type is 0.
 */
using UnityEngine;

[System.Serializable][CreateAssetMenu(fileName = "NewItem", menuName = "Inventory/Item/GPU")]
public class GPU : Item
{
    public int VRAM;
    public int ClockSpeed;
    public int ShaderCores;
    public int Bandwidth;
    public string MemoryType;
    public Sprite OtherViewSprite;
    public string Architecture;

    public GPU() {
    }

}
