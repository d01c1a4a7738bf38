/*
 * Gives the shared application-info base its UWP values. These are package and OS version strings,
 * platform and device descriptions, a publisher-scoped device id, clipboard copy, and the assembly
 * and resource names used to locate embedded resources.
 */
using System;
using System.Reflection;
using Windows.ApplicationModel;
using Windows.ApplicationModel.DataTransfer;
using Windows.Graphics.Display;
using Windows.Security.Cryptography;
using Windows.System.Profile;
using CYLATRO.MobileApp.Shared.Xamarin;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    public class ApplicationInfo : XamarinApplicationInfo
    {
        public override string GetDisplayVersion()
        {
            // The display version is the same four-part package version.
            return GetTechnicalVersion();
        }

        public override string GetTechnicalVersion()
        {
            var v = Package.Current.Id.Version;
            return $"{v.Major}.{v.Minor}.{v.Build}.{v.Revision}";
        }
        
        public override string GetPlatform()
        {
            return "Windows";
        }

        public override string GetOsVersion()
        {
            // DeviceFamilyVersion is a decimal string of a 64-bit number that packs four 16-bit
            // fields, major first. For example, 2814751014977536 gives 10.0.19041.0. A non-numeric
            // string makes ulong.Parse throw.
            var v = ulong.Parse(AnalyticsInfo.VersionInfo.DeviceFamilyVersion);
            var major = (v & 0xFFFF000000000000L) >> 48;
            var minor = (v & 0x0000FFFF00000000L) >> 32;
            var build = (v & 0x00000000FFFF0000L) >> 16;
            var revision = (v & 0x000000000000FFFFL);
            
            return $"{major}.{minor}.{build}.{revision}";
        }

        public override string GetDeviceInfo()
        {
            return $"{AnalyticsInfo.DeviceForm} {AnalyticsInfo.VersionInfo.DeviceFamily} {AnalyticsInfo.VersionInfo.DeviceFamilyVersion}";
        }

        public override void CopyToClipboard(string text)
        {
            var dataPackage = new DataPackage();
            dataPackage.SetText(text);
            Clipboard.SetContent(dataPackage);
        }

        public override string GetDeviceIdentifier()
        {
            // The system id is the same for all apps of one publisher on a device; it is returned
            // as a hex string.
            return CryptographicBuffer.EncodeToHexString(SystemIdentification.GetSystemIdForPublisher().Id);
        }

        public override float GetStatusBarHeight()
        {
            // No status-bar offset applies on UWP.
            return 0F;
        }

        protected override Assembly GetXamarinAppAssembly()
        {
            return Assembly.GetAssembly(typeof(CYLATRO.WMS.MobileApp.Xamarin.App));
        }

        protected override string GetEmbeddedResourcePrefix()
        {
            return "CYLATRO.WMS.MobileApp.Xamarin.Resources";
        }

        protected override string GetPlatformProjectSuffix()
        {
            return "UWP";
        }
    }
}
