/*
 * Runs the store's tab buttons and ship-level buttons, with one script shared by many objects that
 * are told apart by name. Clicking a tab writes its number into the static buttonPressed. Every
 * instance's Update then starts resetMenus, which hides that instance's highlight and menu and
 * re-shows them only on the matching tab. Level 2 and 3 buttons select a level once bought;
 * otherwise they go through buyLevel's two-click confirm, timed by buyTimer.
 */
using UnityEngine;
using System.Collections;

public class storeMenuButtons : MonoBehaviour
{
	public GameObject PlayerObject;
	private player playerScript;

	public GameObject localButtonActiveObject;
	public GameObject localMenuObject;

	public GameObject partStatsIndicatorObject;

	public GameObject levelIndicatorObject;
	public GameObject localLevelBuyPeriod;
	public Sprite localLevelButtonSprite;
	public Sprite localLevelBuySprite;
	public GameObject localLevelIndicatorObject;
	public Sprite localLevelIndicatorSprite;

	private int levelButtonPressed;

	/// <summary>
	/// Shared by all instances: 0 means no tab switch is pending, and 1–4 is the tab clicked.
	/// </summary>
	[System.NonSerialized]
	public static int buttonPressed;
	private int maxBuyTime = 3;
	private float buyTime;
	private float scaleFactor;

	void Update()
	{
		if (buttonPressed != 0)
			StartCoroutine(resetMenus());
	}

	void OnMouseDown()
	{
		if (name == "weaponShopButton")
			buttonPressed = 1;
		if (name == "itemShopButton")
			buttonPressed = 2;
		if (name == "shipUpgradesButton")
			buttonPressed = 3;
		if (name == "shipCustomizationButton")
			buttonPressed = 4;

		if (name == "level1Button")
		{
			player.selectedLevel = 1;
			partStatsIndicatorObject.SetActive(false);
			levelIndicatorObject.transform.position = transform.position;
		}
		else if (name == "level2Button")
		{
			if (player.level2Bought == 1)
			{
				player.selectedLevel = 2;
				partStatsIndicatorObject.SetActive(false);
				levelIndicatorObject.transform.position = transform.position;
			}
			else if (player.level2Bought == 0)
				buyLevel();
		}
		else if (name == "level3Button")
		{
			if (player.level3Bought == 1)
			{
				player.selectedLevel = 3;
				partStatsIndicatorObject.SetActive(false);
				levelIndicatorObject.transform.position = transform.position;
			}
			else if (player.level3Bought == 0)
				buyLevel();
		}
	}

	void OnDisable()
	{
		// Level 1 and the tab buttons never arm a purchase, so only level 2 and 3 buttons reset
		// their countdown here.
		if (name != "level1Button" && name != "weaponShopButton" && name != "itemShopButton" && name != "shipUpgradesButton" && name != "shipCustomizationButton")
		{
			buyTime = 0;
			levelButtonPressed = 0;

			localLevelBuyPeriod.SetActive(false);
			GetComponent<SpriteRenderer>().sprite = localLevelButtonSprite;
		}
	}

	void buyLevel()
	{
		// Level 2 costs 5000 Kascade; level 3 costs 10000 and also needs level 2 owned. Without
		// enough Kascade the click does nothing and the countdown keeps running.
		if (GetComponent<SpriteRenderer>().sprite == localLevelBuySprite)
		{
			if (name == "level2Button" && player.Kascade >= 5000)
			{
				player.level2Bought = 1;
				player.selectedLevel = 2;
				player.Kascade -= 5000;
				levelIndicatorObject.transform.position = transform.position;
				localLevelIndicatorObject.GetComponent<SpriteRenderer>().sprite = localLevelIndicatorSprite;
				GetComponent<SpriteRenderer>().sprite = localLevelButtonSprite;
				localLevelBuyPeriod.SetActive(false);
				partStatsIndicatorObject.SetActive(false);
			}

			if (name == "level3Button" && player.Kascade >= 10000 && player.level2Bought == 1)
			{
				player.level3Bought = 1;
				player.selectedLevel = 3;
				player.Kascade -= 10000;
				levelIndicatorObject.transform.position = transform.position;
				localLevelIndicatorObject.GetComponent<SpriteRenderer>().sprite = localLevelIndicatorSprite;
				GetComponent<SpriteRenderer>().sprite = localLevelButtonSprite;
				localLevelBuyPeriod.SetActive(false);
				partStatsIndicatorObject.SetActive(false);
			}
		}

		if (levelButtonPressed == 0)
		{
			levelButtonPressed = 1;
			GetComponent<SpriteRenderer>().sprite = localLevelBuySprite;
			StartCoroutine(buyTimer());
		}
	}

	IEnumerator buyTimer()
	{
		localLevelBuyPeriod.SetActive(true);
		
		while (buyTime <= maxBuyTime)
		{
			buyTime += Time.deltaTime;
			
			// buyTime is a float, so the division is not integer division. The bar width falls
			// from 15 to 0, for example to 10 at 1 s.
			scaleFactor = (1-(buyTime/maxBuyTime))*15;
			
			localLevelBuyPeriod.transform.localScale = new Vector3(scaleFactor, 1f, 1f);
			yield return null;	
		}
		
		buyTime = 0;
		levelButtonPressed = 0;
		
		localLevelBuyPeriod.SetActive(false);
		GetComponent<SpriteRenderer>().sprite = localLevelButtonSprite;	
	}

	IEnumerator resetMenus()
	{
		// StartCoroutine runs this up to its first yield immediately, so every instance hides its
		// menu in the same frame the tab was clicked.
		if (localButtonActiveObject != null)
			localButtonActiveObject.SetActive(false);
		if (localMenuObject != null)
			localMenuObject.SetActive(false);

		if (buttonPressed == 1 && name == "weaponShopButton" || buttonPressed == 2 && name == "itemShopButton" || buttonPressed == 3 && name == "shipUpgradesButton" || buttonPressed == 4 && name == "shipCustomizationButton")
		{
			localButtonActiveObject.SetActive(true);
			if (localMenuObject != null)
				localMenuObject.SetActive(true);
			// Waiting one frame before clearing lets every other instance's Update see the pending
			// value, whatever order the Updates run in.
			yield return null;
			buttonPressed = 0;
		}
	}
}
