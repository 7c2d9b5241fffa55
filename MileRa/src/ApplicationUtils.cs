/*
 * Static shortcuts to the application's version string and to the build code that
 * CrashReporter.GetAppBuildCode returns.
 */
using UnityEngine;

public class ApplicationUtils
{
    public static string Version => Application.version;
    public static string BuildCode => CrashReporter.GetAppBuildCode();
}
