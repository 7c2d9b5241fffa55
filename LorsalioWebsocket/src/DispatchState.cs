/*
 * Holds a message type, its payload bytes and its dispatch start time.
 */
using System;

namespace Lorsalio.Websocket
{
    public class DispatchState
    {
        public int type;
        public byte[] data;
        public DateTime startTime;
    }
}
