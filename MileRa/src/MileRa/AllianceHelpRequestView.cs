/*
 * Shows one alliance help request: requester, task name and level, contributor count, limit and
 * progress. Contribute sends a contribution message for the request id kept from the last Refresh.
 */
using System;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using UnityEngine;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa {
    public class AllianceHelpRequestView : ItemView<AllianceHelpRequest> {
        public Bindable<string> PlayerName = new Bindable<string>();
        public Bindable<string> PlayerId = new Bindable<string>();

        public Bindable<string> TaskName = new Bindable<string>();
        public Bindable<int> TaskLevel = new Bindable<int>();
        public Bindable<int> ContributorCount = new Bindable<int>();
        public Bindable<int> ContributorTotal = new Bindable<int>();
        public Bindable<float> Progress = new Bindable<float>();

        private string id;

        public override void Refresh() {
            base.Refresh();

            // Only the player fields are cleared; the task fields, progress and the stored id keep
            // their previous values.
            if (Item is null) {
                this.PlayerId.Value = string.Empty;
                this.PlayerName.Value = string.Empty;
                return;
            }

            PlayerId.Value = Item.playerId;
            PlayerName.Value = Item.playerName;
            TaskLevel.Value = Item.level;
            // The request type is cast to Entities to find the entity definition whose name label
            // names the task.
            TaskName.Value = new OptionallyLocalisedString(GameDefinitions.Entities[(Entities)Item.type].Labels[LabelTypes.Name]).ToString();

            ContributorCount.Value = Item.contributors.Count;
            ContributorTotal.Value = Item.contributionLimit;
            // Progress is the share of contributor slots filled, for example 3 contributors of a
            // limit of 5 gives 0.2 × 3 = 0.6.
            Progress.Value = (1f/Item.contributionLimit) * Item.contributors.Count;

            id = Item.id;
        }

        public void Contribute() {
            // Uses the id kept by the last Refresh that had an item, not the current Item.
            GameServer4X.Send(new RequestAllianceHelpContribution { helpId = id });
        }
    }
}
