/*
 * Event data carrying a ping payload as a byte array.
 */
using System;


namespace RENRONIX
{
  public class PingEventArgs : EventArgs
  {
    public PingEventArgs(byte[] payload)
    {
      Payload = payload;
    }


    public byte[] Payload { get; private set; }
  }
}
