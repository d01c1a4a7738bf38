using System;
using System.IO;
using System.Threading.Tasks;
using CYLATRO.MobileApp.Shared.Core.Logging;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using NLog.Targets.Wrappers;
using Windows.Storage;
using ILogger = CYLATRO.MobileApp.Shared.Core.Logging.ILogger;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    /// <summary>
    /// Provides a method to create instances of the <see cref="ILogger"/> interface that map calls to the NLog library.
    /// </summary>
    public class NLogManager : ILogManager
    {
        /// <summary>
        /// Served from LocalCacheFolder, which GetLogFileContentAsync reads back by the same name.
        /// </summary>
        private const string LogFileName = "wms.log";
        private const string FileTargetName = "file";
        private const string DebugTargetName = "debug";
        private const string LayoutText = "${longdate} ${message} ${exception}";
        /// <summary>
        /// Above about 1 MB the file is archived; with MaxArchiveFiles 1 at most the live file plus
        /// one archive remain.
        /// </summary>
        private const int MaxFileSize = 1_000_000;
        private readonly StorageFolder _logFileFolder;

        /// <summary>
        /// Initializes a new instance of the <see cref="NLogManager"/> class.
        /// </summary>
        public NLogManager()
        {
            var layout = Layout.FromString(LayoutText);

            var config = new LoggingConfiguration();

            #region File target
            var fileTarget = new FileTarget
            {
                Layout = layout,
            };

            _logFileFolder = ApplicationData.Current.LocalCacheFolder;

            fileTarget.FileName = Path.Combine(_logFileFolder.Path, LogFileName);
            fileTarget.ArchiveAboveSize = MaxFileSize;
            fileTarget.MaxArchiveFiles = 1;
            fileTarget.ConcurrentWrites = false;
            // The file stays open between writes and is closed after 30 seconds of inactivity.
            fileTarget.KeepFileOpen = true;
            fileTarget.OpenFileCacheTimeout = 30; // Zum testen entsprechend klein setzen, beispielsweise 5

            config.AddTarget(FileTargetName, fileTarget);

            // Queue of 100 entries; when full, new entries are dropped rather than blocking the
            // caller.
            var fileWrapper = new AsyncTargetWrapper(fileTarget, 100, AsyncTargetWrapperOverflowAction.Discard);

            var fileRule = new LoggingRule("*", LogLevel.Trace, fileWrapper);

            config.LoggingRules.Add(fileRule);
            #endregion

            // Replaces the process wide NLog configuration, so constructing a second manager
            // resets it again.
            LogManager.Configuration = config;
        }

        /// <inheritdoc/>
        public ILogger GetLog(string name = "")
        {
            return new NLogLogger(LogManager.GetLogger(name));
        }

        /// <summary>
        /// Gibt den vollständigen Pfad zur Log-Datei zurück.
        /// </summary>
        /// <returns>Der vollständige Pfad zur Log-Datei.</returns>
        public string GetLogFilePath()
        {
            return Path.Combine(_logFileFolder.Path, LogFileName);
        }

        /// <summary>
        /// Gibt den Inhalt der aktuellen Log-Datei zurück.
        /// Wenn dieser nicht gelesen werden kann, wird die Fehlerbeschreibung zurückgegeben.
        /// </summary>
        /// <returns>Der Inhalt der Log-Datei</returns>
        public async Task<string> GetLogFileContentAsync()
        {
            // Any read failure, including a missing log file, returns the exception text instead
            // of throwing.
            try
            {
                var storageFile = await _logFileFolder.GetFileAsync(LogFileName);
                return await FileIO.ReadTextAsync(storageFile);
            }
            catch (Exception exception)
            {
                return exception.ToString();
            }
        }
    }
}
