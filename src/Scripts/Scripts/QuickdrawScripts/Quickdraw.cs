/*
 * Runs a timed quick-draw. A fill bar grows for drawDelay seconds, then drawObj appears, and a
 * click within drawWindow seconds wins. The result background shows for postDrawDelay seconds
 * before GameManager.Win or Lose is called.
 */
using UnityEngine;

public class Quickdraw : MonoBehaviour {

	private GameObject gManager;

	public float drawDelay;
	public float drawWindow;
	public float postDrawDelay;
	public GameObject drawObj;
	public GameObject fillBarHolder;
	public GameObject fillBar;
	private bool drawSpawned;

	private bool win;
	private bool lose;

	private float curTime;

	// Use this for initialization
	void Start () {
		Screen.showCursor = true;
		gManager = GameObject.FindGameObjectWithTag ("GameManager");
	}

	void Update()
	{
		curTime += Time.deltaTime;
		if(curTime < drawDelay)
		{
			// The bar width is the fraction of the wait that has passed; for example, 1.5 s into a
			// 2 s delay gives 0.75.
			fillBar.transform.localScale = new Vector3(curTime / drawDelay , 1);
		}

		if(curTime >= drawDelay && curTime < drawDelay + drawWindow)
		{
			if(fillBar != null)
			{
				Destroy(fillBarHolder);
				Destroy(fillBar);
			}
			
			if(!drawSpawned)
			{
				Instantiate(drawObj);
				drawSpawned = true;
			}
			
		}

		if(curTime > drawDelay && curTime < drawDelay + drawWindow + postDrawDelay)
		{
			if(curTime > drawDelay + drawWindow && !win)
			{
				lose = true;
			}

			if(win)
			{
				GetComponent<BackgroundSwap>().switchBackground(2);
			}
			// win is checked first here and at the end, so a click before the draw followed by one
			// inside the window still wins.
			if(lose && !win)
			{
				GetComponent<BackgroundSwap>().switchBackground(1);
			}
		}

		if(curTime >= drawDelay + drawWindow + postDrawDelay)
		{
			if(win)
			{
				gManager.GetComponent<GameManager>().Win ();
			}
			else
			{
				gManager.GetComponent<GameManager>().Lose ();
			}
		}
	}


	void OnMouseDown()
	{
		if(curTime >= drawDelay && curTime < drawDelay + drawWindow)
		{
			win = true;
		}
		else
		{
			lose = true;
		}
	}
}
