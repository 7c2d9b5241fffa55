/*
 * Parameters for opening the trading help dialog: the alliance, which goes to the base class, plus
 * the master role and an optional resource that defaults to Resources.Nothing.
 */
using Lorsalio.Server;

namespace MileRa
{
    public class AllianceTradingHelpDialogParameters : AlliancePageParameters
    {
        public AllianceMemberLevels Role;
        public Resources ResourceType;

        public AllianceTradingHelpDialogParameters(AllianceData alliance, AllianceMemberLevels role, Resources resourceType = Resources.Nothing) : base(alliance)
        {
            Role = role;
            ResourceType = resourceType;
        }
    }
}
