/*
 * Abstract base for card definitions, holding the ID, rarity, labels, stats and images that
 * subclasses fill in from their server records.
 */
using System.Collections.Generic;
using Lorsalio.Localisation;

namespace MileRa
{
    public abstract class CardDefinition
    {
		public int uniqueCardId;
        
		public Dictionary<LabelTypes, Strings> labels;

		public Rarities cardRarity;

		public Dictionary<Stats, float> stats;

		public Dictionary<ImageTypes, int> images;

        public static int GetRarityIndex(Rarities rarity)
        {
            // Reads the rarity's index from the shared GameDefinitions rarity table.
            return GameDefinitions.Rarities[rarity].RarityIndex;
        }
    }
}
