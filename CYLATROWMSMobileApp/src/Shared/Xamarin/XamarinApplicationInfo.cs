namespace CYLATRO.MobileApp.Shared.Xamarin
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using CYLATRO.MobileApp.Shared.Core;

    /// <summary>
    /// The application info of a Forms app; the platform head gives versions, device data and
    /// where the app's embedded resources lie.
    /// </summary>
    public abstract class XamarinApplicationInfo : IApplicationInfo
    {
        private Size _windowSize;

        public float ScreenDensity { get; set; } = 1;

        /// <summary>
        /// Set by the app from its main page's size (and by a head that knows its window).
        /// </summary>
        public Size WindowSize
        {
            get => _windowSize;
            set
            {
                if (_windowSize != value)
                {
                    _windowSize = value;
                    WindowSizeChanged?.Invoke(value);
                }
            }
        }

        public event Action<Size> WindowSizeChanged;

        public abstract string GetDisplayVersion();

        public abstract string GetTechnicalVersion();

        public virtual string GetCoreLibraryVersion()
        {
            return typeof(XamarinApplicationInfo).GetTypeInfo().Assembly.GetName().Version.ToString();
        }

        public abstract string GetPlatform();

        public abstract string GetOsVersion();

        public abstract string GetDeviceInfo();

        public abstract string GetDeviceIdentifier();

        public virtual string GetDeviceName()
        {
            return Environment.MachineName;
        }

        public abstract float GetStatusBarHeight();

        public abstract void CopyToClipboard(string text);

        /// <summary>
        /// Reads an embedded text resource of the app assembly below GetEmbeddedResourcePrefix();
        /// null when there is none.
        /// </summary>
        public string GetEmbeddedResourceText(string fileName)
        {
            var assembly = GetXamarinAppAssembly();
            var name = assembly.GetManifestResourceNames()
                .FirstOrDefault(n => n.StartsWith(GetEmbeddedResourcePrefix()) && n.EndsWith(fileName));
            if (name == null)
            {
                return null;
            }
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(name)))
            {
                return reader.ReadToEnd();
            }
        }

        protected abstract Assembly GetXamarinAppAssembly();

        protected abstract string GetEmbeddedResourcePrefix();

        protected abstract string GetPlatformProjectSuffix();
    }
}
