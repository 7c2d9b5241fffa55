namespace Lorsalio.UI.Binding.Nodes
{
	using UnityEngine;

	/// <summary>
	/// Generic constant node, output a constant value that is set in the inspector.
	/// </summary>
	[AddComponentMenu("")]
	public abstract class Constant<T> : BinderNode
	{
        [SerializeField]
		private T value;
		[NodeOutput]
		public readonly Bindable<T> Output = new Bindable<T>();

        /// <summary>
        /// Assigning through Value refreshes the output at once; writing the serialized field
        /// directly waits for the next Refresh.
        /// </summary>
        public T Value
		{
			get { return value; }
			set
			{
				this.value = value;
				Refresh();
			}
		}

		public override void Refresh() { Output.Value = value; }

		protected override void SetUpBindReferenceFields() { }
	}
}
