using UnityEngine;

/// <summary>
/// DO NOT MODIFY
/// This script is go on an empty GameObject accessable anywhere through GameManager.instance
/// persists between levels because of the "DontDestroyOnLoad" static method call on Awake.
/// </summary>
public class GameManager : MonoBehaviour {
	/// <summary>
	/// Also used by TestGameScript.
	/// </summary>
	public const float defaultGameTimer = 5;

	public float gameTimeOverride;
	public bool sceneTimed;
	private float gameCountdown;

	internal bool freePlayMode = false;
	internal int curLevel;

	// Keep the GameObject this attaches to alive between scenes.
	void Awake() {
			DontDestroyOnLoad(gameObject);
	}

	// Use this for initialization
	void Start () {
		// Zero means no override; any other value starts a timed scene that loses when it runs
		// out.
		if(gameTimeOverride != 0)
		{
			gameCountdown = gameTimeOverride;
			sceneTimed = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Counts down while positive; once it is at or below zero with sceneTimed set, Lose runs
		// only once, because the flag is cleared first.
		if(gameCountdown > 0) 
		{
			gameCountdown -= Time.deltaTime;
		}
		else if(sceneTimed)
		{
			sceneTimed = false;
			Lose();
		}

		// TransitionScene is skipped so curLevel keeps the minigame just left; TransitionScript
		// reads it to avoid replaying that scene.
		if(Application.loadedLevelName != "TransitionScene")
		{
			curLevel = Application.loadedLevel;
		}
	}

	/// <summary>
	/// Call this method when a puzzle/minigame is won
	/// </summary>
	public void Win (){
		Debug.Log ("Game Win");
		// Cleared so the countdown cannot also call Lose after a win.
		sceneTimed = false;

		// Free play, set by level select, returns to the menu without scoring; otherwise a
		// ScoreScript must exist.
		if(freePlayMode)
		{
			freePlayMode = false;
			Application.LoadLevel("MainMenu");
		}
		else
		{
			FindObjectOfType<ScoreScript>().AddWin();
			Application.LoadLevel("TransitionScene");
		}
	}

	/// <summary>
	/// Call this method when a puzzle/minigame is lost
	/// </summary>
	public void Lose (){
		Debug.Log ("Game Lose");
		sceneTimed = false;

		if(freePlayMode)
		{
			freePlayMode = false;
			Application.LoadLevel("MainMenu");
		}
		else
		{
			FindObjectOfType<ScoreScript>().LoseLife();
			Application.LoadLevel("TransitionScene");
		}
	}

	/// <summary>
	/// Loads a scene using the string name passed in.
	/// </summary>
	/// <param name="levelName">Level name.</param>
	public void LoadSceneByName(string levelName)
	{
		Application.LoadLevel (levelName);
	}

	/// <summary>
	/// Gets the game timer flag.
	/// </summary>
	/// <returns><c>true</c>, if timer finished <c>false</c> otherwise.</returns>
	public bool isTimerFinished()
	{
		// Stays false when no timer was set, since the countdown starts at zero and must drop
		// below it.
		return gameCountdown < 0;
	}

	/// <summary>
	/// Sets the default game timer.
	/// </summary>
	public void SetGameTimer()
	{
		sceneTimed = true;
		gameCountdown = defaultGameTimer;
	}

	/// <summary>
	/// Sets the game timer with params of time in seconds and if you lose after timer is done.
	/// </summary>
	/// <param name="timeInSeconds">Time in seconds.</param>
	/// <param name="loseOnTimeOver">If set to <c>true</c> lose on time over.</param>
	public void SetGameTimer(float timeInSeconds, bool loseOnTimeOver)
	{
		// With loseOnTimeOver false the timer expires silently; SceneTime and TestGameScript poll
		// isTimerFinished instead.
		sceneTimed = loseOnTimeOver;
		gameCountdown = timeInSeconds;
	}

	public void PlayClip(AudioClip clipIn)
	{
		// Adds an AudioSource on first use; later calls reuse it.
		if(!audio)
		{
			gameObject.AddComponent<AudioSource>();
			audio.playOnAwake = false;
			audio.rolloffMode = AudioRolloffMode.Linear;
		}
		audio.PlayOneShot(clipIn);
	}
}
