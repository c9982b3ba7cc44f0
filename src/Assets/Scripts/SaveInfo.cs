/*
 * Component holding three plain integers: id, type and an additional value.
 */
using UnityEngine;

[System.Serializable]
public class SaveInfo : MonoBehaviour
{
    public int id;
    public int type;
    public int additional;

}
