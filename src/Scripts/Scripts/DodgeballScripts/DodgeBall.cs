/*
 * Keeps this object under the hidden mouse cursor, zIndex world units in front of the main camera,
 * and calls GameManager.Lose when it touches a trigger tagged "target".
 */
using UnityEngine;

public class DodgeBall : MonoBehaviour {

	private GameObject gManager;

	private Vector3 pos;
	public int zIndex = 10;
	// Use this for initialization
	void Start () 
	{
		gManager = GameObject.FindGameObjectWithTag ("GameManager");
	}
	
	// Update is called once per frame
	void Update () 
	{
		Screen.showCursor = false;
		transform.position = Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y ,zIndex));
		
		
	}

	void OnTriggerEnter2D(Collider2D trig)
	{
		if (trig.gameObject.tag == "target") 
		{
			gManager.GetComponent<GameManager>().Lose();
		}
	}
}
