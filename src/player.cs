using UnityEngine;

/// <summary>
/// The ship's state, kept in statics that every script reads: the parts' stats, the bought ranks
/// and their totals, health, hull and shield, money (Kascade), the ore held, repair prices, levels,
/// the spawn window and the ship's motion.
/// </summary>
public class player : MonoBehaviour
{
	[System.NonSerialized]
	public static int Health, Shield, Attack, Mobility, Hull, Speed, Cargo, FireRate;
	[System.NonSerialized]
	public static int HealthBonus, ShieldBonus, AttackBonus, MobilityBonus, HullBonus, SpeedBonus, CargoBonus, FireRateBonus;
	[System.NonSerialized]
	public static int totalHealth, totalShield, totalAttack, totalMobility, totalHull, totalSpeed, totalCargo, totalFireRate;
	[System.NonSerialized]
	public static int currentHealth, currentHull, currentShield;
	[System.NonSerialized]
	public static int Kascade;
	[System.NonSerialized]
	public static int Copper, Silver, Gold, Diamond, Uranium, Silicon, Crystal, Magnesium, Fluorite, heldOre;
	[System.NonSerialized]
	public static int repairHealthPrice, repairHullPrice, repairShieldPrice, repairAllPrice;
	[System.NonSerialized]
	public static int selectedLevel, level2Bought, level3Bought;
	[System.NonSerialized]
	public static Vector2 spawnRangeX, spawnRangeY;
	[System.NonSerialized]
	public static int despawn;
	[System.NonSerialized]
	public static Vector2 speedVector;
	[System.NonSerialized]
	public static float playerDirection;

	void Awake ()
	{
		// The bare hull; each shipPart adds its stats in Start.
		Health = currentHealth = 500;
		selectedLevel = 1;
		Shield = Attack = Mobility = Hull = Speed = Cargo = FireRate = 0;
		HealthBonus = ShieldBonus = AttackBonus = MobilityBonus = HullBonus = SpeedBonus = CargoBonus = FireRateBonus = 0;
		currentHull = currentShield = Kascade = 0;
		Copper = Silver = Gold = Diamond = Uranium = Silicon = Crystal = Magnesium = Fluorite = heldOre = 0;
		repairHealthPrice = repairHullPrice = repairShieldPrice = repairAllPrice = 0;
		level2Bought = level3Bought = despawn = 0;
		playerDirection = 0;
		spawnRangeX = spawnRangeY = speedVector = new Vector2(0, 0);
	}

	void Update ()
	{
		// A health rank is worth 50 health, every other rank one point.
		totalHealth = Health + 50 * HealthBonus;
		totalShield = Shield + ShieldBonus;
		totalAttack = Attack + AttackBonus;
		totalMobility = Mobility + MobilityBonus;
		totalHull = Hull + HullBonus;
		totalSpeed = Speed + SpeedBonus;
		totalCargo = Cargo + CargoBonus;
		totalFireRate = FireRate + FireRateBonus;

		// One health costs 1, one hull or shield point 50.
		repairHealthPrice = totalHealth - currentHealth;
		repairHullPrice = 50 * (totalHull - currentHull);
		repairShieldPrice = 50 * (totalShield - currentShield);
	}

	void LateUpdate ()
	{
		// Every despawnRange has seen the window change in Update.
		despawn = 0;
	}
}
