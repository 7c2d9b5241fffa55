/*
 * Keeps a UI Text filled with the localised string for identifier, formatted with values read from
 * the configured property references. The text is rebuilt once on enable, and after that only in
 * Update when the component has been marked dirty. That happens through the Identifier setter,
 * outside MakeDirty calls, or the string table's change event, which is subscribed only while
 * enabled. If the string's placeholder count differs from the number of references, an error is
 * logged and the raw string is shown.
 */
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace Lorsalio.Localisation
{
    public class LocalisedUIString : MonoBehaviour
    {
        /// <summary>
        /// FormerlySerializedAs keeps values saved under the old field name when loading.
        /// </summary>
        [SerializeField, FormerlySerializedAs("m_identifier")]
        [HashEnum(typeof(Strings))]
        Strings identifier;

        public Strings Identifier
        {
            get { return identifier; }
            set
            {
                identifier = value;
                MakeDirty();
            }
        }

        [SerializeField]
        List<PropertyReference> sourceArguments = new List<PropertyReference>();

        Text target;

        /// <summary>
        /// Several changes within one frame cause only one rebuild, in the next Update.
        /// </summary>
        bool dirty = false;

        public void MakeDirty()
        {
            dirty = true;
        }

        void OnEnable()
        {
            // The Text is fetched on each enable; without one, UpdateString does nothing.
            target = GetComponent<Text>();
            UpdateString();

            StringTable.StringsTableHandlers += MakeDirty;
        }
        void OnDisable()
        {
            // Unsubscribing here stops a disabled component from staying registered as a string
            // table handler.
            StringTable.StringsTableHandlers -= MakeDirty;
        }

        void Update()
        {
            if (dirty)
            {
                UpdateString();
                dirty = false;
            }
        }

        void UpdateString()
        {
            if(target != null)
            {
                var originalString = StringTable.GetString(identifier);
                
                int stringArgsCount = StringUtils.GetStringArgsUniqueCount(originalString);
                int sourceArgsCount = sourceArguments.Count;

                // Formatting runs only when there is at least one reference and the counts match.
                // With no references and no placeholders, the else branch shows the raw string and
                // logs nothing.
                if (sourceArguments.Count > 0 && stringArgsCount == sourceArgsCount)
                {
                    var args = new List<object>();
                    foreach (var reference in sourceArguments)
                    {
                        // Values are read only at rebuild time, so a changed source shows up only
                        // after the next MakeDirty.
                        var data = reference.Get();
                        args.Add(data);
                    }

                    target.text = string.Format(originalString, args.ToArray());
                }
                else
                {
                    if(stringArgsCount != sourceArgsCount)
                    {
                        var path = ObjectUtils.GetGameObjectPath(gameObject);
                        var logError = string.Format("The LocalisedUIString '{0}' on GameObject '{1}' expects [{2}] arguments, but only [{3}] has been entered", identifier.ToString(), path, stringArgsCount,  sourceArgsCount);
                        HLOutput.LogError(logError);
                    }

                    target.text = originalString;
                }
            }
        }
    }
}
