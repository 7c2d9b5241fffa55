/*
 * Runs the guest-account page: a registration form whose four fields feed validation flags, plus
 * actions to upgrade the account, resend the verification email, start a new game by removing the
 * account, or log out. Each server action is confirmed in a dialog, then sent through
 * GameServer4X.Send. That send callback only reports a non-success ack; the real outcome arrives
 * later through the GameServer4X static events that OnShow subscribes and OnHide removes.
 * Processing stays true from the send until the user closes the dialog that reports the result.
 */
using System.Collections;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Websocket;
using MileRa;
using UnityEngine;
using UnityEngine.UI;

using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

public class GuestLoginPage : GuiPageContent
{
	/// <summary>
	/// Upgrade reply codes; 0 is success in every handler here, and any code not matched below
	/// falls through to the generic registration failure message.
	/// </summary>
	private const int UpgradeNotGuest = 3;

	private const int UpgradeDuplicateEmail = 4;

	private const int UpgradeNotWhiteListed = 7;

	private const int UpgradeDuplicateUsername = 6;

	/// <summary>
	/// The resend and remove replies use their own numbering, where 2 means the account is not a
	/// guest, unlike the upgrade codes.
	/// </summary>
	private const int ResendVerificationNotGuest = 2;

	private const int RemoveNotGuest = 2;

	[SerializeField]
	private InputField m_username;

	[SerializeField]
	private InputField m_email;

	[SerializeField]
	private InputField m_password;

	[SerializeField]
	private InputField m_repeatPassword;

	/// <summary>
	/// Each Invalid flag is true when its field breaks its rule, and FormIsValid is true only when
	/// all four are false.
	/// </summary>
	public readonly Bindable<bool> InvalidUsername = new Bindable<bool>();

	public readonly Bindable<bool> InvalidEmail = new Bindable<bool>();

	public readonly Bindable<bool> InvalidPassword = new Bindable<bool>();

	public readonly Bindable<bool> InvalidRepeatPassword = new Bindable<bool>();

	public readonly Bindable<bool> FormIsValid = new Bindable<bool>();

	/// <summary>
	/// Processing is true from the moment a request is sent until the dialog reporting its outcome
	/// is closed, or until a successful remove clears it.
	/// </summary>
	public readonly Bindable<bool> Processing = new Bindable<bool>();

	public readonly Bindable<bool> IsPendingVerification = new Bindable<bool>();

	public override void OnShow(GuiPageParameters parameters)
	{
		// All flags are recomputed on every show because the input fields keep their text between
		// showings; for example, a password of "abc12" (length 5) sets InvalidPassword and so
		// clears FormIsValid.
		InvalidUsername.Value = string.IsNullOrEmpty(m_username.text) || !TextUtils.IsValidUsername(m_username.text);
		InvalidEmail.Value = string.IsNullOrEmpty(m_email.text) || !TextUtils.IsValidEmail(m_email.text);
		InvalidPassword.Value = string.IsNullOrEmpty(m_password.text) || m_password.text.Length < 6;
		// The repeat field needs at least 6 characters and must equal the password exactly;
		// "secret1" against "Secret1" fails on the comparison.
		InvalidRepeatPassword.Value = string.IsNullOrEmpty(m_repeatPassword.text) || m_repeatPassword.text.Length < 6 || m_password.text != m_repeatPassword.text;
		FormIsValid.Value = !InvalidUsername.Value && !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
		Processing.Value = false;
		// The pending state comes from AuthenticationManager, so reopening the page after a
		// successful upgrade still shows it.
		IsPendingVerification.Value = MonoSingleton<AuthenticationManager>.Instance.AccountType == AccountType.GuestPendingVerfication;
		// Handlers are added here and removed in OnHide, so exactly one subscription exists while
		// the page is shown; two OnShow calls without an OnHide between them would handle each
		// reply twice.
		GameServer4X._onUpgradeAccountStatus += OnUpgradeAccountStatus;
		GameServer4X._onRemoveAccountStatus += OnRemoveAccountStatus;
		GameServer4X._onAccountVerified += OnAccountVerified;
		GameServer4X._onResendVerificationStatus += OnResendVerificationStatus;
	}

	public override void OnHide(GuiPageParameters parameters)
	{
		GameServer4X._onUpgradeAccountStatus -= OnUpgradeAccountStatus;
		GameServer4X._onRemoveAccountStatus -= OnRemoveAccountStatus;
		GameServer4X._onAccountVerified -= OnAccountVerified;
		GameServer4X._onResendVerificationStatus -= OnResendVerificationStatus;
	}

	private void OnUpgradeAccountStatus(UpgradeAccountStatus status)
	{
		// On success the current page is closed and a validate-email notice is shown. The account
		// type, the pending flag and Processing change only once that notice is closed.
		if (status.status == 0)
		{
			DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);
			OptionallyLocalisedString description = new OptionallyLocalisedString(Strings.MENU_VALIDATE_EMAIL_DESC);
			GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(description, new OptionallyLocalisedString(Strings.MENU_VALIDATE_EMAIL), null, null);
			parameters.onDialogClosed += delegate
			{
				MonoSingleton<AuthenticationManager>.Instance.AccountType = AccountType.GuestPendingVerfication;
				IsPendingVerification.Value = true;
				Processing.Value = false;
			};
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
			return;
		}
		OptionallyLocalisedString content;
		// The failure code picks the message; for example 4 gives the duplicate-email text, while
		// 5 matches no constant and gives the generic failure.
		if (status.status == UpgradeNotGuest)
		{
			content = new OptionallyLocalisedString(Strings.ACCOUNT_REGISTER_NOT_GUEST);
		}
		else if (status.status == UpgradeDuplicateEmail)
		{
			content = new OptionallyLocalisedString(Strings.ACCOUNT_REGISTER_DUPLICATE_EMAIL);
		}
		else if (status.status == UpgradeNotWhiteListed)
		{
			content = new OptionallyLocalisedString(Strings.ACCOUNT_NOT_WHITELISTED);
		}
		else if (status.status == UpgradeDuplicateUsername)
		{
			content = new OptionallyLocalisedString(Strings.ACCOUNT_DUPLICATE_USERNAME);
		}
		else
		{
			content = new OptionallyLocalisedString(Strings.ACCOUNT_REGISTER_FAILURE);
		}
		GeneralInfoDialogParameters generalInfoDialogParameters = new GeneralInfoDialogParameters(content, new OptionallyLocalisedString(Strings.REGISTRATION_ERROR), null, null);
		generalInfoDialogParameters.onDialogClosed += delegate
		{
			Processing.Value = false;
		};
		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, generalInfoDialogParameters));
	}

	private void OnRemoveAccountStatus(RemoveAccountStatus status)
	{
		// A successful removal runs the same token-clearing and disconnect sequence as Logout, and
		// resets Processing at once because no dialog is shown.
		if (status.status == 0)
		{
			Processing.Value = false;
			MonoSingleton<AuthenticationManager>.Instance.ShouldPrompt = true;
			MonoSingleton<AuthenticationManager>.Instance.ClearTokens(true);
			MonoSingleton<GameSequence>.Instance.ManualDisconnect();
		}
		else
		{
			// Status 2 shows the not-guest message, and any other nonzero status shows the generic
			// new-game failure.
			OptionallyLocalisedString content = ((status.status == RemoveNotGuest) ? new OptionallyLocalisedString(Strings.ACCOUNT_NEW_GAME_NOT_GUEST) : new OptionallyLocalisedString(Strings.ACCOUNT_NEW_GAME_FAILURE));
			GeneralInfoDialogParameters generalInfoDialogParameters = new GeneralInfoDialogParameters(content, new OptionallyLocalisedString(Strings.ACCOUNT_TITLE_NEW_GAME), null, null);
			generalInfoDialogParameters.onDialogClosed += delegate
			{
				Processing.Value = false;
			};
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, generalInfoDialogParameters));
		}
	}

	private void OnResendVerificationStatus(ResendVerificationStatus status)
	{
		OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_TITLE);
		// 0 shows success, 2 shows not-guest, and anything else shows failure; each case resets
		// Processing when its dialog closes.
		OptionallyLocalisedString content = ((status.status == 0) ? new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_SUCCEEDED) : ((status.status == ResendVerificationNotGuest) ? new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_NOT_GUEST) : new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_FAILURE)));
		GeneralInfoDialogParameters generalInfoDialogParameters = new GeneralInfoDialogParameters(content, title, null, null);
		generalInfoDialogParameters.onDialogClosed += delegate
		{
			Processing.Value = false;
		};
		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, generalInfoDialogParameters));
	}

	private void OnAccountVerified(AccountVerified verified)
	{
		OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_VERIFIED_TITLE);
		OptionallyLocalisedString content = new OptionallyLocalisedString(Strings.ACCOUNT_VERIFIED_MESSAGE);
		GeneralInfoDialogParameters generalInfoDialogParameters = new GeneralInfoDialogParameters(content, title, null, null);
		generalInfoDialogParameters.onDialogClosed += delegate
		{
			MonoSingleton<AuthenticationManager>.Instance.AccountType = AccountType.Full;
			MenuSystem.Instance.MoveToPreviousPage();
		};
		// This notice goes through EnqueuePage where the other handlers use ShowPage. Only after
		// it closes is the account marked Full and the menu moved back a page.
		DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, generalInfoDialogParameters));
	}

	/// <summary>
	/// Asks for confirmation, then sends RemoveAccount. The removal result itself is handled by
	/// OnRemoveAccountStatus.
	/// </summary>
	public void NewGame()
	{
		OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_TITLE_NEW_GAME);
		OptionallyLocalisedString content = new OptionallyLocalisedString(Strings.ACCOUNT_NEW_GAME_QUESTION);
		ConfirmationDialogParameters confirmationDialogParameters = new ConfirmationDialogParameters(content, title, delegate
		{
			Processing.Value = true;
			Lorsalio.Server.RemoveAccount message = new Lorsalio.Server.RemoveAccount();
			GameServer4X.Send(message, delegate(int messageId, int status)
			{
				// Only a non-success ack is handled here, by showing a connection-failure dialog
				// that clears Processing on close; a success ack does nothing and waits for the
				// status event.
				if (status != Ack.STATUS_SUCCESS)
				{
					OptionallyLocalisedString failureMessage = new OptionallyLocalisedString(Strings.ACCOUNT_CONNECTION_FAILURE);
					GeneralInfoDialogParameters generalInfoDialogParameters = new GeneralInfoDialogParameters(failureMessage, new OptionallyLocalisedString(Strings.ACCOUNT_TITLE_NEW_GAME), null, null);
					generalInfoDialogParameters.onDialogClosed += delegate
					{
						Processing.Value = false;
					};
					DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, generalInfoDialogParameters));
				}
			}, true);
		});
		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirmationDialogParameters));
	}

	/// <summary>
	/// Logout sends no request and does not touch Processing; confirming clears the stored tokens
	/// with ShouldPrompt set, then disconnects.
	/// </summary>
	public void Logout()
	{
		OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_TITLE_LOGOUT);
		OptionallyLocalisedString content = new OptionallyLocalisedString(Strings.ACCOUNT_LOGOUT_QUESTION);
		ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(content, title, delegate
		{
			MonoSingleton<AuthenticationManager>.Instance.ShouldPrompt = true;
			MonoSingleton<AuthenticationManager>.Instance.ClearTokens(true);
			MonoSingleton<GameSequence>.Instance.ManualDisconnect();
		});
		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
	}

	public void RegisterAccount()
	{
		OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_REGISTER_CONFIRMATION_TITLE);
		OptionallyLocalisedString content = new OptionallyLocalisedString(Strings.ACCOUNT_REGISTER_CONFIRMATION);
		// The typed email is inserted into the confirmation text, so the user sees the address
		// before anything is sent.
		content.AddParameter(m_email.text, false);
		ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(content, title, delegate
		{
			StartCoroutine(DoRegisterAccount());
		});
		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
	}

	/// <summary>
	/// The three field values are read when the coroutine starts, not when the form was validated.
	/// A success ack is ignored here because the result comes through OnUpgradeAccountStatus.
	/// </summary>
	public IEnumerator DoRegisterAccount()
	{
		Processing.Value = true;
		UpgradeAccount message = new UpgradeAccount
		{
			email = m_email.text,
			password = m_password.text,
			username = m_username.text
		};
		GameServer4X.Send(message, delegate(int messageId, int status)
		{
			if (status != Ack.STATUS_SUCCESS)
			{
				OptionallyLocalisedString content = new OptionallyLocalisedString(Strings.ACCOUNT_CONNECTION_FAILURE);
				GeneralInfoDialogParameters generalInfoDialogParameters = new GeneralInfoDialogParameters(content, new OptionallyLocalisedString(Strings.REGISTRATION_ERROR), null, null);
				generalInfoDialogParameters.onDialogClosed += delegate
				{
					Processing.Value = false;
				};
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, generalInfoDialogParameters));
			}
		}, true);
		yield break;
	}

	public void ResendVerification()
	{
		OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_TITLE);
		OptionallyLocalisedString content = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_QUESTION);
		ConfirmationDialogParameters confirmationDialogParameters = new ConfirmationDialogParameters(content, title, delegate
		{
			StartCoroutine(DoResendVerification());
		});
		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirmationDialogParameters));
	}

	/// <summary>
	/// This follows the same pattern as DoRegisterAccount; the outcome arrives through
	/// OnResendVerificationStatus.
	/// </summary>
	public IEnumerator DoResendVerification()
	{
		Processing.Value = true;
		Lorsalio.Server.ResendVerification message = new Lorsalio.Server.ResendVerification();
		GameServer4X.Send(message, delegate(int messageId, int status)
		{
			if (status != Ack.STATUS_SUCCESS)
			{
				OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_TITLE);
				OptionallyLocalisedString content = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_FAILURE);
				GeneralInfoDialogParameters generalInfoDialogParameters = new GeneralInfoDialogParameters(content, title, null, null);
				generalInfoDialogParameters.onDialogClosed += delegate
				{
					Processing.Value = false;
				};
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, generalInfoDialogParameters));
			}
		}, true);
		yield break;
	}

	/// <summary>
	/// Each change handler recomputes only its own flag (plus the repeat flag for a password
	/// change), then rebuilds FormIsValid from all four, so the other flags keep their last values.
	/// </summary>
	public void OnUsernameChanged()
	{
		InvalidUsername.Value = string.IsNullOrEmpty(m_username.text) || !TextUtils.IsValidUsername(m_username.text);
		FormIsValid.Value = !InvalidUsername.Value && !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
	}

	public void OnEmailChanged()
	{
		InvalidEmail.Value = string.IsNullOrEmpty(m_email.text) || !TextUtils.IsValidEmail(m_email.text);
		FormIsValid.Value = !InvalidUsername.Value && !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
	}

	public void OnPasswordChanged()
	{
		InvalidPassword.Value = string.IsNullOrEmpty(m_password.text) || m_password.text.Length < 6;
		// The repeat flag is recomputed too because matching depends on both fields. With both
		// fields set to "secret1", changing the password to "secret2" marks the repeat field
		// invalid even though it was not edited. ORing in InvalidPassword also marks the repeat
		// field invalid whenever the password is too short.
		InvalidRepeatPassword.Value = InvalidPassword.Value || string.IsNullOrEmpty(m_repeatPassword.text) || m_repeatPassword.text.Length < 6 || m_password.text != m_repeatPassword.text;
		FormIsValid.Value = !InvalidUsername.Value && !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
	}

	public void OnRepeatPasswordChanged()
	{
		InvalidRepeatPassword.Value = InvalidPassword.Value || string.IsNullOrEmpty(m_repeatPassword.text) || m_repeatPassword.text.Length < 6 || m_password.text != m_repeatPassword.text;
		FormIsValid.Value = !InvalidUsername.Value && !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
	}
}
