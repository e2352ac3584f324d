/*
 * Fires the equipped weapons while Fire is held and the player object exists. A weapon fires only
 * when its equip flag and its reload flag are both 1. Firing clears the reload flag and then
 * spawns either one projectile along the player's facing or a split volley. The prefabs, split
 * counts, spreads and fire rates are static fields that weaponEquip's setWeapon writes. Every
 * projectile is parented under the WeaponParts object found in Start, so Start must run before the
 * first shot.
 */
using UnityEngine;

public class projectileSpawn : MonoBehaviour
{
    public GameObject PlayerObject;
    private player playerScript;

    public GameObject bottomGUI;
    public GameObject barScalerObject;
    private statusBarScale statusBarScaleScript;

    static public GameObject EnergyWeapon;
    static public GameObject MissileWeapon;
    private itemStorage itemStorageScript;

    private GameObject weaponPartsParent;

    static public int energySplit;
    static public int missileSplit;

    static public int energySpread;
    static public int missileSpread;

    static public int Burst;

    static public float energyFireRate;
    static public float missileFireRate;

    void Start()
    {
        weaponPartsParent = GameObject.Find("WeaponParts");
        playerScript = (player)PlayerObject.GetComponent(typeof(player));
        statusBarScaleScript = (statusBarScale)barScalerObject.GetComponent(typeof(statusBarScale));
        itemStorageScript = (itemStorage)bottomGUI.GetComponent(typeof(itemStorage));
    }

    void Update()
    {
        // A destroyed player object compares equal to null in Unity, so firing stops once the ship
        // is gone.
        if (Input.GetButton("Fire") && PlayerObject != null)
        {
            if (itemStorage.energyEquip == 1 && statusBarScale.energyReloaded == 1)
            {
                // The flag is cleared before spawning, so a held button fires once per reload; the
                // next shot waits until statusBarScale sets the flag back to 1.
                statusBarScale.energyReloaded = 0;
                // A split of 0 fires a single shot. A split of 1, 2 or 4 picks a volley, and any
                // other value spawns nothing even though the reload is used up.
                if (energySplit == 0)
                    energySpawn();
                else SplitSpawn(true);
            }
            if (itemStorage.missileEquip == 1 && statusBarScale.missileReloaded == 1)
            {
                statusBarScale.missileReloaded = 0;
                if (missileSplit == 0)
                    missileSpawn();
                else SplitSpawn(false);
            }
        }
    }
    void energySpawn()
    {
        // The shot starts at the spawner's position but takes its angle from the player object's
        // rotation.
        Instantiate(EnergyWeapon, transform.position, PlayerObject.transform.rotation, weaponPartsParent.transform);
    }

    void missileSpawn()
    {
        Instantiate(MissileWeapon, transform.position, PlayerObject.transform.rotation, weaponPartsParent.transform);
    }

    /// <summary>
    /// Split 1 gives two shots at plus and minus 2×spread degrees; split 2 adds a centre shot to
    /// make three; split 4 makes five, at 0 plus ±2 and ±6 times the spread. The energy and missile
    /// spreads are added together for the angle. Only the volley of the weapon that reloaded
    /// (energy or missile) is fired.
    /// </summary>
    void SplitSpawn(bool energy)
    {
        int i;

        Quaternion projectileSpawnRotation;

        // Each block runs if either weapon has that split, but the inner checks spawn only for the
        // weapon being fired, and only when that weapon's own split matches.
        if (energySplit == 1 || missileSplit == 1)
        {
            i = 2;
            while (i >= -2)
            {
                // Offsets are 360 − i × (energySpread + missileSpread). With spreads 4 and 0, i =
                // 2 gives 352 degrees and i = −2 gives 368, which is 8.
                projectileSpawnRotation = PlayerObject.transform.rotation * Quaternion.Euler(0, 0, 360 - (i * (energySpread + missileSpread)));
                if (energy)
                {
                    if (energySplit == 1)
                    {
                        Instantiate(EnergyWeapon, transform.position, projectileSpawnRotation, weaponPartsParent.transform);
                    }
                }
                if (!energy)
                {
                    if (missileSplit == 1)
                    {
                        Instantiate(MissileWeapon, transform.position, projectileSpawnRotation, weaponPartsParent.transform);
                    }
                }
                // Stepping by 4 visits i = 2 and −2, then stops at −6.
                i -= 4;
            }
        }
        if (energySplit == 2 || missileSplit == 2)
        {
            i = 2;

            // The centre shot uses the player's rotation unchanged; the loop below then adds the
            // two side shots.
            projectileSpawnRotation = PlayerObject.transform.rotation;
            if (energy)
            {
                if (energySplit == 2)
                {
                    Instantiate(EnergyWeapon, transform.position, projectileSpawnRotation, weaponPartsParent.transform);
                }
            }
            if (!energy)
            {
                if (missileSplit == 2)
                {
                    Instantiate(MissileWeapon, transform.position, projectileSpawnRotation, weaponPartsParent.transform);
                }
            }

            while (i >= -2)
            {
                projectileSpawnRotation = PlayerObject.transform.rotation * Quaternion.Euler(0, 0, 360 - (i * (energySpread + missileSpread)));
                if (energy)
                {
                    if (energySplit == 2)
                    {
                        Instantiate(EnergyWeapon, transform.position, projectileSpawnRotation, weaponPartsParent.transform);
                    }
                }
                if (!energy)
                {
                    if (missileSplit == 2)
                    {
                        Instantiate(MissileWeapon, transform.position, projectileSpawnRotation, weaponPartsParent.transform);
                    }
                }
                i -= 4;
            }
        }
        if (energySplit == 4 || missileSplit == 4)
        {
            // Starting at 6 and stepping by 4 visits 6, 2, −2 and −6, giving four side shots
            // around the centre.
            i = 6;
            projectileSpawnRotation = PlayerObject.transform.rotation;
            if (energy)
            {
                if (energySplit == 4)
                {
                    Instantiate(EnergyWeapon, transform.position, projectileSpawnRotation, weaponPartsParent.transform);
                }
            }
            if (!energy)
            {
                if (missileSplit == 4)
                {
                    Instantiate(MissileWeapon, transform.position, projectileSpawnRotation, weaponPartsParent.transform);
                }
            }

            while (i >= -6)
            {
                // With a combined spread of 4, the side shots land at 336, 352, 8 and 24 degrees.
                projectileSpawnRotation = PlayerObject.transform.rotation * Quaternion.Euler(0, 0, 360 - (i * (energySpread + missileSpread)));
                if (energy)
                {
                    if (energySplit == 4)
                    {
                        Instantiate(EnergyWeapon, transform.position, projectileSpawnRotation, weaponPartsParent.transform);
                    }
                }
                if (!energy)
                {
                    if (missileSplit == 4)
                    {
                        Instantiate(MissileWeapon, transform.position, projectileSpawnRotation, weaponPartsParent.transform);
                    }
                }
                i -= 4;
            }
        }
    }
}
