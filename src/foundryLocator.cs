/*
 * Each frame, points this object's up axis from the player toward centerObject, or, when no player
 * is set, snaps it onto foundryOreHolderObject's position.
 */
using System;
using UnityEngine;

[Serializable]
public class foundryLocator : MonoBehaviour
{
    public GameObject PlayerObject;
    public GameObject centerObject;
    public GameObject foundryOreHolderObject;

    public virtual void Update()
    {
        if (PlayerObject != null)
            transform.up = centerObject.transform.position - PlayerObject.transform.position;
        else transform.position = foundryOreHolderObject.transform.position;
    }
}
