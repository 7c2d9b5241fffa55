using System;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.Localisation;
using MileRa;

/// <summary>
/// Designed to assist in quick manipulation of some repetitive UI actions
/// </summary>
public class UIUtils
{
    /// <summary>
    /// Method to validate the input value from a text input field
    /// </summary>
    /// <param name="inputValue" />
    /// String to validate, as ref so it can be adjusted as needed
    /// <param name="errorOutput" />
    /// If the validation fails, we output a string to indicate why
    public static bool ValidateInputField(
        ref string inputValue,
        ref string errorOutput,
        int minLength,
        int maxLength,
        bool trimWhitespace,
        string invalidCharacters,
        string fieldName)
    {
        // inputValue must be non-null because Trim and Length are called on it. On return it holds
        // the trimmed and stripped text, even when validation fails.
        bool result = true;
        int minimumLength = minLength;
        int maximumLength = maxLength;

        // Trim whitespace if requested
        if (trimWhitespace)
        {
            // Trimming comes before the length check, so "  ab  " with a minimum of 3 fails as two
            // characters.
            inputValue = inputValue.Trim();
        }

        // Validate the input is the right length
        if (inputValue.Length < minimumLength || inputValue.Length > maximumLength)
        {
            // Empty input fails whenever minLength is above zero, but it gets no message.
            if(!string.IsNullOrEmpty(inputValue))
            {
                if (inputValue.Length < minimumLength)
                {
                    errorOutput = string.Format(StringTable.GetString(Strings.ERROR_STRING_SIZE_MINIMUM), fieldName, minimumLength);
                }
                else
                {
                    errorOutput = string.Format(StringTable.GetString(Strings.ERROR_STRING_SIZE_MAXIMUM), fieldName, maximumLength);
                }
            }
            else
            {
                // Block messages when there is nothing in the input. Handled elsewhere.
                errorOutput = string.Empty;
            }

            result = false;
        }

        if (inputValue.Length > 0 && !string.IsNullOrEmpty(invalidCharacters))
        {
            // The stripped result replaces the caller's text. If nothing remains, the field fails
            // with the invalid-character message.
            inputValue = TextFormatting.Strip(inputValue, invalidCharacters);
            if (string.IsNullOrEmpty(inputValue))
            {
                errorOutput = string.Format(StringTable.GetString(Strings.ERROR_STRING_INVALID_CHARACTER), fieldName);
                return false;
            }
            else if (inputValue.Length < minimumLength)
            {
                errorOutput = string.Format(StringTable.GetString(Strings.ERROR_STRING_SIZE_MINIMUM), fieldName, minimumLength);
                result = false;
            }
        }

        // Blank these outputs of their any strings they might have beforehand
        if (result || inputValue.Length == 0) errorOutput = string.Empty;

        return result;
    }

}
