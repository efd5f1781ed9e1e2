/*
 * Drag handle that moves on a circle around a Slider and maps the pointer's angle, measured
 * clockwise from straight up, to a slider value between 0 and 1. The slider's own input is
 * disabled, so only this handle sets the value. When a drag begins, the handle records which side
 * of the vertical axis the pointer is on. Crossing over the top clamps the value to 0 or 1 instead
 * of wrapping.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class kgCircleSliderHandle : MonoBehaviour, IEventSystemHandler, IBeginDragHandler, IEndDragHandler, IDragHandler
{
	public Slider mySlider;
	public float radius;

	private bool _cachePositive;

	public void Start(){
		this.mySlider.interactable = false;
	}

	public void OnBeginDrag(PointerEventData eventData) 
	{
		var mDirection = kgAGame.instance.inputAdapter.mousePosition - this.mySlider.transform.position;
		// The cross product of up and the direction is (dz, 0, -dx); its angle to forward exceeds
		// 90 exactly when dx > 0, which means the pointer is right of the centre.
		this._cachePositive = (Vector3.Angle(Vector3.Cross(Vector3.up, mDirection), Vector3.forward) > 90);
	}
	

	public void OnDrag(PointerEventData eventData) 
	{
		var mDirection = kgAGame.instance.inputAdapter.mousePosition - this.mySlider.transform.position;
		float ang = Vector3.Angle(Vector3.up, mDirection);
		bool pos = (Vector3.Angle(Vector3.Cross(Vector3.up, mDirection), Vector3.forward) > 90);
		// The move is accepted when the pointer stays on the same side or is below the horizontal
		// (angle over 90), so it may cross at the bottom but not at the top.
		if(this._cachePositive == pos || ang > 90f){
			this.transform.localRotation = Quaternion.FromToRotation(Vector3.up, mDirection);
			this.transform.localPosition = mDirection.normalized * this.radius;
			// On the right, pointing straight right gives 90/360 = 0.25; on the left, the same 90
			// degrees gives (360-90)/360 = 0.75.
			this.mySlider.value = pos ? ang/360f : (360f-ang)/360f;
			this._cachePositive = pos;
		}
		else{
			// A crossing over the top from the right clamps to 0, and one from the left clamps to
			// 1; the handle is parked at the top.
			this.mySlider.value = (this._cachePositive ? 0f : 1f);
			this.transform.localRotation = Quaternion.identity;
			this.transform.localPosition = Vector3.up * this.radius;
		}
	}
	
	//? Called when Drag is ended 
	public void OnEndDrag(PointerEventData eventData) 
	{
		
	}
}
