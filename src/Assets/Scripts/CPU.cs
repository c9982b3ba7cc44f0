/*
 * Item asset for a CPU; InventoryRestrictions matches its Socket against the motherboard's socket.
 */
using UnityEngine;

[System.Serializable][CreateAssetMenu(fileName = "CPU", menuName = "Inventory/Item/CPU")]
public class CPU : Item
{
    public bool Hyperthreading;
    public bool TurboBoost;
    public bool K;
    public bool T;
    public int Cores;
    public double ClockSpeed;
    public string Socket;


    public CPU() {
    }

}
