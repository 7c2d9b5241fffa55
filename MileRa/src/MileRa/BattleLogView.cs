/*
 * Shows a battle log. Refresh binds the squads, loot, stats, flags, timestamp and winner, picks
 * side colours relative to the local player, then flattens the nested log entries into one
 * rich-text string. That string is cut into chunks, each shown by its own spawned Text prefab
 * under logContainer. spawnedEntries tracks those objects so the next Refresh or OnDisable can
 * destroy them.
 */
using UnityEngine.UI;
using UnityEngine;
using System;
using Lorsalio.Utils;
using Lorsalio.UI;
using Lorsalio.Server;
using System.Collections.Generic;
using System.Text;
using Lorsalio.UI.Binding;
using Color = UnityEngine.Color;

namespace MileRa
{
    /// <summary>
    /// SoloBaseAdventure
    /// </summary>
    public class BattleLogView : ItemView<BattleLog>
    {
        [SerializeField]
        private Text logEntrySimplePrefab;

        public readonly Bindable<Squad> AttackerSquad = new Bindable<Squad>();
        public readonly Bindable<Squad> DefenderSquad = new Bindable<Squad>();
        public readonly Bindable<bool> ItemAvailable = new Bindable<bool>();
        public readonly Bindable<List<ResourceAmount>> Loot = new Bindable<List<ResourceAmount>>();
        public readonly Bindable<bool> AttackerWon = new Bindable<bool>();
        public readonly Bindable<DateTime> TimeStamp = new Bindable<DateTime>();

        public readonly Bindable<Color> AttackerColour = new Bindable<Color>(Color.white);
        public readonly Bindable<Color> DefenderColour = new Bindable<Color>(Color.red);

        /// <summary>
        /// Assumed line width in characters, used to work out the tab padding for centred entries.
        /// </summary>
        [SerializeField]
        private int lineLength = 200;

        [SerializeField]
        private Transform logContainer;

        /// <summary>
        /// Minimum number of lines a chunk must hold before a colour change may close it.
        /// </summary>
        [SerializeField]
        private int splitReportLines = 30;

        private List<GameObject> spawnedEntries = new List<GameObject>();

        public override void Refresh()
        {
            base.Refresh();

            if (Item == null)
            {
                return;
            }

            AttackerSquad.Value = Item.AttackerSquad;
            DefenderSquad.Value = Item.DefenderSquad;
            Loot.Value = Item.Loot;
            BindingUtils.Populate(Stats, Item.Stats, stat => Mathf.FloorToInt(stat));
            BindingUtils.Populate(Flags, Item.Flags);

            TimeStamp.Value = Item.GetTimeStamp();

            var report = Item.Report;
            // The attacker won when the report's victor id matches the attacker's player id.
            AttackerWon.Value = report.VictorId == report.AttackerPlayerId;
            DetermineColours();

            if (logEntrySimplePrefab != null)
            {
                ClearEntries();
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("<color=#FFFFFF>");

                // One slot per chunk. The last slot counts the lines of the chunk being filled;
                // when that chunk closes, the slot is overwritten with the chunk's end offset in
                // the builder.
                List<int> objectSplitPoints = new List<int>()
                {
                    0
                };

                Color previousColor = Color.white;
                Populate(Item.Log, 0, stringBuilder, ref previousColor, objectSplitPoints, splitReportLines);
                stringBuilder.Append("</color>");
                // The open chunk's line count is replaced by the total length, so the last chunk
                // runs to the end. With splitReportLines 30, a colour change after 34 lines at
                // length 1200 and a final length of 2000 give [1200, 2000]: two Text objects
                // covering 0–1200 and 1200–2000.
                objectSplitPoints[objectSplitPoints.Count - 1] = stringBuilder.Length;

                for (var i = 0; i < objectSplitPoints.Count; i++)
                {
                    Text logMessage = ObjectUtils.SpawnPrefab(logEntrySimplePrefab, logContainer);
                    // Zero-padded names starting at 1000, such as "[1000] LogMessage", keep the
                    // name order used by SortEntries equal to the spawn order.
                    logMessage.gameObject.name = string.Format("[{0:D4}] LogMessage", spawnedEntries.Count + 1000);

                    spawnedEntries.Add(logMessage.gameObject);
                    int startIndex = i == 0 ? 0 : objectSplitPoints[i - 1];

                    logMessage.text = stringBuilder.ToString(startIndex, objectSplitPoints[i] - startIndex);
                }
            }

            SortEntries();
            ItemAvailable.Value = Item != null;
        }

        private void SortEntries()
        {
            if (logContainer != null)
            {
                ObjectUtils.SortChildrenByName(logContainer);
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            // Item is cleared as well, so nothing is shown until a new log is assigned.
            ClearEntries();
            Item = null;
        }

        private void ClearEntries()
        {
            for (int i = 0; i < spawnedEntries.Count; i++)
            {
                Destroy(spawnedEntries[i]);
            }

            spawnedEntries.Clear();
        }

        private void Populate(BattleLogEntry logEntry, int depth, StringBuilder stringBuilder, ref Color previousColor, List<int> objectSplitPoints, int minLinesPerSplit)
        {
            // Entries without content add no text, no line count and no extra depth, but their
            // children are still visited.
            bool addedContents = logEntry.logMessage != null && logEntry.logMessage.HasContent();
            if (addedContents)
            {
                // A chunk can close only here, right after "</color>". Every chunk therefore holds
                // balanced colour tags, and a chunk can exceed the minimum while the colour stays
                // the same.
                if (logEntry.colour != previousColor)
                {
                    stringBuilder.Append("</color>");
                    if (objectSplitPoints[objectSplitPoints.Count - 1] >= minLinesPerSplit)
                    {
                        objectSplitPoints[objectSplitPoints.Count - 1] = stringBuilder.Length;
                        objectSplitPoints.Add(0);
                    }
                    stringBuilder.Append('\n');
                    stringBuilder.Append("<color=#");
                    stringBuilder.Append(ColorUtility.ToHtmlStringRGB(logEntry.colour));
                    stringBuilder.Append(">");
                    previousColor = logEntry.colour;
                }

                stringBuilder.Append('\n');
                if (logEntry.alignment == TextAnchor.LowerCenter || logEntry.alignment == TextAnchor.MiddleCenter || logEntry.alignment == TextAnchor.UpperCenter)
                {
                    // With lineLength 200, a 40-character message gets (200 - 40) / 8 = 20 tabs; a
                    // message longer than lineLength gives a negative count and no tabs.
                    int tabIndention = (lineLength - logEntry.logMessage.ToString().Length) / 8;
                    for (int i = 0; i < tabIndention; i++)
                    {
                        stringBuilder.Append("\t");
                    }
                }
                else
                {
                    // Other alignments are indented one tab for each ancestor entry that had
                    // content.
                    for (int i = 0; i < depth; i++)
                    {
                        stringBuilder.Append("\t");
                    }
                }
                stringBuilder.Append(logEntry.logMessage);
                depth++;
                objectSplitPoints[objectSplitPoints.Count - 1]++;
            }

            foreach (BattleLogEntry child in logEntry.children)
            {
                Populate(child, depth, stringBuilder, ref previousColor, objectSplitPoints, minLinesPerSplit);
            }
        }

        private void DetermineColours()
        {
            Color otherPlayerColour = Color.red;
            Color myBaseColour = Color.white;
            // If the local player is on either side, that side is white and the other red.
            if (DefenderSquad.Value.PlayerId == PlayerState.me.PlayerId ||
                AttackerSquad.Value.PlayerId == PlayerState.me.PlayerId)
            {
                AttackerColour.Value = (AttackerSquad.Value.PlayerId == PlayerState.me.PlayerId) ? myBaseColour : otherPlayerColour;
                DefenderColour.Value = (DefenderSquad.Value.PlayerId == PlayerState.me.PlayerId) ? myBaseColour : otherPlayerColour;
            }
            else
            {
                // We could be an ally
                Player defenderPlayer = PlayerState.GetPlayer(DefenderSquad.Value.PlayerId);
                // Otherwise the defender is white only when in the local player's alliance; a
                // missing player record counts as not allied.
                if (defenderPlayer != null && defenderPlayer.AllianceId == PlayerState.me.AllianceId)
                {
                    DefenderColour.Value = myBaseColour;
                    AttackerColour.Value = otherPlayerColour;
                }
                else
                {
                    // We're attacking
                    DefenderColour.Value = otherPlayerColour;
                    AttackerColour.Value = myBaseColour;
                }
            }
        }

        public void WatchAnimatic()
        {
            if (Item != null)
            {
                BattleLogDisplayDialogParameters battleLogDisplayDialogParameters = new BattleLogDisplayDialogParameters(Item.Id);
                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_battle_anamatic, battleLogDisplayDialogParameters));
            }
        }
    }
}
