using System.Collections.Generic;
using Lorsalio;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Because we have a lot of copy pasta, with some minor changes in behaviour in different dialogs sometimes.
    /// </summary>
    public class DialogUtilities
    {
        /// <summary>
        /// Populate the set of App owned images with those from the Game
        /// </summary>
        public static void PopulateImages( Dictionary<ImageTypes, int> inImages, DictionaryWithNew<ImageTypes, BindableAsset<Sprite>> outImages ) {
            var defaultSprite = CRCUtils.DefaultSprite;
            foreach ( var imageType in EnumCache.ImageTypesValues ) {

                int imageCrc;
                // Image types missing from the input are skipped and keep their current sprite.
                if ( !inImages.TryGetValue( imageType, out imageCrc ) ) continue;

                var bindableSprite = outImages[ imageType ];

                // Reloads only when there is no sprite yet or its CRC has changed, which avoids
                // reloading sprites that have not changed.
                if (bindableSprite.Value == null || bindableSprite.GetCRC() != imageCrc) {
                    outImages[ imageType ].SetCRC( imageCrc, defaultSprite );
                }
            }
        }
    }
}
