/*
 * Each pointer press on this object flips isOpen, and every frame the child named Container has
 * its vertical scale lerped toward 1 when open or 0 when closed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class cart : MonoBehaviour, IPointerDownHandler
{
    RectTransform container;
    public bool isOpen;
   void Start()
    {
        isOpen = false;
        container = transform.Find("Container").GetComponent<RectTransform>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!isOpen)
        {
            isOpen = true;
        }
        else
        {
            isOpen = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 scale = container.localScale;
         // The factor deltaTime * 100 is about 1.67 at 60 fps, and Mathf.Lerp clamps it to 1, so
         // the scale reaches its target almost immediately.
         scale.y = Mathf.Lerp(scale.y, isOpen ? 1 : 0, Time.deltaTime * 100f);
         container.localScale = scale;
    }
}
