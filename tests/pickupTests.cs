/*
 * Tests that touching ore with a ship part takes it into cargo, raises the counter for its kind,
 * and leaves further ore once the cargo is full.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Picking up ore.
/// </summary>
public class pickupTests
{
	[Fact]
	public void TouchingOreTakesItUntilTheCargoIsFull()
	{
		scene.Start();
		// Breaking two large asteroids gives two ores.
		scene.Touch(scene.Shot(20), scene.Clones("largeAsteroid(Clone)")[0]);
		scene.Touch(scene.Shot(20), scene.Clones("largeAsteroid(Clone)")[0]);
		var ores = Object.FindObjectsOfType<GameObject>().Where(o => o.tag == "Ore").ToArray();

		scene.Touch(scene.Named("CrewPod"), ores[0]);
		Assert.Equal(1, player.heldOre);
		var counts = new[] { player.Copper, player.Silver, player.Gold, player.Diamond, player.Uranium, player.Silicon, player.Crystal, player.Magnesium, player.Fluorite };
		Assert.Equal(1, counts.Sum());
		// The ore's name, less "Ore(Clone)", must be the kind whose counter became 1.
		Assert.Equal(ores[0].name.Replace("Ore(Clone)", ""), new[] { "copper", "silver", "gold", "diamond", "uranium", "silicon", "crystal", "magnesium", "fluorite" }[System.Array.IndexOf(counts, 1)]);
		Assert.DoesNotContain(ores[0], scene.Clones(ores[0].name));

		scene.Touch(scene.Named("CrewPod"), ores[1]);
		// The cargo holds one ore here, so the second one stays.
		Assert.Equal(1, player.heldOre);
		Assert.Contains(ores[1], scene.Clones(ores[1].name));
	}
}
