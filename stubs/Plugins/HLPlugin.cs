// Stands in for the HLPlugin native plug-in (in-app web view and telemetry). There is no web view
// or telemetry service here: each call is written to the log.
using System.Collections.Generic;
using UnityEngine;

namespace HLPlugin
{
    public static class WebView
    {
        public static void OpenWebViewWithHTML(string html, string host, string exitURL)
        {
            Debug.Log(string.Format("[HLPlugin] web view for {0} ({1} characters, exit on {2})", host, html == null ? 0 : html.Length, exitURL));
        }
    }

    public class TelemetryEvent
    {
        public string Name { get; private set; }
        public Dictionary<string, string> Parameters { get; private set; }

        public TelemetryEvent(string name)
        {
            Name = name;
            Parameters = new Dictionary<string, string>();
        }

        public void AddParameter(string key, string value)
        {
            Parameters[key] = value;
        }
    }

    public static class Analytics
    {
        public static void SendTelemetryEvent(TelemetryEvent telemetryEvent)
        {
            var parameters = new List<string>();
            foreach (var pair in telemetryEvent.Parameters)
            {
                parameters.Add(pair.Key + "=" + pair.Value);
            }
            Debug.Log("[HLPlugin] telemetry " + telemetryEvent.Name + " " + string.Join(", ", parameters));
        }
    }
}
