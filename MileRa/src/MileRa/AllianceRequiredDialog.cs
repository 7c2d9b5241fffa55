/*
 * Prompts the player to join an alliance. The two display flags come from
 * AllianceRequiredDialogParameters, or default to showing the join button and treating the prompt
 * as caused by a failed action. It also records whether the player has joined an alliance before,
 * from the AlliancesJoined stat, and sets a fixed gift value. ShowAlliances closes all dialogs and
 * moves the menu to the alliance info page. Dismiss closes the advert dialog and then this dialog.
 */
namespace MileRa
{
    using Lorsalio.UI;
    using Lorsalio.UI.Binding;
    using UnityEngine;

    public class AllianceRequiredDialog : GuiPageContent
    {
        public readonly Bindable<int> GoldGiftValue = new Bindable<int>();
        public readonly Bindable<bool> HideJoinButton = new Bindable<bool>();
        public readonly Bindable<bool> DueToFailedAction = new Bindable<bool>();
        public readonly Bindable<bool> HasJoinedBefore = new Bindable<bool>();
        public static bool HasBeenShownOnAlliancePage = false;

        public override void OnShow(GuiPageParameters parameters)
        {
            // Without these parameters, the defaults below assume the dialog was opened after a
            // failed action.
            if (parameters is AllianceRequiredDialogParameters allianceRequiredDialogParameters)
            {
                HideJoinButton.Value = allianceRequiredDialogParameters.HideJoinButton;
                DueToFailedAction.Value = allianceRequiredDialogParameters.DueToFailedAction;
            }
            else
            {
                HideJoinButton.Value = false;
                DueToFailedAction.Value = true;
            }

            base.OnShow(parameters);

            // Any positive AlliancesJoined count means the player has joined before.
            HasJoinedBefore.Value = PlayerState.me.GetStat(Stats.AlliancesJoined).Value > 0;

            GoldGiftValue.Value = 100;
        }

        public void ShowAlliances()
        {
            DialogSystem.Instance.CloseAllPages(false);
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_alliance_info), false);
        }

        public void Dismiss()
        {
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_alliance_advert);
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_alliance_required);
        }
    }

    /// <summary>
    /// Derives from AlliancePageParameters, so it also carries alliance data, which OnShow does not
    /// read.
    /// </summary>
    public class AllianceRequiredDialogParameters : AlliancePageParameters
    {
        public bool HideJoinButton;
        public bool DueToFailedAction;
        public AllianceRequiredDialogParameters(AllianceData alliance, bool hideJoinButton = false, bool dueToFailedAction = false) : base(alliance)
        {
            HideJoinButton = hideJoinButton;
            DueToFailedAction = dueToFailedAction;
        }
    }
}
