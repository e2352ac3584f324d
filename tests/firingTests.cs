using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Firing: projectileSpawn, statusBarScale and projectileMovement.
/// </summary>
public class firingTests
{
	[Fact]
	public void WithFireHeldAVolleyLeavesOncePerReloadAndShotsFlyThenVanish()
	{
		scene.Start();
		// With no energy reload stored, the first shot waits for a reload.
		statusBarScale.energyReloaded = 0;
		scene.Click("singleBlastObject");
		Engine.SetButton("Fire", true);
		int frames = 0;
		// The cap of 100 frames stops the wait when no shot appears; the index on the next line
		// then fails.
		while (scene.Clones("singleBlast(").Length == 0 && frames++ < 100)
			Engine.Frame();
		var shot = scene.Clones("singleBlast(")[0];
		scene.Frames(20);
		Assert.Single(scene.Clones("singleBlast("));
		scene.Frames(10);
		// One shot after 20 more frames and two after 30 put the reload between 21 and 30 frames.
		Assert.Equal(2, scene.Clones("singleBlast(").Length);
		Assert.True(shot.transform.position.y > 0.5f);

		Engine.SetButton("Fire", false);
		// 100 frames are the 2 s Life given to each projectile.
		scene.Frames(100);
		Assert.Empty(scene.Clones("singleBlast("));
	}

	[Fact]
	public void TheDualBlastFiresThreeShotsSplitBothWays()
	{
		scene.Start();
		scene.Click("dualBlastObject");
		statusBarScale.energyReloaded = 1;
		Engine.SetButton("Fire", true);
		scene.Frames(1);
		var angles = scene.Clones("dualBlast(").Select(s => (int)System.Math.Round(s.transform.rotation.eulerAngles.z)).OrderBy(a => a);
		// 352 is -8 written in eulerAngles' 0 to 360 range.
		Assert.Equal(new[] { 0, 8, 352 }, angles);
	}

	[Fact]
	public void EnergyAndMissileReloadApart()
	{
		scene.Start();
		scene.Click("singleBlastObject");
		scene.Click("smallMissileObject");
		statusBarScale.energyReloaded = 1;
		statusBarScale.missileReloaded = 1;
		Engine.SetButton("Fire", true);
		scene.Frames(1);
		Assert.Single(scene.Clones("singleBlast("));
		Assert.Single(scene.Clones("smallMissile("));
		// By 15 frames the missile has fired again but the energy weapon has not.
		scene.Frames(14);
		Assert.Single(scene.Clones("singleBlast("));
		Assert.Equal(2, scene.Clones("smallMissile(").Length);
	}

	[Fact]
	public void EachReloadFiresOnlyItsOwnSplitVolley()
	{
		scene.Start();
		scene.Click("dualBlastObject");
		scene.Click("smallMissileObject");
		// missileSplit is set to 2, and the three missiles expected match the dual blast's three.
		projectileSpawn.missileSplit = 2;
		statusBarScale.energyReloaded = 1;
		statusBarScale.missileReloaded = 1;
		Engine.SetButton("Fire", true);
		scene.Frames(1);
		Assert.Equal(3, scene.Clones("dualBlast(").Length);
		Assert.Equal(3, scene.Clones("smallMissile(").Length);
	}

	[Fact]
	public void AShotThatTouchesAnAsteroidBurstsIntoDust()
	{
		scene.Start();
		var shot = scene.Shot(0);
		scene.Touch(shot, scene.Clones("largeAsteroid")[0]);
		Assert.DoesNotContain(shot, scene.Clones("singleBlast("));
		// A shot's burst leaves 51 weaponDust and 11 weaponParticle clones.
		Assert.Equal(51, scene.Clones("weaponDust").Length);
		Assert.Equal(11, scene.Clones("weaponParticle").Length);
	}
}
