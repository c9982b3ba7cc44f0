using UnityEngine;
using UnityEngine.UI;

public class RepresentPC2 : MonoBehaviour
{
    public Image CaseL;
    public Image CaseH;
    public Image CaseP;
    public Image Motherboard;

    public GameObject[] CPUSockets;
    public GameObject[] SocketsUP;
    public GameObject[] RAMs;
    public GameObject[] DATAs;
    public GameObject[] GPUs;

    ItemPrefabs ItemPrefs;
    public Sprite EmptySprite;

    

    /// <summary>
    /// Redraws the side view of PC number selectedPC from its slot array. The slots are read as
    /// follows: 0 GPU, 1 and 7 to 11 RAM, 2 motherboard, 5 CPU, 6 case. A slot counts as filled
    /// when it is not null and its type is not -1.
    /// </summary>
    public void ReloadPC(int selectedPC, ItemPrefabs ItemPrefs)
    {
        // Everything from the previously shown PC is hidden first. If this PC has no motherboard,
        // the view is left blank.
        TurnOffPrevious();
        // Nothing is drawn without a motherboard, because the board's index decides where the CPU,
        // RAM and GPU overlays sit.
        if (AllItems.instance.ItemsInSlots[selectedPC][2] != null && AllItems.instance.ItemsInSlots[selectedPC][2].type != -1)
        {
            //Case
            CaseL.sprite = ItemPrefs.CaseL[AllItems.instance.ItemsInSlots[selectedPC][6].index];
            // CaseL, CaseH and CaseP are parallel arrays, all indexed by the case item's index in
            // slot 6.
            CaseH.sprite = ItemPrefs.CaseH[AllItems.instance.ItemsInSlots[selectedPC][6].index];
            CaseP.sprite = ItemPrefs.CaseP[AllItems.instance.ItemsInSlots[selectedPC][6].index];

            //CPU
            int CPUpos = 0;
            // 100 means no raised-socket overlay is drawn.
            int upsocket = 100;
            // Maps the motherboard index to a CPU socket position and a raised-socket overlay.
            // Indexes not listed keep position 0 and get no overlay. The largest values used mean
            // CPUSockets needs at least ten entries and SocketsUP at least five.
            switch (AllItems.instance.ItemsInSlots[selectedPC][2].index)
            {
                case 1: // AsRock H110M-DGS
                    CPUpos = 6;
                    upsocket = 1;
                    break;

                case 2: // AsRock H110M-HD3
                case 18: // Gigabyte GA-Q170M-HD3
                    CPUpos = 8;
                    upsocket = 3;
                    break;

                case 3: // AsRock H110M-STTR
                case 6: // Asus B150M-Plus
                case 9: // Gigabyte GA-H110M-S2H
                case 12: // Gigabyte GA-H110M-DS2
                case 14: // MSI H110M PRO-VD
                case 15: // MSI B150M PRO-VD
                case 16: // MSI H110M Pro-VD Plus
                case 17: // MSI B150I Gaming PRO
                case 19: // Gigabyte GA-H110M-ITX
                case 20: // Gigabyte GA-B150M-DS3H
                case 25: // ASRock H110M-ITX/ac
                case 43: // MSI H110I Pro BTH
                    CPUpos = 6;
                    upsocket = 1;
                    break;

                case 4: // AsRock H170M-ITX/ac
                case 8: // Gigabyte GA-H110M-Gaming 3
                case 11: // Gigabyte GA-Q170M-D3H
                    CPUpos = 7;
                    upsocket = 2;
                    break;

                case 5: // ASUS H310M-PLUS
                case 13: // MSI H310M PRO-VD
                case 22: // Asrock H310CM-ITX/ac
                    CPUpos = 5;
                    upsocket = 0;
                    break;

                case 7: // Asus Prime Z270M-Plus
                case 10: // Gigabyte GA-H270N-GAMING WIFI
                case 21: // Gigabyte GA-H270M-DS3H
                case 23: // Gigabyte GA-Z270M-D3H
                case 24: // Gigabyte GA-Z270N-WIFI (rev. 1.0)
                case 26: // ASRock Z270M-ITX/ac
                    CPUpos = 9;
                    upsocket = 4;
                    break;

                // These boards set only CPUpos, so upsocket stays 100 and no raised socket is
                // shown.
                case 27: // AsRock H310M-HDV
                case 29: // ASUS H310M-E R2.0
                case 31: // ASUS PRIME H310I-PLUS R2.0/CSM
                case 36: // Gigabyte GA-H310M-H/CSM
                    CPUpos = 0;
                    break;

                case 28: // AsRock H310M-STX
                case 35: // ASRock AB350 Pro4
                case 37: // ASUS PRIME H310M-A/CSM
                case 39: // GIGABYTE GA-H310-D3 d3
                    CPUpos = 0;
                    break;

                case 30: // AsRock H370 Pro4
                case 32: // ASUS Prime Z370-P
                case 41: // GIGABYTE GA-Z370-HD3P
                    CPUpos = 2;
                    break;

                case 33: // Asrock B250M-HDV
                    CPUpos = 1;
                    break;

                case 34: // Asrock A320M-HDV R4.0
                    CPUpos = 2;
                    break;

                case 38: // Asus PRIME B360M-A
                case 40: // GIGABYTE GA-B360-F GAMING"
                case 42: // GIGABYTE GA-Z370P D3
                    CPUpos = 3;
                    break;
            }
            CPUSockets[CPUpos].gameObject.SetActive(true);

            if (AllItems.instance.ItemsInSlots[selectedPC][5] != null && AllItems.instance.ItemsInSlots[selectedPC][5].type != -1)
            {
                // The socket takes the Image sprite of the CPU prefab at the CPU item's index.
                CPUSockets[CPUpos].GetComponent<Image>().sprite = ItemPrefs.CPUPrefabs[AllItems.instance.ItemsInSlots[selectedPC][5].index].GetComponent<Image>().sprite;
            }

            //Sockets up
            if (upsocket != 100)
            {
                SocketsUP[upsocket].gameObject.SetActive(true);
            }

            //RAM
            int RAMpos = 0;
            // This uses the same board grouping as the CPU switch to choose which RAM group to
            // show. RAMs needs at least four entries, and unlisted boards use group 0.
            switch (AllItems.instance.ItemsInSlots[selectedPC][2].index)
            {
                case 1: // AsRock H110M-DGS
                    RAMpos = 1;
                    break;

                case 2: // AsRock H110M-HD3
                case 18: // Gigabyte GA-Q170M-HD3
                    RAMpos = 3;
                    break;

                case 3: // AsRock H110M-STTR
                case 6: // Asus B150M-Plus
                case 9: // Gigabyte GA-H110M-S2H
                case 12: // Gigabyte GA-H110M-DS2
                case 14: // MSI H110M PRO-VD
                case 15: // MSI B150M PRO-VD
                case 16: // MSI H110M Pro-VD Plus
                case 17: // MSI B150I Gaming PRO
                case 19: // Gigabyte GA-H110M-ITX
                case 20: // Gigabyte GA-B150M-DS3H
                case 25: // ASRock H110M-ITX/ac
                case 43: // MSI H110I Pro BTH
                    RAMpos = 1;
                    break;

                case 4: // AsRock H170M-ITX/ac
                case 8: // Gigabyte GA-H110M-Gaming 3
                case 11: // Gigabyte GA-Q170M-D3H
                    RAMpos = 2;
                    break;

                case 5: // ASUS H310M-PLUS
                case 13: // MSI H310M PRO-VD
                case 22: // Asrock H310CM-ITX/ac
                    RAMpos = 0;
                    break;

                case 7: // Asus Prime Z270M-Plus
                case 10: // Gigabyte GA-H270N-GAMING WIFI
                case 21: // Gigabyte GA-H270M-DS3H
                case 23: // Gigabyte GA-Z270M-D3H
                case 24: // Gigabyte GA-Z270N-WIFI (rev. 1.0)
                case 26: // ASRock Z270M-ITX/ac
                    RAMpos = 1;
                    break;

                case 27: // AsRock H310M-HDV
                case 29: // ASUS H310M-E R2.0
                case 31: // ASUS PRIME H310I-PLUS R2.0/CSM
                case 36: // Gigabyte GA-H310M-H/CSM
                    RAMpos = 2;
                    break;

                case 28: // AsRock H310M-STX
                case 35: // ASRock AB350 Pro4
                case 37: // ASUS PRIME H310M-A/CSM
                case 39: // GIGABYTE GA-H310-D3 d3
                    RAMpos = 3;
                    break;

                case 30: // AsRock H370 Pro4
                case 32: // ASUS Prime Z370-P
                case 41: // GIGABYTE GA-Z370-HD3P
                    RAMpos = 3;
                    break;

                case 33: // Asrock B250M-HDV
                    RAMpos = 0;
                    break;

                case 34: // Asrock A320M-HDV R4.0
                    RAMpos = 1;
                    break;

                case 38: // Asus PRIME B360M-A
                case 40: // GIGABYTE GA-B360-F GAMING"
                case 42: // GIGABYTE GA-Z370P D3
                    RAMpos = 1;
                    break;
            }
            RAMs[RAMpos].gameObject.SetActive(true);

            //0
            if (AllItems.instance.ItemsInSlots[selectedPC][1] != null && AllItems.instance.ItemsInSlots[selectedPC][1].type != -1)
            {
                // Children of the RAM group map to slots in order: child 0 is slot 1 and children
                // 1 to 5 are slots 7 to 11. Each child is enabled only when its slot is filled,
                // and its sprite comes from the RAMInfo on the matching prefab.
                RAMs[RAMpos].transform.GetChild(0).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][1].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[RAMpos].transform.GetChild(0).gameObject.SetActive(true);
            }
            //1
            if (AllItems.instance.ItemsInSlots[selectedPC][7] != null && AllItems.instance.ItemsInSlots[selectedPC][7].type != -1)
            {
                RAMs[RAMpos].transform.GetChild(1).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][7].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[RAMpos].transform.GetChild(1).gameObject.SetActive(true);
            }
            //2
            if (AllItems.instance.ItemsInSlots[selectedPC][8] != null && AllItems.instance.ItemsInSlots[selectedPC][8].type != -1)
            {
                RAMs[RAMpos].transform.GetChild(2).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][8].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[RAMpos].transform.GetChild(2).gameObject.SetActive(true);
            }
            //3
            if (AllItems.instance.ItemsInSlots[selectedPC][9] != null && AllItems.instance.ItemsInSlots[selectedPC][9].type != -1)
            {
                RAMs[RAMpos].transform.GetChild(3).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][9].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[RAMpos].transform.GetChild(3).gameObject.SetActive(true);
            }
            //4
            if (AllItems.instance.ItemsInSlots[selectedPC][10] != null && AllItems.instance.ItemsInSlots[selectedPC][10].type != -1)
            {
                RAMs[RAMpos].transform.GetChild(4).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][10].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[RAMpos].transform.GetChild(4).gameObject.SetActive(true);
            }
            //5
            if (AllItems.instance.ItemsInSlots[selectedPC][11] != null && AllItems.instance.ItemsInSlots[selectedPC][11].type != -1)
            {
                RAMs[RAMpos].transform.GetChild(5).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][11].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[RAMpos].transform.GetChild(5).gameObject.SetActive(true);
            }

            //GPU
            int GPUpos = 0;
            // This picks the GPU position for the board. GPUs needs at least two entries, and
            // unlisted boards use position 0.
            switch (AllItems.instance.ItemsInSlots[selectedPC][2].index)
            {
                case 1: // AsRock H110M-DGS
                    GPUpos = 1;
                    break;

                case 2: // AsRock H110M-HD3
                case 18: // Gigabyte GA-Q170M-HD3
                    GPUpos = 1;
                    break;

                case 3: // AsRock H110M-STTR
                case 6: // Asus B150M-Plus
                case 9: // Gigabyte GA-H110M-S2H
                case 12: // Gigabyte GA-H110M-DS2
                case 14: // MSI H110M PRO-VD
                case 15: // MSI B150M PRO-VD
                case 16: // MSI H110M Pro-VD Plus
                case 17: // MSI B150I Gaming PRO
                case 19: // Gigabyte GA-H110M-ITX
                case 20: // Gigabyte GA-B150M-DS3H
                case 25: // ASRock H110M-ITX/ac
                case 43: // MSI H110I Pro BTH
                    GPUpos = 1;
                    break;

                case 4: // AsRock H170M-ITX/ac
                case 8: // Gigabyte GA-H110M-Gaming 3
                case 11: // Gigabyte GA-Q170M-D3H
                    GPUpos = 1;
                    break;

                case 5: // ASUS H310M-PLUS
                case 13: // MSI H310M PRO-VD
                case 22: // Asrock H310CM-ITX/ac
                    GPUpos = 0;
                    break;

                case 7: // Asus Prime Z270M-Plus
                case 10: // Gigabyte GA-H270N-GAMING WIFI
                case 21: // Gigabyte GA-H270M-DS3H
                case 23: // Gigabyte GA-Z270M-D3H
                case 24: // Gigabyte GA-Z270N-WIFI (rev. 1.0)
                case 26: // ASRock Z270M-ITX/ac
                    GPUpos = 1;
                    break;

                case 27: // AsRock H310M-HDV
                case 29: // ASUS H310M-E R2.0
                case 31: // ASUS PRIME H310I-PLUS R2.0/CSM
                case 36: // Gigabyte GA-H310M-H/CSM
                    GPUpos = 1;
                    break;

                case 28: // AsRock H310M-STX
                case 35: // ASRock AB350 Pro4
                case 37: // ASUS PRIME H310M-A/CSM
                case 39: // GIGABYTE GA-H310-D3 d3
                    GPUpos = 1;
                    break;

                case 30: // AsRock H370 Pro4
                case 32: // ASUS Prime Z370-P
                case 41: // GIGABYTE GA-Z370-HD3P
                    GPUpos = 1;
                    break;

                case 33: // Asrock B250M-HDV
                    GPUpos = 0;
                    break;

                case 34: // Asrock A320M-HDV R4.0
                    GPUpos = 1;
                    break;

                case 38: // Asus PRIME B360M-A
                case 40: // GIGABYTE GA-B360-F GAMING"
                case 42: // GIGABYTE GA-Z370P D3
                    GPUpos = 1;
                    break;
            }
            GPUs[GPUpos].gameObject.SetActive(true);
            if (AllItems.instance.ItemsInSlots[selectedPC][0] != null && AllItems.instance.ItemsInSlots[selectedPC][0].type != -1)
            {
                // The card sprite comes from GraphicsCardInfo on the GPU prefab at the GPU item's
                // index.
                GPUs[GPUpos].GetComponent<Image>().sprite = ItemPrefs.GPUPrefabs[AllItems.instance.ItemsInSlots[selectedPC][0].index].GetComponent<GraphicsCardInfo>().OtherViewSprite;
            }

            //Motherboard
            if (AllItems.instance.ItemsInSlots[selectedPC][2] != null && AllItems.instance.ItemsInSlots[selectedPC][2].type != -1)
            {
                // The board sprite is taken from the Image on the prefab at the same index that
                // drove the position switches.
                Motherboard.sprite = ItemPrefs.MOBOPrefabs[AllItems.instance.ItemsInSlots[selectedPC][2].index].GetComponent<Image>().sprite;
            }
        }
    }

    /// <summary>
    /// Hides every overlay and blanks the four base images so the next PC starts from an empty
    /// view. Each RAM group needs at least six children. Only those children are switched off, not
    /// the group objects.
    /// </summary>
    void TurnOffPrevious()
    {
        //RAM
        foreach (GameObject RAMType in RAMs)
        {
            for (int i = 0; i < 6; i++)
            {
                RAMType.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        //CPU
        foreach (GameObject Socket in CPUSockets)
        {
            Socket.SetActive(false);
        }

        foreach (GameObject SocketUP in SocketsUP)
        {
            SocketUP.SetActive(false);
        }

        //GPU
        foreach (GameObject GPUPosition in GPUs)
        {
            GPUPosition.SetActive(false);
        }

        //Turn off foregrounds
        Motherboard.sprite = EmptySprite;
        CaseL.sprite = EmptySprite;
        CaseH.sprite = EmptySprite;
        CaseP.sprite = EmptySprite;
    }


}
