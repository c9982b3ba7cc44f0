/*
 * Plays a click sound and hands this button's GameObject to the Buying component on the object
 * named StoreBuyer.
 */
using UnityEngine;

public class PartButton : MonoBehaviour
{
    /// <summary>
    /// Static, so the Find lookup runs once and is shared by every button.
    /// </summary>
    static Buying buyScript;
    public AudioSource SoundSource;
    void Start()
    {
        if (buyScript == null)
        {
            buyScript = GameObject.Find("StoreBuyer").GetComponent<Buying>();
        }
    }
    public void PartSelected()
    {
        SoundSource.Play();
        buyScript.SpecInfo(gameObject);
    }
}
