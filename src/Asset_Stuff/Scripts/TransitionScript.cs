/*
 * Shows one randomly chosen transition image, waits two seconds, then loads a random later scene
 * that is not the last minigame played. Start reads that minigame from GameManager.curLevel, which
 * GameManager leaves unchanged while the transition scene is loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class TransitionScript : MonoBehaviour {

	private int nextLevel;
	private int curLevel;
	private int lastLevel;

	public Image[] transitions;

	private float pauseTime = 2f;

	// Use this for initialization
	void Start () 
	{
		Random.seed = System.DateTime.UtcNow.Millisecond;

		int chosenImage = Random.Range(0, transitions.Length);
		for(int x = 0; x < transitions.Length; x++)
		{
			if(x != chosenImage)
			{
				transitions[x].enabled = false;
			}
		}

		lastLevel = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>().curLevel;
		curLevel = Application.loadedLevel;
	}
	
	// Update is called once per frame
	void Update () 
	{
		pauseTime -= Time.deltaTime;
		if(pauseTime < 0)
		{
			LoadNextLevel();
		}
	}

	public void LoadNextLevel()
	{
		bool success = false;
		while(!success)
		{
			// Integer Random.Range excludes its upper bound. With curLevel 2 and levelCount 10,
			// the pick is 3 to 9, and it is retried until it differs from lastLevel.
			nextLevel = Random.Range(curLevel + 1, Application.levelCount);
			Debug.Log (nextLevel);
			if(lastLevel != nextLevel)
			{
				Application.LoadLevel(nextLevel);
				success = true;
			}
		}		
	}
}
