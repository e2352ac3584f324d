/*
 * Handles clicks on ship-shop buttons and picks its behaviour from the GameObject's name.
 * Increment and decrement buttons read the matching bonus level from player's static fields. They
 * charge or refund Kascade by the level's tier, then change that bonus, and for health, shield and
 * hull the current value too. Repair buttons spend Kascade to bring health, hull or shield back
 * toward their totals. Menu buttons show or hide tempMenuObject. Start must run before a click so
 * that buttonDirection is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class shipUpgradeButtons : MonoBehaviour
{
    public GameObject PlayerObject;
    private player playerScript;


    public GameObject tempMenuObject;
    
    private int localStat;
    private int buttonDirection;

    // Use this for initialization
    void Start()
    {
        playerScript = (player)PlayerObject.GetComponent(typeof(player));
        // Names in neither list keep buttonDirection at its default of 0. Those buttons never set
        // localStat either, so it stays 0 and the refund branch grants nothing.
        if (this.name == "healthIncrement" || this.name == "shieldIncrement" || this.name == "attackIncrement"
            || this.name == "mobilityIncrement" || this.name == "hullIncrement" || this.name == "speedIncrement"
            || this.name == "cargoIncrement" || this.name == "firerateIncrement")
        {
            buttonDirection = 1;
        }
        if (this.name == "healthDecrement" || this.name == "shieldDecrement" || this.name == "attackDecrement"
            || this.name == "mobilityDecrement" || this.name == "hullDecrement" || this.name == "speedDecrement"
            || this.name == "cargoDecrement" || this.name == "firerateDecrement")
        {
            buttonDirection = 0;
        }
    }

    /// <summary>
    /// Unity runs an IEnumerator OnMouseDown as a coroutine, so each yield below delays the rest of
    /// the work by one frame.
    /// </summary>
    IEnumerator OnMouseDown()
    {
        int bought = 0;
        if (this.name == "healthIncrement" || this.name == "healthDecrement")
            localStat = player.HealthBonus;
        if (this.name == "shieldIncrement" || this.name == "shieldDecrement")
            localStat = player.ShieldBonus;
        if (this.name == "attackIncrement" || this.name == "attackDecrement")
            localStat = player.AttackBonus;
        if (this.name == "mobilityIncrement" || this.name == "mobilityDecrement")
            localStat = player.MobilityBonus;
        if (this.name == "hullIncrement" || this.name == "hullDecrement")
            localStat = player.HullBonus;
        if (this.name == "speedIncrement" || this.name == "speedDecrement")
            localStat = player.SpeedBonus;
        if (this.name == "cargoIncrement" || this.name == "cargoDecrement")
            localStat = player.CargoBonus;
        if (this.name == "firerateIncrement" || this.name == "firerateDecrement")
            localStat = player.FireRateBonus;

        // Price tiers: levels 0–3 cost 80, levels 4–9 cost 200 and need level2Bought, and levels
        // 10–19 cost 500 and need level3Bought. From level 20 on, nothing can be bought. For
        // example, level 4 with 250 Kascade and level2Bought set leaves 50 and buys.
        if (buttonDirection == 1)
        {
            if (localStat < 4)
            {
                if (player.Kascade >= 80)
                {
                    player.Kascade -= 80;
                    bought = 1;
                }
            }
            else if (localStat >= 4 && localStat < 10)
            {
                if (player.level2Bought == 1 && player.Kascade >= 200)
                {
                    player.Kascade -= 200;
                    bought = 1;
                }
            }
            else if (localStat >= 10 && localStat < 20)
            {
                if (player.level3Bought == 1 && player.Kascade >= 500)
                {
                    player.Kascade -= 500;
                    bought = 1;
                }
            }
        }

        // A refund is half the price paid to reach the current level. Going from 3 to 4 cost 80,
        // so selling from level 4 returns 40; levels 5–10 return 100 and 11–20 return 250. At
        // level 0 nothing happens.
        if (buttonDirection == 0)
        {
            if (localStat > 0 && localStat <= 4)
            {
                player.Kascade += 40;
                bought = 1;
            }
            else if (localStat > 4 && localStat <= 10)
            {
                player.Kascade += 100;
                bought = 1;
            }
            else if (localStat > 10 && localStat <= 20)
            {
                player.Kascade += 250;
                bought = 1;
            }
        }

        if (bought == 1)
        {
            if (this.name == "healthIncrement" || this.name == "healthDecrement")
            {
                if (buttonDirection == 0)
                {
                    player.HealthBonus--;
                    // Selling a health level removes 50 current health but floors it at 1, so a
                    // sale never empties health.
                    player.currentHealth -= 50;
                    if (player.currentHealth <= 0)
                        player.currentHealth = 1;
                }
                if (buttonDirection == 1)
                {
                    player.HealthBonus++;
                    player.currentHealth += 50;
                }
            }
            if (this.name == "shieldIncrement" || this.name == "shieldDecrement")
            {
                if (buttonDirection == 0)
                {
                    player.ShieldBonus--;
                    // The yield adjusts current shield one frame after the bonus changes.
                    yield return null;
                    player.currentShield--;
                    if (player.currentShield < 0)
                        player.currentShield = 0;
                }
                if (buttonDirection == 1)
                {
                    player.ShieldBonus++;
                    yield return null;
                    player.currentShield++;
                }
            }
            if (this.name == "attackIncrement" || this.name == "attackDecrement")
            {
                if (buttonDirection == 0)
                {
                    player.AttackBonus--;
                }
                if (buttonDirection == 1)
                {
                    player.AttackBonus++;
                }
            }
            if (this.name == "mobilityIncrement" || this.name == "mobilityDecrement")
            {
                if (buttonDirection == 0)
                {
                    player.MobilityBonus--;
                }
                if (buttonDirection == 1)
                {
                    player.MobilityBonus++;
                }
            }
            if (this.name == "hullIncrement" || this.name == "hullDecrement")
            {
                if (buttonDirection == 0)
                {
                    player.HullBonus--;
                    // Current hull is floored at 0 after selling a hull level.
                    player.currentHull--;
                    if (player.currentHull < 0)
                        player.currentHull = 0;
                }
                if (buttonDirection == 1)
                {
                    player.HullBonus++;
                    player.currentHull++;
                }
            }
            if (this.name == "speedIncrement" || this.name == "speedDecrement")
            {
                if (buttonDirection == 0)
                {
                    player.SpeedBonus--;
                }
                if (buttonDirection == 1)
                {
                    player.SpeedBonus++;
                }
            }
            if (this.name == "cargoIncrement" || this.name == "cargoDecrement")
            {
                if (buttonDirection == 0)
                {
                    player.CargoBonus--;
                }
                if (buttonDirection == 1)
                {
                    player.CargoBonus++;
                }
            }
            if (this.name == "firerateIncrement" || this.name == "firerateDecrement")
            {
                if (buttonDirection == 0)
                {
                    player.FireRateBonus--;
                }
                if (buttonDirection == 1)
                {
                    player.FireRateBonus++;
                }
            }
        }


        // Opening up something else
        if(this.name == "shipRepairHealthButton" || this.name == "shipRepairHullButton" || this.name == "shipRepairShieldButton")
        {
            // The repair buttons open the sub-menu held in tempMenuObject, and the matching back
            // buttons close it.
            tempMenuObject.SetActive(true);
        }

        if(this.name == "shipRepairHealthBackButton" || this.name == "shipRepairHullBackButton" || this.name == "shipRepairShieldBackButton")
        {
            tempMenuObject.SetActive(false);
        }

        if (this.name == "shipRepairAllButton")
        { 
            // This runs only if at least one stat is below its total and Kascade covers all three
            // prices added together. All three prices are then charged, and each stat is set to
            // its total.
            if (player.currentHealth < player.totalHealth || player.currentHull < player.totalHull || player.currentShield < player.totalShield)
            {    
                if (player.Kascade >= player.repairHealthPrice + player.repairHullPrice + player.repairShieldPrice)
                {
                    player.Kascade -= player.repairHealthPrice;
                    // Adding the gap to the total sets the current value exactly equal to the
                    // total.
                    player.currentHealth += player.totalHealth - player.currentHealth;

                    player.Kascade -= player.repairHullPrice;
                    player.currentHull += player.totalHull - player.currentHull;

                    player.Kascade -= player.repairShieldPrice;
                    player.currentShield += player.totalShield - player.currentShield;
                }
            }
        }

        // Each single-stat repair needs that stat to be below its total. The 50-health button
        // costs 50 and clamps at the total; the one-point hull and shield buttons cost 50 each.
        if (player.currentHealth < player.totalHealth)
        {
            if (this.name == "shipRepairAllHealthButton" && player.Kascade >= player.repairHealthPrice)
            {
                player.Kascade -= player.repairHealthPrice;
                player.currentHealth += player.totalHealth - player.currentHealth;
            }
            if (this.name == "shipRepair50HealthButton" && player.Kascade >= 50)
            {
                player.Kascade -= 50;
                player.currentHealth += 50;
                if (player.currentHealth > player.totalHealth)
                    player.currentHealth = player.totalHealth;
            }
        }
        if (player.currentHull < player.totalHull)
        {
            if (this.name == "shipRepairAllHullButton" && player.Kascade >= player.repairHullPrice)
            {
                player.Kascade -= player.repairHullPrice;
                player.currentHull += player.totalHull - player.currentHull;
            }
            if (this.name == "shipRepair1HullButton" && player.Kascade >= 50)
            {
                player.Kascade -= 50;
                player.currentHull += 1;
            }
        }
        if (player.currentShield < player.totalShield)
        {
            if (this.name == "shipRepairAllShieldButton" && player.Kascade >= player.repairShieldPrice)
            {
                player.Kascade -= player.repairShieldPrice;
                player.currentShield += player.totalShield - player.currentShield;
            }
            if (this.name == "shipRepair1ShieldButton" && player.Kascade >= 50)
            {
                player.Kascade -= 50;
                player.currentShield += 1;
            }
        }
    }
}
