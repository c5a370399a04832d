using UnityEngine;

public class sockPos : MonoBehaviour {

	int sockPosistion;

	public Vector2[] drawerSock;

	//Array of drawers
	public GameObject[] drawers;
	public bool sockbool;
	private GameObject gManager;
	// Use this for initialization
	void Start () 
	{
		//randoms the posistion where the sock will end up
		sockPosistion = Random.Range(0, 9);
		//gets the array for drawers and sees which one has the sock
		drawers [sockPosistion].GetComponent<drawerOpen> ().hasSock = true;
		//posistion for sock if drawerOpen dopen is true
		drawerSock = new Vector2[9];
		drawerSock [0] = new Vector2 (-5.27f, 2.5f);
		drawerSock [1] = new Vector2 (-1.08f, 3.36f);
		drawerSock [2] = new Vector2 (2.7f, 4.26f);
		drawerSock [3] = new Vector2 (-4.03f, -.5f);
		drawerSock [4] = new Vector2 (-.41f, .49f);
		drawerSock [5] = new Vector2 (4.31f, 1.35f);
		drawerSock [6] = new Vector2 (-3.12f, -3.7f);
		drawerSock [7] = new Vector2 (.16f, -2.7f);
		drawerSock [8] = new Vector2 (5.14f, -1.77f);

		gManager = GameObject.FindGameObjectWithTag("GameManager");
	}
	
	// Update is called once per frame
	void Update () 
	{
		//for loop that checks if the drawer is open
		int open = -1;
		// Only the open drawer that holds the sock moves it; opening other drawers leaves it in
		// place.
		for(int x = 0; x < drawers.Length; x++)
		{
			if(drawers[x].GetComponent<drawerOpen>().dopen && drawers[x].GetComponent<drawerOpen>().hasSock)
			{
				open = x;
			}
		}
		//if drawerOpen is true it will run this 
		if(open > -1)
		{
			//th drawer sock posistion array for sock so it will move it when the open thing activates
			//will set the sock to the new posistion.
			transform.position = drawerSock[open];
		}
	}

	void OnMouseDown()
	{
		//when the sock is clicked win the game
		gManager.GetComponent<GameManager>().Win();
	}

}
