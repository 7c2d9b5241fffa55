/*
 * Pairs an auction sort type, cast from the server's numeric value, with its localised labels.
 */
using System.Collections.Generic;
using Lorsalio.Localisation;

namespace MileRa
{
    public class AuctionSortTypeDefinition
    {
        public readonly AuctionSortTypes SortType;
        
        /// <summary>
        /// Unlike SortType, Labels is not readonly, so other code can replace the dictionary after
        /// construction.
        /// </summary>
        public Dictionary<LabelTypes, Strings> Labels;
        
        public AuctionSortTypeDefinition(Lorsalio.Server.AuctionSortTypeDefinition auctionSortTypeDefinition)
        {
            SortType = (AuctionSortTypes)auctionSortTypeDefinition.auctionSortTypes;
            Labels = auctionSortTypeDefinition.label.ToDictionary();
        }
    }
}
