/*
 * Wraps a chat server Message to read its text in the current language or its original language,
 * and to rename its sender. Bookmark messages give empty text, and a rename raises _onChanged only
 * when the name actually differs.
 */
using System;
using Lorsalio.ChatServer;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
    public class ChatMessage
    {
        public Message Message;
        public event Action _onChanged = () => { };

        public ChatMessage() { }

        public ChatMessage(Message message)
        {
            Message = message;
        }

        // Returns an empty string if the message is a Bookmark, null if there is no translation for the current language.
        public string GetTranslatedMessage()
        {
            if (Message != null && Message.bookmark == null)
            {
                Languages language = Language.GetLanguage();
                // The game's language is mapped to a code through GameDefinitions, and the
                // translation whose language matches that code is chosen.
                string translationCode = GameDefinitions.LanguageDefinitions[language].Code;

                Translation translation = Message.translations.Find(t => t.language == translationCode);

                return translation?.content;
            }

            return string.Empty;

        }
        

        // Returns an empty string if the message is a Bookmark.
        public string GetOriginalMessage()
        {
            if (Message != null && Message.bookmark == null)
            {
                // The original text is the translation tagged with the message's own
                // originalLanguage.
                Translation translation = Message.translations.Find(t => t.language == Message.originalLanguage);
                return translation.content;
            }

            return string.Empty;
        }
        
        public void SetPlayerName(string newName)
        {
            // Listeners are notified only on a real change, so setting the same name again raises
            // nothing.
            if (Message != null && Message.playerName != newName)
            {
                Message.playerName = newName;
                _onChanged();
            }
        }
    }
}
