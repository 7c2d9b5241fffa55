/*
 * Dialog page for sending a request to join one alliance, with an optional message. OnShow takes
 * the alliance from AlliancePageParameters and replaces it with the result of
 * AllianceState.UpdateAlliance for its definition. It then publishes that alliance through the
 * Alliance bindable and clears the message field. RequestJoinAlliance sets Busy and a blocking
 * spinner, and the server callback undoes both and closes the page.
 */
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

public class AllianceJoinDialog : GuiPageContent
{
    [SerializeField]
    private InputField messageInput;

    public readonly Bindable<MileRa.AllianceData> Alliance = new Bindable<MileRa.AllianceData>();
    public readonly Bindable<bool> Busy = new Bindable<bool>();

    public override void OnShow(GuiPageParameters parameters)
    {
        if (parameters != null)
        {
            var allianceParameters = parameters as MileRa.AlliancePageParameters;
            if (allianceParameters != null)
            {
                if (allianceParameters.Alliance != null)
                {
                    // The refreshed alliance is written back into the same parameters object, so
                    // whoever holds that object also sees it.
                    allianceParameters.Alliance = MileRa.AllianceState.Instance.UpdateAlliance(allianceParameters.Alliance.AllianceDefinition);
                }

                // Runs even when the alliance is null, so the bindable is cleared rather than
                // keeping an earlier alliance.
                this.Alliance.Value = allianceParameters.Alliance;
            }
        }

        this.Refresh();
    }

    private void Refresh()
    {
        this.messageInput.text = string.Empty;
    }

    public void RequestJoinAlliance()
    {
        var message = string.Empty;

        if (this.messageInput != null)
        {
            message = this.messageInput.text;
        }

        Busy.Value = true;
        GlobalSpinner.Instance.BeginSpinnerBlocking();

        // Reads the id from Alliance.Value, so OnShow must have set an alliance before this is
        // called.
        MileRa.AllianceState.Instance.RequestJoinAlliance(this.Alliance.Value.AllianceDefinition.allianceId, message, false, (success) =>
        {
            // The success flag is not read: Busy resets, the page closes and the spinner ends on
            // every reply.
            Busy.Value = false;
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);
            GlobalSpinner.Instance.EndSpinnerBlocking();
        });
    }
}
