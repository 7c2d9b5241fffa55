/*
 * Static logger writing leveled messages to an optional file. SetLogFile opens the new file before
 * closing the old one, so a failed open leaves logging unchanged. Log drops messages whose level
 * is below LogLevel or when no file is open. Each helper calls string.Format before Log checks the
 * level, so formatting runs even for dropped messages and a bad format string throws from the
 * helper.
 */
using System;
using System.IO;


namespace RENRONIX
{
  public class Logger
  {
    private static string logFilename;
    private static StreamWriter outputStream;

    /// <summary>
    /// Messages whose level compares below this are dropped; it starts at Debug.
    /// </summary>
    public static LogLevel LogLevel { get; set; }


    static Logger()
    {
      LogLevel = LogLevel.Debug;
    }


    /// <summary>
    /// Returns true without reopening when the name is unchanged, false if the new file cannot be
    /// opened, and null closes the current file and turns output off. StreamWriter(filename)
    /// replaces any existing file contents.
    /// </summary>
    public static bool SetLogFile(string filename)
    {
      // Check if already set
      if (filename == logFilename)
      {
        return true;
      }

      // Try to open the log file for writing
      StreamWriter newOutputStream = null;
      if (filename != null)
      {
        try
        {
          newOutputStream = new StreamWriter(filename);
          // Each write reaches the file at once, without waiting for a flush or close.
          newOutputStream.AutoFlush = true;
        }
        catch (Exception)
        {
          if (newOutputStream != null)
          {
            newOutputStream.Close();
          }
          return false;
        }
      }

      // Close the old log file and keep the new log file
      if (outputStream != null)
      {
        outputStream.Close();
      }
      logFilename = filename;
      outputStream = newOutputStream;

      // Done!
      return true;
    }


    public static void Log(LogLevel level, string message)
    {
      if (level < LogLevel)
      {
        return;
      }

      if (outputStream == null)
      {
        return;
      }

      try
      {
        // Locking the writer keeps lines from concurrent threads whole; any write exception is
        // swallowed so logging never throws.
        lock (outputStream)
        {
          outputStream.Write("[{0}] {1}{2}", level.ToString(), message, Environment.NewLine);
        }
      }
      catch (Exception)
      {
      }
    }


    public static void Trace(string message, params object[] args)
    {
      Log(LogLevel.Trace, string.Format(message, args));
    }


    public static void Debug(string message, params object[] args)
    {
      Log(LogLevel.Debug, string.Format(message, args));
    }


    public static void Info(string message, params object[] args)
    {
      Log(LogLevel.Info, string.Format(message, args));
    }


    public static void Error(string message, params object[] args)
    {
      Log(LogLevel.Error, string.Format(message, args));
    }


    public static void Fatal(string message, params object[] args)
    {
      Log(LogLevel.Fatal, string.Format(message, args));
    }
  }
}
