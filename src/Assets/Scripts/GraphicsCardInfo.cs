/*
 * Plain public data for a graphics card part, including a second sprite, with no methods.
 */
using UnityEngine;

public class GraphicsCardInfo : MonoBehaviour
{
    public int Index;
    public int VRAM;
    public int ClockSpeed;
    public int ShaderCores;
    public int Bandwidth;
    public string MemoryType;
    public string Architecture;
    public Sprite OtherViewSprite;
}
