/*
 * Switches between the purchase, equip and description tabs of the part panel by raising the
 * clicked one to sorting order 7 and dropping the other two to 6. It also prints the shared part
 * price while the purchase tab is in front.
 */
using UnityEngine;

public class partPropertiesButtons : MonoBehaviour
{
	public GameObject partPurchaseObject;
	public GameObject partEquipObject;
	public GameObject partDescriptionObject;

	[System.NonSerialized]
	public static int totalPrice = 300;

	void OnGUI()
	{
		if (name == "partPurchaseBorder" && partPurchaseObject.GetComponent<SpriteRenderer>().sortingOrder == 7)
		{
			// Prices of 1000 and up are drawn 6 pixels further left; prices of 100 or less draw
			// nothing.
			if (totalPrice > 100 && totalPrice < 1000)
				GUI.Label(new Rect(325,261,325,261),string.Empty + totalPrice);

			if (totalPrice >= 1000)
				GUI.Label(new Rect(319,261,319,261),string.Empty + totalPrice);
		}
	}

	void OnMouseDown()
	{
		if (name == "partPurchaseBorder")
		{
			partPurchaseObject.GetComponent<SpriteRenderer>().sortingOrder = 7;
			partEquipObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
			partDescriptionObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
		}

		if (name == "partEquipBorder")
		{
			partPurchaseObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
			partEquipObject.GetComponent<SpriteRenderer>().sortingOrder = 7;
			partDescriptionObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
		}

		if (name == "partDescription")
		{
			partPurchaseObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
			partEquipObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
			partDescriptionObject.GetComponent<SpriteRenderer>().sortingOrder = 7;
		}
	}
}
