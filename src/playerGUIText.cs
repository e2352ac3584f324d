/*
 * Draws the ship's stats, Kascade balance, ore counts and repair prices as IMGUI labels on every
 * OnGUI call, reading static fields of player. Numbers are right-aligned by hand: each range of
 * digit counts picks an x position a fixed step further left, and ore counts below 10 get a
 * leading "0". The repair block uses which repair panels are active to decide which prices to
 * draw, and when none of them is active it also writes player.repairAllPrice.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class playerGUIText : MonoBehaviour
{
    public GameObject PlayerObject;
    public Font terminal;
    public GameObject shipUpgradesObject;
    public GameObject repairHealthObject;
    public GameObject repairHullObject;
    public GameObject repairShieldObject;
    private player playerScript; // Cached component reference;

    public virtual void Start()
    {
        playerScript = (player)PlayerObject.GetComponent(typeof (player));
    }

    public virtual void OnGUI()
    {
        // Set before any label is drawn, since GUI.Label uses the current skin's font.
        GUI.skin.font = terminal;

        // Each Rect uses the same pair of numbers for position and size. The stat rows sit at x
        // 725, 14 pixels apart, with one row skipped between mobility and hull.
        // RuntimeServices.op_Addition joins the prefix string with the number to form the label
        // text.
        GUI.Label(new Rect(725, 281, 725, 281), RuntimeServices.op_Addition(string.Empty, player.totalHealth));
        GUI.Label(new Rect(725, 295, 725, 295), RuntimeServices.op_Addition(string.Empty, player.totalShield));
        GUI.Label(new Rect(725, 309, 725, 309), RuntimeServices.op_Addition(string.Empty, player.totalAttack));
        GUI.Label(new Rect(725, 323, 725, 323), RuntimeServices.op_Addition(string.Empty, player.totalMobility));
        GUI.Label(new Rect(725, 351, 725, 351), RuntimeServices.op_Addition(string.Empty, player.totalHull));
        GUI.Label(new Rect(725, 365, 725, 365), RuntimeServices.op_Addition(string.Empty, player.totalSpeed));
        GUI.Label(new Rect(725, 379, 725, 379), RuntimeServices.op_Addition(string.Empty, player.totalCargo));
        GUI.Label(new Rect(725, 393, 725, 393), RuntimeServices.op_Addition(string.Empty, player.totalFireRate));

        // Each extra digit moves the label 7 pixels left so the last digit stays in place; for
        // Kascade 250 the third range matches and the label starts at x 171. Negative values fall
        // into the first range, and values of 10,000,000 or more match no range and are not drawn.
        if (player.Kascade < 10) GUI.Label(new Rect( 185,577,185,577 ), RuntimeServices.op_Addition(string.Empty, player.Kascade));
        if (player.Kascade >= 10 && player.Kascade < 100) GUI.Label(new Rect(178,577,178,577 ), RuntimeServices.op_Addition(string.Empty, player.Kascade));
        if (player.Kascade >= 100 && player.Kascade < 1000) GUI.Label(new Rect(171,577,171,577 ), RuntimeServices.op_Addition( string.Empty, player.Kascade));
        if (player.Kascade >= 1000 && player.Kascade < 10000) GUI.Label(new Rect(164,577,164,577 ), RuntimeServices.op_Addition(string.Empty, player.Kascade));
        if (player.Kascade >= 10000 && player.Kascade < 100000) GUI.Label(new Rect(157,577,157,577 ), RuntimeServices.op_Addition(string.Empty, player.Kascade));
        if (player.Kascade >= 100000 && player.Kascade < 1000000) GUI.Label(new Rect(150,577,150,577 ), RuntimeServices.op_Addition(string.Empty, player.Kascade));
        if (player.Kascade >= 1000000 && player.Kascade < 10000000) GUI.Label(new Rect(143,577,143,577 ), RuntimeServices.op_Addition(string.Empty, player.Kascade));

        // Ore counts are drawn in two columns, x 468 for Copper to Diamond and x 560 for Uranium
        // to Fluorite, 13 pixels per row. A count of 7 shows as "07", and 10 or more shows without
        // padding.
        if (player.Copper < 10) GUI.Label(new Rect(468,535,468,535), RuntimeServices.op_Addition("0", player.Copper));
        if (player.Copper >= 10) GUI.Label(new Rect(468,535,468,535), RuntimeServices.op_Addition("", player.Copper));

        if (player.Silver < 10) GUI.Label(new Rect(468,548,468,548), RuntimeServices.op_Addition("0",player.Silver));
        if (player.Silver >= 10) GUI.Label(new Rect(468,548,468,548), RuntimeServices.op_Addition(string.Empty, player.Silver));

        if (player.Gold < 10) GUI.Label(new Rect(468,561,468,561), RuntimeServices.op_Addition("0",  player.Gold));
        if (player.Gold >= 10) GUI.Label(new Rect(468,561,468,561), RuntimeServices.op_Addition(string.Empty, player.Gold));

        if (player.Diamond < 10) GUI.Label(new Rect(468, 574, 468, 574), RuntimeServices.op_Addition("0", player.Diamond));
        if (player.Diamond >= 10) GUI.Label(new Rect(468,574,468,574), RuntimeServices.op_Addition(string.Empty, player.Diamond));

        if (player.Uranium < 10) GUI.Label(new Rect(560,522,560,522), RuntimeServices.op_Addition("0", player.Uranium));
        if (player.Uranium >= 10) GUI.Label(new Rect(560,522,560,522), RuntimeServices.op_Addition(string.Empty, player.Uranium));

        if (player.Silicon < 10) GUI.Label(new Rect(560,535,560,535), RuntimeServices.op_Addition("0", player.Silicon));
        if (player.Silicon >= 10) GUI.Label(new Rect(560,535,560,535), RuntimeServices.op_Addition(string.Empty, player.Silicon));

        if (player.Crystal < 10)
            GUI.Label(new Rect(560, 548, 560, 548), RuntimeServices.op_Addition("0", player.Crystal));
        if (player.Crystal >= 10) GUI.Label(new Rect(560,548, 560, 548), RuntimeServices.op_Addition(string.Empty, player.Crystal));

        if (player.Magnesium < 10) GUI.Label(new Rect(560, 561, 560, 561), RuntimeServices.op_Addition("0", player.Magnesium));
        if (player.Magnesium >= 10) GUI.Label(new Rect(560,561, 560, 561), RuntimeServices.op_Addition(string.Empty, player.Magnesium));

        if (player.Fluorite < 10) GUI.Label(new Rect(560, 574, 560, 574), RuntimeServices.op_Addition("0", player.Fluorite));
        if (player.Fluorite >= 10) GUI.Label(new Rect(560, 574, 560, 574), RuntimeServices.op_Addition(string.Empty, player.Fluorite));

        // This branch runs only when the upgrades panel is open and none of the three single
        // repair panels is.
        if (repairHealthObject.activeSelf == false && repairHullObject.activeSelf == false && repairShieldObject.activeSelf == false && shipUpgradesObject.activeSelf)
        {
            // The total is recomputed on each call that takes this branch and stored back on
            // player. For prices 40, 25 and 60 it is 125, which falls in the three-digit range, so
            // the label starts at x 466.
            player.repairAllPrice = player.repairHealthPrice + player.repairHullPrice + player.repairShieldPrice;
            // Uses the same right-alignment as Kascade, starting at x 480 and stepping 7 pixels
            // left per digit; totals of 100000 or more are not drawn.
            if (player.repairAllPrice < 10) GUI.Label(new Rect(480,179,480,179), RuntimeServices.op_Addition(string.Empty, player.repairAllPrice));
            if (player.repairAllPrice < 100 && player.repairAllPrice >= 10)
                GUI.Label(new Rect(473, 179, 473, 179), RuntimeServices.op_Addition(string.Empty, player.repairAllPrice));
            if (player.repairAllPrice < 1000 && player.repairAllPrice >= 100)
                GUI.Label(new Rect(466, 179, 466, 179), RuntimeServices.op_Addition(string.Empty, player.repairAllPrice));
            if (player.repairAllPrice < 10000 && player.repairAllPrice >= 1000)
                GUI.Label(new Rect(459, 179, 459, 179), RuntimeServices.op_Addition(string.Empty, player.repairAllPrice));
            if (player.repairAllPrice < 100000 && player.repairAllPrice >= 10000)
                GUI.Label(new Rect(452, 179, 452, 179), RuntimeServices.op_Addition(string.Empty, player.repairAllPrice));
        }

            // The three single-repair blocks are checked separately, so if more than one of those
            // panels is active, their labels are drawn at the same spot.
            if (repairHealthObject.activeSelf && shipUpgradesObject.activeSelf)
        {
            // Single prices start further right, at 566; the first step is 13 pixels and later
            // ones are 7, giving x 566, 553, 546, 539 and 532 for one to five digits.
            if (player.repairHealthPrice < 10) GUI.Label(new Rect(566,179,566,179), RuntimeServices.op_Addition(string.Empty, player.repairHealthPrice));
            if (player.repairHealthPrice < 100 && player.repairHealthPrice >= 10)
                GUI.Label(new Rect(553, 179, 475533, 179), RuntimeServices.op_Addition(string.Empty, player.repairHealthPrice));
            if (player.repairHealthPrice < 1000 && player.repairHealthPrice >= 100)
                GUI.Label(new Rect(546, 179, 446, 466), RuntimeServices.op_Addition(string.Empty, player.repairHealthPrice));
            if (player.repairHealthPrice < 10000 && player.repairHealthPrice >= 1000)
                GUI.Label(new Rect(539, 179, 539, 179), RuntimeServices.op_Addition(string.Empty, player.repairHealthPrice));
            if (player.repairHealthPrice < 100000 && player.repairHealthPrice >= 10000)
                GUI.Label(new Rect(532, 179, 522, 179), RuntimeServices.op_Addition(string.Empty, player.repairHealthPrice));
            // A fixed "50" label is drawn at x 466 whenever this panel is shown, whatever the
            // price.
            GUI.Label(new Rect(466,179,466,179), "50");
        }
        if (repairHullObject.activeSelf && shipUpgradesObject.activeSelf)
        {
            if (player.repairHullPrice < 10) GUI.Label(new Rect(566,179,566,179), RuntimeServices.op_Addition(string.Empty, player.repairHullPrice));
            if (player.repairHullPrice < 100 && player.repairHullPrice >= 10)
                GUI.Label(new Rect(553, 179, 553, 179), RuntimeServices.op_Addition(string.Empty, player.repairHullPrice));
            if (player.repairHullPrice < 1000 && player.repairHullPrice >= 100)
                GUI.Label(new Rect(546, 179, 546, 179), RuntimeServices.op_Addition(string.Empty, player.repairHullPrice));
            if (player.repairHullPrice < 10000 && player.repairHullPrice >= 1000)
                GUI.Label(new Rect(539, 179, 539, 179), RuntimeServices.op_Addition(string.Empty, player.repairHullPrice));
            if (player.repairHullPrice < 100000 && player.repairHullPrice >= 10000)
                GUI.Label(new Rect(532, 179, 532, 179), RuntimeServices.op_Addition(string.Empty, player.repairHullPrice));
            // The same fixed label as in the health block.
            GUI.Label(new Rect(466,179,466,179), "50");
        }

        // Shield prices use the same x positions as health and hull.
        if (repairShieldObject.activeSelf && shipUpgradesObject.activeSelf)
        {
            if (player.repairShieldPrice < 10) GUI.Label(new Rect(566,179,566,179), RuntimeServices.op_Addition(string.Empty, player.repairShieldPrice));
            if (player.repairShieldPrice < 100 && player.repairShieldPrice >= 10) GUI.Label(new Rect(553, 179, 553, 179), RuntimeServices.op_Addition(string.Empty, player.repairShieldPrice));
            if (player.repairShieldPrice < 1000 && player.repairShieldPrice >= 100) GUI.Label(new Rect(546, 179, 546, 179), RuntimeServices.op_Addition(string.Empty, player.repairShieldPrice));
            if (player.repairShieldPrice < 10000 && player.repairShieldPrice >= 1000) GUI.Label(new Rect(539, 179, 539, 179), RuntimeServices.op_Addition(string.Empty, player.repairShieldPrice));
            if (player.repairShieldPrice < 100000 && player.repairShieldPrice >= 10000) GUI.Label(new Rect(532, 179, 532, 179), RuntimeServices.op_Addition(string.Empty, player.repairShieldPrice));
            GUI.Label(new Rect(466,179,466,179), "50");
        }
    }
}
