namespace CYLATRO.WMS.MobileApp.ViewModel.Start
{
    using CYLATRO.MobileApp.Shared.Core.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.ViewModel.Settings;

    /// <summary>
    /// The start page: one entry for each screen that no other screen opens.
    /// </summary>
    public class StartViewModel : PageViewModel
    {
        public StartViewModel(IPageViewModelParams parameters, IPageNavigationService navigationService)
            : base(parameters)
        {
            Title = LocalizationProvider.Localize("Start_Title");
            SettingsTitle = LocalizationProvider.Localize("Start_Settings");
            SettingsCommand = CreateCommand(() => navigationService.Push<SettingsViewModel>(), "SettingsCommand");
        }

        public string SettingsTitle { get; }

        public RelayCommand SettingsCommand { get; }
    }
}
