/*
 * Lists reasons a connection can be closed, as a protobuf enum whose members run consecutively
 * from 4000 to 4010, each with its wire value given explicitly in both the attribute and the
 * assignment. These numbers lie in 4000–4999, the range the WebSocket standard leaves for
 * application-defined close status codes, so each can stand as such a code.
 */
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
    [global::ProtoBuf.ProtoContract(Name=@"CloseReason")]
    public enum CloseReason
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"UnknownError", Value=4000)]
        UnknownError = 4000,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IncompatibleVersion", Value=4001)]
        IncompatibleVersion = 4001,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Unauthorized", Value=4002)]
        Unauthorized = 4002,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Unverified", Value=4003)]
        Unverified = 4003,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MultipleLogIns", Value=4004)]
        MultipleLogIns = 4004,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ServerGoingDown", Value=4005)]
        ServerGoingDown = 4005,
            
        [global::ProtoBuf.ProtoEnum(Name=@"NotAcceptingConnections", Value=4006)]
        NotAcceptingConnections = 4006,
            
        [global::ProtoBuf.ProtoEnum(Name=@"AccountRemoved", Value=4007)]
        AccountRemoved = 4007,
            
        [global::ProtoBuf.ProtoEnum(Name=@"AccountBanned", Value=4008)]
        AccountBanned = 4008,
            
        [global::ProtoBuf.ProtoEnum(Name=@"AccountOverride", Value=4009)]
        AccountOverride = 4009,
            
        /// <summary>
        /// The trailing comma is legal C#, so another member can follow directly.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TooManyConnections", Value=4010)]
        TooManyConnections = 4010,

    }
}
