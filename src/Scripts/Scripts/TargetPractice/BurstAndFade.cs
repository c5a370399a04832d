/*
 * Grows this sprite toward xBurst by yBurst and then fades it, both in per-frame steps of 0.05.
 * scaleFactor reaches 1.01 after 20 frames, and alpha starts dropping in that same frame, reaching
 * about 0 nineteen frames later.
 */
using UnityEngine;

public class BurstAndFade : MonoBehaviour 
{
	public float xBurst;
	public float yBurst;

	private float scaleFactor = 0.01f;
	private bool bursting = true;
	private float curAlpha = 1;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(bursting) 
		{
			scaleFactor += 0.05f;
			if(scaleFactor >= 1)
			{
				bursting = false;
			}
		}

		transform.localScale = new Vector3(xBurst * scaleFactor, yBurst * scaleFactor, 1);

		if(!bursting) 
		{
			curAlpha -= 0.05f;
		}

		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, curAlpha);
	}
}
