/*
 * Turns a chat message into bindable display values: text, player name, timestamps, a one-line
 * inline form, whether it holds a bookmark, and its save state. Refresh rebuilds all of them from
 * the item and runs again whenever the message raises its changed event. While the view is enabled
 * it also listens for saved-id updates from ChatState and then recomputes only the save flags. For
 * user messages it prefers a translation when the client language differs from the message's
 * original language, and ToggleTranslated later swaps between the two texts.
 */
using Candlelight.UI;
using Lorsalio.ChatServer;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using Lorsalio.Utils;
using UnityEngine;
using MileRa;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

/// <summary>
/// In-game representation of a chat message.  
/// </summary>
public class ChatMessageView : ItemView<MileRa.ChatMessage>
{

    /// <summary>
    /// Kept for FormatInlineMessageContent, which shows the bookmark name in place of the message
    /// text.
    /// </summary>
    private ChatBookmark attachedBookmark;

    public readonly Bindable<string> ChatText = new Bindable<string>();
    public readonly Bindable<string> ChatMessagePlayerName = new Bindable<string>();
    public readonly Bindable<string> ChatMessageTimeStamp = new Bindable<string>();
    public readonly Bindable<DateTime> ChatMessageTime = new Bindable<DateTime>();
    public readonly Bindable<string> InlineChatText = new Bindable<string>();
    public readonly Bindable<bool> HasTranslation = new Bindable<bool>();
    public readonly Bindable<bool> ShowingOriginalTranslation = new Bindable<bool>();
    public readonly Bindable<bool> IsSystemMessage = new Bindable<bool>();
    public readonly Bindable<string> PlayerId = new Bindable<string>();
    public readonly Bindable<bool> ContainsBookmark = new Bindable<bool>();

    public readonly Bindable<bool> CanSave = new Bindable<bool>(false);
    public readonly Bindable<bool> IsSavedMessage = new Bindable<bool>(false);

    #region Events and base triggers

    public override MileRa.ChatMessage Item
    {
        get => base.Item; set
        {
            // Detaching from the old message stops a recycled view from refreshing for it.
            if (Item != null)
            {
                Item._onChanged -= Refresh;
            }

            base.Item = value;

            if (Item != null)
            {
                Item._onChanged += Refresh;
            }
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // This is a static event, so it must be removed in OnDisable or disabled views would keep
        // updating.
        ChatState._onSavedMessageIdsUpdated += RefreshSaveBindings;
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        ChatState._onSavedMessageIdsUpdated -= RefreshSaveBindings;
    }

    public override void Refresh()
    {
        base.Refresh();
        if(Item == null || Item.Message == null)
        {
            SetDefaultValues();
            return;
        }

        HasTranslation.Value = false;
        ShowingOriginalTranslation.Value = false;

        IsSystemMessage.Value = Item.Message.isSystemMessage;

        string textToSet = null;
        if (Item.Message.isSystemMessage)
        {
            // If the conversion fails, the method returns early and leaves the text, timestamp,
            // bookmark and save bindings as they were before this refresh.
            try
            {
                OptionallyLocalisedString str = new OptionallyLocalisedString(ChatState.ConvertLocalisedString(Item.Message.systemMessage));
                textToSet = str.ToString();
            } catch { return; }
        }
        else
        {
            // A translation is only tried when the client language code differs from the
            // message's; otherwise textToSet stays null and the original text is used below.
            if (GameDefinitions.LanguageDefinitions[Language.GetLanguage()].Code != Item.Message.originalLanguage)
            {
                textToSet = Item.GetTranslatedMessage();

            }

            // An empty translation counts as none: the original is shown and HasTranslation stays
            // false, which makes ToggleTranslated do nothing.
            if (!string.IsNullOrEmpty(textToSet))
            {
                HasTranslation.Value = true;
            }
            else
            {
                textToSet = Item.GetOriginalMessage();
                ShowingOriginalTranslation.Value = true;
            }
        }

        // These must be set before FormatInlineMessageContent runs below, because it reads
        // ContainsBookmark and attachedBookmark.
        attachedBookmark = Item.Message.bookmark;
        BookmarkEntryView bookmarkView = gameObject.GetComponent<BookmarkEntryView>();

        if (attachedBookmark != null)
        {
            ContainsBookmark.Value = true;

            if(bookmarkView != null)
            {
                bookmarkView.Item = new BookmarkData(attachedBookmark, Item.Message.playerId);
            }
        }
        else
        {
            ContainsBookmark.Value = false;
        }

        ChatMessageTimeStamp.Value = string.Format(Lorsalio.Localisation.StringTable.GetString(Strings.DATE_FULL_TIME), Lorsalio.Utils.TimeUtils.FromUnixTime(Item.Message.time));
        ChatMessageTime.Value = TimeUtils.FromUnixTime(Item.Message.time);
        ChatText.Value = textToSet;

        // Messages without a sender id skip the inline format and use the plain text as their
        // inline text.
        if (!string.IsNullOrEmpty(Item.Message.playerId))
        {
            PlayerId.Value = Item.Message.kingdomPlayerId;
            InlineChatText.Value = FormatInlineMessageContent(textToSet);
            ChatMessagePlayerName.Value = ChatState.Instance.GetPlayerName(Item.Message.playerId, Item.Message.playerName);
        } else
        {
            PlayerId.Value = string.Empty;
            InlineChatText.Value = textToSet;
            ChatMessagePlayerName.Value = string.Empty;
        }

        RefreshSaveBindings();
    }

    private void SetDefaultValues()
    {
        ChatText.Value = string.Empty;
        ChatMessagePlayerName.Value = string.Empty;
        ChatMessageTimeStamp.Value = string.Empty;
        ChatMessageTime.Value = default;
        InlineChatText.Value = string.Empty;
        HasTranslation.Value = false;
        // With no message, the view reports that it shows the original and has no translation.
        ShowingOriginalTranslation.Value = true;
        IsSystemMessage.Value = false;
        PlayerId.Value = string.Empty;
        ContainsBookmark.Value = false;
        CanSave.Value = false;
        IsSavedMessage.Value = false;
    }

    #endregion

    #region Exposed functions

    public void Initialize(MileRa.ChatMessage chatMessage)
    {
        Item = chatMessage;
    }

    public void ClickBookmark(HyperText text, HyperText.LinkInfo linkInfo)
    {
        if ("bookmark".Equals(linkInfo.ClassName))
        {
            DialogSystem.Instance.CloseAllPages();
            // Type must hold an integer, because int.Parse throws otherwise, and the cast turns it
            // into BookmarkTypes. Open pages are closed before the preview page is queued.
            BookmarkData preview = new BookmarkData((BookmarkTypes)int.Parse(linkInfo.Type), linkInfo.Name, linkInfo.Text, string.Empty, linkInfo.Data);
            PreviewBookmarkDialogParameters parameters = new PreviewBookmarkDialogParameters(preview);
            DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_bookmark_preview, parameters));
        }
    }

    public void ToggleTranslated()
    {
        if (HasTranslation.Value)
        {
            // Fetches whichever version is not on screen: the translation while the original
            // shows, otherwise the original. The flag is flipped afterwards.
            string textToSet = ShowingOriginalTranslation.Value ? Item.GetTranslatedMessage() : Item.GetOriginalMessage();

            ChatText.Value = textToSet;
            InlineChatText.Value = FormatInlineMessageContent(textToSet);
            ShowingOriginalTranslation.Value = !ShowingOriginalTranslation.Value;
        }
    }

    private string FormatInlineMessageContent(string messageContent)
    {
        string playerName = ChatState.Instance.GetPlayerName(Item.Message.playerId, Item.Message.playerName);

        // With a bookmark, the inline form shows the bookmark name and ignores messageContent, so
        // toggling the translation leaves it unchanged.
        if (!ContainsBookmark.Value)
        {
            return string.Format(StringTable.GetString(Strings.CHAT_MESSAGE_FORMAT), TimeUtils.FromUnixTime(Item.Message.time).ToLocalTime(), playerName, messageContent);
        }
        else
        {
            return string.Format(StringTable.GetString(Strings.CHAT_SMALL_BOOKMARK_FORMAT), TimeUtils.FromUnixTime(Item.Message.time).ToLocalTime(), playerName, attachedBookmark.name);
        }
    }

    public void ShowOptions()
    {
        var ShowOptionsParameters = new ChatRoomMessageOptionsDialogParameters(Item);

        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_chat_message_details,
            ShowOptionsParameters));
    }

    public void RefreshSaveBindings()
    {
        if(Item != null && Item.Message != null)
        {
            string messageId = Item.Message.messageId;

            bool messageHasBookmark = Item.Message.bookmark != null;
            bool messageIsSaved = ChatState.Instance.SavedMessageIds != null && ChatState.Instance.SavedMessageIds.Contains(messageId);

            // CanSave and IsSavedMessage are never both true, and bookmarked messages get neither.
            // For example, a saved message without a bookmark gives CanSave false and
            // IsSavedMessage true.
            CanSave.Value = !messageIsSaved && !messageHasBookmark;
            IsSavedMessage.Value = messageIsSaved && !messageHasBookmark;
        } else
        {
            CanSave.Value = IsSavedMessage.Value = false;
        }
    }

    #endregion
}
