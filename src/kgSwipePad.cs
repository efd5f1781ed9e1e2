/*
 * Turns a short press on this UI object into virtual key presses that are polled through GetKey. A
 * press starts timing, and releasing the same pointer within speed seconds classifies it. A move
 * beyond sensitivity pixels on either axis is a swipe. Otherwise, with enableTab, a release far
 * from the screen centre horizontally is a swipe, one near the centre is a mid tap, and a second
 * mid tap within midDoubleTabSpeed seconds is a double tap. LateUpdate clears the results, so
 * GetKey reports them only during the frame of release.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class kgSwipePad : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
public KeyCode swipeLeftCode;
public KeyCode swipeRightCode;
public KeyCode swipeUpCode;
public KeyCode swipeDownCode;

public int sensitivity = 100;
public float speed = 0.1f;
public float midDoubleTabSpeed = 0.2f;
private Vector2 _origin = Vector3.zero;
private int _originId = -1;
private bool _dragging = false;
private float _dragTime = 0.0f;
private bool _swipe = false;
private bool _midTab = false;
private bool _midDoubleTab = false;
private float _midDoubleTabDuration = 0.0f;
private Vector2 _swipeVec = Vector2.zero;
public bool enableTab = false;
public KeyCode midTabCode;
public KeyCode midDoubleTabCode;

public void OnPointerDown(PointerEventData eventData)
{
 _dragging = true;
 _dragTime = 0.0f;
 _origin = eventData.position;
 _originId = eventData.pointerId;
}
public void Update()
{
 if(!_dragging)
  return;
  
 _dragTime += Time.deltaTime;
 
 // When time runs out the drag ends through a null event, which yields no gesture, so slow presses
 // count as nothing.
 if(_dragTime >= speed)
 { OnPointerUp(null); }
}
public void OnPointerUp(PointerEventData eventData)
{
 if(_dragging && eventData != null && eventData.pointerId == _originId)
 {
  _swipeVec = eventData.position - _origin;
  if(Mathf.Abs(_swipeVec.x) > sensitivity || Mathf.Abs(_swipeVec.y) > sensitivity)
   _swipe = true;
  else if(enableTab)
  {
   // Measured from the screen centre; on a 1920-wide screen a release at x 1200 gives 240, above
   // the default 100, so it is a right swipe.
   _swipeVec = eventData.position - new Vector2(Screen.width/2f,Screen.height/2f);
   if(Mathf.Abs(_swipeVec.x) > sensitivity)
	 _swipe = true;
   else
   {
    _midTab = true;
	if(_midDoubleTabDuration > 0)
	{
	 _midDoubleTab = true;
	 _midDoubleTabDuration = 0;
	}
	else
	 _midDoubleTabDuration = midDoubleTabSpeed;
   }
  }
 }
 _dragging = false;
 _dragTime = 0.0f;
 _originId = -1;
}
public bool GetKey(KeyCode key)
{
 // Double tap beats mid tap, which beats swipe; for swipes, horizontal is checked before vertical.
 if(_midDoubleTab)
  return midDoubleTabCode == key;
 if(_midTab)
  return midTabCode == key;
 if(_swipe)
 {
  if(_swipeVec.x > sensitivity) return swipeRightCode == key;
  if(_swipeVec.x < -sensitivity) return swipeLeftCode == key;
  if(_swipeVec.y > sensitivity) return swipeUpCode == key;
  if(_swipeVec.y < -sensitivity) return swipeDownCode == key;
 }
 return false;
}
public void LateUpdate()
{
 _swipe = false;
 _midTab = false;
 _midDoubleTab = false;
 _swipeVec = Vector2.zero;
 if(_midDoubleTabDuration>0)
  _midDoubleTabDuration -= Time.deltaTime;
}
}
