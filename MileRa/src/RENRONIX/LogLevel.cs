namespace RENRONIX
{
  /// <summary>
  /// Logger severities, least severe first; Logger drops messages below its LogLevel.
  /// </summary>
  public enum LogLevel
  {
    Trace,
    Debug,
    Info,
    Error,
    Fatal
  }
}
