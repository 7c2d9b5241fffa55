using System;
using UnityEngine;

namespace Lorsalio.UI
{
	/// <summary>
	/// A reference for an element captured on a component
	/// </summary>
	[Serializable]
	public class NamedReference
	{
		/// <summary>
		/// A plain serialized name-to-object pair; nothing here checks that names are unique.
		/// </summary>
		public string m_referenceName;
		public GameObject m_referenceValue;
	}
}
