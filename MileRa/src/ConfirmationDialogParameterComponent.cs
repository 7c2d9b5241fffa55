/*
 * Sets the page parameters to the confirmation parameters configured in the inspector, in Awake.
 */
using Lorsalio.UI;

public class ConfirmationDialogParameterComponent : GuiPageParameterComponent
{
    public ConfirmationDialogParameters confirmationParameters;

    private void Awake()
    {
        m_pageParameters = confirmationParameters;
    }
}
