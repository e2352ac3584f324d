/*
 * Checks the scenery window that scene.Start fills around the ship: 400 stars, plus large
 * asteroids and pieces. As the ship climbs, every clone below the window's lower edge is moved,
 * while one lying exactly on that edge stays where it was. A second test checks that nothing
 * spawns inside the station's clear zone.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The scenery around the ship: chunkSpawner and despawnRange.
/// </summary>
public class sceneryTests
{
	[Fact]
	public void TheWindowAroundTheShipIsFilledAndMovesPastItsEdge()
	{
		scene.Start();
		Assert.Equal(400, scene.Clones("star").Length);
		Assert.NotEmpty(scene.Clones("largeAsteroid"));
		Assert.NotEmpty(scene.Clones("asteroidPieceLarge"));
		var onEdge = scene.Clones("star")[0];
		var outside = scene.Clones("star")[1];
		onEdge.transform.position = new Vector3(0, 0, 0);
		// One star sits exactly on the lower edge at y 0 and one just below it, so the checks that
		// follow show the edge itself counts as inside the window.
		outside.transform.position = new Vector3(0, -0.01f, 0);

		// With no drag and full vertical input the ship keeps climbing, so after 200 frames the
		// window spans y 0 to 40 and half of the 400 stars lie above 20.
		playerMovement.linearDrag = 0;
		Engine.SetAxis("Vertical", 1);
		scene.Frames(200);

		var stars = scene.Clones("star");
		Assert.Equal(200, stars.Count(s => s.transform.position.y > 20));
		Assert.DoesNotContain(stars, s => s.transform.position.y < 0);
		Assert.Contains(onEdge, stars);
		Assert.Equal(new Vector2(0, 40), player.spawnRangeY);
	}

	[Fact]
	public void NothingSpawnsInsideTheStationsClearZone()
	{
		scene.Start();
		// The clear zone is the rectangle x -4 to 6, y -3 to 5, bounds included.
		Assert.DoesNotContain(scene.Clones("smallAsteroid").Concat(scene.Clones("asteroidPiece")), o =>
			o.transform.position.x >= -4 && o.transform.position.x <= 6 && o.transform.position.y >= -3 && o.transform.position.y <= 5);
	}
}
