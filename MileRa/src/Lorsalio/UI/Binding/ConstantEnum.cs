/*
 * Outputs a fixed enum value set in the inspector: Awake resolves the stored assembly-qualified
 * type name once, and Refresh boxes the stored integer as that enum type.
 */
using System;
using UnityEngine;

namespace Lorsalio.UI.Binding
{
	/// <summary>
	/// Constant enum, always outputs the value placed in the inspector.
	/// </summary>
	[AddNodeMenu("Constants/Enum", int.MaxValue)]
	public class ConstantEnum : BinderNode
	{
        [SerializeField]
		private int enumValue;
        [SerializeField]
		private string assemblyQualifiedTypeName;
        private Type enumType;
		[NodeOutput]
		public readonly Bindable<Enum> Output = new Bindable<Enum>();

		public override void Refresh()
		{
			// If the type name was empty or did not resolve, the output is null instead.
			Output.Value = enumType == null ? null : (Enum)Enum.ToObject(enumType, enumValue);
		}

		protected override void Awake()
		{
			base.Awake();
			if (string.IsNullOrEmpty(assemblyQualifiedTypeName))
				enumType = null;
			else
				enumType = Type.GetType(assemblyQualifiedTypeName);
		}

		protected override void SetUpBindReferenceFields() { }
	}
}
