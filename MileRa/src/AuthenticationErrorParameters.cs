using System;
using Lorsalio.Localisation;
using Lorsalio.UI;

/// <summary>
///     Parameters for the page which displays an error message for an errored authentication.
/// </summary>
[Serializable]
public class AuthenticationErrorParameters : GuiPageParameters {
    /// <summary>
    ///     The title to display on the page.
    /// </summary>
    public OptionallyLocalisedString Title;

    /// <summary>
    /// The message to display; when it is null, no dialog is shown.
    /// </summary>
    public OptionallyLocalisedString Message;

    /// <summary>
    /// The message comes before the title, the reverse of the field order.
    /// </summary>
    public AuthenticationErrorParameters(OptionallyLocalisedString message,
        OptionallyLocalisedString title) {
        Title    = title;
        Message  = message;
    }
}
