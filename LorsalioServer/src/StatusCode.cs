/*
 * Lists the status codes carried in protobuf-net messages, with each member's wire name and number
 * pinned by attributes.
 */
namespace Lorsalio.Server
{
    using ProtoBuf;
    
    [ProtoContract(Name = @"StatusCode")]
    public enum StatusCode
    {
            
        /// <summary>
        /// No member has the value zero, so an unset or default StatusCode is not any of the named
        /// codes.
        /// </summary>
        [ProtoEnum(Name = @"Ok", Value = 1)]
        Ok = 1,
            
        [ProtoEnum(Name = @"InvalidRequest", Value = 401)]
        InvalidRequest = 401,
            
        [ProtoEnum(Name = @"DbConnection", Value = 501)]
        DbConnection = 501,
            
        [ProtoEnum(Name = @"MapLoad", Value = 502)]
        MapLoad = 502,
            
        [ProtoEnum(Name = @"AssetListError", Value = 503)]
        AssetListError = 503,
            
        [ProtoEnum(Name = @"FullConnect", Value = 504)]
        FullConnect = 504,
            
        [ProtoEnum(Name = @"QuickReconnect", Value = 505)]
        QuickReconnect = 505
    }
    
}
