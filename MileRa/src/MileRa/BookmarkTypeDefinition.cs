/*
 * Holds a bookmark type's localised labels and images, each converted from the server's lists into
 * dictionaries keyed by enum.
 */
using System.Collections.Generic;
using Lorsalio.Localisation;

namespace MileRa
{
    public class BookmarkTypeDefinition
    {
        public readonly Dictionary<LabelTypes, Strings> Labels;
        public readonly Dictionary<ImageTypes, int>     Images;
        
        public BookmarkTypeDefinition(Lorsalio.Server.BookmarkDefinition bookmarkDef)
        {
            Labels = bookmarkDef.label.ToDictionary();
            Images = bookmarkDef.image.ToDictionary();
        }
    }
}
