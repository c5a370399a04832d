/*
 * Shifts this object 0.05 units left each frame, not scaled by frame time.
 */
using UnityEngine;

public class BackgroundScroll : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
		transform.position -= new Vector3(0.05F,0,0);
	}
}
