/*
 * Drives one fired projectile. At start it takes the ship's current velocity and, if Life is
 * positive, schedules its own removal after Life seconds. Each physics step it is pushed along its
 * facing. When it enters a trigger tagged Destructible or asteroidParticle, it scatters dust and
 * particle effects and then removes itself.
 */
using UnityEngine;

public class projectileMovement : MonoBehaviour
{
    public GameObject PlayerObject;
    public GameObject weaponDust;
    public GameObject weaponParticle;
    private Rigidbody2D RB;
    private player playerScript;
    private Random rand;

    public float Speed;
    public float Life;



    private float overallSpeed;
    private float relativeSpeed = 1;
    private float rotationDifference;

    // Use this for initialization
    void Start()
    {
        playerScript = (player)PlayerObject.GetComponent(typeof(player));
        RB = (Rigidbody2D)GetComponent(typeof(Rigidbody2D));
        // Copying the ship's velocity makes a shot fired while moving keep the ship's motion
        // instead of starting from rest.
        RB.velocity = ((Rigidbody2D)PlayerObject.GetComponent(typeof(Rigidbody2D))).velocity;

        // A Life of zero or less skips the timer, so the projectile lasts until it hits something.
        if (Life > 0)
        {
            Destroy(gameObject, Life);
        }
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime gives the fixed step, so the push per step stays
        // constant.
        RB.AddForce(transform.up * (30 * Time.deltaTime));
    }

    void rotationMath()
    {
        overallSpeed = player.Speed * Mathf.Abs(player.speedVector.y) + Mathf.Abs(player.speedVector.x);

        // Maps the angle gap to a 0–1 alignment. For example, player 350 and projectile 10 gives
        // 340/180 = 1.89, which folds to 2 − 1.89 = 0.11, and 1 − 0.11 = 0.89, so nearly aligned
        // headings keep most of the ship's speed.
        rotationDifference = Mathf.Abs(player.playerDirection - transform.localRotation.eulerAngles.z) / 180;
        if (rotationDifference > 1)
        {
            rotationDifference = Mathf.Abs(2 - rotationDifference);
        }
        rotationDifference = Mathf.Abs(1 - rotationDifference);

        relativeSpeed = overallSpeed * rotationDifference + Speed;

    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        int r = 50;
        int asteroidparticles = 10;

        if (collider.gameObject.tag == "Destructible" || collider.gameObject.tag == "asteroidParticle")
        {
            // Counting r down from 50 through 0 spawns 51 dust pieces, each within 25 degrees of
            // the heading; the second loop spawns 11 particles at random angles.
            while (r >= 0)
            {
                Instantiate(weaponDust, transform.position, Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z + Random.Range(-25f, 25f)));
                r -= 1;
            }
            while (asteroidparticles >= 0)
            {
                Instantiate(weaponParticle, transform.position, Quaternion.Euler(0, 0, Random.Range(0f, 360f)));
                asteroidparticles -= 1;
            }

            Destroy(gameObject);
        }
    }
}
