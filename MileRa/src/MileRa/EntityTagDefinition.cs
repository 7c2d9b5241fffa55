/*
 * Converts a server tag definition into its tag, with labels and images keyed by type. Both are
 * converted once, in the constructor, not on demand.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.Utils;
using System.Collections.Generic;

namespace MileRa
{
    public class EntityTagDefinition
    {
        public EntityTags Tag;
        public Dictionary<LabelTypes, Strings> Labels;
        public Dictionary<ImageTypes, int> Images;

        public EntityTagDefinition(Lorsalio.Server.EntityTagDefinition serverDef)
        {
            Tag = (EntityTags)serverDef.tag;
            Labels = serverDef.label.ToDictionary();
            Images = serverDef.image.ToDictionary();
        }
    }
}
