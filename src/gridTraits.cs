/*
 * Colours a grid cell by what overlaps it: magenta while a shipPart trigger is in it, green for a
 * shipEdge, and red once either leaves.
 */
using UnityEngine;

public class gridTraits : MonoBehaviour
{
	public Sprite RedGrid;
	public Sprite GreenGrid;
	public Sprite MagentaGrid;

	void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.gameObject.tag == "shipPart")
			GetComponent<SpriteRenderer>().sprite = MagentaGrid;


		if (collider.gameObject.tag == "shipEdge")
			GetComponent<SpriteRenderer>().sprite = GreenGrid;
	}

	void OnTriggerExit2D(Collider2D collider)
	{
		if (collider.gameObject.tag == "shipPart")
		{
			GetComponent<SpriteRenderer>().sprite = RedGrid;

			// Cell Grid4_4 turns green rather than red when a part leaves it.
			if (name == "Grid4_4")
				GetComponent<SpriteRenderer>().sprite = GreenGrid;
		}

		if (collider.gameObject.tag == "shipEdge")
			GetComponent<SpriteRenderer>().sprite = RedGrid;
	}
}
