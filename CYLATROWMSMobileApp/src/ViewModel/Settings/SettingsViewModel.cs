/*
 * Backs the main settings page. The constructor localizes every caption once, reads the display
 * version, builds the bug report mode choices and wires one command per entry. Most entries play
 * the control sound and then hand over to a matching ISettingsDomain handler. The version and
 * device id entries instead show an alert whose copy button puts the value on the clipboard and
 * broadcasts a confirmation. The privacy entry opens its URL through IShareService, and the
 * selected bug report mode is read from and written to SettingsData rather than stored here.
 */
namespace CYLATRO.WMS.MobileApp.ViewModel.Settings
{
    using System;
    using System.Linq;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Model;
    using CYLATRO.MobileApp.Shared.Core.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Domain;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.ViewModel.Base.Formatter;
    using CYLATRO.WMS.MobileApp.ViewModel.Components;

    public class SettingsViewModel : PageViewModel
    {
        /// <summary>
        /// Supplies the display version, the core library version, the device identifier and
        /// clipboard access.
        /// </summary>
        private readonly IApplicationInfo _applicationInfo;
        /// <summary>
        /// Receives the page's navigation requests from the entries routed through
        /// ExecuteControlCommand.
        /// </summary>
        private readonly ISettingsDomain _domainModel;
        /// <summary>
        /// Used only to open the privacy notice.
        /// </summary>
        private readonly IShareService _shareService;

        public SettingsViewModel(IPageViewModelParams parameters, ISettingsDomain domainModel,
            IApplicationInfo applicationInfo, IShareService shareService)
            : base(parameters)
        {
            // Each dependency is checked for null up front, so a missing service fails at
            // construction rather than when a command runs; _applicationInfo must be set before
            // VersionValue is read below.
            _applicationInfo = applicationInfo ?? throw new ArgumentNullException(nameof(applicationInfo));
            _domainModel = domainModel ?? throw new ArgumentNullException(nameof(domainModel));
            _shareService = shareService ?? throw new ArgumentNullException(nameof(shareService));

            // The captions are get-only and fixed to whatever Localize returned at construction;
            // they do not change while this instance lives.
            Title = LocalizationProvider.Localize("Settings_Title");
            SettingsGroupTitle = LocalizationProvider.Localize("Settings_SettingsGroup_Title");
            DiagnosticsGroupTitle = LocalizationProvider.Localize("Settings_DiagnosticsGroup_Title");
            ServerTitle = LocalizationProvider.Localize("Settings_Server_Title");
            ServerDescription = LocalizationProvider.Localize("Settings_Server_Description");
            BluetoothTitle = LocalizationProvider.Localize("Settings_Bluetooth_Title");
            BluetoothDescription = LocalizationProvider.Localize("Settings_Bluetooth_Description");
            FeedbackTitle = LocalizationProvider.Localize("Settings_Feedback_Title");
            FeedbackDescription = LocalizationProvider.Localize("Settings_Feedback_Description");
            VersionTitle = LocalizationProvider.Localize("Settings_Version_Title");
            DeviceIdTitle = LocalizationProvider.Localize("Settings_DeviceId_Title");
            DeviceIdDescription = LocalizationProvider.Localize("Settings_DeviceId_Description");
            LogTitle = LocalizationProvider.Localize("Settings_Log_Title");
            LogDescription = LocalizationProvider.Localize("Settings_Log_Description");
            SoundsTitle = LocalizationProvider.Localize("Settings_Sounds_Title");
            SoundsDescription = LocalizationProvider.Localize("Settings_Sounds_Description");
            InputTitle = LocalizationProvider.Localize("Settings_Input_Title");
            InputDescription = LocalizationProvider.Localize("Settings_Input_Description");
            ViewTitle = LocalizationProvider.Localize("Settings_View_Title");
            ViewDescription = LocalizationProvider.Localize("Settings_View_Description");
            DashboardTitle = LocalizationProvider.Localize("Settings_Dashboard_Title");
            DashboardDescription = LocalizationProvider.Localize("Settings_Dashboard_Description");
            SaveToGaleryTitle = LocalizationProvider.Localize("Settings_SaveToGalery_Title");
            SaveToGaleryDescription = LocalizationProvider.Localize("Settings_SaveToGalery_Description");
            TransferTitle = LocalizationProvider.Localize("Settings_Transfer_Title");
            TransferDescription = LocalizationProvider.Localize("Settings_Transfer_Description");
            DiagnosticsAnonymousTitle = LocalizationProvider.Localize("Settings_Diagnostics_Anonymous_Title");
            DiagnosticsAnonymousDescription = LocalizationProvider.Localize("Settings_Diagnostics_Anonymous_Description");
            BugReportSendModeTitle = LocalizationProvider.Localize("Settings_BugReportSendMode_Title");
            BugReportSendModeDescription = LocalizationProvider.Localize("Settings_BugReportSendMode_Description");
            LegalGroupTitle = LocalizationProvider.Localize("Settings_LegalGroup_Title");
            PrivacyNoticeTitle = LocalizationProvider.Localize("Settings_PrivacyNotice_Title");
            PrivacyNoticeDescription = LocalizationProvider.Localize("Settings_PrivacyNotice_Description");
            ThirdPartyLicensesTitle = LocalizationProvider.Localize("Settings_ThirdPartyLicenses_Title");
            ThirdPartyLicensesDescription = LocalizationProvider.Localize("Settings_ThirdPartyLicenses_Description");

            // VersionValue is the display version shown on the page, while the version alert
            // reports GetCoreLibraryVersion instead.
            VersionValue = _applicationInfo.GetDisplayVersion();
            // Holds the bug report mode choices built by the base helper with
            // IBugReportSendModeFormatter; SelectedBugReportSendMode looks up its current entry in
            // this list, so the list must be filled before a binding reads that property.
            BugReportSendModes = GetAllEnumViewModels<BugReportSendMode, IBugReportSendModeFormatter>();

            // These commands route through ExecuteControlCommand, so the control sound plays
            // before the domain handler runs; the string is the name passed to CreateCommand.
            ServerCommand = CreateCommand(() => ExecuteControlCommand(_domainModel.OnServerSelected), "ServerCommand");
            BluetoothCommand = CreateCommand(() => ExecuteControlCommand(_domainModel.OnBluetoothSelected), "BluetoothCommand");
            FeedbackCommand = CreateCommand(() => ExecuteControlCommand(_domainModel.OnFeedbackSelected), "FeedbackCommand");
            LogCommand = CreateCommand(() => ExecuteControlCommand(_domainModel.OnLogSelected), "LogCommand");
            SoundsCommand = CreateCommand(() => ExecuteControlCommand(_domainModel.OnSoundsSelected), "SoundsCommand");
            InputCommand = CreateCommand(() => ExecuteControlCommand(_domainModel.OnInputSelected), "InputCommand");
            ViewCommand = CreateCommand(() => ExecuteControlCommand(_domainModel.OnViewSelected), "ViewCommand");
            DashboardCommand = CreateCommand(() => ExecuteControlCommand(_domainModel.OnDashboardSelected), "DashboardCommand");
            TransferCommand = CreateCommand(() => ExecuteControlCommand(_domainModel.OnTransferSelected), "TransferCommand");
            // The version, device id and privacy notice commands skip the control sound and call
            // their own handlers directly.
            VersionCommand = CreateCommand(OnVersionSelected, "VersionCommand");
            DeviceIdCommand = CreateCommand(OnDeviceIdSelected, "DeviceIdCommand");
            OpenPrivacyNoticeCommand = CreateCommand(OpenPrivacyNotice, "OpenPrivacyNoticeCommand");
            // The licences entry takes the same sound-then-domain path as the sub-setting entries
            // above.
            ThirdPartyLicensesCommand = CreateCommand(() => ExecuteControlCommand(_domainModel.OnLicensesSelected), "ThirdPartyLicensesCommand");
        }

        public RelayCommand OpenPrivacyNoticeCommand { get; }

        public string PrivacyNoticeTitle { get; }

        public string PrivacyNoticeDescription { get; }

        public string ThirdPartyLicensesTitle { get; }

        public string ThirdPartyLicensesDescription { get; }

        public RelayCommand ThirdPartyLicensesCommand { get; }

        public string LegalGroupTitle { get; }

        public string SaveToGaleryDescription { get; }

        public string SaveToGaleryTitle { get; }

        public string TransferDescription { get; }

        public string TransferTitle { get; }

        public string DiagnosticsAnonymousTitle { get; }

        public string DiagnosticsAnonymousDescription { get; }

        public string BugReportSendModeTitle { get; }

        public string BugReportSendModeDescription { get; }

        public string DashboardDescription { get; }

        public string DashboardTitle { get; }

        public string InputDescription { get; }

        public string InputTitle { get; }

        public string ViewDescription { get; }

        public string ViewTitle { get; }

        public string SoundsDescription { get; }

        public string SoundsTitle { get; }

        public string LogDescription { get; }

        public string FeedbackDescription { get; }

        public string BluetoothDescription { get; }

        public string ServerDescription { get; }

        public string SettingsGroupTitle { get; }

        public string DiagnosticsGroupTitle { get; }

        public string ServerTitle { get; }

        public string BluetoothTitle { get; }

        public string FeedbackTitle { get; }

        public string VersionTitle { get; }

        public string DeviceIdTitle { get; }

        public string DeviceIdDescription { get; }

        public string LogTitle { get; }

        /// <summary>
        /// Read once at construction, so it does not refresh while the page stays alive.
        /// </summary>
        public string VersionValue { get; }

        public RelayCommand DashboardCommand { get; }

        public RelayCommand TransferCommand { get; }

        public RelayCommand VersionCommand { get; }

        public RelayCommand DeviceIdCommand { get; }

        public RelayCommand ServerCommand { get; }

        public RelayCommand BluetoothCommand { get; }

        public RelayCommand FeedbackCommand { get; }

        public RelayCommand LogCommand { get; }

        public RelayCommand SoundsCommand { get; }

        public RelayCommand InputCommand { get; }

        public RelayCommand ViewCommand { get; }

        /// <summary>
        /// Filled once in the constructor and used as the item source for the bug report mode
        /// choice.
        /// </summary>
        public ObservableRangeCollection<EnumViewModel<BugReportSendMode, IBugReportSendModeFormatter>>
            BugReportSendModes { get; }

        /// <summary>
        /// Has no field of its own: the getter finds the entry whose EnumValue equals
        /// SettingsData.BugReportSendMode, and the setter writes straight back to SettingsData.
        /// </summary>
        public EnumViewModel<BugReportSendMode, IBugReportSendModeFormatter> SelectedBugReportSendMode
        {
            // First throws InvalidOperationException when no entry matches the stored mode.
            get => BugReportSendModes.First(s => s.EnumValue == SettingsData.BugReportSendMode);
            set
            {
                // A null assignment is ignored, leaving the stored mode unchanged.
                if (value != null)
                {
                    SettingsData.BugReportSendMode = value.EnumValue;
                }
            }
        }

        /// <summary>
        /// Shared wrapper for the entries that hand over to the domain: it plays the control sound,
        /// then invokes the given action synchronously.
        /// </summary>
        private void ExecuteControlCommand(Action execute)
        {
            // The sound plays first, so it is heard even if the handler then throws.
            SoundPlayService.PlaySound(SoundPlaySound.Control);
            execute.Invoke();
        }

        /// <summary>
        /// Shows the core library version in an alert whose copy button is wired to
        /// CopyVersionToClipboard and whose close button has no callback.
        /// </summary>
        private void OnVersionSelected()
        {
            var alertTitle = LocalizationProvider.Localize("Settings_CoreVersion_Alert_Title");
            var alertMessage = _applicationInfo.GetCoreLibraryVersion();
            var alertCloseButton = LocalizationProvider.Localize("Settings_CoreVersion_Alert_Close_Button");
            var alertCopyButton = LocalizationProvider.Localize("Settings_CoreVersion_Alert_Copy_Button");

            AlertService.DisplayAlert(alertTitle, alertMessage, alertCopyButton,
                CopyVersionToClipboard, alertCloseButton);
        }

        /// <summary>
        /// Same pattern as the version alert, but for the device identifier, with its own localized
        /// title and button texts.
        /// </summary>
        private void OnDeviceIdSelected()
        {
            var alertTitle = LocalizationProvider.Localize("Settings_DeviceId_Alert_Title");
            var alertMessage = _applicationInfo.GetDeviceIdentifier();
            var alertCloseButton = LocalizationProvider.Localize("Settings_DeviceId_Alert_Close_Button");
            var alertCopyButton = LocalizationProvider.Localize("Settings_DeviceId_Alert_Copy_Button");

            AlertService.DisplayAlert(alertTitle, alertMessage, alertCopyButton,
                CopyDeviceIdToClipboard, alertCloseButton);
        }

        /// <summary>
        /// Reads the core version again instead of reusing the alert message, copies it and then
        /// broadcasts a localized confirmation as TextBroadcastType.Info.
        /// </summary>
        private void CopyVersionToClipboard()
        {
            var coreVersion = _applicationInfo.GetCoreLibraryVersion();
            _applicationInfo.CopyToClipboard(coreVersion);
            TextBroadcastService.Broadcast(TextBroadcastType.Info,
                LocalizationProvider.Localize("Settings_CoreVersionToClipboard"), " ");
        }

        /// <summary>
        /// Mirrors CopyVersionToClipboard for the device identifier, fetching it fresh before
        /// copying.
        /// </summary>
        private void CopyDeviceIdToClipboard()
        {
            var deviceId = _applicationInfo.GetDeviceIdentifier();
            _applicationInfo.CopyToClipboard(deviceId);
            TextBroadcastService.Broadcast(TextBroadcastType.Info,
                LocalizationProvider.Localize("Settings_DeviceIdToClipboard"), " ");
        }

        /// <summary>
        /// Runs without the control sound, unlike the domain-routed entries.
        /// </summary>
        private void OpenPrivacyNotice()
        {
            _shareService.OpenPrivacyNoticeUrl();
        }
    }
}
