using UnityEngine;

public class BackgroundSwap : MonoBehaviour {

	public Sprite[] images;
	private int curImage;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Applied every frame; index 0 shows until switchBackground is called, and any index must
		// be within images.
		GetComponent<SpriteRenderer> ().sprite = images [curImage];
	}

	public void switchBackground(int index)
	{
		curImage = index;
	}
}
