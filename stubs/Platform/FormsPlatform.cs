/*
 * Stand-in for the Xamarin.Forms platform (what Forms.Init of a real head sets up): platform
 * services without a renderer, device info and the system resources, so that the app's
 * Application and pages run on this machine. Main-thread work runs at once on the calling thread;
 * timers run on the thread pool. OpenUri, alerts and prompts are printed by the console renderer.
 */
namespace CYLATRO.WMS.MobileApp.Platform
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Threading.Tasks;
    using global::Xamarin.Forms;
    using global::Xamarin.Forms.Internals;

    public static class FormsPlatform
    {
        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            Device.Info = new ConsoleDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        /// <summary>
        /// Marks the page as shown by a platform, as a real renderer does; only then does Forms
        /// send the page's alerts, prompts and choice lists.
        /// </summary>
        public static void Enable(Page page)
        {
            typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                ?.SetValue(page, true);
        }

        /// <summary>
        /// The addresses the app asked to open.
        /// </summary>
        public static List<Uri> OpenedUris { get; } = new List<Uri>();
    }

    internal class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;

        public string RuntimePlatform => "Console";

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new ConsoleTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input))).Replace("-", string.Empty);
            }
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(new MemoryStream());

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("No isolated storage on the console");

        public void OpenUriAction(Uri uri)
        {
            FormsPlatform.OpenedUris.Add(uri);
            Console.WriteLine($"[open] {uri}");
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Task.Run(async () =>
            {
                do
                {
                    await Task.Delay(interval);
                }
                while (callback());
            });
        }

        public void QuitApplication()
        {
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));
    }

    internal class ConsoleTicker : Ticker
    {
        protected override void DisableTimer()
        {
        }

        protected override void EnableTimer()
        {
        }
    }

    internal class ConsoleDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }

    internal class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
