using UnityEngine;

namespace Lorsalio.UI
{
	/// <summary>
	/// A component to be attached to a page that handles its parameters
	/// </summary>
	public abstract class GuiPageParameterComponent : MonoBehaviour
	{
		/// <summary>
		/// Null until a subclass assigns m_pageParameters; subclasses may override the getter.
		/// </summary>
		public virtual GuiPageParameters PageParameters
		{
			get
			{
				return m_pageParameters;
			}
		}

		protected GuiPageParameters m_pageParameters;
	}
}
