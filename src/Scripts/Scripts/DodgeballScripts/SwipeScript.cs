using UnityEngine;

public class SwipeScript : MonoBehaviour {

	private GameObject gManager;
	private int swipeCount;
	public int swipesNeeded = 10;

	// Use this for initialization
	void Start () {
		gManager = GameObject.FindGameObjectWithTag ("GameManager");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (swipeCount >= swipesNeeded) 
		{
			gManager.GetComponent<GameManager>().Win();
		}
	}

	/// <summary>
	/// Each exit from a "target" trigger counts as one swipe; Win is then called every frame once
	/// swipesNeeded is reached.
	/// </summary>
	void OnTriggerExit2D(Collider2D trig)
	{
		if (trig.gameObject.tag == "target") 
		{
			swipeCount ++;
		}
	}
}
