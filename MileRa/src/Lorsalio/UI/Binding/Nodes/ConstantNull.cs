using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes
{
    /// <summary>
    /// Constant null object, always outputs null.
    /// </summary>
    [AddComponentMenu("")]
    [AddNodeMenu("Constants/Null", int.MaxValue)]
    public class ConstantNull : BinderNode
    {
        /// <summary>
        /// Never assigned here, so it keeps its initial value, which for Bindable&lt;object&gt; is
        /// expected to be null.
        /// </summary>
        [NodeOutput]
        public readonly Bindable<object> Null = new Bindable<object>();

        protected override void SetUpBindReferenceFields() { }
    }
}
