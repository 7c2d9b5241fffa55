/*
 * Shows the outcome of an accepted alliance request. OnShow copies the interstitial type, builds
 * an AllianceData from the alliance info it was passed and fills the localised labels.
 * ViewAlliance then uses the stored alliance id to open that alliance's profile and close this
 * dialog.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using MileRa;
using System.Collections.Generic;

public class AllianceRequestAcceptedDialog : GuiPageContent
{
    public readonly Bindable<InterstitialTypes> Type = new Bindable<InterstitialTypes>();
    public readonly DictionaryWithNew<LabelTypes, Bindable<string>> Labels = new DictionaryWithNew<LabelTypes, Bindable<string>>(EnumComparers.LabelTypesComparer);
    public readonly Bindable<AllianceData> AllianceData = new Bindable<AllianceData>();

    private string allianceId;

    public override void OnShow(GuiPageParameters parameters)
    {
        // Parameters of any other type leave every bindable and allianceId as they were.
        if (parameters is AllianceInterstitialsDialogParameters interstitialsParameters)
        {
            Type.Value = interstitialsParameters.type;
            PopulateAllianceData(interstitialsParameters.allianceData);
            PopulateLabels(interstitialsParameters.labels);
        }
    }

    private void PopulateAllianceData(AllianceInterstitialData allianceData)
    {
        // allianceId is only set here, so without alliance info ViewAlliance has nothing to open.
        if (allianceData != null && allianceData.allianceInfo != null)
        {
            AllianceData.Value = new MileRa.AllianceData(allianceData.allianceInfo);
            allianceId = allianceData.allianceInfo.allianceId;
        }
    }

    private void PopulateLabels(Dictionary<LabelTypes, Strings> strings)
    {
        BindingUtils.PopulateStringsWithDefault(Labels, strings, Strings.NONE);
    }

    public void ViewAlliance()
    {
        // Does nothing until an alliance id has been stored. Otherwise it opens the profile with
        // no completion callback, then closes this dialog by its identifier.
        if (allianceId != null)
        {
            AllianceState.Instance.ShowAllianceProfilePage(allianceId, null);
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_alliance_request_accept);
        }
    }
}
