/*
 * Listens to Unity's log stream from Start and acts only on exceptions and asserts. It sets
 * ErrorHasOccured, then, for each stack trace not seen before, notifies ExceptionHandlers
 * subscribers and appends a timestamped entry to exception_log.txt in the persistent data folder.
 */
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Lorsalio
{
	public class ErrorHandler : MonoSingleton<ErrorHandler>
	{
    #region Events

    /// <summary>
    /// Passed the debug exception message and stacktrace. Can be used to submit logs.
    /// </summary>
    public delegate void ExceptionHandler(string message, string stackTrace);

		public static event ExceptionHandler ExceptionHandlers;

    /// <summary>
    /// ID for support tickets.
    /// </summary>
    public string TrackId { get; set; }

    /// <summary>
    /// Managed by the error handler.
    /// </summary>
    public bool ErrorHasOccured { get; private set; }

    #endregion

    #region Variables

    [SerializeField]
		private GameObject m_uiRoot;

		/// <summary>
		/// Keyed by stack trace, so a repeat of the same trace is recognised even if its message
		/// differs; entries are never removed.
		/// </summary>
		private Dictionary<string, string> m_exceptions = new Dictionary<string, string>();

		#endregion

		#region Engine events

		private void Start()
		{
			Application.logMessageReceived += HandleLog;
		}

		private void Update()
		{
    }

    #endregion

    #region Message Handling

    void HandleLog(string message, string stackTrace, LogType type)
		{
			switch (type)
			{
				case LogType.Assert:
				case LogType.Exception:
          // Set for every exception or assert, including repeats that are filtered out below.
          ErrorHasOccured = true;

          if (!m_exceptions.ContainsKey(stackTrace))
					{
						m_exceptions.Add(stackTrace, message);
						if (ExceptionHandlers != null)
						{
							ExceptionHandlers(message, stackTrace);
						}
            string path = Application.persistentDataPath + "/exception_log.txt";
            // Opened in append mode, so entries build up across sessions; the file is created if
            // it is absent.
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(path, true))
            {
              file.WriteLine("=========================");
              file.WriteLine(System.DateTime.Now.ToString("dddd, MMMM dd, yyyy h:mm:ss tt"));
              file.WriteLine(message);
              file.WriteLine(stackTrace);
              file.Close();
            }
          }
					break;
			}
		}
    #endregion
  }
}
