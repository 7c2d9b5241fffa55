/*
 * Collects a bid typed into an input field and submits it to the auction page singleton. Each
 * enable copies in the observed card's reserve, SetBid parses every edit, and OnConfirm sends the
 * last parsed bid and clears the field.
 */
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

public class AuctionSetBidDialog : MonoBehaviour
{
    #region Fields

    [SerializeField] private InputField inputField;

    public readonly Bindable<int> Bid = new Bindable<int>();
    public readonly Bindable<int> Reserve = new Bindable<int>();
    public readonly Bindable<bool> BidIsValid = new Bindable<bool>();

    #endregion

    #region Page Logic

    private void OnEnable()
    {
        Reserve.Value = MonoSingleton<AuctionPage>.Instance.ObservedCardReserve;
    }

    public void SetBid(string bidString)
    {
        int cast = 0;
        // When the text fails to parse, Bid keeps its previous value and only BidIsValid turns
        // false.
        BidIsValid.Value = int.TryParse(bidString, out cast);
        if (BidIsValid.Value)
            Bid.Value = cast;
    }

    public void OnConfirm()
    {
        MonoSingleton<AuctionPage>.Instance.CreateBid(Bid.Value);
        inputField.text = string.Empty;
    }

    #endregion
}
