/*
 * Event data carrying a close code and a reason text, both read-only.
 */
using System;


namespace RENRONIX
{
  public class CloseEventArgs : EventArgs
  {
    public CloseEventArgs(int code, string reason)
    {
      Code = code;
      Reason = reason;
    }


    public int Code { get; private set; }
    public string Reason { get; private set; }
  }
}
