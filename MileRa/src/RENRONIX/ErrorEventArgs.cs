/*
 * Event data holding an ErrorType and a message, which defaults to the type's name when none is
 * given.
 */
using System;


namespace RENRONIX
{
  public class ErrorEventArgs : EventArgs
  {
    public ErrorEventArgs(ErrorType type)
    {
      Type = type;
      Message = type.ToString();
    }


    public ErrorEventArgs(ErrorType type, string message)
    {
      Type = type;
      Message = message;
    }


    public ErrorType Type { get; private set; }
    public string Message { get; private set; }
  }
}
