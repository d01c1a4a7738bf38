namespace CYLATRO.MobileApp.Shared.Core.Utils
{
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core.Logging;

    public static class TaskExtensions
    {
        /// <summary>
        /// Lets the task run on its own; a fault is written to the logger instead of being lost.
        /// </summary>
        public static async void FireAndForget(this Task task, ILogger logger = null)
        {
            try
            {
                await task.ConfigureAwait(false);
            }
            catch (System.Exception exception)
            {
                logger?.Log(exception, "FireAndForget");
            }
        }
    }
}
