/*
 * Binds ConvertedMana to the nearest CardProductionView among this object's ancestors, at the end
 * of the first frame. A found view is cached, but a failed search repeats on the next access, and
 * with no such ancestor the value stays unbound.
 */
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa {
	[RequireComponent(typeof(RequirementView))]
	public class ProductionCostContext : MonoBehaviour {
		private CardProductionView parentView;
		public readonly Bindable<int> ConvertedMana = new Bindable<int>();

		public CardProductionView ParentView {
			get {
				if (parentView == null) {

					var currentItemView = transform.parent;
					// The search starts at the parent, so a CardProductionView on this same object
					// is not found. It stops at the first match or at the root.
					while (currentItemView != null && parentView == null) {
						parentView = currentItemView.GetComponent<CardProductionView>();
						currentItemView = currentItemView.parent;
					}
				}

				return parentView;
			}
		}

		IEnumerator Start() {
			yield return new WaitForEndOfFrame();

			if (ParentView != null) {
				ConvertedMana.BindTo(ParentView.ConvertedMana);
			}
			yield return null;
		}
	}
}
