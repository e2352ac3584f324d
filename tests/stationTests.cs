/*
 * Walks the crew pod through the station's zones. Entering foundryCenter opens the foundry menu
 * and hides the locator, and entering foundryInnerCollider lets the store button open the store.
 * Leaving the inner zone closes the store and everything opened from it, and leaving the centre
 * closes the menus and brings the locator back.
 */
using Xunit;

/// <summary>
/// The station's zones, menus and store: foundryTraits, foundryMenuButtons and storeClose.
/// </summary>
public class stationTests
{
	[Fact]
	public void TheZonesOpenTheMenusAndTheStoreAndLeavingThemClosesAll()
	{
		scene.Start();
		// Starting innerCollider at zero keeps the store button shut until the pod has entered
		// foundryInnerCollider.
		foundryMenuButtons.innerCollider = 0;
		scene.Touch("CrewPod", "foundryCenter");
		Assert.True(scene.Named("foundryMenu").activeSelf);
		Assert.False(scene.Named("foundryLocator").activeSelf);
		scene.Click("storeButton");
		Assert.False(scene.Named("store").activeSelf);

		scene.Touch("CrewPod", "foundryInnerCollider");
		scene.Click("storeButton");
		Assert.True(scene.Named("store").activeSelf);
		Assert.True(scene.Named("storeCloseButton").activeSelf);
		Assert.False(scene.Named("largeMenu").activeSelf);
		scene.Click("storeCloseButton");
		Assert.False(scene.Named("store").activeSelf);
		Assert.False(scene.Named("storeCloseButton").activeSelf);

		scene.Click("storeButton");
		scene.OpenTab("shipUpgrades");
		scene.Click("shipRepairHullButton");
		scene.Click("sellOreButton");
		// One frame after leaving the inner zone, the store, its tab and the repair panel opened
		// above are all closed.
		scene.Touch("CrewPod", "foundryInnerCollider", false);
		scene.Frames(1);
		foreach (var closed in new[] { "store", "storeCloseButton", "shipUpgrades", "shipUpgradesActive", "repairHull" })
			Assert.False(scene.Named(closed).activeSelf, closed);

		// Leaving the centre closes both foundry menus and shows the locator again.
		scene.Touch("CrewPod", "foundryCenter", false);
		Assert.False(scene.Named("foundryMenu").activeSelf);
		Assert.False(scene.Named("foundryOreMenu").activeSelf);
		Assert.True(scene.Named("foundryLocator").activeSelf);
	}
}
