/*
 * Displays one effect definition. Refresh first clears the inherited and subject bindings. It then
 * copies the effect's fields into bindables and formats its value. Finally it calls the static
 * PopulateEffectLabels, which fills the subject's labels and images from whichever game definition
 * the effect targets. PopulateEffectLabels is public and static, so other views can fill their own
 * dictionaries the same way. FormatEffectValue reads Delta.Value and Item, so it must run after
 * Delta has been assigned.
 */
using System;
using Lorsalio ;
using Lorsalio.UI ;
using UnityEngine ;
using Lorsalio.UI.Binding ;
using Lorsalio.Utils ;

namespace MileRa
{
    public class EffectView : ItemView<EffectDefinition>
    {
        /// <summary>
        /// When set, total-style setting values shown by FormatEffectValue have the player's
        /// current VIP bonus for that setting subtracted.
        /// </summary>
        [SerializeField] private bool subtractVipBonus = false ;

        public readonly Bindable<EffectTypes> EffectType = new Bindable<EffectTypes>() ;
        public readonly Bindable<int> Delta = new Bindable<int>() ;

        /// <summary>
        /// Subject bindings hold the labels and images of the thing the effect acts on, kept apart
        /// from the effect's own Labels and Images.
        /// </summary>
        public readonly DictionaryWithNew<LabelTypes, Bindable<string>> SubjectLabels = new DictionaryWithNew<LabelTypes, Bindable<string>>() ;
        public readonly DictionaryWithNew<ImageTypes, BindableAsset<Sprite>> SubjectImages = new DictionaryWithNew<ImageTypes, BindableAsset<Sprite>>() ;

        public readonly Bindable<Resources> ResourceType = new Bindable<Resources>() ;
        public readonly Bindable<Entities> EntityType = new Bindable<Entities>() ;
        public readonly Bindable<Monsters> Monster = new Bindable<Monsters>() ;
        public readonly Bindable<MonsterTypes> MonsterType = new Bindable<MonsterTypes>() ;
        public readonly Bindable<GlobalSettings> SettingType = new Bindable<GlobalSettings>() ;

        public readonly Bindable<string> FormattedValue = new Bindable<string>() ;

        public readonly Bindable<bool> ConvertSecondsDeltaToMinutes = new Bindable<bool>() ;
        public readonly Bindable<bool> Reduced = new Bindable<bool>() ;
        public readonly Bindable<bool> HideLabel = new Bindable<bool>() ;

        public override void Refresh()
        {
            base.Refresh() ;

            // Clear
            BindingUtils.ClearValues(Images) ;
            BindingUtils.ClearValues(Labels) ;

            BindingUtils.ClearValues(SubjectLabels) ;
            BindingUtils.ClearValues(SubjectImages) ;

            // Reduced is reset before the null check, as the dictionaries are cleared above, so an
            // empty view keeps nothing from the previous item.
            Reduced.Value = false ;

            if (Item == null) { return ; }

            // Data
            Delta.Value = Item.Delta ;

            EffectType.Value = Item.Type ;

            ResourceType.Value = Item.ResourceType ;
            EntityType.Value = Item.EntityType ;
            Monster.Value = Item.Monster ;
            MonsterType.Value = Item.MonsterType ;
            SettingType.Value = Item.SettingType ;

            Reduced.Value = Item.ReducedStrength ;
            // This must stay after the Delta assignment, because FormatEffectValue starts from
            // Delta.Value.
            FormattedValue.Value = FormatEffectValue() ;

            // Images
            PopulateImages(Item.Images) ;
            BindingUtils.PopulateStrings(Labels, Item.Labels) ;

            bool forceHideLabel ;
            // The effect's own labels are populated first, so PopulateEffectLabels only copies
            // subject descriptions into Description and SubDescription where the effect left them
            // null.
            PopulateEffectLabels(Item, SubjectLabels, SubjectImages, Labels, Images, out forceHideLabel) ;

            // Only the production facility oversight duration setting turns on showing a seconds
            // delta as minutes.
            ConvertSecondsDeltaToMinutes.Value = SettingType.Value == GlobalSettings.ProductionFacilityOversightDuration ;

            HideLabel.Value = forceHideLabel ;
        }

        /// <summary>
        /// Chooses the effect's subject and fills subjectLabels and subjectImages from that
        /// subject's definition. It then copies subject descriptions and an icon into labels and
        /// images wherever those are still null. Either labels or images may be null and is then
        /// skipped, but subjectLabels and subjectImages are indexed without a null check. hideLabel
        /// is true only when the subject is a resource whose definition sets HideLabel.
        /// </summary>
        public static void PopulateEffectLabels(EffectDefinition item, 
            DictionaryWithNew<LabelTypes, Bindable<string>> subjectLabels, 
            DictionaryWithNew<ImageTypes, BindableAsset<Sprite>> subjectImages,
            DictionaryWithNew<LabelTypes, Bindable<string>> labels, 
            DictionaryWithNew<ImageTypes, BindableAsset<Sprite>> images, 
            out bool hideLabel)
        {
            int defaultCRC = CRCUtils.DefaultSprite ;

            hideLabel = false ;

            if (item == null) { return ; }

            // Only one subject source is used because of the else-if chain. An effect with no type
            // comes first and gets just the default icon. After that the order is resource,
            // entity, monster, monster type and setting, and each is taken only if it is set and
            // present in its definition table.
            if (item.Type == EffectTypes.NoEffectType) {
                subjectImages[ImageTypes.Icon].Value = BundleRegistry.LoadAsset<Sprite>(defaultCRC) ;
            }

            else if (item.ResourceType != Resources.Nothing && GameDefinitions.Resources.ContainsKey(item.ResourceType)) {
                ResourceDefinition resource = GameDefinitions.Resources[item.ResourceType] ;
                BindingUtils.PopulateStrings(subjectLabels, resource.Label) ;
                // Any image CRC with no sprite asset is swapped for the default sprite's CRC, so a
                // missing asset shows the default sprite instead of an empty image.
                BindingUtils.PopulateCRCs(subjectImages, resource.Images, (int crc) => { 
                    return BundleRegistry.AssetExists<Sprite>(crc) ? crc : defaultCRC ; 
                }) ;
                hideLabel = resource.HideLabel ;
            }

            else if (item.EntityType != Entities.None && GameDefinitions.Entities.ContainsKey(item.EntityType)) {
                BindingUtils.PopulateStrings(subjectLabels, GameDefinitions.Entities[item.EntityType].Labels) ;
                BindingUtils.PopulateCRCs(subjectImages, GameDefinitions.Entities[item.EntityType].Images, (int crc) => {
                    return BundleRegistry.AssetExists<Sprite>(crc) ? crc : defaultCRC ;
                }) ;
            }

            else if (item.Monster != Monsters.None && GameDefinitions.Monsters.ContainsKey(item.Monster)) {
                BindingUtils.PopulateStrings(subjectLabels, GameDefinitions.Monsters[item.Monster].labels) ;
                BindingUtils.PopulateCRCs(subjectImages, GameDefinitions.Monsters[item.Monster].images, (int crc) => { 
                    return BundleRegistry.AssetExists<Sprite>(crc) ? crc : defaultCRC ; 
                }) ;

                // A monster with no icon of its own falls back to its race image.
                if (subjectImages[ImageTypes.Icon].Value == null) {
                    subjectImages[ImageTypes.Icon].Value = subjectImages[ImageTypes.Race].Value ;
                }
            }

            else if (item.MonsterType != MonsterTypes.None && GameDefinitions.MonsterTypes.ContainsKey(item.MonsterType)) {
                BindingUtils.PopulateStrings(subjectLabels, GameDefinitions.MonsterTypes[item.MonsterType].Labels) ;
                BindingUtils.PopulateCRCs(subjectImages, GameDefinitions.MonsterTypes[item.MonsterType].Images, (int crc) => { 
                    return BundleRegistry.AssetExists<Sprite>(crc) ? crc : defaultCRC ; 
                }) ;

                // Monster types fall back to the race image for both the icon and the main image.
                if (subjectImages[ImageTypes.Icon].Value == null) {
                    subjectImages[ImageTypes.Icon].Value = subjectImages[ImageTypes.Race].Value ;
                }

                if (subjectImages[ImageTypes.Main].Value == null) {
                    subjectImages[ImageTypes.Main].Value = subjectImages[ImageTypes.Race].Value ;
                }
            }

            else if (item.SettingType != GlobalSettings.None && GameDefinitions.AllGlobalSettingDefinitions.ContainsKey(item.SettingType)) {
                var labelStrings = GameDefinitions.AllGlobalSettingDefinitions[item.SettingType].Labels ;
                BindingUtils.PopulateStrings(subjectLabels, labelStrings) ;
                BindingUtils.PopulateCRCs(subjectImages, GameDefinitions.AllGlobalSettingDefinitions[item.SettingType].Images, (int crc) => { 
                    return BundleRegistry.AssetExists<Sprite>(crc) ? crc : defaultCRC ; 
                }) ;
            }

            if (labels != null) {
                // Subject descriptions only fill gaps; a description the effect supplies itself is
                // kept.
                if (labels[LabelTypes.Description].Value == null && subjectLabels[LabelTypes.Description].Value != null) {
                    labels[LabelTypes.Description].Value = subjectLabels[LabelTypes.Description].Value ;
                }

                if (labels[LabelTypes.SubDescription].Value == null && subjectLabels[LabelTypes.SubDescription].Value != null) {
                    labels[LabelTypes.SubDescription].Value = subjectLabels[LabelTypes.SubDescription].Value ;
                }
            }

            // An icon already set from the effect's own images is left alone. Otherwise the later
            // assignments overwrite the earlier ones, so the priority is a non-null subject Icon,
            // then subject Main, then the default sprite.
            if (images != null && images[ImageTypes.Icon].Value == null) {
                images[ImageTypes.Icon].Value = BundleRegistry.LoadAsset<Sprite>(CRCUtils.DefaultSprite) ;

                if (subjectImages[ImageTypes.Main].Value != null) { images[ImageTypes.Icon].Value = subjectImages[ImageTypes.Main].Value ; }
                if (subjectImages[ImageTypes.Icon].Value != null) { images[ImageTypes.Icon].Value = subjectImages[ImageTypes.Icon].Value ; }
            }
        }

        /// <summary>
        /// Builds the text for the effect's value. With no setting, Delta is shown as a number
        /// change. A setting whose value type is NoValue gives empty text. For DurationTotal or
        /// NumberTotal the current setting value is added and the sum is shown as a total rather
        /// than a delta. Example: Delta 5 on a NumberTotal setting currently at 20 shows 25, or 22
        /// when subtractVipBonus is on and the VIP bonus is 3.
        /// </summary>
        private string FormatEffectValue(bool asDelta = true)
        {
            int value = Delta.Value ;

            // Just get the sum of the effect with any previous effect
            if (Item.SettingType != 0) {
                // This branch runs only when SettingType is not the enum's zero value, which the
                // code treats as having no setting.
                if (GameDefinitions.AllGlobalSettingDefinitions[Item.SettingType].ValueType == ValueTypes.NoValue) {
                    return string.Empty ;
                }
                else if (GameDefinitions.AllGlobalSettingDefinitions[Item.SettingType].ValueType == ValueTypes.DurationTotal ||
                    GameDefinitions.AllGlobalSettingDefinitions[Item.SettingType].ValueType == ValueTypes.NumberTotal)
                {
                    value += GameDefinitions.GlobalSettingAsInt(Item.SettingType);

                    if (subtractVipBonus) {
                        value -= VipState.GetCurrentVIPBonus(Item.SettingType) ;
                    }

                    asDelta = false ;
                }
                // otherwise we'll show the change from before to after
            }

            // Other setting value types keep asDelta true, so they show the change rather than a
            // total. With no setting, the value is formatted as a plain Number.
            return TextFormatting.FormatValue(value, Item.SettingType == 0 ? ValueTypes.Number : GameDefinitions.AllGlobalSettingDefinitions[Item.SettingType].ValueType, asDelta) ;
        }
    }
}
