/*
 * Streams stars, asteroids and asteroid particles around this object. Start centres a square
 * window on the player, stored in player's static fields, and fills it. Update spawns a band past
 * any edge this object comes within 5 units of, then slides the window 20 units that way. Spawn
 * sets player.despawn so that despawnRange objects outside the moved window destroy themselves.
 */
using UnityEngine;

public class chunkSpawner : MonoBehaviour
{
	public GameObject PlayerObject;
	private player playerScript;
	public GameObject AsteroidParent;
	public GameObject StarParent;
	public GameObject[] Stars = new GameObject[2];
	public GameObject[] Asteroids = new GameObject[3];
	public GameObject[] AsteroidParticles = new GameObject[9];

	/// <summary>
	/// 1 makes Spawn fill past the max edge, 0 past the min edge.
	/// </summary>
	private int state;
	private Vector3 spawnPosition;
	[System.NonSerialized]
	public static float spawnRange = 20;
	private Random rand;

	void Start ()
	{
		playerScript = PlayerObject.GetComponent<player>();
		player.spawnRangeX = new Vector2(PlayerObject.transform.position.x-spawnRange, PlayerObject.transform.position.x+spawnRange);
		player.spawnRangeY = new Vector2(PlayerObject.transform.position.y-spawnRange, PlayerObject.transform.position.y+spawnRange);
		Spawn (3);
		Spawn (3);
	}

	void Update ()
	{
		// Example: with the window at [-20, 20], once x passes 15 Spawn fills x 20–40, then the
		// window becomes [0, 40] and contains that band.
		if (transform.position.x > player.spawnRangeX.y-5)
		{
			state = 1;
			Spawn (0);
			player.spawnRangeX.x += spawnRange;
			player.spawnRangeX.y += spawnRange;
		}

		if (transform.position.x < player.spawnRangeX.x+5)
		{
			state = 0;
			Spawn (0);
			player.spawnRangeX.x -= spawnRange;
			player.spawnRangeX.y -= spawnRange;
		}

		if (transform.position.y > player.spawnRangeY.y-5)
		{
			state = 1;
			Spawn (1);
			player.spawnRangeY.x += spawnRange;
			player.spawnRangeY.y += spawnRange;
		}

		if (transform.position.y < player.spawnRangeY.x+5)
		{
			state = 0;
			Spawn (1);
			player.spawnRangeY.x -= spawnRange;
			player.spawnRangeY.y -= spawnRange;
		}
	}

	/// <summary>
	/// With spawnRange 20 this makes 200 stars, 40 asteroids and 80 particles. Each pass of the
	/// loop puts one of each remaining kind at one shared position, so particles only appear in the
	/// first 80 passes. Direction 0 fills past an x edge, 1 past a y edge, and 3 within ±20 of this
	/// object.
	/// </summary>
	void Spawn (int direction)
	{
		int r;
		int starQuantity = (int)(spawnRange*10);
		int asteroidQuantity = (int)(spawnRange*2);
		int particleQuantity = (int)(spawnRange*4);

		player.despawn = 1;
		while (starQuantity > 0 || asteroidQuantity > 0)
		{
			if (direction == 1)
			{
				if (state == 0)
					spawnPosition = new Vector3 (transform.position.x+Random.Range(spawnRange, -spawnRange), player.spawnRangeY.x-Random.Range(0, spawnRange), 0f);
				if (state == 1)
					spawnPosition = new Vector3 (transform.position.x+Random.Range(spawnRange, -spawnRange), player.spawnRangeY.y+Random.Range(0, spawnRange), 0f);
			}
			if (direction == 0)
			{
				if (state == 0)
					spawnPosition = new Vector3 (player.spawnRangeX.x-Random.Range(0, spawnRange), transform.position.y+Random.Range(spawnRange, -spawnRange), 0f);
				if (state == 1)
					spawnPosition = new Vector3 (player.spawnRangeX.y+Random.Range(0, spawnRange), transform.position.y+Random.Range(spawnRange, -spawnRange), 0f);
			}
			if (direction == 3)
				spawnPosition = new Vector3 (transform.position.x+Random.Range(-spawnRange, spawnRange), transform.position.y+Random.Range(spawnRange, -spawnRange), 0f);

			if (starQuantity > 0)
			{
				r = Random.Range(0, 2);
				Instantiate (Stars[r], spawnPosition, Quaternion.Euler (0f, 0f, Random.Range (0,360)), StarParent.transform);
				starQuantity -= 1;
			}

			if (asteroidQuantity > 0)
			{
				// 0–5 picks the first asteroid, 6–7 the second, and 8 and up the third: a 60/20/20
				// split.
				r = (int)Random.Range(0f, 10f);

				if (r <= 5)
					r = 0;
				if (r > 5 && r < 8)
					r = 1;
				if (r >= 8)
					r = 2;
				
				Instantiate (Asteroids[r], spawnPosition, Quaternion.Euler (0f, 0f, Random.Range (0,360)), AsteroidParent.transform);
				asteroidQuantity -= 1;
			}

			if (particleQuantity > 0)
			{
				// Picks group centre 1, 4 or 7 with the same split. The integer Random.Range below
				// excludes its maximum, so centre 4 yields index 3, 4 or 5.
				r = (int)Random.Range(0f, 10f);

				if (r <= 5)
					r = 1;
				if (r > 5 && r < 8)
					r = 4;
				if (r >= 8)
					r = 7;

				r = Random.Range(r-1, r+2);
				Instantiate (AsteroidParticles[r], spawnPosition, Quaternion.Euler (0f, 0f, Random.Range (0,360)), AsteroidParent.transform);
				particleQuantity -= 1;
			}
		}
	}
}
