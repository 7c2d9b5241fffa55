/*
 * Shows a player's profile with tabs for details, vassals, logs, management and statistics. OnShow
 * takes the player from PlayerPageParameters, or the local player when no parameters are given,
 * resets to the details tab and culls the player profile dialog. Vassal lists are rebuilt whenever
 * the server reports new data for the shown player, and the bookmark button follows bookmark
 * changes; both handlers are attached in OnEnable and removed in OnDisable.
 */
using UnityEngine;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio;
using MileRa;
using HLPlugin;
using Lorsalio.UI.Binding;
using Lorsalio.Server;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

/// <summary>
/// Names the player whose profile OnShow opens.
/// </summary>
[System.Serializable]
public class PlayerPageParameters : GuiPageParameters
{
	public string playerId = string.Empty;
	public PlayerPageParameters(string playerId)
	{
		this.playerId = playerId;
	}
}

[RequireComponent(typeof(PlayerView))]
public class PlayerPage : GuiPageContent
{
	[SerializeField]
	private GameObject[] pageRoots;
	[SerializeField]
	private RadioHandler radioHandler;

	/// <summary>
	/// Member order sets the pageRoots index of each tab.
	/// </summary>
	public enum PlayerPageTypes
	{
		Details,
		Vassals,
		Logs,
		Manage,
		Statistics
	}

	#region Exposed Binders

	public readonly Bindable<bool> Bookmarkable = new Bindable<bool>();
	public readonly Bindable<List<Vassal>> AllianceVassals = new Bindable<List<Vassal>>(new List<Vassal>());
	public readonly Bindable<List<Vassal>> PlayerVassals = new Bindable<List<Vassal>>(new List<Vassal>());
	public readonly Bindable<int> AllianceVassalCount = new Bindable<int>();
	public readonly Bindable<int> PlayerVassalCount = new Bindable<int>();
	/// <summary>
	/// Bookmark for the shown player, or null when none is set, in which case BookmarkPlayer does
	/// nothing.
	/// </summary>
	private BookmarkDataTypePlayer PlayerBookmark = null;

	#endregion

	#region GuiPageContent Implementations

	public override void OnShow(GuiPageParameters parameters)
	{
		// Parameters of another type do nothing, while null shows the local player.
		if (parameters != null)
		{
			PlayerPageParameters playerPar = parameters as PlayerPageParameters;
			if (playerPar != null)
			{
				ShowPlayerProfile(playerPar.playerId);
			}
		}
		else
		{
			ShowPlayerProfile(PlayerState.me.PlayerId);
		}
		DialogSystem.Instance.CullPage(GuiPageIdentifier.s_dialog_player_profile);
	}

	public override void OnReset(GuiPageParameters parameters)
	{
		OnShow(parameters);
	}

	#endregion

	#region Monobehaviour methods

	private PlayerView playerView;
	private void Awake()
	{
		playerView = GetComponent<PlayerView>();
		// Runs after playerView is fetched, so Bookmarkable starts from the view's current player.
		RefreshBookmarkBinder();
	}

	public void OnEnable()
	{
		GameServer4X._onPlayerDataUpdated += UpdatePlayerProfile;
		BookmarkState.BookmarksUpdated += RefreshBookmarkBinder;
	}

	public void OnDisable()
	{
		GameServer4X._onPlayerDataUpdated -= UpdatePlayerProfile;
		BookmarkState.BookmarksUpdated -= RefreshBookmarkBinder;
	}

	#endregion

	#region Event Handlers

	public void UpdatePlayerProfile(UpdatePlayerData playerData)
	{
		// Refreshes only when the update includes the shown player; updates about other players
		// leave the lists untouched.
		if (playerView != null && playerData.players.Exists((Lorsalio.Server.Player player) => { return player.playerId.Equals(playerView.PlayerId); }))
		{
			RefreshProfile(playerView.PlayerId);
		}
	}

	#endregion

	#region Button Handlers

	public void ShowPlayerProfile(string playerId)
	{
		SetPage(PlayerPageTypes.Details);

		// Selects the first radio option so the toggle matches the details tab.
		radioHandler.SetOn(0);
		// The view is only pointed at a new player when the id differs.
		if (!playerView.PlayerId.Equals(playerId))
		{
			playerView.SetPlayer(playerId);
		}

		RefreshBookmarkBinder();
        RefreshProfile(playerId);
	}

	public void RefreshProfile(string playerId)
	{
		MileRa.Player player = PlayerState.Players[playerId];
		// Nothing changes while the page is inactive or when PlayerState has no entry for the
		// player.
		if (gameObject.activeInHierarchy && player != null)
		{
			List<Vassal> pVassals = new List<Vassal>();
			List<Vassal> aVassals = new List<Vassal>();

			// Both the player's and the alliance's vassals are split by isPlayer, so an alliance
			// vassal with isPlayer set ends up in the player list.
			AddVassalsToCorrectList(player.Vassals, pVassals, aVassals);

			if (player.Alliance != null)
			{
				AddVassalsToCorrectList(player.Alliance.AllianceDefinition.vassals, pVassals, aVassals);
			}
			// New lists replace the bound values on every refresh, so each count equals its list
			// length.
			PlayerVassals.Value = pVassals;
			PlayerVassalCount.Value = pVassals.Count;
			AllianceVassals.Value = aVassals;
			AllianceVassalCount.Value = aVassals.Count;
		}
	}

	public void ShowDetails()
	{
		SetPage(PlayerPageTypes.Details);
	}

	public void ShowVassals()
	{
		SetPage(PlayerPageTypes.Vassals);
	}

	public void ShowLogs()
	{
		SetPage(PlayerPageTypes.Logs);
	}

	public void ShowManage()
	{
		SetPage(PlayerPageTypes.Manage);
	}

	public void ShowStatistics()
	{
		SetPage(PlayerPageTypes.Statistics);
	}

	public void StartChat()
	{
		DialogSystem.Instance.CloseCurrentPage();
		// Closes the current dialog and the chat message details dialog before switching to the
		// messenger, which searches for this player by name.
		DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_chat_message_details);
		MessengerPageParameters msgParams = new MessengerPageParameters(MessengerPageRoomSearchType.PlayerByName, playerView.PlayerName.Value);
		MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_chat_messenger, msgParams), false);
	}

	public void InviteToMyAlliance()
	{
		OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.ALLIANCE_MEMBER_INVITE_CONFIRM);
		message.AddParameter(playerView.Item.Name);

		// The invite is sent only from the confirm callback, so declining sends nothing.
		ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(message, new OptionallyLocalisedString(Strings.MENU_INVITE_PLAYER), ConfirmInviteToMyAlliance);

		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
	}

	#endregion

	#region Utility Methods

	private void AddVassalsToCorrectList(List<Vassal> allVassals, List<Vassal> playerVassals, List<Vassal> allianceVassals)
	{
		for (int vassalIndex = 0; vassalIndex < allVassals.Count; vassalIndex++)
		{
			Vassal vassal = allVassals[vassalIndex];
			if (vassal.isPlayer)
			{
				playerVassals.Add(vassal);
			}
			else
			{
				allianceVassals.Add(vassal);
			}
		}
	}

	private void ConfirmInviteToMyAlliance()
	{
		AllianceState.Instance.InvitePlayerToAlliance(playerView.Item, PlayerState.me, null, (bool success) =>
		{
			if (success)
			{
				// On success the profile dialog closes; on failure it stays open.
				DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_player_profile);
			}
		});
	}

	/// <summary>
	/// Every root except the chosen one is switched off, and the chosen root is returned.
	/// </summary>
	private GameObject SetPage(PlayerPageTypes showType)
	{
		foreach (PlayerPageTypes enumValue in System.Enum.GetValues(typeof(PlayerPageTypes)))
		{
			if (enumValue == showType)
			{
				pageRoots[(int)enumValue].SetActive(true);
			}
			else
			{
				pageRoots[(int)enumValue].SetActive(false);
			}
		}

		return pageRoots[(int)showType];
	}

	public void BookmarkPlayer()
	{
		if (PlayerBookmark != null && Bookmarkable.Value)
		{
			// Cleared before the prompt so a second tap cannot open another; RefreshBookmarkBinder
			// sets it again when bookmarks change.
			Bookmarkable.Value = false;
			BookmarkState.Instance.PromptAddBookmark(PlayerBookmark, playerView.PlayerName.Value);
		}
	}

	private void RefreshBookmarkBinder()
	{
		if (playerView == null || playerView.PlayerId.Value == null)
		{
			PlayerBookmark = null;
			Bookmarkable.Value = false;
		}
		else
		{
			PlayerBookmark = new BookmarkDataTypePlayer(playerView.PlayerId.Value);
			// Bookmarking is offered only when the player has no bookmark yet.
			Bookmarkable.Value = !BookmarkState.Instance.HasBookmark(PlayerBookmark);
		}
	}
	#endregion
}
