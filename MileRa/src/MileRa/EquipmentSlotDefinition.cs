/*
 * Converts a server equipment slot into read-only fields: its sort value, its slot type, and
 * labels and images keyed by type. All are set once, in the constructor.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.Utils;
using System;
using System.Collections.Generic;

namespace MileRa
{
    public class EquipmentSlotDefinition
    {
        /// <summary>
        /// Readonly prevents reassigning the dictionaries, but not changing their contents.
        /// </summary>
        public readonly int Sort;
        public readonly EquipmentSlots Type;
        public readonly Dictionary<LabelTypes, Strings> Labels;
        public readonly Dictionary<ImageTypes, int> Images;

        public EquipmentSlotDefinition(Lorsalio.Server.EquipmentSlotDefinition serverDefinition)
        {
            Sort = serverDefinition.sort;
            Type = (EquipmentSlots)serverDefinition.type;
            Labels = serverDefinition.label.ToDictionary();
            Images = serverDefinition.image.ToDictionary();
        }
    }
}
