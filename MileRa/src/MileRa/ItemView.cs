/*
 * Base for views that display one bound item. While the view is enabled, any change to ItemBinding
 * reruns Refresh, which subclasses extend to fill the label, flag, stat and image bindables; the
 * base only sets ValidItemSet. PopulateImages turns sprite CRCs into sprites through an optional
 * cache whose hooks subclasses override. A view with a cache clears it when the bundle registry
 * signals.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.Utils;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public abstract class ItemViewBase : MonoBehaviour
    {
        /// <summary>
        /// Lets non-generic code learn the item type a view displays.
        /// </summary>
        public virtual Type ItemType { get; set; }
    }

    public abstract class ItemView<T> : ItemViewBase
    {
        public readonly Bindable<T> ItemBinding = new Bindable<T>();

        public readonly DictionaryWithNew<LabelTypes, Bindable<string>> Labels = new DictionaryWithNew<LabelTypes, Bindable<string>>(EnumComparers.LabelTypesComparer);
        public readonly DictionaryWithNew<FlagTypes, Bindable<bool>> Flags = new DictionaryWithNew<FlagTypes, Bindable<bool>>(EnumComparers.FlagTypesComparer);
        public readonly DictionaryWithNew<Stats, Bindable<float>> Stats = new DictionaryWithNew<Stats, Bindable<float>>(EnumComparers.StatsComparer);
        public readonly DictionaryWithNew<ImageTypes, BindableAsset<Sprite>> Images = new DictionaryWithNew<ImageTypes, BindableAsset<Sprite>>(EnumComparers.ImageTypesComparer);

        public readonly Bindable<bool> ValidItemSet = new Bindable<bool>();

        public override Type ItemType => typeof(T);

        public virtual T Item
        {
            get
            {
                return ItemBinding.Value;
            }
            set
            {
                ItemBinding.Value = value;
            }
        }

        protected virtual void Awake()
        {
            // HasCache must give the same answer here and in OnDestroy, or the clear-cache handler
            // stays subscribed.
            if (HasCache())
            {
                BundleRegistry._onClearCache += ClearCache;
            }
        }

        protected virtual void OnDestroy()
        {
            if (HasCache())
            {
                BundleRegistry._onClearCache -= ClearCache;
            }
        }

        public virtual void Refresh()
        {
            this.ValidItemSet.Value = Item != null;
        }

        protected virtual void OnEnable()
        {
            // Listening starts before the immediate Refresh, so an item assigned while the view
            // was disabled is shown on enable.
            ItemBinding.AddListener(Refresh);
            this.Refresh();
        }

        protected virtual void OnDisable()
        {
            ItemBinding.RemoveListener(Refresh);
        }

        public virtual void RunActivation() { }

        protected virtual void PopulateImages(Dictionary<ImageTypes, int> images, Dictionary<ImageTypes, int> overrideImages)
        {
            int defaultSprite = CRCUtils.DefaultSprite;

            foreach (ImageTypes imageType in EnumCache.ImageTypesValues)
            {
                // An override image wins over the base image, and types found in neither keep
                // their current sprite. For example, overrides {A:5} and images {A:7, B:9} bind A
                // to 5 and B to 9.
                if (!overrideImages.TryGetValue(imageType, out int crc) && !images.TryGetValue(imageType, out crc))
                {
                    continue;
                }

                BindableAsset<Sprite> image = Images[imageType];
                // Skips reloading when the bound sprite already has this CRC.
                if (!image.IsNull() && image.GetCRC() == crc)
                {
                    continue;
                }

                if (HasCache())
                {
                    Sprite cachedImage = GetCachedImage(crc);
                    if (cachedImage != null)
                    {
                        Images[imageType].Value = cachedImage;
                    }
                    else
                    {
                        // On a cache miss the sprite is set from its CRC and the result is stored
                        // in the cache under that CRC.
                        Images[imageType].SetCRC(crc, defaultSprite);
                        AddCachedImage(crc, Images[imageType].Value);
                    }
                }
                else
                {
                    Images[imageType].SetCRC(crc, defaultSprite);
                }
            }
        }

        /// <summary>
        /// Same loading as the overload above, but only for the types present in images, with no
        /// override map.
        /// </summary>
        protected virtual void PopulateImages(Dictionary<ImageTypes, int> images)
        {
            int defaultSprite = CRCUtils.DefaultSprite;

            foreach (KeyValuePair<ImageTypes, int> kvp in images)
            {
                int crc = kvp.Value;
                ImageTypes imageType = kvp.Key;

                BindableAsset<Sprite> image = Images[imageType];
                if (!image.IsNull() && image.GetCRC() == crc)
                {
                    continue;
                }

                if (HasCache())
                {
                    Sprite cachedImage = GetCachedImage(crc);
                    if (cachedImage != null)
                    {
                        Images[imageType].Value = cachedImage;
                    }
                    else
                    {
                        Images[imageType].SetCRC(crc, defaultSprite);
                        AddCachedImage(crc, Images[imageType].Value);
                    }
                }
                else
                {
                    Images[imageType].SetCRC(crc, defaultSprite);
                }
            }
        }

        /// <summary>
        /// The four cache hooks default to no cache; a subclass enables caching by overriding
        /// HasCache and supplying the lookup, store and clear.
        /// </summary>
        protected virtual Sprite GetCachedImage(int crc)
        {
            return null;
        }

        protected virtual void AddCachedImage(int crc, Sprite image)
        {
        }

        protected virtual bool HasCache()
        {
            return false;
        }

        protected virtual void ClearCache()
        {
        }

        protected virtual void PopulateLabels(Dictionary<LabelTypes, Strings> strings)
        {
            // Fills the Labels bindables from the given strings, with Strings.NONE as the default.
            BindingUtils.PopulateStringsWithDefault(Labels, strings, Strings.NONE);
        }
    }
}
