/*
 * Looks up a localised template by enum identifier, fills it with five bound arguments and writes
 * the result to Target. A change on any argument reformats the string.
 */
namespace Lorsalio.UI.Binding {
    using System;
    using System.Collections.Generic;
    using Lorsalio.Localisation;
    using UnityEngine;
    using Utils;

    [AddComponentMenu("Lorsalio UI/Binding/Binder String Format (Simple)")]
    public class SimpleStringFormatBinder : BinderOutput {


        public override bool ShowInNodeEditor => false;

        [SerializeField]
        [HashEnum(typeof(MileRa.Strings))]
        private MileRa.Strings identifier = MileRa.Strings.NONE;

        public BindReference arg0 = new BindReference();
        public BindReference arg1 = new BindReference();
        public BindReference arg2 = new BindReference();
        public BindReference arg3 = new BindReference();
        public BindReference arg4 = new BindReference();



        /// <summary>
        /// Reused buffer; Refresh overwrites all five slots on each call, so no stale value carries
        /// over.
        /// </summary>
        private object[] argArray = new object[5];

        public override void Refresh() {
            // Source is not consulted here, so the string is produced even when no argument is
            // set.
            if (Target != null && enabled) {
                argArray[0] = arg0.GetValue();
                argArray[1] = arg1.GetValue();
                argArray[2] = arg2.GetValue();
                argArray[3] = arg3.GetValue();
                argArray[4] = arg4.GetValue();

                // For example, template "{0} of {1}" with arg0 = 3 and arg1 = 10 gives "3 of 10";
                // unused arguments are ignored, and a placeholder above {4} makes string.Format
                // throw.
                var localised = string.Format(StringTable.GetString(identifier), argArray);
                Target.SetValue(localised);
            }
        }

        protected override void SetUpBindReferenceFields() {
            // Source is left out of the list, so only the five arguments drive Refresh.
            bindReferences = new List<BindReference> { arg0, arg1, arg2, arg3, arg4 };
        }
    }

}
