/*
 * A text input dialog with a localised subtitle. Its clear and confirm buttons pass the field's
 * current text to callbacks supplied in AuctionSearchDialogParameters.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;

public class AuctionSearchDialogParameters : GuiPageParameters
{
    public readonly System.Action<string> OnClearPressed = null;
    public readonly System.Action<string> OnConfirmPressed = null;
    public readonly MileRa.Strings SubTitle;

    public AuctionSearchDialogParameters(System.Action<string> onClearPressed, System.Action<string> onConfirmPressed, MileRa.Strings subTitle)
    {
        OnClearPressed = onClearPressed;
        OnConfirmPressed = onConfirmPressed;
        SubTitle = subTitle;
    }
}
public class AuctionSearchDialog : GuiPageContent
{
    [SerializeField] InputField inputField = null;

    public readonly Bindable<string> SubTitle = new Bindable<string>();

    private AuctionSearchDialogParameters pageParameters = null;

    public override void OnShow (GuiPageParameters parameters)
    {
        // Any other parameter type gives null here, and then both buttons skip their callbacks.
        pageParameters = parameters as AuctionSearchDialogParameters;
        if(pageParameters != null)
        {
            SubTitle.Value = new Lorsalio.Localisation.OptionallyLocalisedString(pageParameters.SubTitle).ToString();
        }
    }

    public void ClearInput()
    {
        // The field is emptied first, so OnClearPressed always receives an empty string.
        inputField.text = string.Empty;
        if(pageParameters != null)
        {
            pageParameters.OnClearPressed(inputField.text);
        }
    }

    public void OnConfirm()
    {
        if (pageParameters != null)
        {
            pageParameters.OnConfirmPressed(inputField.text);
        }
    }
}
