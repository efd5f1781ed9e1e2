using UnityEngine;

public class kgRotator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        this.transform.Rotate(Vector3.up, Time.deltaTime * 90);
	}
}
