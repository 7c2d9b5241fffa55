/*
 * Extension methods that turn the server's typed lists of stats, flags, images, sound effects,
 * labels and colours into dictionaries keyed by client enums, plus a label-to-text lookup. The
 * enum dictionaries use the matching EnumComparers comparer and are sized to the list count. Each
 * method writes through the indexer, so a type that appears twice in a list keeps its last value
 * instead of throwing.
 */
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.Utils;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa
{
    public static class DefinitionExtensions
    {
        public static Dictionary<Stats, float> ToDictionary(this List<Stat> stats)
        {
            var results = new Dictionary<Stats, float>(stats.Count, EnumComparers.StatsComparer);
            for (var i = 0; i < stats.Count; i++)
            {
                // The indexer assignment means a repeated stat type overwrites the earlier value.
                results[(Stats)stats[i].type] = stats[i].value;
            }
            return results;
        }
        
        public static Dictionary<FlagTypes, bool> ToDictionary(this List<Flag> flags)
        {
            var results = new Dictionary<FlagTypes, bool>(flags.Count, EnumComparers.FlagTypesComparer);
            for (var i = 0; i < flags.Count; i++)
            {
                results[(FlagTypes)flags[i].type] = flags[i].value;
            }
            return results;
        }

        public static Dictionary<ImageTypes, int> ToDictionary(this List<Image> images)
        {
            var results = new Dictionary<ImageTypes, int>(images.Count, EnumComparers.ImageTypesComparer);
            for (var i = 0; i < images.Count; i++)
            {
                results[(ImageTypes)images[i].type] = images[i].crc;
            }
            return results;
        }
        
        public static Dictionary<SfxTypes, int> ToDictionary(this List<Sfx> sfx)
        {
            var results = new Dictionary<SfxTypes, int>(sfx.Count, EnumComparers.SfxTypesComparer);
            for (var i = 0; i < sfx.Count; i++)
            {
                results[(SfxTypes)sfx[i].type] = sfx[i].crc;
            }
            return results;
        }

        /// <summary>
        /// A generic label conversion for any IDictionary with a parameterless constructor. Keys
        /// and values are stored boxed, and the caller's dictionary type decides the comparer.
        /// </summary>
        public static T ToDictionary<T>(this List<Label> labels) where T : IDictionary, new()
        {
            var results = new T();
            for (var i = 0; i < labels.Count; i++)
            {
                results[(LabelTypes) labels[i].type] = (Strings)labels[i].id;
            }
            return results;
        }

        public static Dictionary<ColourTypes, UnityEngine.Color> ToDictionary(this List<Lorsalio.Server.Colour> colourMap, DictionaryWithDefault<SkillColourStates, ColourTypeDefinition> colourTypes)
        {
            var results = new Dictionary<ColourTypes, UnityEngine.Color>(colourMap.Count,  EnumComparers.ColourTypesComparer);
            for (var i = 0; i < colourMap.Count; i++)
            {
                // Each entry's crc field is cast to a skill colour state and resolved through
                // colourTypes. The resulting Color is stored under the entry's colour type.
                var colourTypeDef = colourTypes[(SkillColourStates) colourMap[i].crc];
                results[(ColourTypes) colourMap[i].type] = colourTypeDef.color;
            }
            return results;
        }
        
        /// <summary>
        /// The label conversion used by the definition classes, with the LabelTypes comparer.
        /// </summary>
        public static Dictionary<LabelTypes, Strings> ToDictionary(this List<Label> labels)
        {
            var results = new Dictionary<LabelTypes, Strings>(labels.Count, EnumComparers.LabelTypesComparer);
            for (var i = 0; i < labels.Count; i++)
            {
                results[(LabelTypes)labels[i].type] = (Strings)labels[i].id;
            }
            return results;
        }

        public static string GetString(this Dictionary<LabelTypes, Strings> dict, LabelTypes label)
        {
            // Passes Strings.MENU_ERROR as the fallback ID for a missing label before the string
            // table lookup.
            return StringTable.GetString(dict.TryGetWithDefault(label, Strings.MENU_ERROR));
        }
        
        /// <summary>
        /// A general list-to-dictionary conversion where the callers supply the key and value
        /// selectors. It uses the default key comparer, and repeated keys keep the last item's
        /// value.
        /// </summary>
        public static Dictionary<TId, TDict> ToDictionary<TId, TList, TDict>(this List<TList> list, System.Func<TList, TId> idFunc, System.Func<TList, TDict> dataFunc)
        {
            var results = new Dictionary<TId, TDict>(list.Count);
            for (var i = 0; i < list.Count; i++)
            {
                var item = list[i];
                results[idFunc.Invoke(item)] = dataFunc.Invoke(item);
            }
            return results;
        }
    }
}
