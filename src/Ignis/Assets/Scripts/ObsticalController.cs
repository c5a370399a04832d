/*
 * Sends the obstacle left at 4 units per second and removes it once it passes x = -10 or hits the
 * player.
 */
using UnityEngine;

public class ObsticalController : MonoBehaviour {
	
	GameObject gManager;

	void Start () {
		rigidbody2D.velocity = new Vector2(-4f, 0f);
		gManager = GameObject.FindGameObjectWithTag("GameManager");
	}

	void Update () {
		if (transform.position.x < -10f){
			Destroy(this.gameObject);
		}
	}

		
	void OnCollisionEnter2D (Collision2D col){
		if(col.gameObject.tag == "Player"){
			// The object tagged GameManager must carry a GameManager component.
			gManager.GetComponent<GameManager>().Lose();
			Destroy(this.gameObject);
		}
	}
}
