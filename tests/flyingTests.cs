/*
 * Tests flying: the axes thrust and turn the ship, objects on it follow, the locator aims at the
 * station, and each zone adds drag.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Flying: playerMovement, the locator and the drag of the station's zones.
/// </summary>
public class flyingTests
{
	[Fact]
	public void TheAxesThrustAndTurnTheShipAndWhatIsOnItFollows()
	{
		scene.Start();
		// With no drag, thrust alone sets the speed.
		playerMovement.linearDrag = 0;
		var ship = scene.Named("Ship").transform;
		Engine.SetAxis("Vertical", 1);
		scene.Frames(50);
		// 50 frames are one second, in which the ship climbs to about y = 1.
		Assert.InRange(ship.position.y, 0.9f, 1.1f);
		Assert.Equal(ship.position.y + 0.5f, scene.Named("weaponSpawner").transform.position.y, 3);
		Assert.Equal(ship.position.y, scene.Named("WeaponParts").transform.position.y, 3);
		Assert.Equal(ship.position.y, scene.Named("CrewPod").transform.position.y, 3);

		Engine.SetAxis("Vertical", 0);
		Engine.SetAxis("Horizontal", 1);
		scene.Frames(10);
		// Ten frames of Horizontal 1 turn the ship to 300, that is -60 degrees, or 6 degrees a
		// frame.
		Assert.Equal(300, ship.rotation.eulerAngles.z, 1);
		Assert.Equal(300, player.playerDirection, 1);
		Assert.Equal(300, scene.Named("CrewPod").transform.rotation.eulerAngles.z, 1);
	}

	[Fact]
	public void TheLocatorPointsFromTheShipToTheStation()
	{
		scene.Start();
		// From (0, 0) to the station at (1, 1) reads 315, and straight up reads 0, so the angle is
		// taken from up.
		Assert.Equal(315, scene.Named("foundryLocator").transform.rotation.eulerAngles.z, 1);
		scene.Named("Ship").transform.position = new Vector3(1, -5, 0);
		scene.Frames(1);
		Assert.Equal(0, scene.Named("foundryLocator").transform.rotation.eulerAngles.z, 1);
	}

	[Fact]
	public void TheStationsZonesSlowTheShipAndLeavingThemFreesIt()
	{
		scene.Start();
		playerMovement.linearDrag = 0;
		var body = scene.Named("Ship").GetComponent<Rigidbody2D>();
		// The zones' drag adds up: the centre gives 1, the inner collider brings it to 2, leaving
		// the inner collider drops it to 1 and leaving the centre to 0.
		foreach (var (zone, entering, drag) in new[] { ("foundryCenter", true, 1f), ("foundryInnerCollider", true, 2f), ("foundryInnerCollider", false, 1f), ("foundryCenter", false, 0f) })
		{
			scene.Touch("CrewPod", zone, entering);
			body.velocity = new Vector2(0, 1);
			scene.Frames(1);
			Assert.Equal(drag, body.drag);
			// Each frame multiplies velocity by 1 / (1 + drag × 0.02); drag 2 gives 1 / 1.04 ≈
			// 0.9615.
			Assert.Equal(1 / (1 + drag * 0.02f), body.velocity.y, 4);
		}
	}
}
