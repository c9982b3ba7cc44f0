using UnityEngine;

public class itemPrefab : MonoBehaviour {

    /// <summary>
    /// Unity serializes these public arrays, so each is filled in the Inspector and may be empty.
    /// </summary>
    public GameObject[] GPUPrefabs;
    public GameObject[] RAMPrefabs;
    public GameObject[] MOBOPrefabs;
    public GameObject[] PSUPrefabs;
    public GameObject[] DATAPrefabs;
    public GameObject[] CPUPrefabs;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
