/*
 * Opens a clicked drawer by setting dopen and moving it to the open position that matches its tag,
 * drawer1 to drawer9. sockPos reads dopen together with hasSock, which sockPos sets on one drawer,
 * to move the sock into view.
 */
using UnityEngine;

public class drawerOpen : MonoBehaviour {

	/// <summary>
	/// Set true by a click and never reset here, so a drawer stays marked open.
	/// </summary>
	public bool dopen;
	public bool hasSock;

	//I manually have to chnage these posistions so they are where they want to be. 
	Vector2 drawer1Open = new Vector2(-5.78f, 1.32f);
	Vector2 drawer1Close = new Vector2(-6.76f, 1.81f);
	
	Vector2 drawer2Open = new Vector2(-1.81f, 2.22f);
	Vector2 drawer2Close = new Vector2(-2.6f, 2.74f);
	
	Vector2 drawer3Open = new Vector2(1.88f, 3.04f);
	Vector2 drawer3Close = new Vector2(1.54f, 3.62f);
	
	Vector2 drawer4Open = new Vector2(-4.88f, -1.74f);
	Vector2 drawer4Close = new Vector2(-6.77f, -0.56f);
	
	Vector2 drawer5Open = new Vector2(-0.76f, -0.78f);
	Vector2 drawer5Close = new Vector2(-2.59f, 0.35f);
	
	Vector2 drawer6Open = new Vector2(3.34f, 0.11f);
	Vector2 drawer6Close = new Vector2(1.54f, 1.26f);
	
	Vector2 drawer7Open = new Vector2(-3.91f, -4.93f);
	Vector2 drawer7Close = new Vector2(-6.76f, -2.95f);
	
	Vector2 drawer8Open = new Vector2(0.3f, -3.95f);
	Vector2 drawer8Close = new Vector2(-2.64f, -2.05f);
	
	Vector2 drawer9Open = new Vector2(4.35f, -3.05f);
	Vector2 drawer9Close = new Vector2(1.54f, -1.15f);
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnMouseDown()
	{
		//if the mouse is clciked it will lerp the drawer open. 
		if (Input.GetMouseButtonDown (0)) 
		{
			// The tag branches are independent; an object whose tag matches none of the nine is
			// not moved, and dopen stays false.
			if(gameObject.tag == "drawer1")
			{
				dopen = true;
				// Vector2.Lerp clamps t to 0..1, so every t used here (1, 2, 10, 100) acts as 1.
				// The drawer jumps straight to its Open vector, for example (-5.78, 1.32) for
				// drawer1, and the Close vector does not affect the result.
				transform.position = Vector2.Lerp(drawer1Close, drawer1Open, 10);
			}
			if(gameObject.tag == "drawer2")
			{
				dopen = true;
				transform.position = Vector2.Lerp(drawer2Close, drawer2Open,100);
			}
			if(gameObject.tag == "drawer3")
			{
				dopen = true;
				transform.position = Vector2.Lerp(drawer3Close, drawer3Open, 1);
			}
			

			if(gameObject.tag == "drawer4")
			{
				dopen = true;
				transform.position = Vector2.Lerp(drawer4Close, drawer4Open, 1);
			}
			
			if(gameObject.tag == "drawer5")
			{
				dopen = true;
				transform.position = Vector2.Lerp(drawer5Close, drawer5Open, 2);
			}
			
			if(gameObject.tag == "drawer6")
			{
				dopen = true;
				transform.position = Vector2.Lerp(drawer6Close, drawer6Open, 2);
			}

			
			if(gameObject.tag == "drawer7")
			{
				dopen = true;
				transform.position = Vector2.Lerp(drawer7Close, drawer7Open, 2);
			}
			
			if(gameObject.tag == "drawer8")
			{
				dopen = true;
				transform.position = Vector2.Lerp(drawer8Close, drawer8Open, 2);
			}

			
			if(gameObject.tag == "drawer9")
			{
				dopen = true;
				transform.position = Vector2.Lerp(drawer9Close, drawer9Open, 2);
			}
		}
	}

}
