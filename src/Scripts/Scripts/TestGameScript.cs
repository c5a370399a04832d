/*
 * Links a scene to whatever GameManager exists. It starts the default 5 s countdown without losing
 * on timeout, logs once when the countdown ends, and forwards Win and Lose to the manager, doing
 * nothing if none was found.
 */
using UnityEngine;

public class TestGameScript : MonoBehaviour {

	private GameManager gManager;
	private bool displayDebug = true;

	// Use this for initialization
	void Awake () {

		if(!(gManager = FindObjectOfType<GameManager>()))
		{
			Debug.Log("Game Manager Not Found!");
		}
	}
	
	void Start () {
		if(gManager)
		{
			gManager.SetGameTimer(GameManager.defaultGameTimer, false);
		}
	}

	void Update()
	{
		if(gManager && gManager.isTimerFinished() && displayDebug)
		{
			Debug.Log ("Timer Finished");
			displayDebug = false;
		}
	}
	
	public void Win()
	{
		if(gManager)
		{
			gManager.Win();
		}
	}
	
	public void Lose()
	{
		if(gManager)
		{
			gManager.Lose();
		}
	}
}
