/*
 * Holds one public power value, with no methods.
 */
using UnityEngine;

public class PowerInfo : MonoBehaviour
{
    public int Power;
}
