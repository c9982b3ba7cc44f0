/*
 * MonoBehaviour holding a SpawnLetters reference; its Start, Update and DestroyLetters bodies are
 * empty.
 */
using UnityEngine;

public class DestroyLetter : MonoBehaviour {
    SpawnLetters SpawnLettersScript;

    void Start()
    { 
        
    }
	void Update () {
        
	}

    public void DestroyLetters()
    {
        
    }
}
