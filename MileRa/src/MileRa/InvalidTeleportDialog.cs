/*
 * Explains a refused teleport. The parameters carry the server's validation response, and OnShow
 * binds its list of reasons and picks the rune resource that matches the teleport type. OnHide
 * clears both bindables.
 */
using System;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using MileRa;
using UnityEngine;
using System.Collections.Generic;

namespace MileRa
{
	[Serializable]
	public class InvalidTeleportDialogParameters: GuiPageParameters
	{
		public ValidateTeleportResponse response;

		public InvalidTeleportDialogParameters(ValidateTeleportResponse validationResponse)
		{
			response = validationResponse;
		}
	}

	public class InvalidTeleportDialog : GuiPageContent
	{
		public Bindable<List<ValidationReason>> ValidationList = new Bindable<List<ValidationReason>>();
		public Bindable<ResourceAmount> Rune = new Bindable<ResourceAmount>();
		
		public override void OnShow(GuiPageParameters parameters)
		{
			var dialogParameters = parameters as InvalidTeleportDialogParameters;
			if (dialogParameters != null)
			{
				// The response's teleport type is cast to Teleports; any type other than the three
				// listed leaves Rune as it was, which is null after an earlier hide.
				switch ((Teleports)dialogParameters.response.teleportType)
				{
					case Teleports.AllianceTeleport:
						Rune.Value = new ResourceAmount(MileRa.Resources.AllianceTeleportRune, 0, 0, 0);
						break;
					case Teleports.AdvancedTeleport:
						Rune.Value = new ResourceAmount(MileRa.Resources.AdvancedTeleportRune, 0, 0, 0);
						break;
					case Teleports.MonumentTeleport:
						Rune.Value = new ResourceAmount(MileRa.Resources.MonumentTeleportRune, 0, 0, 0);
						break;
				}
				// The list is bound as received from the response.
				ValidationList.Value = dialogParameters.response.validationList;
			}
		}
		
		public override void OnHide(GuiPageParameters parameters)
		{
			ValidationList.Value = null;
			Rune.Value = null;
		}
	}
}
