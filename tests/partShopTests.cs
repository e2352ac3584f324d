/*
 * Tests the part shop: the first click on a category arms its buy, the second buys it, and the
 * three part tabs switch their sort order and the price label.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The part shop: partMenuButtons and partPropertiesButtons.
/// </summary>
public class partShopTests
{
	private static string Sprite(string name)
	{
		return scene.Named(name).GetComponent<SpriteRenderer>().sprite.name;
	}

	[Fact]
	public void CategoriesAreBoughtWithASecondClickThenShowTheirMenu()
	{
		scene.Start();
		partMenuButtons.purchasedWings = 0;
		scene.OpenStore("shipCustomization");
		Assert.True(scene.Named("bodiesLevel1").activeSelf);
		player.Kascade = 1000;
		// The first click only arms the purchase: the sprite changes and the money stays.
		scene.Click("wingsButton");
		Assert.Equal("partBuy", Sprite("wingsButton"));
		Assert.Equal(1000, player.Kascade);
		scene.Click("wingsButton");
		Assert.Equal(1, partMenuButtons.purchasedWings);
		Assert.Equal(0, player.Kascade);
		// The menus switch only after a frame.
		scene.Frames(1);
		Assert.True(scene.Named("wingsLevel1").activeSelf);
		Assert.False(scene.Named("bodiesLevel1").activeSelf);

		scene.Click("bodiesButton");
		player.selectedLevel = 2;
		scene.Frames(1);
		Assert.True(scene.Named("bodiesLevel2").activeSelf);
		Assert.False(scene.Named("bodiesLevel1").activeSelf);
	}

	[Fact]
	public void APartsEntryShowsItsDescriptionAndPriceOnThePurchaseTab()
	{
		scene.Start();
		scene.OpenStore("shipCustomization");
		scene.Click("CrewPodStats");
		Assert.True(scene.Named("partStatsIndicator").activeSelf);
		Assert.Equal("CrewPodDescription", Sprite("partDescription"));
		Assert.Equal("CrewPod", Sprite("extendedPart"));
		// The price label moves 6 to the left for an extra digit: 325 for 450 and 319 for 1200.
		Assert.Equal("450", scene.Label(325, 261));

		partPropertiesButtons.totalPrice = 1200;
		scene.Frames(1);
		Assert.Equal("1200", scene.Label(319, 261));

		foreach (var tab in new[] { "partEquipBorder", "partDescription", "partPurchaseBorder" })
		{
			scene.Click(tab);
			foreach (var other in new[] { "partPurchaseBorder", "partEquipBorder", "partDescription" })
				Assert.Equal(other == tab ? 7 : 6, scene.Named(other).GetComponent<SpriteRenderer>().sortingOrder);
			// The price label shows only on the purchase tab.
			Assert.Equal(tab == "partPurchaseBorder", scene.Label(319, 261) != null);
		}
	}

	[Fact]
	public void AnUnboughtCategoryWithoutTheMoneyOnlyArmsItsBuyBar()
	{
		scene.Start();
		partMenuButtons.purchasedMisc = 0;
		scene.OpenStore("shipCustomization");
		// 999 is one short of the 1000 a category costs here.
		player.Kascade = 999;
		scene.Click("miscButton");
		scene.Click("miscButton");
		Assert.Equal(0, partMenuButtons.purchasedMisc);
		Assert.True(scene.Named("miscBuyBar").activeSelf);
		// Switching tabs restores the button's sprite and hides its buy bar.
		scene.OpenTab("shipUpgrades");
		Assert.Equal("partButton", Sprite("miscButton"));
		Assert.False(scene.Named("miscBuyBar").activeSelf);
	}
}
