// Stands in for the game server's database: the messages a client gets at login, read from a
// JSON data file. "assetList" answers the asset list request, "login" lists game messages in the
// order they are sent (each a Lorsalio.Server type name and its fields), a group's own list (as
// "progression") the messages its requests are answered from, "chatInit" is the chat
// server's InitResponse. In the text, {playerId} and {playerName} become the signed-in account's,
// {chatUrl} the chat server's address and {serverRoot} the HTTP root.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Lorsalio.Websocket;

namespace MileRa.StandIn
{
    public class LoginData
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
            Converters = { new JsonStringEnumConverter() }
        };

        string text;

        public string ServerName { get; private set; }

        public static LoginData Load(string path, string serverRoot, string chatUrl)
        {
            var data = new LoginData { text = File.ReadAllText(path).Replace("{serverRoot}", serverRoot).Replace("{chatUrl}", chatUrl) };
            data.ServerName = (string)Parse(data.text)["serverName"];
            return data;
        }

        /// <summary>
        /// Fresh messages for one account, so each client gets its own copies.
        /// </summary>
        public List<IProtocolBufferData> LoginMessages(string playerId, string playerName)
        {
            return Messages("login", playerId, playerName);
        }

        /// <summary>
        /// Fresh copies of the messages listed under the key, as "login" lists them: a group's
        /// state that the server keeps for one account and sends only in answer to a request.
        /// </summary>
        public List<IProtocolBufferData> Messages(string key, string playerId, string playerName)
        {
            var messages = new List<IProtocolBufferData>();
            foreach (JsonNode entry in (JsonArray)Parse(Personal(playerId, playerName))[key])
            {
                Type type = typeof(Lorsalio.Server.Dispatch).Assembly.GetType("Lorsalio.Server." + (string)entry["type"], true);
                messages.Add((IProtocolBufferData)entry["message"].Deserialize(type, options));
            }
            return messages;
        }

        public Lorsalio.Server.AssetList AssetList()
        {
            return Parse(text)["assetList"].Deserialize<Lorsalio.Server.AssetList>(options);
        }

        /// <summary>
        /// A feature group's own part of the data file (outside the login list), read as T, fresh
        /// for one account.
        /// </summary>
        public T Part<T>(string name, string playerId, string playerName)
        {
            return Parse(Personal(playerId, playerName))[name].Deserialize<T>(options);
        }

        public Lorsalio.ChatServer.InitResponse ChatInit(string playerId, string playerName)
        {
            return Parse(Personal(playerId, playerName))["chatInit"].Deserialize<Lorsalio.ChatServer.InitResponse>(options);
        }

        string Personal(string playerId, string playerName)
        {
            return text.Replace("{playerId}", playerId).Replace("{playerName}", playerName);
        }

        static JsonNode Parse(string json)
        {
            return JsonNode.Parse(json, null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
        }
    }
}
