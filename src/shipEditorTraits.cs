/*
 * Each frame, shows the level 2 and level 3 grids of the ship editor only while player's matching
 * bought flag is 1, so a purchase appears without any other call.
 */
using UnityEngine;

public class shipEditorTraits : MonoBehaviour
{
	public GameObject PlayerObject;
	private player playerScript;

	public GameObject level2GridObject;
	public GameObject level3GridObject;

	void Start()
	{
		playerScript = PlayerObject.GetComponent<player>();
	}

	void Update()
	{
		if (player.level2Bought == 1)
			level2GridObject.SetActive(true);
		else
			level2GridObject.SetActive(false);

		if (player.level3Bought == 1)
			level3GridObject.SetActive(true);
		else
			level3GridObject.SetActive(false);
	}
}
