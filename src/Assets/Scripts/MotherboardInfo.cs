/*
 * Plain public data for a motherboard part: socket, memory slots, expansion slots and feature
 * flags.
 */
using UnityEngine;

public class MotherboardInfo : MonoBehaviour
{
    public int Index;
    public bool CPUOverclocking;
    public bool DualChannelRAM;
    public string CPUSocket;
    public string DIMMType;
    public string PCIType;
    public string SATA;
    public int DIMMs;
    public int PCIx;
}
