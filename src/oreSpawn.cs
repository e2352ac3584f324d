/*
 * Drops one randomly chosen ore at this object's position with a random spin each time oreSpawner
 * is called.
 */
using UnityEngine;

public class oreSpawn : MonoBehaviour
{
	public GameObject copperOre;
	public GameObject silverOre;
	public GameObject goldOre;
	public GameObject diamondOre;
	public GameObject uraniumOre;
	public GameObject siliconOre;
	public GameObject crystalOre;
	public GameObject magnesiumOre;
	public GameObject fluoriteOre;

	private Random rand;

	public void oreSpawner ()
	{
		// roll lies in [1, 100] and the contiguous ranges below cover it, so exactly one ore is
		// made. The widths give the odds: copper 39 of 99, silver 20, gold 12, diamond 9, uranium
		// 8, silicon 5, crystal 3, magnesium 2, fluorite 1. For example, roll 65 falls in (60, 72]
		// and yields gold.
		float roll = Random.Range(1.0f, 100.0f);

		if (roll <= 40)
			Instantiate (copperOre, transform.position, Quaternion.Euler (0f, 0f, Random.Range (0f, 360f)));

		if (roll <= 60 && roll > 40)
			Instantiate (silverOre, transform.position, Quaternion.Euler (0f, 0f, Random.Range (0f, 360f)));

		if (roll <= 72 && roll > 60)
			Instantiate (goldOre, transform.position, Quaternion.Euler (0f, 0f, Random.Range (0f, 360f)));

		if (roll <= 81 && roll > 72)
			Instantiate (diamondOre, transform.position, Quaternion.Euler (0f, 0f, Random.Range (0f, 360f)));

		if (roll <= 89 && roll > 81)
			Instantiate (uraniumOre, transform.position, Quaternion.Euler (0f, 0f, Random.Range (0f, 360f)));

		if (roll <= 94 && roll > 89)
			Instantiate (siliconOre, transform.position, Quaternion.Euler (0f, 0f, Random.Range (0f, 360f)));

		if (roll <= 97 && roll > 94)
			Instantiate (crystalOre, transform.position, Quaternion.Euler (0f, 0f, Random.Range (0f, 360f)));

		if (roll <= 99 && roll > 97)
			Instantiate (magnesiumOre, transform.position, Quaternion.Euler (0f, 0f, Random.Range (0f, 360f)));

		if (roll <= 100 && roll > 99)
			Instantiate (fluoriteOre, transform.position, Quaternion.Euler (0f, 0f, Random.Range (0f, 360f)));
	}
}
