/*
 * Drives the part-category buttons and part-stat tiles of the ship menu, with one script shared by
 * many objects that are told apart by name and tag. Category buttons move a shared indicator onto
 * themselves, and Update shows the part submenu for player.selectedLevel under whichever button
 * holds the indicator. Wings, engines and misc must first be bought through a two-click confirm:
 * buyButton arms a 3-second countdown bar, and a second click inside it spends 1000 Kascade.
 * partStats tiles instead fill the stats panel and pass their price to partPropertiesButtons.
 */
using UnityEngine;
using System.Collections;

public class partMenuButtons : MonoBehaviour
{
	public GameObject PlayerObject;
	private player playerScript;

	public GameObject buttonIndicatorObject;
	public GameObject partStatsIndicatorObject;

	public GameObject localPartLevel1Menu;
	public GameObject localPartLevel2Menu;
	public GameObject localPartLevel3Menu;

	public GameObject localBuyPeriod;
	public Sprite localButtonSprite;
	public Sprite localBuySprite;

	/// <summary>
	/// These purchase flags are shared by every button, and 1 means bought. Bodies start owned.
	/// </summary>
	[System.NonSerialized]
	public static int purchasedBodies = 1;
	[System.NonSerialized]
	public static int purchasedWings;
	[System.NonSerialized]
	public static int purchasedEngines;
	[System.NonSerialized]
	public static int purchasedMisc;

	private int buttonPressed;
	private float maxBuyTime = 3f;
	private float buyTime;
	private float scaleFactor;

	public GameObject statsIndicatorObject;

	public GameObject partDescriptionObject;
	public Sprite partDescriptionSprite;

	public GameObject partPurchaseObject;
	public GameObject extendedPartObject;
	public Sprite extendedPartSprite;
	public int totalPrice;

	void Start()
	{
		playerScript = PlayerObject.GetComponent<player>();
	}

	void Update()
	{
		// All three submenus are hidden first so that at most one is visible, even after the
		// indicator moves away.
		if (tag != "partStats")
		{
			localPartLevel1Menu.SetActive(false);
			localPartLevel2Menu.SetActive(false);
			localPartLevel3Menu.SetActive(false);

			if (buttonIndicatorObject.transform.position == transform.position)
				if (player.selectedLevel == 1)
					localPartLevel1Menu.SetActive(true);
				else if (player.selectedLevel == 2)
					localPartLevel2Menu.SetActive(true);
				else if (player.selectedLevel == 3)
					localPartLevel3Menu.SetActive(true);
		}
	}
	
	void OnMouseDown()
	{
		if (name == "bodiesButton")
		{
			partStatsIndicatorObject.SetActive(false);
			buttonIndicatorObject.transform.position = transform.position;
		}
		
		if (name == "enginesButton")
			if (purchasedEngines == 1)
			{
				partStatsIndicatorObject.SetActive(false);
				buttonIndicatorObject.transform.position = transform.position;
			}
			else if (purchasedEngines == 0)
				buyButton();
		
		if (name == "wingsButton")
			if (purchasedWings == 1)
			{
				partStatsIndicatorObject.SetActive(false);
				buttonIndicatorObject.transform.position = transform.position;
			}
			else if (purchasedWings == 0)
				buyButton();
		
		if (name == "miscButton")
			if (purchasedMisc == 1)
			{
				partStatsIndicatorObject.SetActive(false);
				buttonIndicatorObject.transform.position = transform.position;
			}
			else if (purchasedMisc == 0)
				buyButton();

		if (tag == "partStats")
		{
			statsIndicatorObject.transform.position = gameObject.transform.position;
			statsIndicatorObject.gameObject.SetActive(true);
			partDescriptionObject.GetComponent<SpriteRenderer>().sprite = partDescriptionSprite;
			// Static hand-off: partPropertiesButtons draws this price in its purchase tab.
			partPropertiesButtons.totalPrice = totalPrice;
			extendedPartObject.GetComponent<SpriteRenderer>().sprite = extendedPartSprite;
		}
	}

	void OnDisable()
	{
		// Clears an armed purchase so the button is back to normal when its menu reopens.
		if (name != "bodiesButton" && tag != "partStats")
		{
			buyTime = 0;
			buttonPressed = 0;
			
			localBuyPeriod.SetActive(false);
			GetComponent<SpriteRenderer>().sprite = localButtonSprite;
		}
	}

	public void buyButton()
	{
		// A click only buys while the buy sprite from an earlier click is showing, that is, inside
		// the countdown; the first click falls through to the arming step below. Without enough
		// Kascade the click does nothing until the timer resets.
		if (GetComponent<SpriteRenderer>().sprite == localBuySprite && player.Kascade >= 1000)
		{
			if (name == "wingsButton")
				purchasedWings = 1;
			
			if (name == "enginesButton")
				purchasedEngines = 1;
			
			if (name == "miscButton")
				purchasedMisc = 1;
			
			player.Kascade -= 1000;
			
			buttonIndicatorObject.transform.position = transform.position;

			partStatsIndicatorObject.SetActive(false);
			localBuyPeriod.SetActive(false);
			GetComponent<SpriteRenderer>().sprite = localButtonSprite;
		}

		if (buttonPressed == 0)
		{
			buttonPressed = 1;
			GetComponent<SpriteRenderer>().sprite = localBuySprite;
			StartCoroutine(buyTimer());
		}
	}
	
	IEnumerator buyTimer()
	{
		localBuyPeriod.SetActive(true);
		
		while (buyTime <= maxBuyTime)
		{
			buyTime += Time.deltaTime;
			
			// Bar width shrinks linearly from 21.2 to 0 over maxBuyTime; for example, 1.5 s in
			// gives (1 - 0.5) * 21.2 = 10.6.
			scaleFactor = (1-(buyTime/maxBuyTime))*21.2f;
			
			localBuyPeriod.transform.localScale = new Vector3(scaleFactor, 1f, 1f);
			yield return null;	
		}
		
		buyTime = 0;
		buttonPressed = 0;
		
		localBuyPeriod.SetActive(false);
		GetComponent<SpriteRenderer>().sprite = localButtonSprite;	
	}
}
