/*
 * Carries the campaign id and optional contest id to ArenaCampaignContestsPage; a null contest id
 * makes the page select the first contest not yet won.
 */
using Lorsalio.UI;

using UnityEngine;

namespace MileRa {
public class ArenaCampaignContestsPageParameters : GuiPageParameters
{
    public readonly string CampaignId;
    public readonly string ContestId;

    public ArenaCampaignContestsPageParameters(string campaignId, string contestId = null)
    {
        CampaignId = campaignId;
        ContestId = contestId;
    }
}
}
