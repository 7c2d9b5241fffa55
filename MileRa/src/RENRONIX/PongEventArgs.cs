/*
 * Event data carrying a pong payload as a byte array.
 */
using System;


namespace RENRONIX
{
  public class PongEventArgs : EventArgs
  {
    public PongEventArgs(byte[] payload)
    {
      Payload = payload;
    }


    public byte[] Payload { get; private set; }
  }
}
