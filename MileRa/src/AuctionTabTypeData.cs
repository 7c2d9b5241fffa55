/*
 * Links a toggle to an auction view: when the toggle turns on, the shared auction page switches to
 * this tab.
 */
using UnityEngine;

public class AuctionTabTypeData : MonoBehaviour
{
    [SerializeField]
    public AuctionPage.AuctionView PageType;

    public void OnToggleChange(bool on)
    {
        if (on)
        {
            AuctionPage.Instance.SetPage(this);
        }
    }
}
