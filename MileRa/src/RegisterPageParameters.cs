using System;

using UnityEngine;
using UnityEngine.UI;

using Lorsalio;
using Lorsalio.UI;
using Lorsalio.Localisation;
using HLPlugin;

/// <summary>
/// Serializable GuiPageParameters implementation to be used by the RegisterPage UI construct - to show any registration error that is encountered.
/// </summary>
[Serializable]
public class RegisterPageParameters : GuiPageParameters
{
    /// <summary>
    /// A null value means no registration error is shown.
    /// </summary>
    public OptionallyLocalisedString RegisterError;

    public RegisterPageParameters(OptionallyLocalisedString registerError)
    {
        RegisterError = registerError;
    }
}
