/*
 * Each frame checks every Bubble-tagged object found at Start and calls GameManager.Win once all
 * report popped; with no such objects the check passes at once.
 */
using UnityEngine;

public class BubbleTracker : MonoBehaviour {

	private GameObject gManager;
	private GameObject[] bubbles;

	// Use this for initialization
	void Start () 
	{
		Screen.showCursor = true;

		gManager = GameObject.FindGameObjectWithTag ("GameManager");
		bubbles = GameObject.FindGameObjectsWithTag ("Bubble");
	}

	void Update()
	{
		bool win = true;
		foreach(GameObject bubble in bubbles)
		{
			if(!bubble.GetComponent<Bubble>().popped) 
			{
				win = false;
			}
		}

		if (win) {
			gManager.GetComponent<GameManager>().Win();
		}
	}
}
