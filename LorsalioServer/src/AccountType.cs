/*
 * Lists account categories as a protobuf enum whose wire numbers are fixed at 1, 2 and 3.
 */
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
    [global::ProtoBuf.ProtoContract(Name=@"AccountType")]
    public enum AccountType
    {
            
        /// <summary>
        /// No member has the value 0.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Guest", Value=1)]
        Guest = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GuestPendingVerfication", Value=2)]
        GuestPendingVerfication = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Full", Value=3)]
        Full = 3
    }
}
