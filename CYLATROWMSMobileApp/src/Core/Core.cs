namespace CYLATRO.WMS.MobileApp.Core
{
    using System;
    using System.Globalization;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core.Logging;
    using CYLATRO.MobileApp.Shared.Core.Utils;
    using CYLATRO.WMS.MobileApp.Domain;
    using CYLATRO.WMS.MobileApp.Model.AutoStore;

    public enum SoundPlaySound
    {
        Success,
        Error,
        Control,
        Ready
    }

    public enum BugReportSendMode
    {
        Ask,
        Always,
        Never
    }

    /// <summary>
    /// Opens the app on a link (for example a server address handed over by the system).
    /// </summary>
    public interface IApplicationController
    {
        void HandleOpenUrl(Uri uri);
    }

    public interface IPackageManagePresenter
    {
    }

    public interface ISoundPlayer
    {
        Task PlaySoundAsync(SoundPlaySound sound);
    }

    public interface ITextToSpeechBroadcaster
    {
        void BroadcastTextToSpeech(string text);

        void UpdateCultureInfo(CultureInfo ci);
    }

    public interface IVibrationService
    {
        void Vibrate();

        bool IsVibrationSupported();
    }

    public interface ISoundPlayService
    {
        void PlaySound(SoundPlaySound sound);
    }

    /// <summary>
    /// Plays the sound on the platform's player without waiting for it.
    /// </summary>
    public class SoundPlayService : ISoundPlayService
    {
        private readonly ISoundPlayer _soundPlayer;
        private readonly ILogger _logger;

        public SoundPlayService(ISoundPlayer soundPlayer, ILogger logger)
        {
            _soundPlayer = soundPlayer;
            _logger = logger;
        }

        public void PlaySound(SoundPlaySound sound)
        {
            _soundPlayer.PlaySoundAsync(sound).FireAndForget(_logger);
        }
    }

    public interface IAlertService
    {
        void DisplayAlert(string title, string message, string accept, Action acceptAction, string cancel);
    }

    public interface IPromptService
    {
        /// <summary>
        /// Asks for a text; the callback gets it (null when cancelled).
        /// </summary>
        void DisplayPrompt(string title, string message, Action<string> callback);
    }

    public interface IPopupNavigationService
    {
        void ClosePopup();
    }

    /// <summary>
    /// Opens the page of a view model (as a popup when it is an IPopupViewModel).
    /// </summary>
    public interface IPageNavigationService
    {
        T Push<T>(params object[] args);
    }

    public interface IAutoStoreController
    {
        IAutoStoreDomain AutoStoreDomain { get; }

        /// <summary>
        /// Opens the popup with the port's and the bin's state.
        /// </summary>
        void ShowAutoStoreState();

        void ShowContentCapacityChoice(Action<AutoStoreBinContent> callback);
    }
}
