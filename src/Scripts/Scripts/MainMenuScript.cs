/*
 * Runs the main menu: it caches three panels by tag, shows one at a time, creates background music
 * only if none is tagged BGMusic, and loads scenes. Both loading paths first make sure a
 * GameManager exists. Level select also turns on free play and removes the score object, so the
 * chosen minigame returns to the menu when it ends.
 */
using UnityEngine;


public class MainMenuScript : MonoBehaviour {
	public enum menus{mainMenu, levelSelect, credits};
	private GameObject mainMenu;
	private GameObject levelSelect;
	private GameObject credits;

	public GameObject music;
	// Use this for initialization


	void Awake()
	{
		// The panels must be cached here because tag lookup only returns active objects, and Start
		// deactivates two of them.
		mainMenu = GameObject.FindGameObjectWithTag("MainMenu");
		levelSelect = GameObject.FindGameObjectWithTag("LevelSelect");
		credits = GameObject.FindGameObjectWithTag("Credits");
	}
	void Start () 
	{

		levelSelect.SetActive(false);
		credits.SetActive(false);
		if(!GameObject.FindGameObjectWithTag("BGMusic"))
		{
			Instantiate(music);
		}
	}

	public void SetActiveMenu(string menuSelected)
	{
		switch(menuSelected)
		{
		case "MainMenu":
			mainMenu.SetActive(true);
			levelSelect.SetActive(false);
			credits.SetActive(false);
			break;
		case "LevelSelect":
			mainMenu.SetActive(false);
			levelSelect.SetActive(true);
			credits.SetActive(false);
			break;
		case "Credits":
			mainMenu.SetActive(false);
			levelSelect.SetActive(false);
			credits.SetActive(true);
			break;
		// Any other name leaves the panels as they are.
		default:
			break;
		}
	}


	/// <summary>
	/// Loads a scene using the string name passed in.
	/// </summary>
	/// <param name="levelName">Level name.</param>
	public void LoadSceneByName(string levelName)
	{
		if(!FindObjectOfType<GameManager>()) 
		{
			new GameObject("GameManager").AddComponent<GameManager>();
		}
		Application.LoadLevel (levelName);
	}

	public void LevelSelect(int sceneNdx)
	{
		if(!FindObjectOfType<GameManager>()) 
		{
			new GameObject("GameManager").AddComponent<GameManager>();
		}
		FindObjectOfType<GameManager>().freePlayMode = true;
		if(FindObjectOfType<ScoreScript>())
		{
			Destroy(FindObjectOfType<ScoreScript>().gameObject);
		}
		
		// Valid indexes run from 0 to levelCount - 1; with 12 scenes, an index of 12 or more is
		// only logged.
		if(Application.levelCount > sceneNdx)
		{
			Application.LoadLevel(sceneNdx);
		}
		else
		{
			Debug.Log("Scene number not found!");
		}
	}

	public void BeginGame()
	{
		LoadSceneByName("TransitionScene");
	}


	public void quitGame()
	{
		Application.Quit ();
	}
}
