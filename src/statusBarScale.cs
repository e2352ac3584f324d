using UnityEngine;

/// <summary>
/// Reloads the weapons: a weapon may fire while its flag is 1; once projectileSpawn clears it, it
/// turns 1 again after one over the weapon's fire rate (shots per second) has passed.
/// </summary>
public class statusBarScale : MonoBehaviour
{
	[System.NonSerialized]
	public static int energyReloaded;
	[System.NonSerialized]
	public static int missileReloaded;
	private float energyTime;
	private float missileTime;

	void Update ()
	{
		if (energyReloaded == 0)
			energyTime += Time.deltaTime;
		if (energyReloaded == 0 && energyTime >= 1 / projectileSpawn.energyFireRate)
		{
			energyReloaded = 1;
			energyTime = 0;
		}

		if (missileReloaded == 0)
			missileTime += Time.deltaTime;
		if (missileReloaded == 0 && missileTime >= 1 / projectileSpawn.missileFireRate)
		{
			missileReloaded = 1;
			missileTime = 0;
		}
	}
}
