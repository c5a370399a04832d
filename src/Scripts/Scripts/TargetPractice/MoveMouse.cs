using UnityEngine;

public class MoveMouse : MonoBehaviour {

	//position 
	private Vector3 pos;

	//This need to be the zIndex of your cursor. 
	public int zIndex = 10;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		Screen.showCursor = false;
		// zIndex is the distance in front of the main camera; the system cursor stays hidden while
		// this runs.
		transform.position = Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y ,zIndex));

	}
}
