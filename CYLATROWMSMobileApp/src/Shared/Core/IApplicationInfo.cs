/*
 * Declares what the platform tells the shared code about the app and the device: versions, device
 * identity, screen density, window size with a change event, status bar height, and clipboard
 * access.
 */
namespace CYLATRO.MobileApp.Shared.Core
{
    using System;
    using System.Drawing;

    public interface IApplicationInfo
    {
        float ScreenDensity { get; set; }

        Size WindowSize { get; }

        event Action<Size> WindowSizeChanged;

        string GetDisplayVersion();

        string GetTechnicalVersion();

        string GetCoreLibraryVersion();

        string GetPlatform();

        string GetOsVersion();

        string GetDeviceInfo();

        string GetDeviceIdentifier();

        string GetDeviceName();

        float GetStatusBarHeight();

        void CopyToClipboard(string text);
    }
}
