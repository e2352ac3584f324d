using System;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Sets health for asteroids and pieces by name, takes damage from projectiles, and spawns debris
/// and ore when destroyed.
/// </summary>
[Serializable]
public class particleDestroy : MonoBehaviour
{
  public GameObject PlayerObject;
  public GameObject[] objectParticles = new GameObject[10];
  public GameObject[] shipParticles =  new GameObject[10];
  private player playerScript; // Cached component reference;
  private oreSpawn oreSpawnerScript;
  private Rigidbody2D RB;
  private Random rand;
  private GameObject[] particleSource;
  private Transform direction;
  private int spread;
  private int particleCount;
  // the health of the object
  private int objectHealth;

  public particleDestroy ()
  {
    objectHealth = 1;
  }

  public virtual void Start ()
  {
    // grabs the player gameobject and all components it conatines
    playerScript = (player)PlayerObject.GetComponent(typeof (player));
    oreSpawnerScript = (oreSpawn)GetComponent(typeof (oreSpawn));
    RB = (Rigidbody2D)GetComponent(typeof (Rigidbody2D));
    // Taken here, once the inspector has assigned the array, not in the constructor.
    particleSource = objectParticles;
    // Names must match the spawned clone names exactly; any other name keeps the default health of
    // 1.
    if (name == "smallAsteroid(Clone)") objectHealth = 3;
    if (name == "mediumAsteroid(Clone)") objectHealth = 6;
    if (name == "largeAsteroid(Clone)") objectHealth = 12;
    if (name == "asteroidPieceSmall1(Clone)" || name == "asteroidPieceSmall2(Clone)" ||
        name == "asteroidPieceSmall3(Clone)") objectHealth = 1;
    if (name == "asteroidPiece1(Clone)" || name == "asteroidPiece2(Clone)" || name == "asteroidPiece3(Clone)") objectHealth = 3;
    if (name == "asteroidPieceLarge1(Clone)" || name == "asteroidPieceLarge2(Clone)" || name == "asteroidPieceLarge3(Clone)") objectHealth = 6;
    // Destroys the object if it spawns inside x -4 to 6 and y -3 to 5, with no particles.
    if (!(transform.position.x > 6)) if (!(transform.position.x < -4)) if (!(transform.position.y > 5)) if (!(transform.position.y < -3)) Destroy(gameObject); // Destroys the object if it starts inside these bounds.
    }

  public virtual void OnTriggerEnter2D (Collider2D collider)
  {
    // get the position and rotation of other object;
    direction = collider.transform;

    // Objects touching the foundry ring in the first seconds are removed without particles.
    if (collider.gameObject.name == "foundryRing1")
    {
      // During the first 5 seconds of play, ring contact removes objects silently; after that they
      // burst.
      if (!(Time.time > 5))
        Destroy(gameObject);
      else 
        preDestruction();
    }

    // if the object is hot by the a weapon.
    if (collider.gameObject.tag == "Projectile")
    {
      // removes the players weapon attack from the objects health.
      objectHealth = objectHealth - player.totalAttack;
      // if the objects health is above 1 after hit add particles and reduce the health.
      if (objectHealth > 0) 
      {
        // some cool particles
        particleCount = Random.Range(0, 3);
        // Particles come out with no angle change; destruction(2) picks from slots 1 to 3 of
        // particleSource.
        spread = 0;
        destruction(2);

        particleCount = Random.Range(10, 30);
        spread = 0;
        destruction(0);

        // adds a some forspin
        RB.AddForce((direction.transform.up * Random.Range(2.0f, 10) * Time.deltaTime * 100));
        // Both pushes scale with Time.deltaTime, so their strength depends on the frame time of
        // the hit frame.
        RB.AddTorque(Random.Range(-1.0f, 1) * Time.deltaTime * 1000);
      } // if it has no health minus the asteroid pieces.
      else 
      {
        // The smallest pieces drop no ore; every other object must carry an oreSpawn component.
        if (name != "asteroidPieceSmall1(Clone)" && name != "asteroidPieceSmall2(Clone)" && name != "asteroidPieceSmall3(Clone)") oreSpawnerScript.oreSpawner();
        preDestruction();
      }
    }

    // if hit by the player body or ship.
    if (collider.gameObject.tag == "shipPart")
    {
        // if the player health is 0, supa particles are well in order.
        if (player.currentHealth <= 0) 
      {
        // A ship at zero health spawns the ship debris and the asteroid itself stays.
        shipDestruction();
      } // else they kaboom
      else 
      {
        // self destruction baby!
        preDestruction();
      }
    }
  }

  public virtual void preDestruction ()
  {
    // some varients of particles to be killing time.
    particleCount = 50;
    // A nonzero spread takes the angled branch of destruction, which reads direction from the last
    // trigger contact.
    spread = 20;
    destruction(0);
    if (name == "smallAsteroid(Clone)") 
    {
      particleCount = Random.Range(2, 8);
      spread = 0;
      destruction(2);
    }

    if (name == "mediumAsteroid(Clone)") 
    {
      particleCount = Random.Range(2, 4);
      spread = 40;
      destruction(2);
      particleCount = Random.Range(2, 4);
      spread = 0;
      destruction(5);
    }

    if (name == "largeAsteroid(Clone)") 
    {
      particleCount = Random.Range(2, 4);
      spread = 40;
      destruction(2);
      particleCount = Random.Range(1, 3);
      spread = 90;
      destruction(5);
      particleCount = Random.Range(1, 3);
      spread = 0;
      destruction(8);
    }

    if (name == "asteroidPiece1(Clone)" || name == "asteroidPiece2(Clone)" || name == "asteroidPiece3(Clone)") 
    {
      particleCount = Random.Range(1, 4);
      spread = 35;
      destruction(2);
    }
    if (name == "asteroidPieceLarge1(Clone)" || name == "asteroidPieceLarge2(Clone)" || name == "asteroidPieceLarge3(Clone)") 
    {
      spread = 0;
      particleCount = Random.Range(2, 6);
      destruction(2);
      spread = 35;
      particleCount = Random.Range(1, 3);
      destruction(5);
    }

    // Bigger asteroids use higher array slots for their pieces, e.g. large uses slots 1-3, 4-6 and
    // 7-9.
    Destroy(gameObject);
  }

  public virtual void shipDestruction ()
  {
      // for when the is destroied.
      particleSource = shipParticles;
      // Switches the source to shipParticles for all later destruction calls on this object.
      spread = 0;
      particleCount = 200;
      destruction(0);
      // red
      particleCount = Random.Range(0, 50);
      destruction(2);
      // blue
      particleCount = Random.Range(0, 50);
      destruction(5);
      //green
      particleCount = Random.Range(0, 50);
      destruction(8);
  }

  /// <summary>
  /// Spawns particleCount + 1 copies, since the loop runs while the count is zero or more; e.g. 50
  /// gives 51. Slot 0 is used when arrayLocation is 0, otherwise one of arrayLocation-1 to
  /// arrayLocation+1, so arrayLocation must stay at most 8 for a 10-slot array.
  /// </summary>
  public virtual void destruction (int arrayLocation)
  {
    // some temp variales
    int r = 0;
    if (spread == 0) 
    {
      // if spread is 0 the effects are being the destroies doesnt matter.
      for (; particleCount >= 0;) 
      {
        // if the object is not null or empty, randomiser
        if (arrayLocation != 0) r = Random.Range(arrayLocation - 1, arrayLocation + 2);
        // creates a random rotation 
        Instantiate(particleSource[r], transform.position , Quaternion.Euler(0, 0, Random.Range(0f, 360)));
        // reduuces the counter
        particleCount--;
      }
    }
    else 
    {
      for (; particleCount >= 0;) 
      {
        if (arrayLocation != 0) r = Random.Range(arrayLocation - 1, arrayLocation + 2);
        // The contact's heading in degrees, offset by plus or minus spread degrees.
        Instantiate(particleSource[r], transform.position , Quaternion.Euler(0, 0, direction.rotation.eulerAngles.z + Random.Range(-spread, spread)));
        particleCount--;
      }
    }
  }
}
