/*
 * Drives a wandering Rigidbody2D. Every timerDuration seconds it gets a random velocity with each
 * axis in -5 to 5. Whenever its position leaves the rectangle x -9..9, y -5..5, it gets a new
 * random velocity pointing back inside on the crossed axis. The boundary check runs after the
 * timed push in the same Update, so it overrides that push, and it repeats every frame while the
 * object stays outside.
 */
using UnityEngine;

public class PathFinding : MonoBehaviour {

	private float timer;
	private float ranX;
	private float ranY;
	private float playerX;
	private float playerY;

	private float timerDuration = 1;

	private float borderTop = 5.0f;
	private float borderBot = -5.0f;
	private float borderLeft = -9.0f;
	private float borderRight = 9.0f;

	private bool top;
	private bool bot;
	private bool left;
	private bool right;
	void Start () 
	{
		timer = timerDuration;
	}
	
	// Update is called once per frame
	void Update () 
	{
		playerX = transform.position.x;
		playerY = transform.position.y;

		timer -= Time.deltaTime;
		if (timer < 0) 
		{
			timer = timerDuration;
			Push ();
		}

		OutOfBoundry ();
		if (top)
		{
			PushTop();
			top= false;
		}
		
		if (bot)
		{
			PushBot();
			bot= false;
		}
		
		if (left)
		{
			PushLeft();
			left= false;
		}
		
		if (right)
		{
			PushRight();
			right= false;
		}

	}


	void Push()
	{
		ranX = Random.Range (-1.0f, 1.0f);
		ranY = Random.Range (-1.0f, 1.0f);

		ranX *= 5;
		ranY *= 5;

		rigidbody2D.velocity = new Vector2 (ranX, ranY);
	}
	
	void PushBot()
	{
		ranX = Random.Range (-1.0f, 1.0f);
		ranY = Random.Range (0.0f, 1.0f);
		
		ranX *= 5;
		ranY *= 5;
		
		rigidbody2D.velocity = new Vector2 (ranX, ranY);
	}
	
	void PushTop()
	{
		ranX = Random.Range (-1.0f, 1.0f);
		ranY = Random.Range (-1.0f, 0);
		
		ranX *= 5;
		ranY *= 5;
		
		rigidbody2D.velocity = new Vector2 (ranX, ranY);
	}
	
	void PushLeft()
	{
		ranX = Random.Range (0, 1.0f);
		ranY = Random.Range (-1.0f, 1.0f);
		
		ranX *= 5;
		ranY *= 5;
		
		rigidbody2D.velocity = new Vector2 (ranX, ranY);
	}
	
	void PushRight()
	{
		ranX = Random.Range (-1.0f, 0);
		ranY = Random.Range (-1.0f, 1.0f);
		
		ranX *= 5;
		ranY *= 5;
		
		rigidbody2D.velocity = new Vector2 (ranX, ranY);
	}

	void OutOfBoundry()
	{
		if (playerX > borderRight || playerX < borderLeft || playerY > borderTop || playerY < borderBot) 
		{
			// Only one side is flagged per frame, checked in the order right, left, top, bottom.
			// At (9.5, 6) only right is set, so PushRight gives x a velocity of -5..0 while y
			// stays random in -5..5.
			if (playerX > borderRight)
			{
				right = true;
			}
			else if (playerX < borderLeft)
			{
				left = true;
			}
			else if (playerY > borderTop)
			{
				top = true;
			}
			else if (playerY < borderBot)
			{
				bot = true;
			}
		}

	}
}
