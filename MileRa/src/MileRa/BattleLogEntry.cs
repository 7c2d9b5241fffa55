/*
 * Converts one server battle log entry, and recursively all its children, into a display entry
 * with localisable log and animation text, a text colour and an alignment. The whole child tree is
 * built in the constructor, so a root entry holds the full log.
 */
using System.Collections.Generic;
using Lorsalio.Localisation;
using UnityEngine;

namespace MileRa
{
    public class BattleLogEntry
    {
        public OptionallyLocalisedString                            logMessage;
        public OptionallyLocalisedString                            animationMessage;
        public BattleLogInfoTypes                                   type;
        public List<Lorsalio.Server.BattleAnimationSkillCast>      skillCasts;
        public Color                                                colour;
        public TextAnchor                                           alignment;
        public List<BattleLogEntry>                                 children = new List<BattleLogEntry>();

        public BattleLogEntry(Lorsalio.Server.BattleLogEntry logEntry)
        {
            // The server's list is kept by reference, not copied.
            skillCasts       = logEntry.battleAnimationSkillCasts;
            type             = (BattleLogInfoTypes) logEntry.type;
            logMessage       = new OptionallyLocalisedString(logEntry.output);
            animationMessage = new OptionallyLocalisedString(logEntry.outputAnim);
            alignment        = TextAnchor.UpperLeft;

            // Entries of type RunBaseDefenses, Round and RunStartupSkills are centred; all other
            // types stay upper left.
            switch (type)
            {
                case BattleLogInfoTypes.RunBaseDefenses:
                case BattleLogInfoTypes.Round:
                case BattleLogInfoTypes.RunStartupSkills:
                    alignment = TextAnchor.UpperCenter;
                    break;
            }

            // Heading is pure yellow (1, 1, 0, 1); Friend and any colour code not listed fall back
            // to white.
            switch ((BattleLogColourTypes) logEntry.colour)
            {
                case BattleLogColourTypes.Friend:
                    colour = Color.white;
                    break;
                case BattleLogColourTypes.Enemy:
                    colour = Color.red;
                    break;
                case BattleLogColourTypes.Heading:
                    colour = new Color(1f, 1f, 0f, 1f);
                    break;
                case BattleLogColourTypes.Highlight:
                    colour = Color.green;
                    break;
                default:
                    colour = Color.white;
                    break;
            }

            foreach (var child in logEntry.children)
            {
                children.Add(new BattleLogEntry(child));
            }
        }
    }
}
