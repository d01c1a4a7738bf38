/*
 * Looks up display texts by key in a JSON dictionary embedded in the assembly, falling back to the
 * key or to a server-sent default, and formats them with string.Format when arguments are given.
 * Localize is LocalizeServerWithDefault with the key as its own default. The internationalization
 * interface and base class give the platform's culture and region, with a logger for subclasses.
 */
namespace CYLATRO.MobileApp.Shared.Core.Localization
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using CYLATRO.MobileApp.Shared.Core.Logging;
    using Newtonsoft.Json;

    public interface ILocalizationProvider
    {
        string Localize(string key, params object[] args);

        /// <summary>
        /// Localizes a key the server sent; an unknown key gives the server's default text.
        /// </summary>
        string LocalizeServerWithDefault(string key, string defaultText, params object[] args);
    }

    public interface IPlatformInternationalization
    {
        CultureInfo GetPlatformCultureInfo();

        RegionInfo GetPlatformRegionInfo();
    }

    public abstract class PlatformInternationalizationBase : IPlatformInternationalization
    {
        protected PlatformInternationalizationBase(ILogger logger)
        {
            Logger = logger;
        }

        protected ILogger Logger { get; }

        public abstract CultureInfo GetPlatformCultureInfo();

        public abstract RegionInfo GetPlatformRegionInfo();
    }

    /// <summary>
    /// Reads the texts from the embedded JSON resource that ends with "Texts.json".
    /// </summary>
    public class LocalizationProvider : ILocalizationProvider
    {
        private readonly Dictionary<string, string> _texts;

        public LocalizationProvider()
        {
            var assembly = typeof(LocalizationProvider).GetTypeInfo().Assembly;
            // Every resource whose name ends with "Texts.json" is read in turn, so when several
            // match, the last one enumerated replaces the others.
            foreach (var name in assembly.GetManifestResourceNames())
            {
                if (name.EndsWith("Texts.json"))
                {
                    using (var reader = new StreamReader(assembly.GetManifestResourceStream(name)))
                    {
                        _texts = JsonConvert.DeserializeObject<Dictionary<string, string>>(reader.ReadToEnd());
                    }
                }
            }
            // With no matching resource, or with JSON that is the literal null, the dictionary is
            // empty, so every key falls back to its default.
            _texts = _texts ?? new Dictionary<string, string>();
        }

        public string Localize(string key, params object[] args)
        {
            return LocalizeServerWithDefault(key, key, args);
        }

        public string LocalizeServerWithDefault(string key, string defaultText, params object[] args)
        {
            // A null key skips the lookup, because TryGetValue would throw on it.
            var text = key != null && _texts.TryGetValue(key, out var found) ? found : defaultText;
            // Formatting runs only when there are arguments. For the text "{0} connected" and the
            // argument "A" the result is "A connected"; without arguments, braces stay as written.
            // A missing key such as "RestClient_Error_ConnectionFailed" returns the key itself,
            // which has no placeholder, so its arguments are dropped.
            return args == null || args.Length == 0 || text == null ? text : string.Format(text, args);
        }
    }
}
