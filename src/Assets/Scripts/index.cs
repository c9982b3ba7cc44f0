/*
 * Holds a cart row's current slot in ebuy's parallel arrays.
 */
using UnityEngine;

public class index : MonoBehaviour {

    public int indeksas;
}
