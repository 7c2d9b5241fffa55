/*
 * Holds static log settings: a queue of messages that each expire a fixed number of frames after
 * they are created, a severity rank for each LogType, and a visibility level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OnScreenLog : MonoSingleton<OnScreenLog>
{
    public const int DisplayForFrames = 2000;
    public const int MaxMessages = 30;
    public static bool ShowOnError = true;
    /// <summary>
    /// Ranks severity from Log at 1 up to Exception at 5.
    /// </summary>
    public static Dictionary<LogType, int> LogLevels = new Dictionary<LogType, int> {{LogType.Log, 1}, {LogType.Warning, 2}, {LogType.Error, 3}, {LogType.Assert, 4}, {LogType.Exception, 5}};

    private class Message
    {
        public string Text = string.Empty;
        public int ExpiresOnFrame;
        public LogType Type;

        public Message(string text, LogType logType)
        {
            this.Text = text;
            this.Type = logType;
            // A message created on frame 100 expires on frame 2100.
            this.ExpiresOnFrame = Time.frameCount + DisplayForFrames;
        }
    }


    private static Queue<Message> messages = new Queue<Message>();

    public static bool Visible
    {
        // VisibleLevel starts at 0, so Visible is false until that level is set.
        get { return VisibleLevel > 0; }
    }

    public static int VisibleLevel { get; private set; }

    public static void AddLogEntry( string text, LogType logType )
    {
    }
}
