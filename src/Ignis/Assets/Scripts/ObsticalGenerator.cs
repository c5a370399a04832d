/*
 * Spawns one obstacle at start, then another at the same fixed point each time the timerDuration
 * countdown runs out.
 */
using UnityEngine;

public class ObsticalGenerator : MonoBehaviour {

	private float timer;
	public float timerDuration;
	public GameObject obstical;
	Vector3 spawnPos = new Vector3 (8.92f, -2.6f, 0);

	void Start(){
		timer = timerDuration;
		Instantiate(obstical, spawnPos, Quaternion.identity);
	}
	
	void Update () {
		timer -= Time.deltaTime;
		
		if (timer < 0){
			Instantiate(obstical, spawnPos, Quaternion.identity);
			timer = timerDuration;
		}
	}
}
