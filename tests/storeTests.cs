/*
 * Checks the store's tabs and the buying of ship levels. Opening a tab shows only its own Active
 * marker, and for the ship tabs only its own menu. A level is bought with two clicks: the first
 * shows a buy bar and the second pays, as long as the bar has not run out, the price is met, and
 * level 3 comes after level 2.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The store's tabs and levels: storeMenuButtons and shipEditorTraits.
/// </summary>
public class storeTests
{
	[Fact]
	public void EachTabShowsItsMarkerAndMenuAndHidesTheOthers()
	{
		scene.Start();
		scene.OpenStore();
		var tabs = new[] { "weaponShop", "itemShop", "shipUpgrades", "shipCustomization" };
		foreach (var tab in tabs)
		{
			scene.OpenTab(tab);
			foreach (var other in tabs)
			{
				// Every tab has an Active marker, but only the two ship tabs have a menu object of
				// their own to check.
				Assert.Equal(other == tab, scene.Named(other + "Active").activeSelf);
				if (other.StartsWith("ship"))
					Assert.Equal(other == tab, scene.Named(other).activeSelf);
			}
		}
	}

	[Fact]
	public void LevelsAreBoughtWithASecondClickAndLevelThreeAfterLevelTwo()
	{
		scene.Start();
		scene.OpenStore("shipCustomization");
		player.Kascade = 20000;
		// Level 3 cannot be bought before level 2, even with two clicks and money to spare.
		scene.Click("level3Button");
		scene.Click("level3Button");
		Assert.Equal(0, player.level3Bought);

		// The first click only shows the buy bar and charges nothing; the second buys level 2 for
		// 5000, selects it and shows its grid.
		scene.Click("level2Button");
		Assert.Equal(20000, player.Kascade);
		Assert.True(scene.Named("level2BuyBar").activeSelf);
		scene.Click("level2Button");
		Assert.Equal(1, player.level2Bought);
		Assert.Equal(2, player.selectedLevel);
		Assert.Equal(15000, player.Kascade);
		Assert.Equal("levelBought", scene.Named("level2Status").GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(scene.Named("level2Grid").activeSelf);

		// Once level 2 is owned, this single click buys level 3 for 10000 and shows its grid.
		scene.Click("level3Button");
		Assert.Equal(1, player.level3Bought);
		Assert.Equal(5000, player.Kascade);
		Assert.True(scene.Named("level3Grid").activeSelf);

		// Choosing an owned level selects it and moves the indicator onto its button.
		scene.Click("level1Button");
		Assert.Equal(1, player.selectedLevel);
		Assert.Equal(scene.Named("level1Button").transform.position, scene.Named("levelIndicator").transform.position);
	}

	[Fact]
	public void ABuyBarThatRunsOutOrTooLittleMoneyBuysNothing()
	{
		scene.Start();
		scene.OpenStore("shipCustomization");
		// 4999 is one short of the 5000 price, so the second click buys nothing.
		player.Kascade = 4999;
		scene.Click("level2Button");
		scene.Click("level2Button");
		Assert.Equal(0, player.level2Bought);

		player.Kascade = 5000;
		// By 150 frames the buy bar has run out, so the next click only shows it again and the one
		// after buys.
		scene.Frames(150);
		Assert.False(scene.Named("level2BuyBar").activeSelf);
		scene.Click("level2Button");
		Assert.Equal(0, player.level2Bought);
		scene.Click("level2Button");
		Assert.Equal(1, player.level2Bought);
	}
}
