/*
 * Streamable data that can also report its own packet id.
 */
namespace Lorsalio.Websocket
{
    public interface IProtocolBufferData : IStreamableData
    {
        int GetPacketId();
    }
}
