using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Lorsalio.UI
{
	/// <summary>
	/// Represents a view for the global spinner, and updates state based off of the global spinner
	/// </summary>
	public class GlobalSpinnerView : MonoBehaviour
	{
		// Bound data
		public readonly Bindable<bool> SpinnerIsActive = new Bindable<bool>();
		

		
		public void OnEnable()
		{
			GlobalSpinner._onGlobalSpinnerStateChange += OnSpinnerActiveStateChange;
			// Takes the current state on enable, because change events missed while disabled are
			// not replayed.
			SpinnerIsActive.Value = MonoSingleton<GlobalSpinner>.Instance.SpinnerGroup.activeSelf;
		}
		
		public void OnDisable()
		{
			GlobalSpinner._onGlobalSpinnerStateChange -= OnSpinnerActiveStateChange;
		}
		
		private void OnSpinnerActiveStateChange(bool active)
		{
			SpinnerIsActive.Value = active;
		}
	}
}
