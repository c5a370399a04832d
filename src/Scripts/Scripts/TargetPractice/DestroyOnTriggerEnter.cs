/*
 * Destroys its object when trigger entries of any tag reach hitsToBreak; a value of 1 or less
 * breaks it on the first entry.
 */
using UnityEngine;

public class DestroyOnTriggerEnter : MonoBehaviour {
	private int numHits;
	public int hitsToBreak;

	void OnTriggerEnter2D(Collider2D trig)
	{
		numHits += 1;
		if(numHits >= hitsToBreak)
		{
			Destroy(this.gameObject);
		}
	}
}
