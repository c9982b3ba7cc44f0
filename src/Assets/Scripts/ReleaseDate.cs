/*
 * Holds a date as three public integers: year, month and day.
 */
using UnityEngine;

public class ReleaseDate : MonoBehaviour
{
    public int year;
    public int month;
    public int day;
}
