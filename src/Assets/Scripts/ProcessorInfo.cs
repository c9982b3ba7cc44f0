/*
 * Plain public data for a processor part: cores, clock, socket, power and flags.
 */
using UnityEngine;

public class ProcessorInfo : MonoBehaviour
{
    public int Index;
    public bool Hyperthreading;
    public bool TurboBoost;
    public bool K;
    public bool T;
    public int Cores;
    public int PowerConsumption;
    public double ClockSpeed;
    public string Socket;
}
