/*
 * Holds the wins and lives for a run on an object kept across scene loads, and refreshes whichever
 * Text labels are assigned after each change. Once lives reach zero, it loads GameOver every frame
 * until GameOverScript destroys it.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class ScoreScript : MonoBehaviour {
	// Use this for initialization

	private int gamesWon;
	private int livesRemaining;

	public Text winText;
	public Text livesText;

	public int startingLives = 3;

	void Start () 
	{
		DontDestroyOnLoad(gameObject);
		Reset();
		UpdateScore();
	}

	public void Reset()
	{
		gamesWon = 0;
		livesRemaining = startingLives;
	}

	public int GetWins()
	{
		return gamesWon;
	}

	public int GetLives()
	{
		return livesRemaining;
	}

	public void AddWin()
	{
		gamesWon += 1;
		UpdateScore();
	}

	public void LoseLife()
	{
		livesRemaining -= 1;
		UpdateScore();
	}

	void Update()
	{
		if(livesRemaining <= 0)
		{
			Application.LoadLevel("GameOver");
		}
	}

	private void UpdateScore()
	{
		if(winText) {
			winText.text = "Wins: " + gamesWon;
		}
		if(livesText)
		{
			// For example, with startingLives 3, two losses show "1 Lives".
			livesText.text = livesRemaining + " Lives";

		}
	}
}
