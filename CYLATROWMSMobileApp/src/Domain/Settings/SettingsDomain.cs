/*
 * Handles the settings screen's entries: most either push a view model through the navigation
 * service, open a platform screen, or broadcast an info text saying no screen exists. The log and
 * licence entries show their text in an alert with a localized title and close button. Quick
 * buttons are edited through the choice service, whose callback receives the index of the picked
 * option. Each such change builds a new full list and hands it to ISettingsData.SaveQuickButtons,
 * which replaces the stored collection. Only the navigation service and the settings data are
 * checked for null at construction.
 */
namespace CYLATRO.WMS.MobileApp.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Localization;
    using CYLATRO.MobileApp.Shared.Core.Logging;
    using CYLATRO.MobileApp.Shared.Core.Service;
    using CYLATRO.MobileApp.Shared.Core.Utils;
    using CYLATRO.MobileApp.Shared.Xamarin;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Model.Picklisten;
    using CYLATRO.WMS.MobileApp.Service;
    using CYLATRO.WMS.MobileApp.ViewModel.Base.Formatter;
    using CYLATRO.WMS.MobileApp.ViewModel.Settings;

    /// <summary>
    /// Opens the screens behind the settings entries, shows the log and the licences, and edits the
    /// quick buttons.
    /// </summary>
    public class SettingsDomain : ISettingsDomain
    {
        /// <summary>
        /// The embedded text resource with the third-party licences.
        /// </summary>
        public const string ThirdPartyLicensesFileName = "ThirdPartyLicenses.txt";

        private readonly IPageNavigationService _navigationService;
        private readonly ISettingsData _settingsData;
        private readonly CYLATRO.MobileApp.Shared.Core.IServiceProvider _serviceProvider;
        private readonly ITextBroadcastService _textBroadcastService;
        private readonly IAlertService _alertService;
        private readonly IChoiceService _choiceService;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly IQuickButtonPickProzessFormatter _quickButtonFormatter;
        private readonly ILogManager _logManager;
        private readonly IApplicationInfo _applicationInfo;

        public SettingsDomain(IPageNavigationService navigationService, ISettingsData settingsData,
            CYLATRO.WMS.MobileApp.Service.IServiceProvider serviceProvider, ITextBroadcastService textBroadcastService,
            IAlertService alertService, IChoiceService choiceService, ILocalizationProvider localizationProvider,
            IQuickButtonPickProzessFormatter quickButtonFormatter, ILogManager logManager, IApplicationInfo applicationInfo)
        {
            // These two throw at once; the other dependencies are stored as given, so a null one
            // fails only when its entry is used.
            _navigationService = navigationService ?? throw new ArgumentNullException(nameof(navigationService));
            _settingsData = settingsData ?? throw new ArgumentNullException(nameof(settingsData));
            // The app's own provider interface derives from the shared one, so it is stored under
            // the shared type.
            _serviceProvider = serviceProvider;
            _textBroadcastService = textBroadcastService;
            _alertService = alertService;
            _choiceService = choiceService;
            _localizationProvider = localizationProvider;
            _quickButtonFormatter = quickButtonFormatter;
            _logManager = logManager;
            _applicationInfo = applicationInfo;
        }

        public void OnServerSelected() => _navigationService.Push<MobileServerListViewModel>();

        public void OnViewSelected() => _navigationService.Push<ViewSettingsViewModel>();

        /// <summary>
        /// Resolved from the provider on each call, so the Bluetooth service is looked up only when
        /// this entry is picked.
        /// </summary>
        public void OnBluetoothSelected() => _serviceProvider.GetInstance<IBluetoothControllerService>().OpenSettings();

        public void OnFeedbackSelected() => NoScreen();

        /// <summary>
        /// Shows the text of the log file in an alert.
        /// </summary>
        public void OnLogSelected()
        {
            // ShowLogAsync is started but not awaited, so the handler returns before the log file
            // has been read and the alert opens.
            ShowLogAsync().FireAndForget(_logManager.GetLog());
        }

        public void OnSoundsSelected() => NoScreen();

        public void OnInputSelected() => NoScreen();

        public void OnDashboardSelected() => NoScreen();

        public void OnTransferSelected() => NoScreen();

        /// <summary>
        /// Shows the third-party licence text that the app carries as an embedded resource.
        /// </summary>
        public void OnLicensesSelected()
        {
            // The cast requires the injected application info to be a XamarinApplicationInfo,
            // which carries the embedded-resource reader; any other implementation makes it throw
            // InvalidCastException.
            ShowText("Settings_ThirdPartyLicenses_Title",
                ((XamarinApplicationInfo)_applicationInfo).GetEmbeddedResourceText(ThirdPartyLicensesFileName));
        }

        /// <summary>
        /// Lets the user choose one of the processes that has no quick button yet and adds its button.
        /// </summary>
        public void AddQuickButton()
        {
            // Free types are every enum member except None that no stored button has yet, in enum
            // order. Example: with ArtikelInfo and Skip stored, free is ClearStock, KeepStock,
            // BoxenButton.
            var free = Enum.GetValues(typeof(QuickButtonPickProzess)).Cast<QuickButtonPickProzess>()
                .Where(t => t != QuickButtonPickProzess.None && _settingsData.QuickButtons.All(b => b.Type != t)).ToList();
            // The labels are built from free in the same order, so the callback's index maps
            // straight back into free: picking index 1 above appends a KeepStock button, whose
            // TextVisible starts as true.
            _choiceService.DisplayChoice(_localizationProvider.Localize("ViewSettings_QuickButton_Add"),
                _localizationProvider.Localize("ViewSettings_QuickButton_Cancel"),
                free.Select(_quickButtonFormatter.FormatEnum).ToList(),
                index => _settingsData.SaveQuickButtons(_settingsData.QuickButtons.Concat(new[] { new QuickButton { Type = free[index] } })));
        }

        /// <summary>
        /// Offers to show or hide the button's text, or to remove the button.
        /// </summary>
        public void EditQuickButton(QuickButton quickButton)
        {
            // Option 0 is the visibility toggle, worded after the button's current state, and
            // option 1 is removal; the callback relies on this order.
            var options = new List<string>
            {
                _localizationProvider.Localize(quickButton.TextVisible ? "ViewSettings_QuickButton_HideText" : "ViewSettings_QuickButton_ShowText"),
                _localizationProvider.Localize("ViewSettings_QuickButton_Remove")
            };
            _choiceService.DisplayChoice(_quickButtonFormatter.FormatEnum(quickButton.Type),
                _localizationProvider.Localize("ViewSettings_QuickButton_Cancel"), options, index =>
                {
                    // The lazy Select and Where below run over this copy rather than over the
                    // collection that SaveQuickButtons clears.
                    var buttons = _settingsData.QuickButtons.ToList();
                    // Matching uses QuickButton.Equals, that is type and text visibility. Index 0
                    // swaps each equal button for a new one with the flag flipped, keeping its
                    // position; any other index removes every equal button.
                    _settingsData.SaveQuickButtons(index == 0
                        ? buttons.Select(b => b.Equals(quickButton) ? new QuickButton { Type = b.Type, TextVisible = !b.TextVisible } : b)
                        : buttons.Where(b => !b.Equals(quickButton)));
                });
        }

        private async System.Threading.Tasks.Task ShowLogAsync()
        {
            // The whole log file content becomes the alert message.
            ShowText("Settings_Log_Title", await _logManager.GetLogFileContentAsync());
        }

        private void ShowText(string titleKey, string text)
        {
            // Title and close label are localized from their keys, while the text itself is shown
            // as given.
            _alertService.DisplayAlert(_localizationProvider.Localize(titleKey), text, null, null,
                _localizationProvider.Localize("Settings_Alert_Close_Button"));
        }

        /// <summary>
        /// The screens of these entries are not part of this app: the user is told so.
        /// </summary>
        private void NoScreen() => _textBroadcastService.Broadcast(TextBroadcastType.Info, "Settings_ScreenNotAvailable");
    }
}
