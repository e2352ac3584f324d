using UnityEngine;

/// <summary>
/// Flies the ship: thrust along its nose from the Vertical axis, turning from the Horizontal axis,
/// and the drag that the station's zones set.
/// </summary>
public class playerMovement : MonoBehaviour
{
	[System.NonSerialized]
	public static float linearDrag;
	private Rigidbody2D RB;

	void Start ()
	{
		RB = GetComponent<Rigidbody2D>();
	}

	void FixedUpdate ()
	{
		RB.drag = linearDrag;
		RB.AddForce(transform.up * (Input.GetAxis("Vertical") * player.totalSpeed));
		// A positive axis turns to the right, clockwise.
		transform.rotation = transform.rotation * Quaternion.Euler(0f, 0f, -Input.GetAxis("Horizontal") * player.totalMobility);
		player.speedVector = RB.velocity;
		player.playerDirection = transform.rotation.eulerAngles.z;
	}
}
