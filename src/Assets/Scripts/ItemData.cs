/*
 * Serializable snapshot of a list of items as parallel arrays, where position i of every array
 * describes item i. It stores each item's index, type, bought price, buy date and enhanced flag,
 * plus two type-specific stats.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class ItemData
{
    public double[] stats;
    public int[] stats2;
    public int[] index;
    public int[] type;
    public int[] buyDate;
    public bool[] enhanced;
    public double[] boughtPrice;

    public ItemData(List<Item> item)
    {
        stats = new double[item.Count];
        stats2 = new int[item.Count];
        index = new int[item.Count];
        type = new int[item.Count];
        boughtPrice = new double[item.Count];
        buyDate = new int[item.Count];
        enhanced = new bool[item.Count];

        for (int i = 0; i < item.Count; i++)
        {
            index[i] = item[i].index;
            type[i] = item[i].type;
            boughtPrice[i] = item[i].boughtPrice;
            buyDate[i] = item[i].buyDate;
            enhanced[i] = item[i].Enhanced;
            // GPU and CPU items store ClockSpeed in stats, RAM stores Frequency, and all three
            // store power in stats2; every other type gets zeros. The casts require the type
            // number to match the subclass, so a type 1 item must be a RAM.
            switch (item[i].type)
            {
                case 0: // GPU
                    GPU gpu = (GPU)item[i];
                    stats[i] = gpu.ClockSpeed;
                    stats2[i] = gpu.power;
                    break;
                case 1: // RAM
                    RAM ram = (RAM)item[i];
                    stats[i] = ram.Frequency;
                    stats2[i] = ram.power;                   
                    break;
                case 5: // CPU
                    CPU cpu = (CPU)item[i];
                    stats[i] = cpu.ClockSpeed;
                    stats2[i] = cpu.power;
                    break;
                default:
                    stats[i] = 0;
                    stats2[i] = 0;
                    break;
            }

        }

    }
}
