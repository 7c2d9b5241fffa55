/*
 * Outputs whether the int input equals the number that GameDefinitions.BaseSubTypeValues gives for
 * the serialized baseSubType.
 */
using MileRa;
using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes
{

	[AddComponentMenu("")]
	[AddNodeMenu("Bases/Int Equals Base SubType", int.MaxValue)]
	public class IntEqualsBaseSubTypeValue : BinderNode 
	{
		[RestrictType(typeof(int))] [NodeInput]
		public BindReference SubTypeInt = new BindReference();
		/// <summary>
		/// Set in the inspector, defaulting to TowerInactive, and looked up again on each play-mode
		/// Refresh.
		/// </summary>
		[SerializeField] BaseSubTypes baseSubType = BaseSubTypes.TowerInactive;

		[NodeOutput]
		public readonly Bindable<bool> Output = new Bindable<bool>();
		
		public override void Refresh()
		{
			// Outside play mode nothing is computed, so Output keeps whatever value it already
			// had.
			if (Application.isPlaying)
			{
				int subTypeInt = GameDefinitions.BaseSubTypeValues[baseSubType];
				Output.Value = subTypeInt == SubTypeInt.GetValue<int>();
			}

		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new System.Collections.Generic.List<BindReference>(new[] {SubTypeInt});
		}
	}
	
}
