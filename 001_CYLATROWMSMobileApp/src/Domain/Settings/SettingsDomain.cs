namespace CYLATRO.WMS.MobileApp.Domain
{
    using System;
    using System.Linq;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Service;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Model.Picklisten;
    using CYLATRO.WMS.MobileApp.Service;
    using CYLATRO.WMS.MobileApp.ViewModel.Settings;

    /// <summary>
    /// Opens the screens behind the settings entries and edits the quick buttons.
    /// </summary>
    public class SettingsDomain : ISettingsDomain
    {
        private readonly IPageNavigationService _navigationService;
        private readonly ISettingsData _settingsData;
        private readonly CYLATRO.MobileApp.Shared.Core.IServiceProvider _serviceProvider;
        private readonly ITextBroadcastService _textBroadcastService;

        public SettingsDomain(IPageNavigationService navigationService, ISettingsData settingsData,
            CYLATRO.WMS.MobileApp.Service.IServiceProvider serviceProvider, ITextBroadcastService textBroadcastService)
        {
            _navigationService = navigationService ?? throw new ArgumentNullException(nameof(navigationService));
            _settingsData = settingsData ?? throw new ArgumentNullException(nameof(settingsData));
            _serviceProvider = serviceProvider;
            _textBroadcastService = textBroadcastService;
        }

        public void OnServerSelected() => _navigationService.Push<MobileServerListViewModel>();

        public void OnViewSelected() => _navigationService.Push<ViewSettingsViewModel>();

        public void OnBluetoothSelected() => _serviceProvider.GetInstance<IBluetoothControllerService>().OpenSettings();

        public void OnFeedbackSelected() => NoScreen();

        public void OnLogSelected() => NoScreen();

        public void OnSoundsSelected() => NoScreen();

        public void OnInputSelected() => NoScreen();

        public void OnDashboardSelected() => NoScreen();

        public void OnTransferSelected() => NoScreen();

        public void OnLicensesSelected() => NoScreen();

        /// <summary>
        /// Adds a quick button of the first process that has none yet.
        /// </summary>
        public void AddQuickButton()
        {
            var free = Enum.GetValues(typeof(QuickButtonPickProzess)).Cast<QuickButtonPickProzess>()
                .Where(t => _settingsData.QuickButtons.All(b => b.Type != t)).ToList();
            if (free.Count > 0)
            {
                _settingsData.SaveQuickButtons(_settingsData.QuickButtons.Concat(new[] { new QuickButton { Type = free[0] } }));
            }
        }

        /// <summary>
        /// Shows or hides the button's text.
        /// </summary>
        public void EditQuickButton(QuickButton quickButton)
        {
            if (quickButton == null)
            {
                return;
            }
            quickButton.TextVisible = !quickButton.TextVisible;
            _settingsData.SaveQuickButtons(_settingsData.QuickButtons.ToList());
        }

        /// <summary>
        /// The screens of these entries are not part of this app: the user is told so.
        /// </summary>
        private void NoScreen() => _textBroadcastService.Broadcast(TextBroadcastType.Info, "Settings_ScreenNotAvailable");
    }
}
