/*
 * Destroys this object once player.despawn is set and its position lies outside the spawn window
 * kept by chunkSpawner; points on the boundary count as inside.
 */
using UnityEngine;

public class despawnRange : MonoBehaviour
{
	public GameObject PlayerObject;
	private player playerScript;
	
	void Start ()
	{
		playerScript = PlayerObject.GetComponent<player>();
	}
	
	void Update ()
	{
		if (player.despawn == 1)
		{
			if (transform.position.x <= player.spawnRangeX.y && transform.position.x >= player.spawnRangeX.x && transform.position.y <= player.spawnRangeY.y && transform.position.y >= player.spawnRangeY.x)
				return;
			Destroy (gameObject);
		}
	}
}
