/*
 * Declares logging: named loggers that take a format message with arguments, optionally with an
 * exception, plus access to the log file's path and content.
 */
namespace CYLATRO.MobileApp.Shared.Core.Logging
{
    using System;
    using System.Threading.Tasks;

    public interface ILogger
    {
        void Log(string message, params object[] args);

        void Log(Exception exception, string message, params object[] args);
    }

    public interface ILogManager
    {
        ILogger GetLog(string name = "");

        string GetLogFilePath();

        Task<string> GetLogFileContentAsync();
    }
}
