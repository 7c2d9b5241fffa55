/*
 * Protobuf contracts for a single chat message and for a batch of messages belonging to one room.
 * A Message carries sender details, a required timestamp, translations, an optional system text
 * and a bookmark; Messages groups a list of them with a flag marking the end of the history.
 */
#nullable enable

namespace Lorsalio.ChatServer;

using Lorsalio;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

[ProtoContract]
public sealed class Message : Extensible
{
    [ProtoMember(1)]
    public string? messageId;
    /// <summary>
    /// The empty-string default makes the serializer omit both null and "" for this and the other
    /// DefaultValue("") strings.
    /// </summary>
    [ProtoMember(2), DefaultValue("")]
    public string? playerId;
    [ProtoMember(3, IsRequired = true)]
    public long time;
    [ProtoMember(4), DefaultValue("")]
    public string? playerName;
    [ProtoMember(5)]
    public List<Translation>? translations;
    [ProtoMember(6), DefaultValue("")]
    public string? originalLanguage;
    [ProtoMember(7)]
    public bool isSystemMessage;
    [ProtoMember(8)]
    public OptionallyLocalisedString? systemMessage;
    [ProtoMember(9), DefaultValue("")]
    public string? kingdomPlayerId;
    [ProtoMember(10)]
    public ChatBookmark? bookmark;
}

[ProtoContract]
public sealed class Messages : Extensible
{
    /// <summary>
    /// Room ID
    /// </summary>
    [ProtoMember(1)]
    public string? roomId;
    /// <summary>
    /// Array of Messages
    /// </summary>
    [ProtoMember(2)]
    public List<Message>? messages;
    /// <summary>
    /// If this is the end of the message history.
    /// </summary>
    [ProtoMember(3)]
    public bool isEndOfHistory;
}
