/*
 * Lays out one tier of a research tree: it places up to one entity in each of three rows and works
 * out which connector lines to show toward the next tier. A connection exists when a research tree
 * entity of the same category, one tier higher, lists this node's type among the prerequisites of
 * its level-1 upgrade. Each connection's source and target rows then switch on the near, far and
 * cross-row line bindables.
 */
using System;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa {
    public class ResearchTreeTier : MonoBehaviour {
        public enum Rows {
            Bottom = 1,
            Middle = 2,
            Top = 3,
        }
        public enum LinePositions {
            BottomNear,
            MiddleNear,
            TopNear,
            BottomFar,
            MiddleFar,
            TopFar,
            BottomToMiddle,
            MiddleToTop,
        }

        public readonly Bindable<bool> ShowLines = new Bindable<bool>();

        public readonly DictionaryWithNew<Rows, Bindable<Entity>> Nodes = new DictionaryWithNew<Rows, Bindable<Entity>>();
        public readonly DictionaryWithNew<LinePositions, Bindable<bool>> Lines = new DictionaryWithNew<LinePositions, Bindable<bool>>();

        public void SetNodes(List<Entity> nodes) {
            foreach (var row in EnumUtils.GetValues<Rows>()) {
                var slot = row;
                // List.Find returns null when no node has this row, which clears that slot.
                Nodes[slot].Value = nodes.Find(n => n.Definition.Row == (int) slot);
            }

            List<Connection> connections = new List<Connection>();
            foreach (Entity node in nodes) {
                EntityDefinition nodeDef = node.Definition;
                // A tier-0 node ends the scan, so later nodes in the list add no connections.
                if (nodeDef.Tier == 0) {
                    break;
                }
                var possibleConnections = GameDefinitions.Entities.GetValues().FindAll( e => e.Category == EntityCategories.ResearchTree && e.ResearchCategory == nodeDef.ResearchCategory && e.Tier == nodeDef.Tier + 1);
                // Only next-tier definitions whose upgrade 1 requires this node's entity type
                // count as links.
                var actualConnections = possibleConnections.FindAll(next => next.Upgrades.ContainsKey(1) && next.Upgrades[1].Prerequisites.Exists( prereq => prereq.EntityType == node.Type));

                foreach (EntityDefinition actualConnection in actualConnections) {
                    connections.Add(new Connection(nodeDef.Row, actualConnection.Row));
                }
            }

            ShowLines.Value = connections.Count > 0;
            Lines[LinePositions.BottomNear].Value = connections.Exists(c => c.from == Rows.Bottom);
            Lines[LinePositions.MiddleNear].Value = connections.Exists(c => c.from == Rows.Middle);
            Lines[LinePositions.TopNear].Value = connections.Exists(c => c.from == Rows.Top);

            Lines[LinePositions.BottomFar].Value = connections.Exists(c => c.to == Rows.Bottom);
            Lines[LinePositions.MiddleFar].Value = connections.Exists(c => c.to == Rows.Middle);
            Lines[LinePositions.TopFar].Value = connections.Exists(c => c.to == Rows.Top);

            // Example: a Bottom to Middle link sets BottomNear, MiddleFar and BottomToMiddle. A
            // Top to Top link sets TopNear and TopFar but neither cross line, because its rows
            // match.
            Lines[LinePositions.BottomToMiddle].Value = connections.Exists(c => c.to != c.from && (c.from == Rows.Bottom || c.to == Rows.Bottom));
            Lines[LinePositions.MiddleToTop].Value = connections.Exists(c => c.to != c.from && (c.from == Rows.Top || c.to == Rows.Top));
        }
        /// <summary>
        /// Row ints are cast to Rows unchecked. Values outside 1 to 3 match no line flag.
        /// </summary>
        public struct Connection {
            public readonly Rows from;
            public readonly Rows to;
            public Connection (int from, int to)
            {
                this.from = (Rows)from;
                this.to = (Rows)to;
            }
        }
    }
}
