/*
 * Plain public data for a power supply part: its index and maximum power.
 */
using UnityEngine;

public class PSUInfo : MonoBehaviour
{
    public int Index;
    public int MaximumPower;
}
