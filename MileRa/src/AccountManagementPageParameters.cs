/*
 * Page parameters carrying an optional registration error that AccountManagementPage shows as an
 * info dialog when enabled.
 */
using Lorsalio.Localisation;
using Lorsalio.UI;

[System.Serializable]
public class AccountManagementPageParameters : GuiPageParameters
{
    public OptionallyLocalisedString RegisterError;

    public AccountManagementPageParameters(OptionallyLocalisedString registerError)
    {
        RegisterError = registerError;
    }
}
