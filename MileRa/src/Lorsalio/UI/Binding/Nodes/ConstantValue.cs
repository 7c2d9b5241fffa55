/*
 * Node holding an int, float, bool and string set in the inspector and publishing each on its own
 * output, plus one output that is always null; each property setter stores the new value and then
 * calls Refresh, so the outputs follow at once.
 */
namespace Lorsalio.UI.Binding.Nodes
{
	using UnityEngine;

	/// <summary>
	/// Legacy constant value node.
	/// </summary>
	[AddComponentMenu("")]
	[AddNodeMenu("Constants/Constant Value (Legacy)", int.MaxValue)]
	public class ConstantValue : BinderNode
	{
        [SerializeField]
		private int intValue
        ;
        [SerializeField]
		private float floatValue;
        [SerializeField]
		private bool boolValue;
        [SerializeField]
		private string stringValue;
		[NodeOutput]
		public readonly Bindable<int> IntOutput = new Bindable<int>();
		[NodeOutput]
		public readonly Bindable<float> FloatOutput = new Bindable<float>();
		[NodeOutput]
		public readonly Bindable<bool> BoolOutput = new Bindable<bool>();
		[NodeOutput]
		public readonly Bindable<string> StringOutput = new Bindable<string>();
		[NodeOutput]
		public readonly Bindable<object> nullOutput = new Bindable<object>();

		/// <summary>
		/// Setting any of these properties pushes all five outputs again, not only the one that
		/// changed.
		/// </summary>
		public int IntValue
		{
			get { return intValue; }
			set
			{
				intValue = value;
				Refresh();
			}
		}

		public float FloatValue
		{
			get { return floatValue; }
			set
			{
				floatValue = value;
				Refresh();
			}
		}

		public bool BoolValue
		{
			get { return boolValue; }
			set
			{
				boolValue = value;
				Refresh();
			}
		}

		public string StringValue
		{
			get { return stringValue; }
			set
			{
				stringValue = value;
				Refresh();
			}
		}

		public override void Refresh()
		{
			IntOutput.Value = intValue;
			FloatOutput.Value = floatValue;
			BoolOutput.Value = boolValue;
			StringOutput.Value = stringValue;
			// Written on every refresh so that this output always carries null.
			nullOutput.Value = null;
		}

		/// <summary>
		/// The node has no inputs, so there are no bind references to register.
		/// </summary>
		protected override void SetUpBindReferenceFields() { }
	}
}
