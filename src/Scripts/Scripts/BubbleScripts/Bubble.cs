using UnityEngine;

public class Bubble : MonoBehaviour 
{

	public bool popped;
	public Sprite poppedSprite;

	// Update is called once per frame
	void Update ()
	{
		if(popped) 
		{
			// The sprite swap is applied every frame while popped is set.
			GetComponent<SpriteRenderer>().sprite = poppedSprite;
		}
	}

	void OnMouseDown()
	{
		popped = true;
	}
}
