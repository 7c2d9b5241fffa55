/*
 * Shows a one-button information dialog. A static ShowDialog call wraps the texts and an optional
 * close callback in a GeneralInfoDialogParameters object and queues it on DialogSystem under the
 * general info page id. When the page is shown, OnShow turns the texts into strings on the
 * bindables. When it is hidden, OnHide fires the stored close callback through OnDialogClosed.
 */
using System;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Localisation;
using MileRa;
using UnityEngine;

[Serializable]
public class GeneralInfoDialogParameters:GuiPageParameters
{
	public OptionallyLocalisedString InfoText { get; private set; }
	public OptionallyLocalisedString HeadingText { get; private set; }
	public OptionallyLocalisedString ButtonText { get; private set; }
	public string DebugText { get; set; }
	/// <summary>
	/// Starts with a no-op handler, so the event is not null here and a caller's callback is added
	/// next to it.
	/// </summary>
	public event Action onDialogClosed = () => { };
	
	public GeneralInfoDialogParameters(MileRa.Strings infoText, MileRa.Strings headingText, MileRa.Strings buttonText = MileRa.Strings.BUTTON_OK, Action onDialogClosed = null)
	{
		InfoText = new OptionallyLocalisedString(infoText);
		HeadingText = new OptionallyLocalisedString(headingText);
		ButtonText = new OptionallyLocalisedString(buttonText);
		
		if (onDialogClosed != null)
		{
			this.onDialogClosed += onDialogClosed;
		}
	}
	
	/// <summary>
	/// A null buttonText falls back to the BUTTON_OK key, the same default as the string-key
	/// constructor above.
	/// </summary>
	public GeneralInfoDialogParameters(OptionallyLocalisedString infoText, OptionallyLocalisedString headingText, OptionallyLocalisedString buttonText = null, Action onDialogClosed = null)
	{
		InfoText = infoText;
		HeadingText = headingText;
		ButtonText = buttonText ?? new OptionallyLocalisedString(MileRa.Strings.BUTTON_OK);
		
		if (onDialogClosed != null)
		{
			this.onDialogClosed += onDialogClosed;
		}
	}

	public void OnDialogClosed()
	{
		if (onDialogClosed != null)
		{
			onDialogClosed.Invoke();
		}
	}
}

public class GeneralInfoDialog : GuiPageContent
{
	public readonly Bindable<string> InfoText = new Bindable<string>();
	public readonly Bindable<string> HeadingText = new Bindable<string>();
	public readonly Bindable<string> ButtonText = new Bindable<string>();
	public readonly Bindable<string> DebugText = new Bindable<string>();
	
	public static void ShowDialog(MileRa.Strings infoText, MileRa.Strings headingText, MileRa.Strings buttonText = MileRa.Strings.BUTTON_OK, Action onDialogClosed = null)
	{
		var parameters = new GeneralInfoDialogParameters(infoText, headingText, buttonText, onDialogClosed);
		// Queued with EnqueuePage under the general info page id; OnShow later receives these same
		// parameters.
		DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));	
	}
	
	public static void ShowDialog(OptionallyLocalisedString infoText, OptionallyLocalisedString headingText, OptionallyLocalisedString buttonText = null, Action onDialogClosed = null)
	{
		var parameters = new GeneralInfoDialogParameters(infoText, headingText, buttonText, onDialogClosed);
		DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));	
	}
	
	public override void OnShow(GuiPageParameters parameters)
	{
		// Hard cast: null falls through to the placeholder branch, while a parameters object of
		// another type throws here.
		var generalInfoDialogParameters = (GeneralInfoDialogParameters)parameters;
		if (generalInfoDialogParameters != null)
		{
			InfoText.Value = generalInfoDialogParameters.InfoText.ToString();
			HeadingText.Value = generalInfoDialogParameters.HeadingText.ToString();
			ButtonText.Value = generalInfoDialogParameters.ButtonText.ToString();
			// Copied as-is and may be null, since neither constructor sets DebugText.
			DebugText.Value = generalInfoDialogParameters.DebugText;
		}
		else
		{
			InfoText.Value = "<missing>";
			HeadingText.Value = "<missing>";
			ButtonText.Value = "<missing>";
			DebugText.Value = string.Empty;
		}
	}

	public override void OnHide(GuiPageParameters parameters)
	{
		GeneralInfoDialogParameters generalInfoDialogParameters = (GeneralInfoDialogParameters) parameters;
		if (generalInfoDialogParameters != null)
		{
			// The close callback is run from OnHide, not from any button handler in this class.
			generalInfoDialogParameters.OnDialogClosed();
		}
	}
}
