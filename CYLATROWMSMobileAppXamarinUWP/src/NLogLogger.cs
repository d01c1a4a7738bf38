using System;
using CYLATRO.MobileApp.Shared.Core.Logging;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    /// <summary>
    /// Stellt eine Methode bereit, um die Aufrufe der Logging-Bibliothek auf die <see cref="ILogger"/>-Schnittstelle abzubilden.
    /// </summary>
    public class NLogLogger : ILogger
    {
        private readonly NLog.Logger _log;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="NLogLogger"/>-Klasse.
        /// </summary>
        /// <param name="log">Die von NLog bereitgestellte Logging-Schnittstelle.</param>
        public NLogLogger(NLog.Logger log)
        {
            _log = log;
        }

        /// <summary>
        /// Compiled out of non DEBUG builds, so this call costs nothing in release.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private static void DebugLog(string message, object[] args)
        {
            if (args.Length > 0)
            {
                return;
            }
        }

        /// <inheritdoc/>
        public void Log(string message, params object[] args)
        {
            // Every message, including errors, is written at Info level.
            _log.Info(message, args);
            DebugLog(message, args);
        }

        /// <inheritdoc/>
        public void Log(Exception exception, string message, params object[] args)
        {
            // A null exception falls back to the plain overload rather than passing null to NLog.
            if (exception is null)
            {
                Log(message, args);
                return;
            }
            _log.Info(exception, message, args);
            DebugLog(message, args);
        }
    }
}
