/*
 * Runs the create-alliance dialog. It validates the name as the player types and asks for
 * confirmation through the dialog system. It then sends the create request while the name field is
 * locked and a blocking spinner shows. CanCreate and Busy are bindables that expose the dialog's
 * state to bound UI.
 */
using System;
using MileRa;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;

public class AllianceCreateDialog : Lorsalio.UI.GuiPageContent
{
	public readonly Bindable<bool> CanCreate = new Bindable<bool>(false);
	public readonly Bindable<bool> Busy = new Bindable<bool>(false);

	[SerializeField]
	public InputField AllianceName;
	[SerializeField]
	public Text ErrorLabel;

	/// <summary>
	/// Clears the field and re-runs validation on the empty name, so CanCreate and the error text
	/// match an empty field each time the dialog is shown.
	/// </summary>
	private void OnEnable()
	{
		if (ErrorLabel != null)
		{
			ErrorLabel.text = String.Empty;
		}
		AllianceName.text = string.Empty;
		OnInputValueChanged(string.Empty);
		Busy.Value = false;
	}

	/// <summary>
	/// Validates the current field text; inputValue is not read. ValidateAllianceName may rewrite
	/// the name and fill an error string through its ref arguments. Both results are written back
	/// to the field and label.
	/// </summary>
	public void OnInputValueChanged(string inputValue)
	{
		string validatedValue = AllianceName.text;
		string errorLabelString = string.Empty;
		bool canCreate = AllianceState.ValidateAllianceName(ref validatedValue, ref errorLabelString);
		if (!string.IsNullOrEmpty(errorLabelString))
		{
			ErrorLabel.gameObject.SetActive(true);
		}

		AllianceName.text = validatedValue;
		ErrorLabel.text = errorLabelString;
		CanCreate.Value = canCreate;
	}

	/// <summary>
	/// Trims surrounding whitespace when editing ends, then re-validates the trimmed name.
	/// </summary>
	public void OnInputValueEndEdit()
	{
		AllianceName.text = AllianceName.text.Trim();
		OnInputValueChanged(AllianceName.text);
	}

	public void CreateAlliance()
	{
		if (CanCreate.Value)
		{
			OptionallyLocalisedString metaData = new OptionallyLocalisedString(Strings.ALLIANCE_CREATE_CONFIRM);
			metaData.AddParameter(AllianceName.text, false);
			OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.MENU_ALLIANCE);
			// The name is also passed as the callback data, so ConfirmCreateAlliance receives the
			// text as it was when confirmation was requested.
			ConfirmationDialogParameters dialogParameters = new ConfirmationDialogParameters(metaData, title, ConfirmCreateAlliance, AllianceName.text);
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, dialogParameters));
		}
	}

	/// <summary>
	/// Locks input and shows the spinner until the server callback runs. On success the dialog page
	/// is closed; on failure the name is cleared and creation is re-enabled. Each path ends the
	/// spinner begun here.
	/// </summary>
	private void ConfirmCreateAlliance(object createAllianceDataObj)
	{
		string allianceName = (string)createAllianceDataObj;

		CanCreate.Value = false;
		AllianceName.interactable = false;
		Busy.Value = true;
		GlobalSpinner.Instance.BeginSpinnerBlocking();
		AllianceState.Instance.CreateAlliance(allianceName, PlayerState.me.PlayerId,
			(success) =>
			{
				AllianceName.interactable = true;
				if (success)
				{
					DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_alliance_create);
				}
				else
				{
					AllianceName.text = string.Empty;
					CanCreate.SetValue(true);
					Busy.Value = false;
				}
				GlobalSpinner.Instance.EndSpinnerBlocking();
			});
	}
}
