/*
 * Destroys the persistent ScoreScript object on arrival, which stops its repeated loads of this
 * scene; MainMenu loads the menu scene.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour {

	// Use this for initialization
	public void Awake() 
	{
		if(FindObjectOfType<ScoreScript>())
		{
			Destroy(FindObjectOfType<ScoreScript>().gameObject);
		}
	}
	
	public void MainMenu()
	{
		Application.LoadLevel("MainMenu");
	}
}
