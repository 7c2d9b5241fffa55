/*
 * Turns a server FTUE command record into a read-only client object by casting its integer codes
 * to enums and resolving the Name label into a single string. Every field is readonly, so all
 * values are fixed once the constructor finishes.
 */
using Lorsalio.Server;
using Lorsalio.Localisation;
using Lorsalio.Utils;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
    public class FTUECommandDefinition
    {
        public readonly FTUECommandTypes Type;
        public readonly string SceneName = string.Empty;
        public readonly string SceneElementName = string.Empty;
        public readonly Entities EntityType;
        public readonly CityTiles CityTileType;
        /// <summary>
        /// Of the three string initialisers, only this one can survive construction, because the
        /// constructor always assigns SceneName and SceneElementName.
        /// </summary>
        public readonly string LocalisedString = string.Empty;
        public readonly int MapTargetIndex;
        public readonly float DurationSeconds;
        public readonly int PositionIndex;
        public readonly Quests QuestID;

        public FTUECommandDefinition(Lorsalio.Server.FTUECommandDefinition definition)
        {
            Type = (FTUECommandTypes)definition.type;
            SceneName = definition.sceneName;
            SceneElementName = definition.sceneElementName;
            DurationSeconds = definition.durationSeconds;
            MapTargetIndex = definition.mapTargetIndex;
            // A zero field from the server keeps the field's current value, which is the enum's
            // default.
            EntityType = (Entities)(definition.entityType != 0 ? definition.entityType : (int)EntityType);
            CityTileType = (CityTiles)(definition.cityTileType != 0 ? definition.cityTileType : (int)CityTileType);

            var labels = definition.label.ToDictionary();
            // Only the Name label is used; with none, LocalisedString stays empty.
            if (labels.ContainsKey(LabelTypes.Name))
            {
                // The string is produced once here and stored, so later reads never go back to the
                // label.
                LocalisedString = new OptionallyLocalisedString(labels[LabelTypes.Name]).ToString();
            }

            PositionIndex = definition.positionIndex;
            // Same zero rule as EntityType: a zero questType leaves QuestID at the enum's default.
            QuestID = (Quests)(definition.questType != 0 ? definition.questType : (int)QuestID);
        }
    }
}
