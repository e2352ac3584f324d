/*
 * Tests the HUD labels and the totals and prices that player keeps, looking labels up by their
 * screen position after a frame.
 */
using Xunit;

/// <summary>
/// The HUD (playerGUIText) and the totals and prices that player keeps.
/// </summary>
public class hudTests
{
	[Fact]
	public void TheHudShowsMoneyOreAndRepairPricesWhereTheirPanelsAreOpen()
	{
		scene.Start();
		// Each extra digit moves the money label 7 to the left: 185 for one digit, 143 for seven.
		foreach (var (money, x) in new[] { (5, 185), (50, 178), (500, 171), (5000, 164), (50000, 157), (500000, 150), (5000000, 143) })
		{
			player.Kascade = money;
			scene.Frames(1);
			Assert.Equal(money.ToString(), scene.Label(x, 577));
		}
		player.Copper = 7;
		player.Fluorite = 12;
		scene.Frames(1);
		// Ore counts are padded to two digits.
		Assert.Equal("07", scene.Label(468, 535));
		Assert.Equal("12", scene.Label(560, 574));
		Assert.Null(scene.Label(466, 179));

		scene.OpenStore("shipUpgrades");
		player.currentHealth = 400;
		player.currentHull = 1;
		scene.Frames(1);
		// 200 matches 100 missing health at 1 each plus 2 missing hull at 50 each.
		Assert.Equal("200", scene.Label(466, 179));
		scene.Click("shipRepairHullButton");
		Assert.Equal("100", scene.Label(546, 179));
		Assert.Equal("50", scene.Label(466, 179));
	}

	[Fact]
	public void ThePlayerKeepsTheTotalsAndRepairPrices()
	{
		scene.Start();
		player.HealthBonus = 2;
		player.SpeedBonus = 3;
		player.HullBonus = 1;
		player.currentHealth = 520;
		scene.Frames(1);
		Assert.Equal(600, player.totalHealth);
		Assert.Equal(5, player.totalSpeed);
		// 520 of 600 health leaves 80 to pay, one per missing point.
		Assert.Equal(80, player.repairHealthPrice);
		Assert.Equal(50, player.repairHullPrice);
		Assert.Equal(0, player.repairShieldPrice);
		Assert.Equal("600", scene.Label(725, 281));
	}
}
