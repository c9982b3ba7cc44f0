/*
 * Plain public data for a memory part, with a second sprite.
 */
using UnityEngine;

public class RAMInfo : MonoBehaviour
{
    public int Index;
    public string Type;
    public int Capacity;
    public int Frequency;
    public Sprite OtherViewSprite;
}
