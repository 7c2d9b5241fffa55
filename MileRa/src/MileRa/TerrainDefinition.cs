/*
 * Client-side copy of a server terrain definition. It turns the label, image and sound lists into
 * dictionaries, and turns each server level into a Level holding converted effects.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Server;

namespace MileRa
{
    public class TerrainDefinition
    {
        public Terrains type;
        public float travelCost;
        public int landLevel;
        public int variants;
        public bool contiguous;
        public bool traversable;
        public int sceneCrc;

        public Dictionary<LabelTypes, Strings> Labels;
        public Dictionary<ImageTypes, int> Images;
        public Dictionary<SfxTypes, int> Sfx;

        public List<Level> Levels = new List<Level>();
        public List<Loot> Loot = new List<Loot>();

        public TerrainDefinition(Lorsalio.Server.TerrainDefinition terrainDef)
        {
            type = (Terrains)terrainDef.type;
            travelCost = terrainDef.travelCost;
            variants = terrainDef.variants;
            traversable = terrainDef.traversable;
            contiguous = terrainDef.contiguous;
            landLevel = terrainDef.level;
            Labels = terrainDef.label.ToDictionary();
            Images = terrainDef.image.ToDictionary();
            Sfx = terrainDef.sfx.ToDictionary();

            // The Prefab image entry is moved out into sceneCrc, so Images never holds it. A
            // definition without that entry makes the indexer throw KeyNotFoundException.
            sceneCrc = Images[ImageTypes.Prefab];
            Images.Remove(ImageTypes.Prefab);

            // Loot is the server's own list object, not a copy, so the ascending sort by
            // lootImportance reorders the source as well.
            Loot = terrainDef.loot;
            Loot.Sort((x, y) => x.lootImportance.CompareTo(y.lootImportance));
            foreach (var levelDef in terrainDef.levels)
            {
                Levels.Add(new Level(levelDef));
            }
        }

        /// <summary>
        /// Levels keep the server's order, so index i matches levels[i].
        /// </summary>
        public class Level
        {
            public List<EffectDefinition> Effects = new List<EffectDefinition>();

            public Level(TerrainLevel levelDef)
            {
                foreach (var effectDef in levelDef.effects)
                {
                    Effects.Add(new EffectDefinition(effectDef));
                }
            }
        }
    }
}
