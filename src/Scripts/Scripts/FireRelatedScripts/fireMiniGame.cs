/*
 * Counts clicks on this object and shows a water object at a fixed point while the button is held.
 * When the count reaches twenty, it destroys the fire object and calls GameManager.Win.
 */
using UnityEngine;

public class fireMiniGame : MonoBehaviour {

	private GameObject gManager;
	private int mouseClickAmount;
	public GameObject fire;
	public GameObject water;
	private GameObject deleteObject;

	private int maxMouseClick = 20;


	// Use this for initialization
	void Start () 
	{
		gManager = GameObject.FindGameObjectWithTag ("GameManager");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (mouseClickAmount == maxMouseClick)
		{
			Destroy (fire);
			gManager.GetComponent<GameManager>().Win();
		}
	}

	void OnMouseDown()
	{

		mouseClickAmount++;
	
		deleteObject = Instantiate(water, new Vector3(-.49f, -3.04f, 0), Quaternion.identity) as GameObject;

	}

	void OnMouseUp()
	{

		Destroy(deleteObject);

	}


}
