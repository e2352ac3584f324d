/*
 * Moves a weapon item between eight storage boxes and an equipped holder. At Start the item marks
 * the first box sharing its position as occupied in itemStorage.itemArray. Clicking an item whose
 * category, set by its Energy or Missile tag, has nothing equipped frees its box and moves it to
 * the holder. It also copies its prefab, fire rate, split and spread into projectileSpawn's static
 * fields. Clicking the equipped item sends it back to the first open box.
 */
using UnityEngine;

public class weaponEquip : MonoBehaviour
{
    // Storage Boxes
    public GameObject[] storage = new GameObject[8];
    public GameObject[] weaponArray = new GameObject[4];

    public GameObject PlayerObject;
    public GameObject bottomGUI;
    public GameObject weaponSpawner;
    public GameObject energyItemHolder;
    public GameObject missileItemHolder;
    private GameObject weaponItemLocation;
    private player playerScript;
    private itemStorage itemStorageScript;
    private projectileSpawn projectileSpawnScript;

    //Equipping power
    private int FireRate;
    private int Split;
    private int Spread;
    private int state;
    public int equipped;

    // Use this for initialization
    void Start()
    {
        int x;
        int found;

        x = 0;
        found = 0;

        // Individual object start
        playerScript = (player)bottomGUI.GetComponent(typeof(player));
        itemStorageScript = (itemStorage)bottomGUI.GetComponent(typeof(itemStorage));
        projectileSpawnScript = (projectileSpawn)weaponSpawner.GetComponent(typeof(projectileSpawn));

        for (x = 0; x < storage.Length; x++)
        {
            // Unity's Vector3 == treats positions within a tiny tolerance as equal, so the item
            // must sit on a box's exact position to be found.
            if (gameObject.transform.position == storage[x].transform.position && found == 0)
            {
                itemStorage.itemArray[x] = 1;
                found = 1;
            }

        }
    }

    void OnMouseDown()
    {
        int categoryIsEquipped;
        categoryIsEquipped = 0;

        int slot;
        int full;

        int x;

        slot = 0;
        full = 0;
        x = 0;

        // categoryIsEquipped holds the equipped flag of whichever category this item belongs to,
        // energy or missile.
        if (this.gameObject.tag == "Energy")
            categoryIsEquipped = itemStorage.energyEquip;

        if (this.gameObject.tag == "Missile")
            categoryIsEquipped = itemStorage.missileEquip;

        // If another item of the same category is equipped and this one is not, neither branch
        // runs and the click does nothing.
        if (categoryIsEquipped == 0)
        {
            // Item Placement Stuff
            for (x = 0; x < itemStorage.itemArray.Length && full == 0; x++)
            {
                if (gameObject.transform.position == storage[x].transform.position)
                {
                    // setWeapon assigns weaponItemLocation, which the move after this loop reads,
                    // so the item must be found in a box first.
                    setWeapon();
                    itemStorage.itemArray[x] = 0;
                    full = 1;
                }

            }
            transform.position = weaponItemLocation.transform.position;
            equipped = 1;

        }

        else if (categoryIsEquipped == 1 && equipped == 1)
        {
            // openSlot returns the first box whose itemArray entry is 0, and the item is placed
            // there and marks it occupied.
            slot = itemStorageScript.openSlot();

            // Item Placement Stuff
            transform.position = storage[slot].transform.position;
            itemStorage.itemArray[slot] = 1;
            if (this.gameObject.tag == "Energy")
                itemStorage.energyEquip = 0;
            else if (this.gameObject.tag == "Missile")
                itemStorage.missileEquip = 0;

            equipped = 0;

        }
    }

    public void setWeapon()
    {

        if (this.gameObject.tag == "Energy")
        {
            weaponItemLocation = energyItemHolder;
            itemStorage.energyEquip = 1;

            if (gameObject.name == "singleBlastObject")
            {
                projectileSpawn.EnergyWeapon = weaponArray[0].gameObject;
                // Fire rates scale player.FireRate: single shot ×1, dual ÷2, stream ÷10 and small
                // missile ×2. With a FireRate of 1 these give 1, 0.5, 0.1 and 2.
                projectileSpawn.energyFireRate = player.FireRate;
                projectileSpawn.energySplit = 0;
                projectileSpawn.energySpread = 0;
                state = 1;
            }


            else if (gameObject.name == "dualBlastObject")
            {
                projectileSpawn.EnergyWeapon = weaponArray[1].gameObject;
                projectileSpawn.energyFireRate = player.FireRate / 2f;
                // Split 2 with spread 4 makes projectileSpawn fire three shots at 0, 352 and 8
                // degrees; any missile spread is added to the angle too.
                projectileSpawn.energySplit = 2;
                projectileSpawn.energySpread = 4;
                state = 1;
            }

            else if (gameObject.name == "streamLaserObject")
            {
                projectileSpawn.EnergyWeapon = weaponArray[2].gameObject;
                projectileSpawn.energyFireRate = player.FireRate / 10f;
                projectileSpawn.energySplit = 0;
                projectileSpawn.energySpread = 0;
                state = 1;
            }
        }
        if (this.gameObject.tag == "Missile")
        {
            weaponItemLocation = missileItemHolder;
            itemStorage.missileEquip = 1;

            if (gameObject.name == "smallMissileObject")
            {
                projectileSpawn.MissileWeapon = weaponArray[3].gameObject;
                projectileSpawn.missileFireRate = player.FireRate * 2f;
                projectileSpawn.missileSplit = 0;
                projectileSpawn.missileSpread = 0;
                state = 2;
            }
        }
    }
}
