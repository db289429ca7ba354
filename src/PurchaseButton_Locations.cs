/*
 * Shows the extra locations locked or unlocked from the purchase flag read at Start, and unlocks
 * them when the purchase event fires. Action starts the purchase. Locked means the block and ship
 * shadow are visible, both flags use the dark sprite, and the three ship colliders are off, so the
 * ships cannot be tapped.
 */
using UnityEngine;
using UnityEngine.UI;
using Telbevex.SpriteDeformerTools;

public class PurchaseButton_Locations : MonoBehaviour
{
    [SerializeField] private GameObject lvl_block;
    [SerializeField] private GameObject shadow_ship;
    [SerializeField] private GameObject flag1;
    [SerializeField] private GameObject flag2;
    [SerializeField] private GameObject shipWin1_1;
    [SerializeField] private GameObject shipWin2_1;
    [SerializeField] private GameObject shipWin3_1;

    public Sprite flag_bleak;
    public Sprite flag_wite;

    void Start()
    {
        // A true adverts-disabled flag means bought, which passes false here and unlocks the
        // locations.
        Open_OR_Close_Locations(!AdmobManager.Instance.isAdvertsDisabled_locations);
    }
    void OnEnable()
    {
        // Subscribing in OnEnable and unsubscribing in OnDisable keeps an inactive or destroyed
        // button from handling the event.
        ManagerGoogle.OnAdsDisabledLocations += DisableButtonLocations;
    }
    void OnDisable()
    {
        ManagerGoogle.OnAdsDisabledLocations -= DisableButtonLocations;
    }

    public void Action()
    {
        // The purchase result arrives later through ManagerGoogle.OnAdsDisabledLocations.
        BillingManager.Instance.Purchase("admob");
    }
    private void DisableButtonLocations()
    {
        Open_OR_Close_Locations(false);
    }
    private void Open_OR_Close_Locations(bool stat_loc)
    {
        if (stat_loc) 
        { 
            Debug.Log("ЛОКАЦИЯ НЕ КУПЕНА ***************************************************** ");
           OFF_ON(true);
    }
        else
        { 
            Debug.Log("ЛОКАЦИЯ КУПЛЕНА *************************************************** ");
            OFF_ON(false);
        }
    }

    /// <summary>
    /// b true locks the locations and b false unlocks them. Collider state is always the opposite
    /// of the overlays.
    /// </summary>
    private void OFF_ON(bool b)
    {
        lvl_block.SetActive(b);
        shadow_ship.SetActive(b);
        flag1.GetComponent<SpriteDeformerBlendShape>().sprite = b ? flag_bleak : flag_wite;
        flag2.GetComponent<SpriteDeformerBlendShape>().sprite = b ? flag_bleak : flag_wite;
        shipWin1_1.GetComponent<BoxCollider2D>().enabled = !b;
        shipWin2_1.GetComponent<CircleCollider2D>().enabled = !b;
        shipWin3_1.GetComponent<CircleCollider2D>().enabled = !b;
    }


}
