#pragma warning disable 0618
using UnityEngine;

namespace Lorsalio.UI
{
	/// <summary>
	/// A generic type for Pages that have multiple ways of displaying content
	/// </summary>
	public abstract class GuiPageContent : MonoBehaviour
	{
		GuiPage parentPage;
		public GuiPage ParentPage
		{
			get
			{
				// Cached on first read. The lookup runs again on every access while it finds no
				// GuiPage in the parents, so content placed outside a page keeps searching.
				parentPage = parentPage ?? GetComponentInParent<GuiPage>();
				return parentPage;
			}
		}

		/// <summary>
		/// Called when the related page is revealed for the first time
		/// </summary>
		public virtual void OnShow(GuiPageParameters parameters)
		{

		}

		/// <summary>
		/// Called when the related page is pushed behind another page, or when fully hidden
		/// </summary>
		public virtual void OnHide(GuiPageParameters parameters)
		{

		}

		/// <summary>
		/// Resets the state of any internal components on the page
		/// </summary>
		public virtual void OnReset(GuiPageParameters parameters)
		{

		}

	}

}
