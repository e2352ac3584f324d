/*
 * Checks moving weapon items between the equip holder and the storage boxes. Clicking a stored
 * item equips it and sets its equip flag, and clicking the equipped item puts it back into
 * storage. A stored item takes the first free box, or storageBox1 when itemArray shows all eight
 * boxes full.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Equipping weapons: weaponEquip and itemStorage.
/// </summary>
public class weaponTests
{
	[Fact]
	public void ClickingAnItemEquipsItAndClickingAgainStoresIt()
	{
		scene.Start();
		var single = scene.Named("singleBlastObject").transform;
		// Clicking a stored energy item moves it onto energyItemHolder and sets energyEquip to 1.
		scene.Click("singleBlastObject");
		Assert.Equal(scene.Named("energyItemHolder").transform.position, single.position);
		Assert.Equal(1, itemStorage.energyEquip);

		scene.Click("dualBlastObject");
		Assert.Equal(scene.Named("storageBox2").transform.position, scene.Named("dualBlastObject").transform.position);

		// Clicking the equipped item again sends it to storageBox1 and clears energyEquip.
		scene.Click("singleBlastObject");
		Assert.Equal(scene.Named("storageBox1").transform.position, single.position);
		Assert.Equal(0, itemStorage.energyEquip);
	}

	[Fact]
	public void AStoredItemGoesToTheFirstFreeBoxOrToTheFirstWhenAllAreFull()
	{
		scene.Start();
		scene.Click("dualBlastObject");
		scene.Click("smallMissileObject");
		// Equipped and then stored again, the missile lands in storageBox2, the first free box at
		// this point.
		scene.Click("smallMissileObject");
		Assert.Equal(scene.Named("storageBox2").transform.position, scene.Named("smallMissileObject").transform.position);

		scene.Click("smallMissileObject");
		// Marking all eight itemArray slots as used leaves no free box, so the stored item goes to
		// storageBox1.
		for (int i = 0; i < 8; i++)
			itemStorage.itemArray[i] = 1;
		scene.Click("smallMissileObject");
		Assert.Equal(scene.Named("storageBox1").transform.position, scene.Named("smallMissileObject").transform.position);
	}
}
