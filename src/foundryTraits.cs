/*
 * Runs the foundry's spin and trigger zones, with each GameObject's name choosing its role. Start
 * gives foundryCenter and foundryRing1 one torque impulse each, in opposite directions. When a
 * shipPart enters or leaves a zone, the handlers set playerMovement.linearDrag, show or hide the
 * foundry menus, store and locator, and set the static foundryMenuButtons.innerCollider flag that
 * gates the store button.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class foundryTraits : MonoBehaviour
{
    public GameObject PlayerObject;
    public GameObject foundryMenuObject;
    public GameObject foundryOreMenuObject;
    public GameObject foundryLocatorObject;
    public GameObject storeObject;
    public GameObject storeButtonObject;
    private playerMovement playerMovementScript; // Cached component reference;
    private Rigidbody2D PlayerRB;
    private Rigidbody2D RB;

    public virtual void Start()
    {
        playerMovementScript = (playerMovement)gameObject.GetComponent(typeof (playerMovement));
        RB = (Rigidbody2D)GetComponent(typeof (Rigidbody2D));
        // Torque is applied only once, here; the positive and negative values turn the two parts
        // opposite ways.
        if (name == "foundryCenter") RB.AddTorque(2);
        if (name == "foundryRing1") RB.AddTorque(-3);
    }

    public virtual void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "shipPart")
        {
            if (name == "foundryCenter")
            {
                playerMovement.linearDrag = 1;
                foundryMenuObject.SetActive(true);
                foundryLocatorObject.SetActive(false);
            }
            if (name == "foundryInnerCollider")
            {
                playerMovement.linearDrag = 2;
                foundryMenuButtons.innerCollider = 1;
            }
        }
    }

    public virtual void OnTriggerExit2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "shipPart")
        {
            if (name == "foundryCenter")
            {
                // Leaving the center zone undoes its entry: drag goes back to 0, both menus are
                // hidden and the locator is shown again.
                playerMovement.linearDrag = 0;
                foundryMenuObject.SetActive(false);
                foundryOreMenuObject.SetActive(false);
                foundryLocatorObject.SetActive(true);
            }
            if (name == "foundryInnerCollider")
            {
                // Drag returns to 1, the value set on entering foundryCenter, and the store closes
                // as the flag resets to 0.
                playerMovement.linearDrag = 1;
                storeObject.SetActive(false);
                foundryMenuButtons.innerCollider = 0;
            }
        }
    }
}
