/*
 * Lets a new player pick a hero avatar and then requests initial data from the server. The
 * highlight starts on the Default avatar, which Refresh never treats as valid, so the player must
 * pick another avatar before RequestPlayerCreation sends anything. Every highlight change reruns
 * Refresh, which rebuilds the selectable list, recomputes InputValid and updates each child view's
 * highlight. RequestingInitialData is true from the send until the ack callback runs.
 */
using System;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Websocket;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa
{
	public class InitialPlayerInfoPage : GuiPageContent
	{
		public readonly Bindable<List<HeroAvatarDefinition>> Avatars = new Bindable<List<HeroAvatarDefinition>>();

		public readonly Bindable<HeroAvatarDefinition> HighlightedAvatar = new Bindable<HeroAvatarDefinition>();

		public readonly Bindable<bool> InputValid = new Bindable<bool>();

		public readonly Bindable<bool> RequestingInitialData = new Bindable<bool>();

		/// <summary>
		/// A null highlight counts as Default, so it also fails validation.
		/// </summary>
		private HeroAvatars currentlyHighlighted => (HighlightedAvatar.Value != null) ? HighlightedAvatar.Value.AvatarId : HeroAvatars.Default;

		public override void OnShow(GuiPageParameters parameters)
		{
			HighlightedAvatar.Value = GameDefinitions.HeroAvatars[HeroAvatars.Default];
			// Refresh is added as a listener on each show and removed in OnHide, so changing the
			// highlight always rebuilds the page.
			HighlightedAvatar.AddListener(Refresh);
			Refresh();
		}

		public override void OnReset(GuiPageParameters parameters)
		{
			HighlightedAvatar.Value = GameDefinitions.HeroAvatars[HeroAvatars.Default];
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			HighlightedAvatar.RemoveListener(Refresh);
		}

		public void RequestPlayerCreation()
		{
			if (InputValid.Value)
			{
				RequestInitialData(currentlyHighlighted);
			}
		}

		/// <summary>
		/// The language, definitions hash and strings hash are sent with the avatar id and local
		/// time offset; reconnect is false for a first request.
		/// </summary>
		public void RequestInitialData(HeroAvatars avatarId = HeroAvatars.Default)
		{
			RequestingInitialData.Value = true;
			Lorsalio.Server.RequestInitialData requestInitialData = new Lorsalio.Server.RequestInitialData();
			requestInitialData.language = (int)Language.GetLanguage();
			requestInitialData.reconnect = false;
			requestInitialData.definitionsHash = GameDefinitions.Hash;
			requestInitialData.stringsHash = StringTable.Hash;
			requestInitialData.avatarId = (int)avatarId;
			// The offset is whole minutes from UTC at current server time; for example, a
			// UTC+05:30 zone gives 330.
			requestInitialData.timezoneOffsetMinutes = (int)TimeZone.CurrentTimeZone.GetUtcOffset(ServerTime.CurrentTime).TotalMinutes;
			DialogSystem.Instance.SetReady(ready: false);
			GameServer4X.Send(requestInitialData, delegate(int messageId, int status)
			{
				RequestingInitialData.Value = false;
			}, true);
		}

		private void Refresh()
		{
			// The choice is valid only if it is not Default and it exists in the definitions.
			InputValid.Value = currentlyHighlighted != HeroAvatars.Default && GameDefinitions.HeroAvatars.ContainsKey(currentlyHighlighted);
			List<HeroAvatarDefinition> list = new List<HeroAvatarDefinition>(GameDefinitions.HeroAvatars.Values);
			list.Sort((HeroAvatarDefinition a, HeroAvatarDefinition b) => a.SortOrder.CompareTo(b.SortOrder));
			// Unselectable avatars are removed after sorting, so the remaining entries keep their
			// SortOrder order.
			list.RemoveAll((HeroAvatarDefinition a) => !a.CanSelect);
			Avatars.Value = list;
			UpdateHighlightedAvatar();
		}

		private void UpdateHighlightedAvatar()
		{
			HeroAvatarView[] componentsInChildren = GetComponentsInChildren<HeroAvatarView>();
			foreach (HeroAvatarView heroAvatarView in componentsInChildren)
			{
				// Each child view is compared to the highlighted definition by equality of the
				// definition objects.
				heroAvatarView.IsHighlightedAvatar.Value = heroAvatarView.Item == HighlightedAvatar.Value;
			}
		}

		private void HandleRequestCallback(int messageId, int status)
		{
			// Any nonzero status returns the menu to this page's parent page.
			if (status != 0)
			{
				MenuSystem.Instance.MoveToPage(new GuiPageData(ParentPage.Identifier));
			}
		}
	}
}
