/*
 * Tests the repair buttons: their charges, their fills, and the panels opening and closing, all
 * from one shared damaged state.
 */
using Xunit;

/// <summary>
/// Repairs: the repair buttons and panels of shipUpgradeButtons.
/// </summary>
public class repairTests
{
	/// <summary>
	/// Health 400, hull 1, a shield bonus of 2 and 1000 money, with a frame so the prices update.
	/// </summary>
	private static void Damaged()
	{
		scene.Start();
		scene.OpenStore("shipUpgrades");
		player.ShieldBonus = 2;
		player.currentHealth = 400;
		player.currentHull = 1;
		player.Kascade = 1000;
		scene.Frames(1);
	}

	[Fact]
	public void RepairAllChargesTheThreePricesAndFillsAllThree()
	{
		Damaged();
		scene.Click("shipRepairAllButton");
		// 300 paid: 100 for health at 1 a point, plus 100 each for two hull and two shield at 50
		// apiead.
		Assert.Equal(700, player.Kascade);
		Assert.Equal((500, 3, 2), (player.currentHealth, player.currentHull, player.currentShield));
		scene.Click("shipRepairAllButton");
		// When everything is full, repair all charges nothing.
		Assert.Equal(700, player.Kascade);

		foreach (var panel in new[] { "Health", "Hull", "Shield" })
		{
			scene.Click("shipRepair" + panel + "Button");
			Assert.True(scene.Named("repair" + panel).activeSelf);
			scene.Click("shipRepair" + panel + "BackButton");
			Assert.False(scene.Named("repair" + panel).activeSelf);
		}
	}

	[Fact]
	public void EachPanelsButtonsChargeAndFillAsWrittenAndNothingWhenFull()
	{
		Damaged();
		player.currentHealth = 480;
		foreach (var panel in new[] { "Health", "Hull", "Shield" })
			scene.Click("shipRepair" + panel + "Button");
		scene.Click("shipRepair50HealthButton");
		Assert.Equal(500, player.currentHealth);
		// The 50 button charges 50, although only 20 health was missing.
		Assert.Equal(950, player.Kascade);
		scene.Click("shipRepair1HullButton");
		scene.Click("shipRepair1ShieldButton");
		// One point of hull or shield costs 50.
		Assert.Equal((2, 1, 850), (player.currentHull, player.currentShield, player.Kascade));
		scene.Click("shipRepairAllHullButton");
		scene.Click("shipRepairAllShieldButton");
		Assert.Equal((3, 2, 750), (player.currentHull, player.currentShield, player.Kascade));

		player.currentHealth = 300;
		scene.Frames(1);
		scene.Click("shipRepairAllHealthButton");
		// 200 missing health costs 200.
		Assert.Equal((500, 550), (player.currentHealth, player.Kascade));
		foreach (var full in new[] { "shipRepairAllHealthButton", "shipRepair50HealthButton", "shipRepairAllHullButton", "shipRepair1HullButton", "shipRepairAllShieldButton", "shipRepair1ShieldButton" })
			scene.Click(full);
		// Once everything is full, none of the buttons charges anything.
		Assert.Equal(550, player.Kascade);
	}
}
