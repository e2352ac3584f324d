/*
 * Sells ore and toggles the foundry menus when buttons are clicked, with one script shared by many
 * buttons and each GameObject's name choosing what a click does. Selling lowers an ore count and
 * player.heldOre by one per unit and adds that ore's price to player.Kascade. The static
 * innerCollider flag is written by foundryTraits when the ship enters or leaves the foundry's
 * inner collider. It gates opening the store and hides the store close button while the ship is
 * outside.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class foundryMenuButtons : MonoBehaviour
{
    public GameObject PlayerObject;
    public GameObject foundryOreMenuObject;
    public GameObject storeObject;
    public GameObject storeCloseButtonObject;
    public GameObject largeMenuObject;
    [NonSerialized]
    public static int innerCollider;
    private player playerScript; // Cached component reference;

    public virtual void Start()
    {
        playerScript = (player)PlayerObject.GetComponent(typeof (player));
    }

    public virtual void Update()
    {
        // Runs every frame, so the close button is switched off as soon as the flag drops to 0,
        // even without a click.
        if (name == "storeCloseButton" && innerCollider == 0) storeCloseButtonObject.SetActive(false);
    }

    public virtual void OnMouseDown()
    {
        // The store opens only while the ship is inside the inner collider; opening it also hides
        // the large menu.
        if (name == "storeButton" && innerCollider == 1)
        {
            storeObject.SetActive(true);
            storeCloseButtonObject.SetActive(true);
            largeMenuObject.SetActive(false);
        }
        // Closing has no flag check, so it works from anywhere.
        if (name == "storeCloseButton")
        {
            storeObject.SetActive(false);
            storeCloseButtonObject.SetActive(false);
        }
        if (name == "sellOreButton") foundryOreMenuObject.SetActive(true);
        if (name == "oreBack") foundryOreMenuObject.SetActive(false);
        // Each loop drains one ore type to zero at a fixed price per unit: Copper 1, Silver 5,
        // Gold 10, Diamond 35, Uranium 50, Silicon 75, Crystal 100, Magnesium 200, Fluorite 500.
        // For example, 3 Copper and 2 Gold add 3 + 20 = 23 Kascade and lower heldOre by 5.
        if (name == "sellAllButton")
        {
            // Because of the > 0 test, a count that is already zero or negative is left unchanged
            // and adds nothing.
            for (; player.Copper > 0;)
            {
                player.Copper--;
                player.heldOre--;
                player.Kascade += 1;
            }
            for (; player.Silver > 0;)
            {
                player.Silver--;
                player.heldOre--;
                player.Kascade += 5;
            }
            for (; player.Gold > 0;)
            {
                player.Gold--;
                player.heldOre--;
                player.Kascade += 10;
            }
            for (; player.Diamond > 0;)
            {
                player.Diamond--;
                player.heldOre--;
                player.Kascade += 35;
            }
            for (; player.Uranium > 0;)
            {
                player.Uranium--;
                player.heldOre--;
                player.Kascade += 50;
            }
            for (; player.Silicon > 0;)
            {
                player.Silicon--;
                player.heldOre--;
                player.Kascade += 75;
            }
            for (; player.Crystal > 0;)
            {
                player.Crystal--;
                player.heldOre--;
                player.Kascade += 100;
            }
            for (; player.Magnesium > 0;)
            {
                player.Magnesium--;
                player.heldOre--;
                player.Kascade += 200;
            }
            for (; player.Fluorite > 0;)
            {
                player.Fluorite--;
                player.heldOre--;
                player.Kascade += 500;
            }
        }
        // Single-unit sales use the same prices as sell-all and do nothing when that ore count is
        // zero.
        if (name == "copperOneButton" && player.Copper > 0)
        {
            player.Copper--;
            player.heldOre--;
            player.Kascade += 1;
        }
        if (name == "silverOneButton" && player.Silver > 0)
        {
            player.Silver--;
            player.heldOre--;
            player.Kascade += 5;
        }
        if (name == "goldOneButton" && player.Gold > 0)
        {
            player.Gold--;
            player.heldOre--;
            player.Kascade += 10;
        }
        if (name == "diamondOneButton" && player.Diamond > 0)
        {
            player.Diamond--;
            player.heldOre--;
            player.Kascade += 35;
        }
        if (name == "uraniumOneButton" && player.Uranium > 0)
        {
            player.Uranium--;
            player.heldOre--;
            player.Kascade += 50;
        }
        if (name == "siliconOneButton" && player.Silicon > 0)
        {
            player.Silicon--;
            player.heldOre--;
            player.Kascade += 75;
        }
        if (name == "crystalOneButton" && player.Crystal > 0)
        {
            player.Crystal--;
            player.heldOre--;
            player.Kascade += 100;
        }
        if (name == "magnesiumOneButton" && player.Magnesium > 0)
        {
            player.Magnesium--;
            player.heldOre--;
            player.Kascade += 200;
        }
        if (name == "fluoriteOneButton" && player.Fluorite > 0)
        {
            player.Fluorite--;
            player.heldOre--;
            player.Kascade += 500;
        }
    }
}
