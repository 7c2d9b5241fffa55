/*
 * Lists every resource definition as a shield option. The list is filled on first show, and each
 * later show only re-notifies the bindings.
 */
using UnityEngine;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
	public abstract class EntrenchmentShieldParameters : GuiPageParameters
	{
		public System.Action onUsedCallback;
	}

	public class EntrenchmentShieldDialog : GuiPageContent
	{
		public readonly Bindable<List<ResourceDefinition>> Shields = new Bindable<List<ResourceDefinition>>();

		public override void OnShow(GuiPageParameters parameters)
		{
			base.OnShow(parameters);
			Refresh();
		}

		public void Refresh()
		{
			// The list is built once and kept across shows; later calls only raise the change
			// notification.
			if (Shields.Value == null)
			{
				Shields.Value = new List<ResourceDefinition>();

				foreach (var item in GameDefinitions.Resources.Values)
				{
					Shields.Value.Add(item);
				}
			}

			Shields.MarkChanged();
		}

	}
}
