/*
 * Checks selling ore from the station's ore menu. The crew pod enters foundryCenter, sellOreButton
 * opens the menu, and the sale buttons turn held ore into Kascade. Hold sets the cargo directly,
 * so the prices can be checked one by one or all at once.
 */
using Xunit;

/// <summary>
/// Selling ore at the station.
/// </summary>
public class sellingTests
{
	/// <summary>
	/// Gives the same count of each of the nine ores and keeps heldOre equal to their sum, so the
	/// sale buttons have a consistent total to reduce.
	/// </summary>
	private static void Hold(int each)
	{
		player.Copper = player.Silver = player.Gold = player.Diamond = player.Uranium = player.Silicon = player.Crystal = player.Magnesium = player.Fluorite = each;
		player.heldOre = 9 * each;
	}

	[Fact]
	public void SellAllPaysForEveryUnitAndEmptiesTheCargo()
	{
		scene.Start();
		scene.Touch("CrewPod", "foundryCenter");
		scene.Click("sellOreButton");
		Assert.True(scene.Named("foundryOreMenu").activeSelf);
		Hold(2);
		scene.Click("sellAllButton");
		// 976 is the sum of the nine unit prices listed in the next test (1 + 5 + 10 + 35 + 50 +
		// 75 + 100 + 200 + 500), so holding two of each pays twice that.
		Assert.Equal(2 * 976, player.Kascade);
		Assert.Equal(0, player.heldOre);
		Assert.Equal(0, player.Copper + player.Silver + player.Gold + player.Diamond + player.Uranium + player.Silicon + player.Crystal + player.Magnesium + player.Fluorite);
		scene.Click("oreBack");
		Assert.False(scene.Named("foundryOreMenu").activeSelf);
	}

	[Fact]
	public void EachSingleSaleSellsOneUnitAtItsPriceAndNothingAtZero()
	{
		scene.Start();
		scene.Touch("CrewPod", "foundryCenter");
		scene.Click("sellOreButton");
		Hold(1);
		var prices = new[] { ("copper", 1), ("silver", 5), ("gold", 10), ("diamond", 35), ("uranium", 50), ("silicon", 75), ("crystal", 100), ("magnesium", 200), ("fluorite", 500) };
		foreach (var (ore, price) in prices)
		{
			var before = player.Kascade;
			scene.Click(ore + "OneButton");
			Assert.Equal(before + price, player.Kascade);
			// With none of that ore left, a second click must pay nothing.
			scene.Click(ore + "OneButton");
			Assert.Equal(before + price, player.Kascade);
		}
		Assert.Equal(0, player.heldOre);
	}
}
