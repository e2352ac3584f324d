using UnityEngine;

/// <summary>
/// Follows the ship every frame so fired projectiles, parented under this object, move with the
/// ship.
/// </summary>
public class weaponPartLocation : MonoBehaviour
{
    public GameObject PlayerObject;
	
	// Update is called once per frame
	void Update () {
        transform.position = PlayerObject.transform.position;
	}
}
