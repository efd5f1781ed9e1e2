/*
 * Input adapter that forwards each query straight to UnityEngine.Input.
 */
using UnityEngine;

public class kgKeyboardInput : kgIInputAdapter
{	
	public bool GetKey( KeyCode keyCode ){
		return Input.GetKey( keyCode );
	}
	
	public bool GetKeyUp( KeyCode keyCode ){
		return Input.GetKeyUp( keyCode );
	}
	
	public bool GetKeyDown( KeyCode keyCode ){
		return Input.GetKeyDown( keyCode );
	}
	
	public bool GetAnyKeyDown(){
		return Input.anyKeyDown;
	}
	
	public  bool GetMouseButton( int button ){
		return Input.GetMouseButton( button );
	}
	
	public  bool GetMouseButtonUp( int button ){
		return Input.GetMouseButtonUp( button );
	}
	
	public  bool GetMouseButtonDown( int button ){
		// True also when the first touch began this frame, whatever button is asked for. A tap
		// therefore counts as a press of any mouse button.
		return (Input.GetMouseButtonDown( button ) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) );
	}
	
	public  float GetAxis( string axis ){
		return Input.GetAxis( axis );
	}
	
	public  Vector3 mousePosition
	{
		get{ return Input.mousePosition;}
	}
}
