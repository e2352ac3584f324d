/*
 * Checks the increment and decrement buttons on the upgrades tab. An increment buys one rank at
 * the price of its tier if the needed level is owned, and a decrement refunds half of that price.
 * Health and shield also change their current values, which are kept within bounds when ranks are
 * sold.
 */
using Xunit;

/// <summary>
/// Upgrades: the increment and decrement buttons of shipUpgradeButtons.
/// </summary>
public class upgradeTests
{
	[Fact]
	public void AnIncrementBuysARankAndADecrementRefundsHalf()
	{
		scene.Start();
		scene.OpenStore("shipUpgrades");
		player.Kascade = 80;
		// The first rank costs 80 and raises current health by 50, from 500 to 550; a second click
		// with no money left changes nothing.
		scene.Click("healthIncrement");
		Assert.Equal(0, player.Kascade);
		Assert.Equal(1, player.HealthBonus);
		Assert.Equal(550, player.currentHealth);
		scene.Click("healthIncrement");
		Assert.Equal(1, player.HealthBonus);

		// Selling the rank refunds half its price, 40, and takes the 50 health back.
		scene.Click("healthDecrement");
		Assert.Equal(40, player.Kascade);
		Assert.Equal(0, player.HealthBonus);
		Assert.Equal(500, player.currentHealth);
	}

	[Fact]
	public void EachPriceTierNeedsItsLevelAndRefundsHalfItsPrice()
	{
		scene.Start();
		scene.OpenStore("shipUpgrades");
		// For every tier but the first, a click with no levels bought must be refused. Then the
		// levels are granted and the price is expected: 80 below rank 4, 200 from 4 to 9 with
		// level 2, 500 from 10 to 19 with level 3, and no sale at all at rank 20.
		foreach (var (rank, price, level2, level3) in new[] { (3, 80, 0, 0), (4, 200, 1, 0), (9, 200, 1, 0), (10, 500, 0, 1), (19, 500, 0, 1), (20, 0, 1, 1) })
		{
			player.Kascade = 1000;
			player.AttackBonus = rank;
			player.level2Bought = player.level3Bought = 0;
			if (price != 80)
				scene.Click("attackIncrement");
			Assert.Equal(rank, player.AttackBonus);
			player.level2Bought = level2;
			player.level3Bought = level3;
			scene.Click("attackIncrement");
			Assert.Equal(1000 - price, player.Kascade);
			Assert.Equal(price == 0 ? rank : rank + 1, player.AttackBonus);
		}
		// A refund is half the price of the rank being sold: 40 for ranks 1 to 4, 100 for 5 to 10,
		// 250 for 11 to 20, and nothing at rank 0.
		foreach (var (rank, refund) in new[] { (0, 0), (1, 40), (4, 40), (5, 100), (10, 100), (11, 250), (20, 250) })
		{
			player.Kascade = 0;
			player.AttackBonus = rank;
			scene.Click("attackDecrement");
			Assert.Equal(refund, player.Kascade);
			Assert.Equal(refund == 0 ? rank : rank - 1, player.AttackBonus);
		}
	}

	[Fact]
	public void ShieldWaitsAFrameAndSalesKeepHealthHullAndShieldInBounds()
	{
		scene.Start();
		scene.OpenStore("shipUpgrades");
		player.Kascade = 80;
		// The shield rank counts at once, but currentShield catches up only a frame later.
		scene.Click("shieldIncrement");
		Assert.Equal(1, player.ShieldBonus);
		Assert.Equal(0, player.currentShield);
		scene.Frames(1);
		Assert.Equal(1, player.currentShield);

		player.currentShield = player.currentHull = 0;
		player.currentHealth = 30;
		player.HullBonus = player.HealthBonus = 1;
		// Selling lowers shield, hull and health, but they stop at 0, 0 and 1 rather than going
		// below, since health 30 minus 50 would be negative; the three 40 refunds make 120.
		foreach (var sold in new[] { "shieldDecrement", "hullDecrement", "healthDecrement" })
			scene.Click(sold);
		scene.Frames(1);
		Assert.Equal(0, player.currentShield);
		Assert.Equal(0, player.currentHull);
		Assert.Equal(1, player.currentHealth);
		Assert.Equal(120, player.Kascade);
	}
}
