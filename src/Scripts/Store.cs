/*
 * Slides the store list panels and the part-info panel in and out through MoveTowards. Index
 * remembers the last opened list, StoreQuit retracts it unless it is 0, and IfDown retracts the
 * info panel and lists 1 to 7 except the current one.
 */
using System;
using UnityEngine;

public class Store : MonoBehaviour {
    public MoveTowards PartInfoAnim;
    public MoveTowards[] StoreListAnim;
    int Index;
    public GameObject ItemPrefs;
    public void PressedOnItemStore(int index)
    {
        Index = index;
        StoreListAnim[index].MoveForward();
    }
    public void StoreQuit()
    {
        if(Index!=0)
        {
            StoreListAnim[Index].MoveBackward();
        }
        PartInfoAnim.MoveBackward();
    }
    public void IfDown()
    {
        if (PartInfoAnim.moveforward)
            PartInfoAnim.MoveBackward();
        // Indexes 1 through 7 are read, so StoreListAnim needs at least eight entries.
        for (int i = 1; i < 8; i++)
        {
            if (StoreListAnim[i].moveforward && i!=Index)
            {
                StoreListAnim[i].MoveBackward();
            }
        }
    }
}
