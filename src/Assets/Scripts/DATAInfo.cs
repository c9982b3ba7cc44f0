/*
 * Plain public data fields for a storage part, with no methods.
 */
using UnityEngine;

public class DATAInfo : MonoBehaviour
{
    public int Index;
    public bool StorageInGB;
    public string Type;
    public int Storage;
    public float Speed;
}
