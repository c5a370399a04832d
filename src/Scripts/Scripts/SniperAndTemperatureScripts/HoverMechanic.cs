/*
 * The mouse must enter this object's collider and stay there for five seconds to call
 * GameManager.Win. Leaving at any point sets loseGame, which is never cleared, so Lose is called
 * every frame from then on.
 */
using UnityEngine;

public class HoverMechanic : MonoBehaviour {

	private bool inArea;
	private bool loseGame;
	private bool winGame;

	private float timer;

	private GameObject gManager;

	private float timerDuration = 5.0f;

	// Use this for initialization
	void Start ()
	{
		timer = timerDuration;
		gManager = GameObject.FindGameObjectWithTag ("GameManager");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (inArea)
		{
			timer -= Time.deltaTime;
			if(timer < 0)
			{
				winGame = true;
				timer = timerDuration;
			}
		}

		if(loseGame)
		{
			gManager.GetComponent<GameManager>().Lose();
		}

		if(winGame)
		{
			gManager.GetComponent<GameManager>().Win();
		}
	}


	void OnMouseEnter()
	{
		inArea = true;
	}

	void OnMouseExit()
	{
		loseGame = true;
		inArea = false;
	}
}
