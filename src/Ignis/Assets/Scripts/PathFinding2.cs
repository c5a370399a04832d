/*
 * Keeps the object wandering inside a fixed box: every second it gets a random velocity of up to 3
 * per axis, and past a border it gets one of up to 5, aimed back inward on that axis.
 */
using UnityEngine;

public class PathFinding2 : MonoBehaviour {
	
	private float timer;
	private float timerDuration = 1; 

	private float borderTop = 3.85f;
	private float borderBot = -3.85f;
	private float borderLeft = -7.75f;
	private float borderRight = 7.75f;

	private float ranX;
	private float ranY;
	private float playerX;
	private float playerY;

	private bool top;
	private bool bot;
	private bool left;
	private bool right;
	
	void Start () {
		timer = timerDuration;
	}

	void Update () {
		playerX = transform.position.x;
		playerY = transform.position.y;

		timer -= Time.deltaTime;
		if(timer < 0){
			timer = timerDuration;
			Push();
		}
		
		// Flags are set and cleared in the same frame, so the inward push repeats every frame the
		// object stays outside.
		OutOfBoundry();

		if (top){
			PushTop();
			top = false;
		}
		if (bot){
			PushBot();
			bot = false;
		}

		if (left){
			PushLeft();
			left = false;
		}		
		if (right){
			PushRight();
			right = false;
		}

	}
	
	void Push(){
		// Each component lands in [-3, 3]; a roll of 0.5 gives 1.5.
		ranX = Random.Range(-1f,1f);
		ranY = Random.Range(-1f,1f);
		ranX *= 3f;
		ranY *= 3f;
		rigidbody2D.velocity = new Vector2(ranX, ranY);
	}

	void PushBot(){
		ranX = Random.Range(-1f,1f);
		ranY = Random.Range(0f,1f);
		ranX *= 5f;
		ranY *= 5f;
		rigidbody2D.velocity = new Vector2(ranX, ranY);
	}
	
	void PushTop(){
		ranX = Random.Range(-1f,1f);
		ranY = Random.Range(-1f,0f);
		ranX *= 5f;
		ranY *= 5f;
		rigidbody2D.velocity = new Vector2(ranX, ranY);
	}
	
	void PushLeft(){
		ranX = Random.Range(0f,1f);
		ranY = Random.Range(-1f,1f);
		ranX *= 5f;
		ranY *= 5f;
		rigidbody2D.velocity = new Vector2(ranX, ranY);
	}
	
	void PushRight(){
		ranX = Random.Range(-1f,0f);
		ranY = Random.Range(-1f,1f);
		ranX *= 5f;
		ranY *= 5f;
		rigidbody2D.velocity = new Vector2(ranX, ranY);
	}
	
	/// <summary>
	/// The else-if chain sets only one flag per frame, so at a corner the horizontal side is
	/// handled first.
	/// </summary>
	void OutOfBoundry(){
		if(playerX > borderRight){
			right = true;
		}		
		else if(playerX < borderLeft){
			left = true;
		}		
		else if (playerY > borderTop){
			top = true;
		} 
		else if (playerY < borderBot){
			bot = true;
		}
	}
}
