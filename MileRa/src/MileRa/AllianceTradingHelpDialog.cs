/*
 * Help dialog for one alliance master role (trade, harvest or alchemy) that shows who holds the
 * role, that master's bonus and the player's own efficiency. OnShow takes the alliance, role and
 * resource from AllianceTradingHelpDialogParameters and calls RefreshAlliance. RefreshAlliance
 * computes the numbers first and then picks role-specific localised texts and formats. All results
 * are published through bindables.
 */
using UnityEngine;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Localisation;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa
{
    public class AllianceTradingHelpDialog : GuiPageContent
    {
        public readonly Bindable<AllianceData> Alliance = new Bindable<AllianceData>();

        public readonly Bindable<AllianceMemberLevels> AllianceRole = new Bindable<AllianceMemberLevels>();
        public readonly Bindable<Resources> ResourceType = new Bindable<Resources>();
        public readonly Bindable<bool> HasMaster = new Bindable<bool>();
        public readonly Bindable<string> MasterName = new Bindable<string>();
        public readonly Bindable<int> MasterBonus = new Bindable<int>();
        public readonly Bindable<int> MyEfficiency = new Bindable<int>();
        public readonly Bindable<string> FormattedMyEfficiency = new Bindable<string>();
        public readonly Bindable<string> FormattedMasterBonus = new Bindable<string>();
        public readonly Bindable<string> StrHeader = new Bindable<string>();
        public readonly Bindable<string> StrBody = new Bindable<string>();
        public readonly Bindable<string> StrMasterNotSet = new Bindable<string>();
        public readonly Bindable<string> StrMasterLabel = new Bindable<string>();
        public readonly Bindable<string> StrMasterEfficiency = new Bindable<string>();
        public readonly Bindable<string> StrYourEfficiency = new Bindable<string>();

        /// <summary>
        /// Null or other parameter types leave the dialog unchanged and skip the refresh.
        /// </summary>
        public override void OnShow(GuiPageParameters parameters)
        {
            var pars = parameters as AllianceTradingHelpDialogParameters;
            if (pars != null)
            {
                Alliance.Value = pars.Alliance;
                AllianceRole.Value = pars.Role;
                ResourceType.Value = pars.ResourceType;

                RefreshAlliance();
            }
        }

        /// <summary>
        /// Works in three stages: the master and their bonus from the alliance, the player's own
        /// figure, and then the labels and formatted values chosen by role.
        /// </summary>
        private void RefreshAlliance()
        {
            // With no alliance there is no master and the bonus stays 0, but the player's own
            // efficiency is still computed below.
            if (Alliance.Value == null)
            {
                HasMaster.Value = false;
                MasterBonus.Value = 0;
                MasterName.Value = string.Empty;
            }
            else
            {
                var master = Alliance.Value.GetMemberByRole(AllianceRole.Value);

                HasMaster.Value = master != null;

                switch (AllianceRole.Value)
                {
                    case AllianceMemberLevels.Trademaster:
                        // Trade and alchemy bonuses are fractions scaled to percent. Trade floors,
                        // so 0.157 becomes 15, while alchemy rounds to the nearest integer, so
                        // 0.157 becomes 16.
                        MasterBonus.Value = Mathf.FloorToInt(Alliance.Value.TradeEfficiencyBonus * 100);
                        break;

                    case AllianceMemberLevels.HarvestMaster:
                        float value = 0;
                        // A resource absent from the harvest bonuses gives 0; this value is
                        // floored as is, without scaling by 100.
                        Alliance.Value.HarvestEfficiencyBonuses.TryGetValue(ResourceType.Value, out value);

                        MasterBonus.Value = Mathf.FloorToInt(value);
                        break;

                    case AllianceMemberLevels.AlchemyMaster:
                        MasterBonus.Value = Mathf.RoundToInt(Alliance.Value.AlchemyEfficiencyBonus * 100);
                        break;

                    default:
                        MasterBonus.Value = 0;
                        break;
                }

                MasterName.Value = master != null ? master.player.name : string.Empty;
            }

            switch (AllianceRole.Value)
            {
                case AllianceMemberLevels.Trademaster:
                    MyEfficiency.Value = Mathf.FloorToInt(PlayerState.me.GetOwnTradeEfficiency() * 100);
                    break;

                case AllianceMemberLevels.HarvestMaster:
                    // For harvest, the player's figure is the resource's hourly rate from the
                    // definitions, not a percentage.
                    MyEfficiency.Value = GameDefinitions.Resources[ResourceType.Value].HourlyResourceRate;
                    break;

                case AllianceMemberLevels.AlchemyMaster:
                    MyEfficiency.Value = Mathf.RoundToInt(ResourceDefinition.ManaConversionBaseRate * 100);
                    break;

                default:
                    MyEfficiency.Value = 0;
                    break;
            }

            // Format the total and text labels
            // Properties of the grand master total

            int totalGrandMasterBonus = (int)((100 - MyEfficiency.Value) * ((float)MasterBonus.Value / 100.0f));

            // totalGrandMasterBonus applies the master's percent to the gap between 100 and the
            // player's efficiency and truncates the result: efficiency 80 with bonus 25 gives (100
            // - 80) * 0.25 = 5. Only the alchemy and default branches display it.
            switch (AllianceRole.Value)
            {
                case AllianceMemberLevels.AlchemyMaster:
                    StrHeader.Value = StringTable.GetString(Strings.HELP_ALLIANCE_ALCHEMY);
                    StrBody.Value = StringTable.GetString(Strings.HELP_ALLIANCE_ALCHEMY_DESC);
                    StrMasterLabel.Value = StringTable.GetString(Strings.HELP_ALLIANCE_ALCHEMY_MASTER);
                    StrMasterEfficiency.Value = StringTable.GetString(Strings.HELP_ALLIANCE_ALCHEMY_MASTER_BONUS);
                    StrMasterNotSet.Value = StringTable.GetString(Strings.HELP_ALLIANCE_ALCHEMY_MASTER_NONE);
                    StrYourEfficiency.Value = StringTable.GetString(Strings.ALCHEMY_YOUR_EFFICIENCY);

                    FormattedMyEfficiency.Value = string.Format(StringTable.GetString(Strings.HELP_ALLIANCE_VALUE_PERCENT), MyEfficiency.Value);
                    FormattedMasterBonus.Value = string.Format(StringTable.GetString(Strings.HELP_ALLIANCE_VALUE_PERCENT), totalGrandMasterBonus);
                    break;

                case AllianceMemberLevels.HarvestMaster:
                    // Harvest texts are set only for a real resource; with Resources.Nothing every
                    // string bindable keeps its earlier value.
                    if (ResourceType.Value != Resources.Nothing)
                    {
                        string header = StringTable.GetString(Strings.HELP_ALLIANCE_HARVEST);
                        // The resource name is inserted only when the localised header contains a
                        // {0} placeholder, so a translation without one is shown unchanged.
                        if (header.Contains("{0}"))
                        {
                            var resourceString = StringTable.GetString(GameDefinitions.Resources[ResourceType.Value].Label[LabelTypes.Name]);
                            header = string.Format(header, resourceString);
                        }
                        StrHeader.Value = header;
                        StrBody.Value = StringTable.GetString(Strings.HELP_ALLIANCE_HARVEST_DESC);
                        StrMasterLabel.Value = StringTable.GetString(Strings.HELP_ALLIANCE_HARVEST_MASTER);
                        StrMasterEfficiency.Value = StringTable.GetString(Strings.HELP_ALLIANCE_HARVEST_MASTER_BONUS);
                        StrMasterNotSet.Value = StringTable.GetString(Strings.HELP_ALLIANCE_HARVEST_MASTER_NONE);
                        StrYourEfficiency.Value = StringTable.GetString(Strings.HARVEST_YOUR_EFFICIENCY);

                        FormattedMyEfficiency.Value = string.Format(StringTable.GetString(Strings.HELP_ALLIANCE_VALUE_PER_HOUR), MyEfficiency.Value);
                        // The harvest bonus is shown per hour as the raw bonus times the
                        // AllianceHarvestBonusScaling setting; for example, a bonus of 20 with
                        // scaling 0.5 is formatted as 10.
                        FormattedMasterBonus.Value = string.Format(StringTable.GetString(Strings.HELP_ALLIANCE_VALUE_PER_HOUR), MasterBonus.Value * GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AllianceHarvestBonusScaling));
                    }
                    break;

                // Every role other than alchemy and harvest, Trademaster included, uses the trade
                // texts.
                default:
                    StrHeader.Value = StringTable.GetString(Strings.HELP_ALLIANCE_TRADING);
                    StrBody.Value = StringTable.GetString(Strings.HELP_ALLIANCE_TRADE_DESC);
                    StrMasterLabel.Value = StringTable.GetString(Strings.HELP_ALLIANCE_TRADE_TRADEMASTER);
                    StrMasterEfficiency.Value = StringTable.GetString(Strings.HELP_ALLIANCE_TRADE_TRADEMASTER_BONUS);
                    StrMasterNotSet.Value = StringTable.GetString(Strings.HELP_ALLIANCE_TRADE_TRADEMASTER_NONE);
                    StrYourEfficiency.Value = StringTable.GetString(Strings.TRADE_YOUR_EFFICIENCY);

                    FormattedMyEfficiency.Value = string.Format(StringTable.GetString(Strings.HELP_ALLIANCE_VALUE_PERCENT), MyEfficiency.Value);
                    FormattedMasterBonus.Value = string.Format(StringTable.GetString(Strings.HELP_ALLIANCE_VALUE_PERCENT), totalGrandMasterBonus);

                    break;
            }

            // As a final step for every role, the formatted bonus is wrapped in the delta
            // template.
            FormattedMasterBonus.Value = string.Format(StringTable.GetString(Strings.HELP_ALLIANCE_VALUE_DELTA), FormattedMasterBonus.Value);
        }
    }
}
