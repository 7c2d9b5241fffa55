/*
 * Keeps a bindable front-or-back flag for a research tree slot. The flag resets to front each time
 * the object is enabled, and the two flip callbacks set it explicitly.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa {
    public class ResearchTreeSlot : MonoBehaviour {
        public readonly Bindable<bool> IsFrontFacing = new Bindable<bool>();

        void OnEnable () {
            IsFrontFacing.Value = true;
        }

        public void OnFlipToFront () {
            IsFrontFacing.Value = true;
        }

        public void OnFlipToBack () {
            IsFrontFacing.Value = false;
        }

    }
}
