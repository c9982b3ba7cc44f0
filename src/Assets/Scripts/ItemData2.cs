/*
 * Smaller serializable snapshot of an item list, holding only index, type, bought price and buy
 * date, as parallel arrays where position i describes item i.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ItemData2
{
    public int[] index;
    public int[] type;
    public int[] buyDate;
    public double[] boughtPrice;

    public ItemData2(List<Item> item)
    {
        index = new int[item.Count];
        type = new int[item.Count];
        boughtPrice = new double[item.Count];
        buyDate = new int[item.Count];
        for (int i = 0; i < item.Count; i++)
        {
            index[i] = item[i].index;
            type[i] = item[i].type;
            boughtPrice[i] = item[i].boughtPrice;
            buyDate[i] = item[i].buyDate;
        }
    }
}
