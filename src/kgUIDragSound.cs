/*
 * Starts the soundID sound via AudioController when dragging this object begins and stops it when
 * the drag ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class kgUIDragSound : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
public string soundID = "click";

public void OnBeginDrag(PointerEventData eventData)
{
 AudioController.Play(soundID);
}
public void OnEndDrag(PointerEventData eventData)
{
 AudioController.Stop(soundID,0.5f);
}
}
