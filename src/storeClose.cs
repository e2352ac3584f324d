/*
 * When this object is disabled, it hides every shop panel and repair sub-menu it references, so
 * they are all closed the next time it is enabled.
 */
using UnityEngine;

public class storeClose : MonoBehaviour
{
    //Existing objects
    public GameObject weaponShopActiveObject;
    public GameObject itemShopActiveObject;
    public GameObject shipUpgradesActiveObject;
    public GameObject shipCustomizationActiveObject;
    //Non-existing objects
    public GameObject shipUpgradesObject;
    public GameObject shipCustomizationObject;
    public GameObject healthRepairObject;
    public GameObject hullRepairObject;
    public GameObject shieldRepairObject;

    void OnDisable()
    {
        // Every field must be assigned; an unassigned one throws at its call and skips the calls
        // after it.
        weaponShopActiveObject.SetActive(false);
        itemShopActiveObject.SetActive(false);
        shipUpgradesActiveObject.SetActive(false);
        shipCustomizationActiveObject.SetActive(false);
        shipUpgradesObject.SetActive(false);
        shipCustomizationObject.SetActive(false);
        healthRepairObject.SetActive(false);
        hullRepairObject.SetActive(false);
        shieldRepairObject.SetActive(false);
    }
}
