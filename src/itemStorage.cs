/*
 * Keeps a shared eight-slot occupancy table (0 means empty) and the energy and missile equipped
 * flags, clears them all on Awake, and finds the first empty slot.
 */
using UnityEngine;

public class itemStorage : MonoBehaviour
{
    static public int[] itemArray = new int[8];

    static public int energyEquip;
    static public int missileEquip;

    // Use this for initialization
    void Awake()
    {
        int x;

        energyEquip = 0;
        missileEquip = 0;

        for (x = 0; x < itemArray.Length; x++)
        {
            itemArray[x] = 0;
        }
    }

    public int openSlot()
    {
        int a = 0;
        int found = 0;

        int slot = 0;

        // The loop stops at the first 0 entry; when every slot is filled, slot keeps its start
        // value and 0 is returned.
        for (a = 0; a < itemArray.Length && found == 0; a++)
        {
            if (itemArray[a] == 0)
            {
                slot = a;
                found = 1;
            }
        }

        return slot;
    }

}
