/*
 * Sells two consumable crate products through Unity IAP and turns each completed purchase, or a
 * one-time free reward, into random boosted parts placed in boxes. Start starts store setup, and
 * the asynchronous OnInitialized callback fills the static controller fields that BuyProductID
 * checks before it starts a purchase. ProcessPurchase maps the product ID to 3 or 7 AddBox calls.
 * Each AddBox call rebuilds AllItems' per-category available lists from the saved year/month/day,
 * clones a random GPU, RAM or CPU, boosts it, appends it to ItemsInBoxes and saves. GetCPU, GetGPU
 * and GetRAM build separate prefab arrays using the same release-date rule.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

namespace CompleteProject
{
    public class IAPManager : MonoBehaviour, IStoreListener
    {
        /// <summary>
        /// Assigned in Awake, so when several instances exist the one whose Awake ran last is the
        /// one referenced.
        /// </summary>
        public static IAPManager Instance { get; set; }
        void Awake()
        {
            Instance = this;
        }
        /// <summary>
        /// Counts Get5Cases calls for this instance only; it is not saved, so it starts again at
        /// zero whenever the component is created.
        /// </summary>
        int clickCount;
        int year;
        int month;
        int day;
        public ItemPrefabs ItemPref;
        void Start()
        {
            int year = PlayerPrefs.GetInt("year");
            int month = PlayerPrefs.GetInt("month");
            int day = PlayerPrefs.GetInt("day");
            // The controller is static, so it is shared across instances and scene loads, and
            // setup is skipped once OnInitialized has run.
            if (m_StoreController == null)
            {
                InitializePurchasing();
            }
        }

        /// <summary>
        /// Grants five boxes only on exactly the third call and only while the saved usedFreeCase
        /// flag is 0. Because the test is ==3, later calls never trigger it again, and the saved
        /// flag limits the reward to once per PlayerPrefs store.
        /// </summary>
        public void Get5Cases()
        {
            clickCount++;
            if (clickCount == 3 && PlayerPrefs.GetInt("usedFreeCase", 0) == 0)
            {
                GetAvailableParts();
                for (int i = 0; i < 5; i++)
                {
                    AddBox();
                }
                PlayerPrefs.SetInt("usedFreeCase", 1);
            }
        }

        #region IAP

        /// <summary>
        /// Store product IDs; ProcessPurchase matches them ordinally, so case must match exactly.
        /// </summary>
        public static string PRODUCT_CRATE_x3 = "cratex3";
        public static string PRODUCT_CRATE_x7 = "cratex7";
        /// <summary>
        /// Set only in OnInitialized; both stay null until the store reports success.
        /// </summary>
        private static IStoreController m_StoreController = null;
        private static IExtensionProvider m_StoreExtensionProvider = null;
        public void InitializePurchasing()
        {
            if (IsInitialized())
            {
                return;
            }

            // Both crates are registered as consumables, so they can be bought repeatedly.
            // Initialize is asynchronous and reports back to this listener through OnInitialized
            // or OnInitializeFailed.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            builder.AddProduct(PRODUCT_CRATE_x3, ProductType.Consumable);
            builder.AddProduct(PRODUCT_CRATE_x7, ProductType.Consumable);

            UnityPurchasing.Initialize(this, builder);
        }
        /// <summary>
        /// Ready only when both callback values have arrived.
        /// </summary>
        private bool IsInitialized() { return m_StoreController != null && m_StoreExtensionProvider != null; }

        public void BuyCratex3()
        {
            BuyProductID(PRODUCT_CRATE_x3);
        }

        public void BuyCratex7()
        {
            BuyProductID(PRODUCT_CRATE_x7);
        }

        /// <summary>
        /// Only starts a purchase when the store is ready and the product exists and is
        /// purchasable; otherwise it just logs, and the caller gets no result. InitiatePurchase is
        /// asynchronous and ends in ProcessPurchase or OnPurchaseFailed.
        /// </summary>
        private void BuyProductID(string productId)
        {
            if (IsInitialized())
            {
                Product product = m_StoreController.products.WithID(productId);
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    m_StoreController.InitiatePurchase(product);
                }
                else
                {
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            else
            {
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }




        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            Debug.Log("OnInitialized: PASS");
            m_StoreController = controller;
            m_StoreExtensionProvider = extensions;
        }

        /// <summary>
        /// On failure both static fields stay null, so every later buy attempt logs "Not
        /// initialized"; this method does not retry.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }

        /// <summary>
        /// Grants the boxes synchronously and returns Complete, including for unrecognized IDs,
        /// which are only logged. Complete tells the store the transaction is finished, so the
        /// consumable can be bought again. For example, cratex7 runs AddBox seven times, and each
        /// call saves.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {

            if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_CRATE_x3, StringComparison.Ordinal))
            {
                for (int i = 0; i < 3; i++)
                {
                    AddBox();
                }

                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            }
            else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_CRATE_x7, StringComparison.Ordinal))
            {
                for (int i = 0; i < 7; i++)
                {
                    AddBox();
                }
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            }

            else
            {
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            }
            return PurchaseProcessingResult.Complete;
        }
        #endregion

        #region BoxOpening

        /// <summary>
        /// Rebuilds AvailableItems as one list per category, index-aligned with allItems, holding
        /// items released on or before the saved date. The clear comes first so repeated calls
        /// don't pile up duplicates. If the date keys are missing, GetInt returns 0 and no item
        /// with a positive release year qualifies.
        /// </summary>
        void GenerateNewParts()
        {
            int year = PlayerPrefs.GetInt("year");
            int month = PlayerPrefs.GetInt("month");
            int day = PlayerPrefs.GetInt("day");
            AllItems.instance.AvailableItems.Clear();

            for (int i = 0; i < AllItems.instance.allItems.Count; i++)
            {
                AllItems.instance.AvailableItems.Add(new List<Item>());
            }

            for (int i = 0; i < AllItems.instance.allItems.Count; i++)
            {
                if (AllItems.instance.allItems[i].Length != 0)
                {
                    for (int j = 0; j < AllItems.instance.allItems[i].Length; j++)
                    {
                        Item tempItem = AllItems.instance.allItems[i][j];

                        // releaseDate is packed as YYYYMMDD; for example, 20170415 splits into
                        // 2017, 4 and 15.
                        int tempYear = tempItem.releaseDate / 10000;
                        int tempMonth = (tempItem.releaseDate / 100) % 100;
                        int tempDay = tempItem.releaseDate % 100;

                        // An item counts when its year is earlier, or the same year with an
                        // earlier month, or the same month with a day no later than the saved one.
                        // With a saved date of 2017-04-15, 20170415 is included and 20170416 is
                        // not.
                        if (tempYear < year)
                        {
                            AllItems.instance.AvailableItems[i].Add(tempItem);
                        }
                        else if (tempYear == year)
                        {
                            if (tempMonth < month)
                            {
                                AllItems.instance.AvailableItems[i].Add(tempItem);
                            }
                            else if (tempMonth == month && tempDay <= day)
                            {
                                AllItems.instance.AvailableItems[i].Add(tempItem);
                            }
                        }
                    }


                }


            }
        }

        public GameObject[] AvailableGPUPref;
        /// <summary>
        /// Works in two passes: the first counts matching prefabs and the second fills an array of
        /// exactly that size, in the same order. Both passes must use the same test, or the fill
        /// overruns the array or leaves nulls. Both loops start at 1, so GPUPrefabs[0] is never
        /// considered, and every other prefab must carry a ReleaseDate component.
        /// </summary>
        void GetGPU()
        {
            int count = 0;
            int year = PlayerPrefs.GetInt("year");
            int month = PlayerPrefs.GetInt("month");
            int day = PlayerPrefs.GetInt("day");
            for (int i = 1; i < ItemPref.GPUPrefabs.Length; i++)
            {
                ReleaseDate rd = ItemPref.GPUPrefabs[i].GetComponent<ReleaseDate>();
                if (rd.year < year)
                {
                    count++;
                }
                else if (rd.year == year)
                {
                    if (rd.month < month)
                    {
                        count++;
                    }
                    else if (rd.month == month && rd.day <= day)
                    {
                        count++;
                    }
                }
            }
            AvailableGPUPref = new GameObject[count];
            count = 0;

            for (int i = 1; i < ItemPref.GPUPrefabs.Length; i++)
            {
                ReleaseDate rd = ItemPref.GPUPrefabs[i].GetComponent<ReleaseDate>();
                if (rd.year < year)
                {
                    AvailableGPUPref[count] = ItemPref.GPUPrefabs[i];
                    count++;
                }
                else if (rd.year == year)
                {
                    if (rd.month < month)
                    {
                        AvailableGPUPref[count] = ItemPref.GPUPrefabs[i];
                        count++;
                    }
                    else if (rd.month == month && rd.day <= day)
                    {
                        AvailableGPUPref[count] = ItemPref.GPUPrefabs[i];
                        count++;
                    }
                }
            }
        }
        public GameObject[] AvailableRAMPref;
        /// <summary>
        /// Same two-pass date filter as GetGPU, applied to RAMPrefabs from index 1.
        /// </summary>
        void GetRAM()
        {
            int count = 0;
            int year = PlayerPrefs.GetInt("year");
            int month = PlayerPrefs.GetInt("month");
            int day = PlayerPrefs.GetInt("day");
            for (int i = 1; i < ItemPref.RAMPrefabs.Length; i++)
            {
                ReleaseDate rd = ItemPref.RAMPrefabs[i].GetComponent<ReleaseDate>();
                if (rd.year < year)
                {
                    count++;
                }
                else if (rd.year == year)
                {
                    if (rd.month < month)
                    {
                        count++;
                    }
                    else if (rd.month == month && rd.day <= day)
                    {
                        count++;
                    }
                }
            }
            AvailableRAMPref = new GameObject[count];
            count = 0;

            for (int i = 1; i < ItemPref.RAMPrefabs.Length; i++)
            {
                ReleaseDate rd = ItemPref.RAMPrefabs[i].GetComponent<ReleaseDate>();
                if (rd.year < year)
                {
                    AvailableRAMPref[count] = ItemPref.RAMPrefabs[i];
                    count++;
                }
                else if (rd.year == year)
                {
                    if (rd.month < month)
                    {
                        AvailableRAMPref[count] = ItemPref.RAMPrefabs[i];
                        count++;
                    }
                    else if (rd.month == month && rd.day <= day)
                    {
                        AvailableRAMPref[count] = ItemPref.RAMPrefabs[i];
                        count++;
                    }
                }
            }
        }
        public GameObject[] AvailableCPUPref;
        /// <summary>
        /// Same two-pass date filter as GetGPU, applied to CPUPrefabs, and it also logs each kept
        /// prefab's position and name.
        /// </summary>
        void GetCPU()
        {
            int count = 0;
            int year = PlayerPrefs.GetInt("year");
            int month = PlayerPrefs.GetInt("month");
            int day = PlayerPrefs.GetInt("day");
            for (int i = 1; i < ItemPref.CPUPrefabs.Length; i++)
            {
                ReleaseDate rd = ItemPref.CPUPrefabs[i].GetComponent<ReleaseDate>();
                if (rd.year < year)
                {
                    count++;
                }
                else if (rd.year == year)
                {
                    if (rd.month < month)
                    {
                        count++;
                    }
                    else if (rd.month == month && rd.day <= day)
                    {
                        count++;
                    }
                }
            }
            AvailableCPUPref = new GameObject[count];
            count = 0;
            for (int i = 1; i < ItemPref.CPUPrefabs.Length; i++)
            {
                ReleaseDate rd = ItemPref.CPUPrefabs[i].GetComponent<ReleaseDate>();
                if (rd.year < year)
                {
                    AvailableCPUPref[count] = ItemPref.CPUPrefabs[i];
                    Debug.Log(count + ": " + AvailableCPUPref[count].name);
                    count++;
                }
                else if (rd.year == year)
                {
                    if (rd.month < month)
                    {
                        AvailableCPUPref[count] = ItemPref.CPUPrefabs[i];
                        Debug.Log(count + ": " + AvailableCPUPref[count].name);
                        count++;
                    }
                    else if (rd.month == month && rd.day <= day)
                    {
                        AvailableCPUPref[count] = ItemPref.CPUPrefabs[i];
                        Debug.Log(count + ": " + AvailableCPUPref[count].name);
                        count++;
                    }
                }
            }
        }
        /// <summary>
        /// The three arrays are built independently, so their order here doesn't matter; AddBox
        /// draws from AllItems' lists, not from these arrays.
        /// </summary>
        public void GetAvailableParts()
        {
            GetCPU();
            GetGPU();
            GetRAM();

        }
        public void AddBox()
        {
            // Rebuilding on every call keeps each box in step with the current saved date; a
            // seven-crate purchase rebuilds seven times.
            GenerateNewParts();
            double price = 0;
            int temp = year * 10000 + month * 100 + day;
            int type = 0;
            int index = 0;
            // The case labels are 1, 2 and 6, so a roll of 3 is remapped to 6 to reach the CPU
            // branch, which reads category list 5.
            type = ItemPref.GetRandom(1, 4);
            if (type == 3) { type = 6; }
            Item tempItem = new Item();
            switch (type)
            {
                case 1:
                    // The chosen entry's index field is used as a 1-based position in allItems, so
                    // an index of 3 reads allItems[0][2]. The cast below requires category 0 to
                    // hold GPU items.
                    index = AllItems.instance.AvailableItems[0][ItemPref.GetRandom(0, AllItems.instance.AvailableItems[0].Count)].index;
                    

                    Debug.Log(index);
                    price = AllItems.instance.allItems[0][index - 1].releasePrice;

                    // Instantiate clones the template, so the boost and boughtPrice apply only to
                    // the copy and not to the shared entry in allItems.
                    tempItem = Instantiate(AllItems.instance.allItems[0][index - 1]);

                    tempItem.boughtPrice = price;
                    tempItem.Enhanced = true;
                    GPU gpu = (GPU)tempItem;
                    gpu.ClockSpeed += 200;
                    break;
                case 2:
                    index = AllItems.instance.AvailableItems[1][ItemPref.GetRandom(0, AllItems.instance.AvailableItems[1].Count)].index;
                    Debug.Log(index);
                    // Category 1 must hold RAM items for the cast below; the boost adds 300 to the
                    // copy's Frequency.
                    price = AllItems.instance.allItems[1][index - 1].releasePrice;

                    tempItem = Instantiate(AllItems.instance.allItems[1][index - 1]);

                    tempItem.boughtPrice = price;
                    tempItem.Enhanced = true;
                    RAM ramGPU = (RAM)tempItem;
                    ramGPU.Frequency += 300;
                    break;
                case 6:
                    // Category 5 must hold CPU items for the cast below; the boost adds 0.25 to
                    // the copy's ClockSpeed.
                    index = AllItems.instance.AvailableItems[5][ItemPref.GetRandom(0, AllItems.instance.AvailableItems[5].Count)].index;
                    Debug.Log(index);
                    price = AllItems.instance.allItems[5][index - 1].releasePrice;

                    tempItem = Instantiate(AllItems.instance.allItems[5][index - 1]);
                    tempItem.boughtPrice = price;
                    tempItem.Enhanced = true;
                    CPU cpu = (CPU)tempItem;
                    cpu.ClockSpeed += 0.25;
                    break;
            }
            // Saves after each box, so a three-crate purchase writes three times and each box is
            // stored before the next is rolled.
            AllItems.instance.ItemsInBoxes.Add(tempItem);
            AllItems.instance.SaveItemsInBoxes();
        }
        /// <summary>
        /// Returns a new array of length count holding the first count-1 values of Index; the last
        /// slot is left at 0. For example, {4,5,6} with count 4 gives {4,5,6,0}, and with count 2
        /// gives {4,0}.
        /// </summary>
        int[] XIndexReturn(int[] Index, int count)
        {
            int[] IndexV = Index;
            Index = new int[count];
            for (int i = 0; i < Index.Length - 1; i++)
            {
                Index[i] = IndexV[i];
            }
            return Index;
        }
        /// <summary>
        /// Like the int version, but it checks the source length, so a shorter source leaves false;
        /// for example, {true,true} with count 4 gives {true,true,false,false}.
        /// </summary>
        bool[] XIndexReturn(bool[] Index, int count)
        {
            bool[] IndexV = Index;
            Index = new bool[count];
            for (int i = 0; i < Index.Length - 1; i++)
            {
                if (IndexV.Length > i)
                    Index[i] = IndexV[i];
            }
            return Index;
        }
        #endregion


        /// <summary>
        /// Only logs the store-specific ID and the reason; no boxes are granted.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        }
    }
}
