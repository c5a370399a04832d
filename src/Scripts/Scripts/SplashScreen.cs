/*
 * Slides this object from startMarker to endMarker at speed units per second and plays its
 * AudioSource once after soundDelay. It also fades spriteObj out over splashScreenLife seconds,
 * then loads the next scene in build order.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour 
{
	
	public Vector3 startMarker;
	public Vector3 endMarker;
	private float startTime;
	private float journeyLength;

	public float soundDelay;
	public float splashScreenLife;

	private bool soundPlayed;
	private float curTime;

	public GameObject spriteObj;
	public float speed = 1.0F;
	public float smooth = 5.0f;

	// Use this for initialization
	void Start () 
	{
		startTime = Time.time;
		journeyLength = Vector3.Distance(startMarker, endMarker);
	}
	
	// Update is called once per frame
	void Update () 
	{
		curTime += Time.deltaTime;
		float distCovered = (Time.time - startTime) * speed;
		float fracJourney = distCovered / journeyLength;

		// Lerp clamps at 1, so with a distance of 10 and a speed of 2 the object stops at
		// endMarker after 5 s.
		transform.position = Vector3.Lerp(startMarker, endMarker, fracJourney);


	
		if(curTime > soundDelay && !soundPlayed)
		{
			GetComponent<AudioSource>().Play();
			soundPlayed = true;
		}
		
		if(curTime > splashScreenLife)
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}


		spriteObj.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 1 - (curTime / splashScreenLife));
	}
}
