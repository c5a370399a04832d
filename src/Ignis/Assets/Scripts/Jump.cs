/*
 * Space sets an upward velocity, then jumping stays blocked until any 2D collision enables it
 * again.
 */
using UnityEngine;

public class Jump : MonoBehaviour {
	public float speed;
	bool canJump = false;

	void Update () {
		if(Input.GetKeyDown(KeyCode.Space) && (canJump == true)){
			rigidbody2D.velocity = new Vector2(0f, speed);
			canJump = false;
		}
	}
	
	void OnCollisionEnter2D(Collision2D col){
		canJump = true;
	}
}
