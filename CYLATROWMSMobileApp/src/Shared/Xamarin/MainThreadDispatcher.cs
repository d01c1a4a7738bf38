namespace CYLATRO.MobileApp.Shared.Xamarin
{
    using System;
    using CYLATRO.MobileApp.Shared.Core;
    using global::Xamarin.Forms;

    /// <summary>
    /// Runs an action on the Forms main thread, at once when the caller is already on it.
    /// </summary>
    public class MainThreadDispatcher : IMainThreadDispatcher
    {
        public void Invoke(Action action)
        {
            if (Device.IsInvokeRequired)
            {
                Device.BeginInvokeOnMainThread(action);
            }
            else
            {
                action();
            }
        }
    }
}
