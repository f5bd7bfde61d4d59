/*
 * Holds an item's price im1, read by Calculator at spawn, and moves the item to the pointer while
 * dragging once Calculator's check flag is true.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DragingScript : MonoBehaviour, IBeginDragHandler,IDragHandler,IEndDragHandler
{
    public float im1;
    public void OnBeginDrag(PointerEventData eventData)
    {
    }

    public void OnDrag(PointerEventData eventData)
    {
        if(GameObject.Find("GameManager").GetComponent<Calculator>().check==true)
        {
            transform.position = eventData.position;
        }
        
    }

    public void OnEndDrag(PointerEventData eventData)
    {
    }




}
