/*
 * Small factories that create a named GameObject, parent it if a parent is given, and attach one
 * component, so the scene builders can write each piece of a hierarchy in one call. Window puts an
 * Image on the object before the requested component, and ScaleWindow also stores the object's
 * RectTransform in the animation's container field.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Helpers for the shapes the scenes repeat.
public static class Ui
{
    public static GameObject Make(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        // A null parent leaves the object at the root.
        if (parent != null) go.transform.SetParent(parent);
        return go;
    }

    public static T Add<T>(string name, Transform parent) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    public static Text Text(string name, Transform parent)
    {
        return Add<Text>(name, parent);
    }

    public static Image Image(string name, Transform parent)
    {
        return Add<Image>(name, parent);
    }

    // Hidden pictures named name0, name1, ...
    public static GameObject[] Images(string name, int count, Transform parent)
    {
        // For name "Slot" and count 3 this makes hidden Slot0, Slot1 and Slot2 and returns them in
        // that order.
        return Enumerable.Range(0, count).Select(i => Hidden(Image(name + i, parent).gameObject)).ToArray();
    }

    public static GameObject Hidden(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    public static AudioSource Sound(Transform parent)
    {
        return Add<AudioSource>("Sound", parent);
    }

    public static T Window<T>(string name, Transform parent) where T : Component, new()
    {
        GameObject go = Make(name, parent);
        go.AddComponent<Image>();
        return go.AddComponent<T>();
    }

    public static xyScaleAnim ScaleWindow(string name, Transform parent)
    {
        return ScaleWindow<xyScaleAnim>(name, parent);
    }

    public static T ScaleWindow<T>(string name, Transform parent) where T : xyScaleAnim, new()
    {
        T anim = Window<T>(name, parent);
        anim.container = anim.GetComponent<RectTransform>();
        return anim;
    }
}
