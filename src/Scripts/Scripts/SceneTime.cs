/*
 * Starts GameManager's countdown with this scene's time. When loseOnTimeOut is false, the manager
 * won't call Lose, so this script calls Win once the countdown drops below zero.
 */
using UnityEngine;

public class SceneTime : MonoBehaviour {

	public float gameTime;
	public bool loseOnTimeOut;

	private GameManager gManager;

	// Use this for initialization
	void Start () 
	{
		gManager = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		gManager.SetGameTimer(gameTime, loseOnTimeOut);
	}

	void Update()
	{
		if(!loseOnTimeOut && gManager.isTimerFinished())
		{
			gManager.Win();
		}
	}
}
