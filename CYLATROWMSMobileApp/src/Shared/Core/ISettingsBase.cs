namespace CYLATRO.MobileApp.Shared.Core
{
    using System.ComponentModel;

    /// <summary>
    /// The settings that the shared framework reads; the app's settings extend them.
    /// </summary>
    public interface ISettingsBase : INotifyPropertyChanged
    {
        /// <summary>
        /// Connection timeout of the REST client in milliseconds.
        /// </summary>
        int ConnectionTimeout { get; set; }
    }
}
