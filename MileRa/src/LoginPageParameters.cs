/*
 * Page parameters carrying an optionally localised title and message for the login page.
 */
using System;
using Lorsalio.Localisation;
using Lorsalio.UI;

[Serializable]
public class LoginPageParameters : GuiPageParameters
{
    public OptionallyLocalisedString LoginTitle;
    public OptionallyLocalisedString LoginMessage;

    /// <summary>
    /// The message comes first and the title second, the reverse of the field order.
    /// </summary>
    public LoginPageParameters(OptionallyLocalisedString message, OptionallyLocalisedString title)
    {
        LoginTitle = title;
        LoginMessage = message;
    }
}
