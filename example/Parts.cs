/*
 * Builds the ItemPrefabs object from the Item assets under Resources, one array per part type.
 * Catalogue loads and sorts one type's items by index. Build places a prefab for each item at that
 * index, and Part gives each prefab its tag, picture, name, date, price, power, shipping time and
 * type-specific data. Copy moves matching fields across by reflection.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The ItemPrefabs prefab: one prefab asset per part of the catalogue, at its index (element 0 unused).
public static class Parts
{
    /// <summary>
    /// Folders and Tags are parallel arrays indexed by type 0 to 6, in the same order as the Build
    /// calls.
    /// </summary>
    static readonly string[] Folders = { "GPUs", "RAMs", "MOBOs", "DATAs", "PSUs", "CPUs", "Cases" };
    static readonly string[] Tags = { "GPU", "RAM", "Mobo", "DATA", "PSU", "CPU", "CASE" };

    public static GameObject ItemPrefabs()
    {
        GameObject go = new GameObject("ItemPrefabs");
        ItemPrefabs prefabs = go.AddComponent<ItemPrefabs>();
        prefabs.GPUPrefabs = Build(0);
        prefabs.RAMPrefabs = Build(1);
        prefabs.MOBOPrefabs = Build(2);
        prefabs.DATAPrefabs = Build(3);
        prefabs.PSUPrefabs = Build(4);
        prefabs.CPUPrefabs = Build(5);
        prefabs.CasePrefabs = Build(6);
        // Each case sprite array has CasePrefabs.Length entries, one more than there are cases.
        prefabs.CaseH = Sprites("caseH", prefabs.CasePrefabs.Length);
        prefabs.CaseL = Sprites("caseL", prefabs.CasePrefabs.Length);
        prefabs.CaseP = Sprites("caseP", prefabs.CasePrefabs.Length);
        return Loop.Asset(go);
    }

    public static Item[] Catalogue(int type)
    {
        // This loads every Item under Items/ plus the folder, sorted by index; OrderBy keeps the
        // load order among equal indexes.
        return Resources.LoadAll("Items/" + Folders[type], typeof(Item)).Cast<Item>().OrderBy(i => i.index).ToArray();
    }

    static Sprite[] Sprites(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => new Sprite(name + i)).ToArray();
    }

    static GameObject[] Build(int type)
    {
        Item[] items = Catalogue(type);
        // Index 0 stays null. An item index above items.Length throws, and an index left unused
        // stays null.
        GameObject[] parts = new GameObject[items.Length + 1];
        // With duplicate indexes, the later item overwrites the earlier one.
        foreach (Item item in items) parts[item.index] = Loop.Asset(Part(item, Tags[type]));
        return parts;
    }

    static GameObject Part(Item item, string tag)
    {
        GameObject go = new GameObject(item.name);
        // Unity throws when the tag is not defined in the project's tag list.
        go.tag = tag;
        go.AddComponent<Image>().sprite = item.sprite;
        Ui.Text("Name", go.transform).text = item.name;
        ReleaseDate date = go.AddComponent<ReleaseDate>();
        // releaseDate packs the digits, so 1234567 gives year 123, month 45 and day 67.
        date.year = item.releaseDate / 10000;
        date.month = item.releaseDate / 100 % 100;
        date.day = item.releaseDate % 100;
        go.AddComponent<Price>().price = item.releasePrice;
        go.AddComponent<PowerInfo>().Power = item.power;
        go.AddComponent<Shipping>().howLong = item.shipmentTime;
        // The switch reads item.type, not the type argument; types 6 and above add no info
        // component.
        switch (item.type)
        {
            case 0: Copy(item, go.AddComponent<GraphicsCardInfo>()); break;
            case 1: Copy(item, go.AddComponent<RAMInfo>()); break;
            case 2: Copy(item, go.AddComponent<MotherboardInfo>()); break;
            case 3: Copy(item, go.AddComponent<DATAInfo>()); break;
            case 4: go.AddComponent<PSUInfo>().MaximumPower = item.power; break;
            // PowerConsumption is set after Copy, so it always takes item.power.
            case 5: Copy(item, go.AddComponent<ProcessorInfo>()).PowerConsumption = item.power; break;
        }
        return go;
    }

    // The part's data, field by field of the same name, as the prefab's inspector held it.
    static T Copy<T>(Item item, T info)
    {
        // GetFields returns only public fields, and the item's fields are also looked up as public
        // fields by the same name.
        foreach (FieldInfo to in typeof(T).GetFields())
        {
            FieldInfo from = item.GetType().GetField(to.Name);
            // A target field with no match or an unassignable type keeps its current value.
            if (from != null && to.FieldType.IsAssignableFrom(from.FieldType)) to.SetValue(info, from.GetValue(item));
        }
        return info;
    }
}
