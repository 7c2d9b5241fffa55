/*
 * Dialog where an alliance member views an alliance's recruit status, join prerequisite, language,
 * tagline and bio, and changes them if their rank's flags allow it. OnShow takes the alliance from
 * AlliancePageParameters and calls RefreshAlliance. On its first run RefreshAlliance fills the
 * three drop-downs; on every run it copies the alliance definition into the selections, permission
 * flags and text fields. Each user change sends a request through GameServer4X and sets
 * NetworkBusy. While the dialog is enabled it listens for alliance results, and a result for the
 * shown alliance replaces the definition and refreshes again, which clears NetworkBusy.
 */
using System;
using UnityEngine;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine.UI;
using Lorsalio.Localisation;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa
{
    public class AllianceManageDialog : GuiPageContent
    {
        private const int MAX_CASTLE_LEVEL = 25;

        [SerializeField]
        public DropDownBox recruitStatusDropDown;
        [SerializeField]
        public DropDownBox requirementsDropDown;
        [SerializeField]
        public DropDownBox languageDropDown;

        [SerializeField]
        private InputField joinPrereqValueInput;

        [SerializeField]
        private InputField taglineInput;
        [SerializeField]
        private InputField bioInput;
        [SerializeField]
        private Text taglineErrorLabel;

        // Data
        public readonly Bindable<AllianceData> Alliance = new Bindable<AllianceData>();
        /// <summary>
        /// Set by RefreshAlliance from whether the alliance definition has at least one join
        /// prerequisite.
        /// </summary>
        public readonly Bindable<bool> HasJoinRequirement = new Bindable<bool>();
        public readonly Bindable<bool> CanManage = new Bindable<bool>();
        public readonly Bindable<bool> CanSetJoinRequirement = new Bindable<bool>();
        public readonly Bindable<bool> CanSetRecruitStatus = new Bindable<bool>();
        public readonly Bindable<bool> CanSetLanguage = new Bindable<bool>();
        /// <summary>
        /// True only when the tagline passes validation and differs from the stored tagline;
        /// BioReadyToSet follows the same rule for the bio.
        /// </summary>
        public readonly Bindable<bool> TaglineReadyToSet = new Bindable<bool>();
        public readonly Bindable<bool> BioReadyToSet = new Bindable<bool>();
        /// <summary>
        /// Set to true whenever a request is sent, and back to false at the end of RefreshAlliance,
        /// which runs when the server's result for this alliance arrives.
        /// </summary>
        public readonly Bindable<bool> NetworkBusy = new Bindable<bool>();

        /// <summary>
        /// Guards the one-time filling of the drop-downs; without it each refresh would append the
        /// same entries again.
        /// </summary>
        private bool firstInitialised;
        /// <summary>
        /// Payload attached to each drop-down entry, holding the entry's position and the enum
        /// value it selects. The handlers test the payload's generic type, so a payload of another
        /// type is ignored.
        /// </summary>
        class IndexAndValue<T>
        {
            public readonly int Index;
            public readonly T Value;

            public IndexAndValue(int index, T value)
            {
                Index = index;
                Value = value;
            }
        }

        /// <summary>
        /// The subscription exists only while the component is enabled and is removed again in
        /// OnDisable, so a disabled dialog does not react to alliance results.
        /// </summary>
        void OnEnable()
        {
            GameServer4X._onAllianceResultReceived += OnAllianceResultReceived;
        }

        void OnDisable()
        {
            GameServer4X._onAllianceResultReceived -= OnAllianceResultReceived;
        }

        /// <summary>
        /// Only AlliancePageParameters, including subclasses, carry an alliance; null or any other
        /// parameters leave the dialog's current state as it was.
        /// </summary>
        public override void OnShow(GuiPageParameters parameters)
        {
            if (parameters != null)
            {
                if (parameters is AlliancePageParameters)
                {
                    var a = parameters as AlliancePageParameters;
                    Alliance.Value = a.Alliance;
                    RefreshAlliance();
                }
            }
        }

        /// <summary>
        /// Applies a result only when it names the alliance shown here; a result with no alliance,
        /// or one that arrives before any alliance is shown, is dropped.
        /// </summary>
        private void OnAllianceResultReceived(AllianceResult result)
        {
            if (result.alliance != null && Alliance.Value != null)
            {
                if (result.alliance.allianceId == Alliance.Value.AllianceDefinition.allianceId)
                {
                    Alliance.Value.SetAllianceDefinition(result.alliance);
                    RefreshAlliance();
                }
            }
        }

        /// <summary>
        /// Requires Alliance.Value to be set, because it is dereferenced without a null check; the
        /// first call also builds the drop-down entries.
        /// </summary>
        private void RefreshAlliance()
        {
            if (!firstInitialised)
            {
                firstInitialised = true;

                // The index counts positions within each drop-down and is reset to 0 before each
                // list.
                int index = 0;
                foreach (var allianceRecruitStatuses in GameDefinitions.AllianceRecruitStatuses.Values)
                {
                    recruitStatusDropDown.AddEntry(StringTable.GetString(allianceRecruitStatuses.Label[LabelTypes.Name]), OnRecruitStatusSelected,
                                                    new IndexAndValue<AllianceRecruitStatuses>(index, allianceRecruitStatuses.Type));
                    index++;
                }


                index = 0;
                foreach (var defn in GameDefinitions.AllianceJoinPrerequisites.Values)
                {
                    requirementsDropDown.AddEntry(StringTable.GetString(defn.Label[LabelTypes.Name]), OnJoinPrereqSelected,
                                    new IndexAndValue<AllianceJoinPrerequisites>(index, defn.Type));
                    index++;
                }

                // For languages the index advances only for localised entries, so it follows the
                // entry's position in the drop-down rather than its position in the definitions.
                index = 0;
                foreach (var lang in GameDefinitions.LanguageDefinitions.Values)
                {
                    if (lang.Localised)
                    {
                        languageDropDown.AddEntry(lang.Name, OnLanguageSelected, new IndexAndValue<Languages>(index, lang.Language));
                        index++;
                    }
                }
            }


            SetDropdownSelection(recruitStatusDropDown, (AllianceRecruitStatuses)Alliance.Value.AllianceDefinition.recruitStatus);
            // Only the first join prerequisite is shown and edited. With none, the drop-down shows
            // the None entry and the level field keeps whatever text it had.
            if (Alliance.Value.AllianceDefinition.joinPrerequisites.Count > 0)
            {
                SetDropdownSelection(requirementsDropDown, (AllianceJoinPrerequisites)Alliance.Value.AllianceDefinition.joinPrerequisites[0].prerequisiteType);
                joinPrereqValueInput.text = Alliance.Value.AllianceDefinition.joinPrerequisites[0].level.ToString();
                HasJoinRequirement.Value = true;
            }
            else
            {
                SetDropdownSelection(requirementsDropDown, AllianceJoinPrerequisites.None);
                HasJoinRequirement.Value = false;
            }

            SetDropdownSelection(languageDropDown, (Languages)Alliance.Value.AllianceDefinition.language);

            // Permissions come from the player's member level: all four flags need ManageAlliance,
            // and the join requirement and recruit status also need SetRecruitStatus.
            AllianceMemberLevels level = AllianceData.GetAllianceMemberLevel(Alliance.Value, PlayerState.me.PlayerId);
            AllianceMemberLevelDefinition levelDefinition = GameDefinitions.AllianceMemberLevels[level];
            CanManage.Value = levelDefinition.Flag[FlagTypes.ManageAlliance];
            CanSetJoinRequirement.Value = levelDefinition.Flag[FlagTypes.ManageAlliance] && levelDefinition.Flag[FlagTypes.SetRecruitStatus];
            CanSetRecruitStatus.Value = levelDefinition.Flag[FlagTypes.ManageAlliance] && levelDefinition.Flag[FlagTypes.SetRecruitStatus];
            CanSetLanguage.Value = levelDefinition.Flag[FlagTypes.ManageAlliance];

            taglineInput.text = Alliance.Value.AllianceDefinition.tagLine;
            // Revalidates the freshly loaded text so the error label and ready flag match it; the
            // flag ends false unless validation changes the text, because the text now equals the
            // stored tagline.
            OnTaglineValueChanged();

            bioInput.text = Alliance.Value.AllianceDefinition.bio;
            OnBioValueChanged();

            // Because every result for this alliance passes through here, this line is what ends a
            // pending request's busy state.
            NetworkBusy.Value = false;
        }

        /// <summary>
        /// Selects the entry whose label equals the localised name of selectedItem, and only when
        /// the drop-down and the item's enum type match. Languages missing from the definitions are
        /// skipped through ContainsKey, while recruit statuses and prerequisites are looked up
        /// directly.
        /// </summary>
        private void SetDropdownSelection(DropDownBox dropDown, object selectedItem)
        {
            if (dropDown == recruitStatusDropDown && selectedItem is AllianceRecruitStatuses)
            {
                dropDown.SelectEntry(StringTable.GetString(GameDefinitions.AllianceRecruitStatuses[(AllianceRecruitStatuses)(int)selectedItem].Label[LabelTypes.Name]));
            }
            if (dropDown == requirementsDropDown && selectedItem is AllianceJoinPrerequisites)
            {
                dropDown.SelectEntry(StringTable.GetString(GameDefinitions.AllianceJoinPrerequisites[(AllianceJoinPrerequisites)(int)selectedItem].Label[LabelTypes.Name]));
            }
            if (dropDown == languageDropDown)
            {
                if (selectedItem is Languages)
                {
                    if (GameDefinitions.LanguageDefinitions.ContainsKey((Languages)(int)selectedItem))
                    {
                        dropDown.SelectEntry(GameDefinitions.LanguageDefinitions[(Languages)(int)selectedItem].Name);
                    }
                }
            }
        }

        /// <summary>
        /// Sends a change only when the chosen status differs from the current one, so choosing the
        /// current entry sends nothing.
        /// </summary>
        private void OnRecruitStatusSelected(object entry)
        {
            if (!(entry is IndexAndValue<AllianceRecruitStatuses>))
            {
                return;
            }
            var allianceRecruitStatus = ((IndexAndValue<AllianceRecruitStatuses>)entry).Value;

            if ((int)allianceRecruitStatus == Alliance.Value.AllianceDefinition.recruitStatus)
            {
                return;
            }

            GameServer4X.Send(new ChangeAllianceRecruitStatus { recruitStatus = (int)allianceRecruitStatus });
            NetworkBusy.Value = true;
        }

        /// <summary>
        /// Pairs the chosen prerequisite type with the level typed in the field; text that does not
        /// parse, such as an empty field, gives level 0.
        /// </summary>
        public void OnJoinPrereqSelected(object entry)
        {
            if (!(entry is IndexAndValue<AllianceJoinPrerequisites>))
            {
                return;
            }

            var prereqType = ((IndexAndValue<AllianceJoinPrerequisites>)entry).Value;
            int value = 0;
            int.TryParse(joinPrereqValueInput.text, out value);

            OnJoinPrereqAndValueSelected(prereqType, value);
        }

        /// <summary>
        /// Sends only when the text parses, a prerequisite already exists and the level differs.
        /// For example, with stored level 10, typing 12 resends the same prerequisite type with
        /// level 12; with no prerequisite set, editing the level sends nothing.
        /// </summary>
        public void OnJoinPrereqValueChanged()
        {
            int level = 0;
            if (int.TryParse(joinPrereqValueInput.text, out level))
            {
                if (Alliance.Value.AllianceDefinition.joinPrerequisites.Count > 0)
                {
                    if (level != Alliance.Value.AllianceDefinition.joinPrerequisites[0].level)
                    {
                        OnJoinPrereqAndValueSelected((AllianceJoinPrerequisites)Alliance.Value.AllianceDefinition.joinPrerequisites[0].prerequisiteType, level);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the parsed number back into the field, then sends a packet whose prerequisite
        /// list is empty for None and otherwise holds one entry with count 1.
        /// </summary>
        private void OnJoinPrereqAndValueSelected(AllianceJoinPrerequisites joinPrereq, int value)
        {
            joinPrereqValueInput.text = value.ToString();

            Lorsalio.Server.Prerequisite pre = null;
            if (joinPrereq != AllianceJoinPrerequisites.None)
            {
                pre = new Lorsalio.Server.Prerequisite()
                {
                    prerequisiteType = (int)joinPrereq,
                    level = value,
                    count = 1,
                };
            }

            SetAllianceJoinPrerequisites networkPacket = new SetAllianceJoinPrerequisites();
            if (pre != null)
            {
                networkPacket.joinPrerequisites.Add(pre);
            }

            GameServer4X.Send(networkPacket);
            NetworkBusy.Value = true;
        }

        /// <summary>
        /// Sends only the language in the display options; unlike recruit status, there is no check
        /// against the current value, so reselecting the same language sends it again.
        /// </summary>
        private void OnLanguageSelected(object entry)
        {
            if (!(entry is IndexAndValue<Languages>))
            {
                return;
            }
            var language = (int)((IndexAndValue<Languages>)entry).Value;
            GameServer4X.Send(new SetAllianceDisplayOptions
            {
                language = language,
            });

            NetworkBusy.Value = true;
        }

        /// <summary>
        /// Sends the field's text as it stands; validation happens in OnTaglineValueChanged, which
        /// sets TaglineReadyToSet.
        /// </summary>
        public void SetTagline()
        {
            string taglineText = taglineInput.text;

            GameServer4X.Send(new SetAllianceDisplayOptions
            {
                tagLine = taglineText,
            });

            NetworkBusy.Value = true;
        }

        /// <summary>
        /// Same pattern as SetTagline, for the bio field.
        /// </summary>
        public void SetBio()
        {
            string bioText = bioInput.text;

            GameServer4X.Send(new SetAllianceDisplayOptions
            {
                bio = bioText
            });

            NetworkBusy.Value = true;
        }

        /// <summary>
        /// Validation may rewrite the text through ref, and the rewritten text is put back into the
        /// field; the returned message goes to the error label.
        /// </summary>
        public void OnTaglineValueChanged()
        {
            string taglineText = taglineInput.text;
            string errorMessage = String.Empty;
            bool isValidTagline = AllianceState.ValidateAllianceTagline(ref taglineText, ref errorMessage);

            taglineInput.text = taglineText;
            taglineErrorLabel.text = errorMessage;

            TaglineReadyToSet.Value = isValidTagline && taglineText != Alliance.Value.AllianceDefinition.tagLine;
        }

        /// <summary>
        /// Whitespace is trimmed only when editing ends, and the text is then revalidated, so
        /// spaces typed mid-edit are left in place while typing.
        /// </summary>
        public void OnTaglineEndEdit()
        {
            taglineInput.text = taglineInput.text.Trim();

            OnTaglineValueChanged();
        }

        public void OnBioValueChanged()
        {
            string bioText = bioInput.text;
            string errorMessage = String.Empty;

            bool isValidBio = AllianceState.ValidateAllianceBio(ref bioText, ref errorMessage);

            bioInput.text = bioText;
            // Bio errors are also written to taglineErrorLabel, the only error label field in the
            // dialog.
            taglineErrorLabel.text = errorMessage;

            BioReadyToSet.Value = isValidBio && bioText != Alliance.Value.AllianceDefinition.bio;
        }

        public void OnBioEndEdit()
        {
            bioInput.text = bioInput.text.Trim();

            OnBioValueChanged();
        }
    }
}
