// Stands in for the crash-reporting plug-in, of which the game only asks the app's build code.
// The build code is the application version here.
using UnityEngine;

public static class CrashReporter
{
    public static string GetAppBuildCode()
    {
        return Application.version;
    }
}
