/*
 * Exposes build and device details as bindable strings for display: Unity version, build time,
 * version with build code, server root, device type and model, and the asset download path.
 * OnEnable hooks Refresh to the server URL, build time and download path change events and
 * refreshes once. OnDisable removes the same three handlers. ExecuteInEditMode makes this also run
 * in the editor.
 */
using UnityEngine;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using MileRa;

[ExecuteInEditMode]
public class ApplicationInfo : MonoBehaviour {
    // Properties

    public readonly Bindable<string> UnityVersion = new Bindable<string>();
    public readonly Bindable<string> BuildTime = new Bindable<string>();
    public readonly Bindable<string> BuildVersion = new Bindable<string>();
    public readonly Bindable<string> AuthServer = new Bindable<string>();
    public readonly Bindable<string> AssetPath = new Bindable<string>();
    public readonly Bindable<string> DeviceType = new Bindable<string>();
    public readonly Bindable<string> DeviceModel = new Bindable<string>();

    void OnEnable()
    {
        ServerURL._onURLsChanged += Refresh;
        // The build time is loaded by a coroutine, so the first Refresh can show an empty value
        // until this event fires.
        MileRa.BuildTime.onBuildTimeUpdated += Refresh;
        Lorsalio.BundleRegistry._onDownloadPathUpdated += Refresh;

        Refresh();
    }

    void OnDisable()
    {
        ServerURL._onURLsChanged -= Refresh;
        MileRa.BuildTime.onBuildTimeUpdated -= Refresh;
        Lorsalio.BundleRegistry._onDownloadPathUpdated -= Refresh;
    }

    void Refresh()
    {
        UnityVersion.Value = Application.unityVersion;
        // The namespace is spelled out because this class's own BuildTime field hides the
        // MileRa.BuildTime type here.
        this.BuildTime.Value = MileRa.BuildTime.BuildTimeString;
        // For example, version 1.2.0 with build code 45 shows as "1.2.0 (45)".
        this.BuildVersion.Value = $"{ApplicationUtils.Version} ({ApplicationUtils.BuildCode})";
        this.AuthServer.Value = ServerURL.ServerRoot;
        this.DeviceType.Value = SupportedDevices.getCurrentDeviceType().ToString();
        this.DeviceModel.Value = SystemInfo.deviceModel;
        this.AssetPath.Value = Lorsalio.BundleRegistry.DownloadPath;
        // A null or empty path is replaced with a placeholder, so the bound label is never blank.
        if (string.IsNullOrEmpty(this.AssetPath.Value)) this.AssetPath.Value = "No Assets Downloaded";
        }

}
