/*
 * At start, gives the attached camera a depth-and-normals texture, leaving any depth mode already
 * set untouched.
 */
using UnityEngine;

/// <summary>
/// Guarantees that the Camera lookups in Set always find a camera on this object.
/// </summary>
[RequireComponent (typeof(Camera))]
public class EnableCameraDepthInForward: MonoBehaviour {

    // Use this for initialization
    void Start () {
		Set();
	}

    private void Set()
    {
        // Check to see if the player camera currently has a depth of none
        if (GetComponent<Camera>().depthTextureMode == DepthTextureMode.None)
        {
            // Set the camera to have a depth of depthNormals
            GetComponent<Camera>().depthTextureMode = DepthTextureMode.DepthNormals;
        }
    }
}
