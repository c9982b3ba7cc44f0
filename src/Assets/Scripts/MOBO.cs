/*
 * Item asset for a motherboard; InventoryRestrictions compares CPUSocket with CPU sockets and
 * DIMMType with RAM Type.
 */
using UnityEngine;

[System.Serializable][CreateAssetMenu(fileName = "MOBO", menuName = "Inventory/Item/MOBO")]
public class MOBO : Item
{
    public bool CPUOverclocking;
    public bool DualChannelRAM;
    public string CPUSocket;
    public string DIMMType; //DDR or DDR2
    public string PCIType;
    public string SATA;
    public int DIMMs;
    public int PCIx;


    public MOBO()
    {
    }
}
