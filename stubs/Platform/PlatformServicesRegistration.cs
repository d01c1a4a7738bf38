/*
 * Stand-ins for the UWP head's platform services on this machine, one class per interface that the
 * head registers in App.RegisterServices, registered here the same way. Storage is a JSON file,
 * texts and sounds go to the console, the log to a file. The folder is set by Register's argument.
 */
namespace CYLATRO.WMS.MobileApp.Platform
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Localization;
    using CYLATRO.MobileApp.Shared.Core.Logging;
    using CYLATRO.MobileApp.Shared.Xamarin;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Service;
    using Newtonsoft.Json;

    public static class PlatformServicesRegistration
    {
        public static void Register(ServiceProvider serviceProvider, string folder)
        {
            Directory.CreateDirectory(folder);
            var storage = new JsonFileStorage(Path.Combine(folder, "settings.json"));
            var logManager = new FileLogManager(Path.Combine(folder, "app.log"));
            serviceProvider.Register<ITextBroadcaster, ConsoleTextBroadcaster>();
            serviceProvider.Register<ISoundPlayer, ConsoleSoundPlayer>();
            serviceProvider.Register<ITextToSpeechBroadcaster, ConsoleTextToSpeechBroadcaster>();
            serviceProvider.Register<IProgressPresenter, ConsoleProgressPresenter>();
            serviceProvider.Register<IStorage>(() => storage);
            serviceProvider.Register<IMainThreadDispatcher, MainThreadDispatcher>();
            serviceProvider.Register<IPackageManagePresenter, Xamarin.PackageManagePresenter>();
            serviceProvider.Register<ILogManager>(() => logManager);
            serviceProvider.Register<ILogger>(() => logManager.GetLog(""));
            serviceProvider.Register<CYLATRO.MobileApp.Shared.Core.Service.IBluetoothControllerService, ConsoleBluetoothService>();
            serviceProvider.Register<IApplicationInfo, ConsoleApplicationInfo>();
            serviceProvider.Register<IKeyboardVisibilityChanger, ConsoleKeyboardVisibilityChanger>();
            serviceProvider.Register<IScreenshotService, ConsoleScreenshotService>();
            serviceProvider.Register<IVibrationService, ConsoleVibrationService>();
            serviceProvider.Register<IPlatformInternationalization, ConsolePlatformInternationalization>();
        }
    }

    /// <summary>
    /// Stands in for the head's toast: writes the type and the text to the console and keeps them.
    /// </summary>
    public class ConsoleTextBroadcaster : ITextBroadcaster
    {
        public static List<(TextBroadcastType Type, string Text)> Broadcasts { get; } = new List<(TextBroadcastType, string)>();

        public void BroadcastText(TextBroadcastType type, string text)
        {
            Broadcasts.Add((type, text));
            Console.WriteLine($"[{type}] {text}");
        }
    }

    /// <summary>
    /// Stands in for the head's sound player: names the sound on the console.
    /// </summary>
    public class ConsoleSoundPlayer : ISoundPlayer
    {
        public Task PlaySoundAsync(SoundPlaySound sound)
        {
            Console.WriteLine($"[sound] {sound}");
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Stands in for the head's speech output: writes the spoken text.
    /// </summary>
    public class ConsoleTextToSpeechBroadcaster : ITextToSpeechBroadcaster
    {
        private CultureInfo _culture = CultureInfo.CurrentCulture;

        public void BroadcastTextToSpeech(string text) => Console.WriteLine($"[speech {_culture.Name}] {text}");

        public void UpdateCultureInfo(CultureInfo ci) => _culture = ci;
    }

    /// <summary>
    /// Stands in for the head's progress dialog.
    /// </summary>
    public class ConsoleProgressPresenter : IProgressPresenter
    {
        public void Show(string identifier, string text = null, string cancel = null, Action cancelAction = null)
            => Console.WriteLine($"[progress] {text ?? "..."}");

        public void Dismiss(string identifier) => Console.WriteLine("[progress done]");
    }

    /// <summary>
    /// Stands in for the head's local settings: the values live in one JSON file.
    /// </summary>
    public class JsonFileStorage : IStorage
    {
        private readonly string _path;
        private readonly Dictionary<string, string> _values;

        public JsonFileStorage(string path)
        {
            _path = path;
            _values = File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
        }

        public bool LoadBool(string key, bool defaultValue = false) => _values.TryGetValue(key, out var v) ? bool.Parse(v) : defaultValue;

        public int LoadInt(string key, int defaultValue = 0) => _values.TryGetValue(key, out var v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public string LoadString(string key, string defaultValue = null) => _values.TryGetValue(key, out var v) ? v : defaultValue ?? string.Empty;

        public TInstanceType LoadObject<TInstanceType>(string key) where TInstanceType : class
            => _values.TryGetValue(key, out var v) && !string.IsNullOrEmpty(v) ? JsonConvert.DeserializeObject<TInstanceType>(v) : null;

        public object LoadObject(string key) => _values.TryGetValue(key, out var v) ? v : null;

        public void SaveBool(string key, bool value) => Save(key, value.ToString());

        public void SaveInt(string key, int value) => Save(key, value.ToString(CultureInfo.InvariantCulture));

        public void SaveString(string key, string value) => Save(key, value);

        public void SaveObject(string key, object value)
            => Save(key, JsonConvert.SerializeObject(value, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));

        public async Task<bool> SaveImageAsync(byte[] image, uint width, uint height)
        {
            var file = Path.Combine(Path.GetDirectoryName(_path), $"settings-{width}x{height}.bgra");
            await File.WriteAllBytesAsync(file, image);
            return true;
        }

        public IEnumerable<string> GetAllKeys() => new List<string>(_values.Keys);

        public void DeleteKey(string key)
        {
            _values.Remove(key);
            File.WriteAllText(_path, JsonConvert.SerializeObject(_values));
        }

        private void Save(string key, string value)
        {
            _values[key] = value;
            File.WriteAllText(_path, JsonConvert.SerializeObject(_values));
        }
    }

    /// <summary>
    /// Stands in for the head's log: appends each message to a file.
    /// </summary>
    public class FileLogManager : ILogManager, ILogger
    {
        private readonly string _path;

        public FileLogManager(string path)
        {
            _path = path;
        }

        public ILogger GetLog(string name = "") => this;

        public string GetLogFilePath() => _path;

        public Task<string> GetLogFileContentAsync() => Task.FromResult(File.Exists(_path) ? File.ReadAllText(_path) : string.Empty);

        public void Log(string message, params object[] args)
        {
            lock (this)
            {
                File.AppendAllText(_path, $"{DateTime.Now:O} {(args?.Length > 0 ? string.Format(message, args) : message)}{Environment.NewLine}");
            }
        }

        public void Log(Exception exception, string message, params object[] args) => Log($"{message} {exception}", args);
    }

    /// <summary>
    /// Stands in for the head's application info: a phone-sized window (until the app's main page
    /// is laid out at another size), the machine's name as the device, and a clipboard held in memory.
    /// </summary>
    public class ConsoleApplicationInfo : XamarinApplicationInfo
    {
        public ConsoleApplicationInfo()
        {
            WindowSize = new Size(360, 640);
            ScreenDensity = 3;
        }

        public string Clipboard { get; private set; }

        public override string GetDisplayVersion() => GetTechnicalVersion();

        public override string GetTechnicalVersion() => GetXamarinAppAssembly().GetName().Version.ToString();

        public override string GetPlatform() => "Console";

        public override string GetOsVersion() => Environment.OSVersion.VersionString;

        public override string GetDeviceInfo() => $"{Environment.MachineName} ({Environment.OSVersion.Platform})";

        public override string GetDeviceIdentifier() => Environment.MachineName;

        public override float GetStatusBarHeight() => 0;

        public override void CopyToClipboard(string text) => Clipboard = text;

        protected override Assembly GetXamarinAppAssembly() => typeof(Xamarin.App).Assembly;

        protected override string GetEmbeddedResourcePrefix() => "CYLATRO.WMS.MobileApp.Xamarin.Resources";

        protected override string GetPlatformProjectSuffix() => "Console";
    }

    /// <summary>
    /// Stands in for the head's on-screen keyboard (the console has none).
    /// </summary>
    public class ConsoleKeyboardVisibilityChanger : IKeyboardVisibilityChanger
    {
        public void HideKeyboard() => Console.WriteLine("[keyboard hidden]");

        public void ShowKeyboard() => Console.WriteLine("[keyboard shown]");
    }

    /// <summary>
    /// Stands in for the head's screenshot: an empty white picture of the window's size.
    /// </summary>
    public class ConsoleScreenshotService : IScreenshotService
    {
        public Task<Tuple<byte[], int, int>> CaptureAsync(object element)
        {
            var bytes = new byte[360 * 640 * 4];
            Array.Fill(bytes, (byte)255);
            return Task.FromResult(Tuple.Create(bytes, 360, 640));
        }
    }

    /// <summary>
    /// Stands in for the head's vibration: the console has none.
    /// </summary>
    public class ConsoleVibrationService : IVibrationService
    {
        public bool IsVibrationSupported() => false;

        public void Vibrate() => Console.WriteLine("[vibrate]");
    }

    /// <summary>
    /// Stands in for the head's internationalization: the machine's culture.
    /// </summary>
    public class ConsolePlatformInternationalization : PlatformInternationalizationBase
    {
        public ConsolePlatformInternationalization(ILogger logger)
            : base(logger)
        {
        }

        public override CultureInfo GetPlatformCultureInfo() => CultureInfo.CurrentCulture;

        public override RegionInfo GetPlatformRegionInfo()
            => CultureInfo.CurrentCulture.IsNeutralCulture || CultureInfo.CurrentCulture.Name.Length == 0 ? new RegionInfo("US") : new RegionInfo(CultureInfo.CurrentCulture.Name);
    }
}
