/*
 * Stream-writable data, plus handler delegates taking a message id, stream and completion
 * callback.
 */
using System.IO;
using System;

namespace Lorsalio.Websocket
{

    public delegate void DispatchComplete(Exception err);
    public delegate void DispatchHandler(int messageId, Stream stream, DispatchComplete complete);

    public interface IStreamableData
    {
        void WriteToStream(Stream stream);
    }

}
