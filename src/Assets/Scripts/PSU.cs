/*
 * Item asset with no fields beyond those every Item has.
 */
using UnityEngine;

[System.Serializable][CreateAssetMenu(fileName = "PSU", menuName = "Inventory/Item/PSU")]
public class PSU : Item
{
    public PSU() {
    }
}
