/*
 * Collects an auction reserve typed by the player and submits it as a new auction entry. Awake
 * reads the minimum and maximum from global settings once. SetReserve parses each edit into
 * Reserve and ValidReserve, and OnConfirm passes the Reserve bindable itself, not its int value,
 * to the auction page before clearing the field.
 */
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

public class AuctionSetReserveDialog : MonoBehaviour
{
    #region Fields

    [SerializeField] private InputField inputField;

    public readonly Bindable<int> MinimumReserve = new Bindable<int>();
    public readonly Bindable<int> MaximumReserve = new Bindable<int>();
    public readonly Bindable<int> Reserve = new Bindable<int>();
    public readonly Bindable<bool> ValidReserve = new Bindable<bool>();

    #endregion

    #region Page Logic

    void Awake()
    {
        MinimumReserve.Value = MileRa.GameDefinitions.GlobalSettingAsInt(MileRa.GlobalSettings.AuctionMinReserve);
        MaximumReserve.Value = MileRa.GameDefinitions.GlobalSettingAsInt(MileRa.GlobalSettings.AuctionMaxReserve);
    }

    public void SetReserve(string reserveString)
    {
        int cast = 0;
        // ValidReserve reports only whether the text parsed as an int; MinimumReserve and
        // MaximumReserve are not compared here.
        ValidReserve.Value = int.TryParse(reserveString, out cast);
        if (ValidReserve.Value)
            Reserve.Value = cast;
    }

    public void OnConfirm()
    {
        MonoSingleton<AuctionPage>.Instance.CreateAuctionEntry(Reserve);
        inputField.text = string.Empty;
    }

    #endregion
}
