/*
 * Tests collisions with the ship's parts and the station's ring. Each test calls scene.Start,
 * touches a part or the ring with an asteroid clone, and checks the static health and hull on
 * player along with the clone counts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Collisions with the ship and the station's ring.
/// </summary>
public class collisionTests
{
	[Fact]
	public void AnAsteroidThatHitsTheShipCostsHullAndHalfItsDamageThenBursts()
	{
		scene.Start();
		var asteroid = scene.Clones("largeAsteroid(Clone)")[0];
		scene.Touch(scene.Named("CrewPod"), asteroid);
		// 250 is half of a large asteroid's 500 damage, taken from 500; the hull drops by one, to
		// 2.
		Assert.Equal(250, player.currentHealth);
		Assert.Equal(2, player.currentHull);
		Assert.DoesNotContain(asteroid, scene.Clones("largeAsteroid"));
		// A burst leaves 51 asteroidDust clones.
		Assert.Equal(51, scene.Clones("asteroidDust").Length);

		// With no hull left, the full damage applies: 250 less a medium asteroid's 300 is -50.
		player.currentHull = 0;
		scene.Touch(scene.Named("CrewPod"), scene.Clones("mediumAsteroid(Clone)")[0]);
		Assert.Equal(-50, player.currentHealth);
	}

	[Fact]
	public void EachAsteroidAndPieceDoesItsOwnDamage()
	{
		scene.Start();
		foreach (var (name, damage) in new[] { ("smallAsteroid", 100), ("mediumAsteroid", 300), ("largeAsteroid", 500), ("asteroidPieceSmall3", 50), ("asteroidPiece1", 80), ("asteroidPieceLarge2", 200) })
		{
			// Health is reset for each rock, and a hull of 0 makes the full damage count.
			player.currentHealth = 1000;
			player.currentHull = 0;
			scene.Touch(scene.Named("CrewPod"), scene.Clones(name + "(Clone)")[0]);
			Assert.Equal(1000 - damage, player.currentHealth);
		}
	}

	[Fact]
	public void AtZeroHealthThePartsHideAndAnAsteroidSpraysShipDebris()
	{
		scene.Start();
		player.currentHealth = 250;
		var asteroid = scene.Clones("largeAsteroid(Clone)")[0];
		scene.Touch(scene.Named("CrewPod"), asteroid);
		Assert.Equal(0, player.currentHealth);
		// With the ship destroyed, the asteroid stays.
		Assert.Contains(asteroid, scene.Clones("largeAsteroid"));
		Assert.Equal(201, scene.Clones("shipDebris").Length);
		Assert.InRange(scene.Clones("redDebris").Length, 1, 50);
		Assert.Empty(scene.Clones("CrewPod"));
		Assert.False(scene.Named("ShipParts").activeSelf);
	}

	[Fact]
	public void WhatTouchesTheRingVanishesAtFirstAndBurstsAfterFiveSeconds()
	{
		scene.Start();
		var first = scene.Clones("smallAsteroid(Clone)")[0];
		scene.Touch(first, scene.Named("foundryRing1"));
		Assert.DoesNotContain(first, scene.Clones("smallAsteroid"));
		Assert.Empty(scene.Clones("asteroidDust"));

		// 250 frames at 0.02 s each make the five seconds.
		scene.Frames(250);
		scene.Touch(scene.Clones("smallAsteroid(Clone)")[0], scene.Named("foundryRing1"));
		Assert.Equal(51, scene.Clones("asteroidDust").Length);
	}
}
