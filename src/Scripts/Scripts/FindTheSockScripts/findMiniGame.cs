using UnityEngine;

public class findMiniGame : MonoBehaviour {

	//the object prefab
	public GameObject randomObj;
	//the amount it spawns
	private int randomAmount;
	private int maxAmount = 10;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		Spawn();
	}
	
	void Spawn()
	{
		//spwan limit
		if (randomAmount < maxAmount) 
		{
			randomAmount++;
			//somewhere where the cursor has a chance to hit. 
			Vector2 ranPos = new Vector2(Random.Range(-9.0f, 9.0f), Random.Range(-5.0f, 5.0f));
			//spawn the object at that position
			Instantiate(randomObj, ranPos, Quaternion.identity);
		}
	}
}
