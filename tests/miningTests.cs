/*
 * Tests mining: shots break rocks into pieces and dust, and ore drops. Made counts what a touch
 * created by comparing the clones from before with those after.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Mining: particleDestroy and oreSpawn.
/// </summary>
public class miningTests
{
	private static GameObject[] Ores()
	{
		// Templates are inactive, and FindObjectsOfType returns only active objects, so only
		// dropped ores count.
		return Object.FindObjectsOfType<GameObject>().Where(o => o.tag == "Ore").ToArray();
	}

	// How many objects of the name the touch made.
	private static int Made(GameObject[] before, string prefix)
	{
		return scene.Clones(prefix).Except(before).Count();
	}

	[Fact]
	public void AShotTakesTheAttackOffAnAsteroidThatBreaksAtZeroAndDropsOneOre()
	{
		scene.Start();
		var asteroid = scene.Clones("smallAsteroid(Clone)")[0];
		var before = scene.Clones("");
		scene.Touch(scene.Shot(2), asteroid);
		// The small asteroid's health is 3, so an attack of 2 leaves it standing.
		Assert.True(asteroid.activeInHierarchy);
		Assert.InRange(Made(before, "asteroidPieceSmall"), 1, 3);
		Assert.Empty(Ores());

		scene.Touch(scene.Shot(2), asteroid);
		Assert.DoesNotContain(asteroid, scene.Clones("smallAsteroid"));
		Assert.Single(Ores());
		// The ore drops where the asteroid was.
		Assert.Equal(asteroid.transform.position, Ores()[0].transform.position);
	}

	[Fact]
	public void EachAsteroidAndPieceTakesItsHealthInAttack()
	{
		scene.Start();
		foreach (var (name, health) in new[] { ("smallAsteroid", 3), ("mediumAsteroid", 6), ("largeAsteroid", 12), ("asteroidPieceSmall1", 1), ("asteroidPiece2", 3), ("asteroidPieceLarge3", 6) })
		{
			var rock = scene.Clones(name + "(Clone)")[0];
			// An attack one short of the health leaves the rock; an attack equal to it breaks the
			// rock.
			scene.Touch(scene.Shot(health - 1), rock);
			Assert.Contains(rock, scene.Clones(name));
			rock = scene.Clones(name + "(Clone)").Last();
			scene.Touch(scene.Shot(health), rock);
			Assert.DoesNotContain(rock, scene.Clones(name));
		}
	}

	[Fact]
	public void EachSizeBreaksIntoItsPiecesAndOnlySmallPiecesDropNoOre()
	{
		scene.Start();
		// Each range gives inclusive bounds for the piece counts; a small asteroid, for example,
		// gives 3 to 8 small pieces and nothing else.
		foreach (var (name, small, middle, large) in new[] { ("smallAsteroid", 3..8, 0..0, 0..0), ("mediumAsteroid", 3..4, 3..4, 0..0), ("largeAsteroid", 3..4, 2..3, 2..3) })
		{
			var rock = scene.Clones(name + "(Clone)")[0];
			var before = scene.Clones("");
			var ores = Ores().Length;
			scene.Touch(scene.Shot(20), rock);
			Assert.InRange(Made(before, "asteroidPieceSmall"), small.Start.Value, small.End.Value);
			Assert.InRange(Made(before, "asteroidPiece1") + Made(before, "asteroidPiece2") + Made(before, "asteroidPiece3"), middle.Start.Value, middle.End.Value);
			Assert.InRange(Made(before, "asteroidPieceLarge"), large.Start.Value, large.End.Value);
			Assert.Equal(51, Made(before, "asteroidDust"));
			Assert.Equal(ores + 1, Ores().Length);
		}
		var piece = scene.Clones("asteroidPieceSmall2(Clone)")[0];
		scene.Touch(scene.Shot(1), piece);
		Assert.DoesNotContain(piece, scene.Clones("asteroidPieceSmall"));
		// Three ores in all: one from each asteroid and none from the small piece.
		Assert.Equal(3, Ores().Length);
	}
}
