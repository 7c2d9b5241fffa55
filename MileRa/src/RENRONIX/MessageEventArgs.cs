/*
 * Event data for a message: text in Message, or bytes in Data with Binary true; the other stays
 * null.
 */
using System;


namespace RENRONIX
{
  public class MessageEventArgs : EventArgs
  {
    public MessageEventArgs(string message)
    {
      Binary = false;
      Message = message;
      Data = null;
    }


    public MessageEventArgs(byte[] message)
    {
      Binary = true;
      Message = null;
      Data = message;
    }


    public bool Binary { get; private set; }
    public string Message { get; private set; }
    public byte[] Data { get; private set; }
  }
}
