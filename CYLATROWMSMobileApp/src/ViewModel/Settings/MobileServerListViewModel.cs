/*
 * Lists the configured connection servers and exposes the connection timeout for editing. While
 * the page is visible it listens to SettingsData.MobileServers and rebuilds a name-sorted list of
 * MobileServerViewModel wrappers on each change. Adding, selecting and deleting are handed to
 * IMobileServerListDomain. The timeout is stored in milliseconds in SettingsData and shown here in
 * whole seconds.
 */
namespace CYLATRO.WMS.MobileApp.ViewModel.Settings
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using CYLATRO.MobileApp.Shared.Core.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.Domain;
    using CYLATRO.WMS.MobileApp.Model;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;

    public class MobileServerListViewModel : PageViewModel
    {
        private ObservableCollection<MobileServerViewModel> _mobileServers;

        public MobileServerListViewModel(IPageViewModelParams parameters, IMobileServerListDomain domainModel)
            : base(parameters)
        {
            Domain = domainModel ?? throw new ArgumentNullException(nameof(domainModel));

            Title = LocalizationProvider.Localize("MobileServerList_Title");
            AddButtonText = LocalizationProvider.Localize("MobileServerList_Add_Button_Text");
            ConnectionTimeoutTitle = LocalizationProvider.Localize(
                "MobileServerList_ConnectionTimeout_Title");
            ConnectionTimeoutDescription = LocalizationProvider.Localize(
                "MobileServerList_ConnectionTimeout_Description");
            DeleteTitle = LocalizationProvider.Localize("MobileServerList_Delete_Button_Text");
            AddCommand = CreateCommand(Domain.AddMobileServerToList, "AddCommand");
            DeleteCommand = CreateCommand(Delete, "DeleteCommand");
        }

        public IMobileServerListDomain Domain { get; }

        public string AddButtonText { get; }

        public string ConnectionTimeoutTitle { get; set; }

        public string ConnectionTimeoutDescription { get; set; }

        public RelayCommand AddCommand { get; }

        public string DeleteTitle { get; }

        public RelayCommand DeleteCommand { get; }

        public ObservableCollection<MobileServerViewModel> MobileServers
        {
            get => _mobileServers;
            set => Set(ref _mobileServers, value);
        }

        /// <summary>
        /// Always reads null, so the list keeps no lasting selection; setting a server forwards its
        /// model to the domain, then raises PropertyChanged so bindings re-read null.
        /// </summary>
        public MobileServerViewModel SelectedMobileServerInList
        {
            get => null;
            set
            {
                if (value != null)
                {
                    Domain.SelectMobileServerInList(value.MobileServer);
                }

                OnPropertyChanged();
            }
        }

        public int ConnectionTimeoutInSeconds
        {
            // Integer division truncates: 2500 ms shows as 2 seconds, and writing 2 stores 2000
            // ms.
            get => SettingsData.ConnectionTimeout / 1000;
            set => SettingsData.ConnectionTimeout = value * 1000;
        }

        /// <summary>
        /// Fixed lower bound of one second, exposed for binding.
        /// </summary>
        public int MinConnectionTimeoutInSeconds => 1;

        protected override void OnAppearing(bool isPushed)
        {
            base.OnAppearing(isPushed);

            // Subscribes on appearing and unsubscribes on disappearing, so the rebuild handler
            // runs only while the page is shown.
            if (Domain.SettingsData?.MobileServers != null)
            {
                Domain.SettingsData.MobileServers.CollectionChanged += Domain_SettingsData_MobileServers_CollectionChanged;
            }

            // Rebuilds at once, because changes made while the page was hidden were not observed.
            UpdateMobileServers();
        }

        protected override void OnDisappearing(bool isPopped)
        {
            base.OnDisappearing(isPopped);

            if (Domain.SettingsData?.MobileServers != null)
            {
                Domain.SettingsData.MobileServers.CollectionChanged -= Domain_SettingsData_MobileServers_CollectionChanged;
            }
        }

        private void Domain_SettingsData_MobileServers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateMobileServers();
        }

        /// <summary>
        /// Builds a fresh collection and replaces MobileServers in one assignment rather than
        /// editing it in place, so bindings see one property change instead of per-item events.
        /// </summary>
        private void UpdateMobileServers()
        {
            if (Domain.SettingsData?.MobileServers == null)
            {
                // With no server collection the list becomes null rather than an empty collection.
                MobileServers = null;
                return;
            }

            var mobileServers = new ObservableCollection<MobileServerViewModel>();

            // Sorted by name only; since OrderBy is stable, servers with equal names keep their
            // source order.
            foreach (var dataModel in Domain.SettingsData.MobileServers.OrderBy(x => x.Name))
            {
                var mobileServer = CreateViewModel<MobileServerViewModel>();
                mobileServer.MobileServer = dataModel;
                mobileServers.Add(mobileServer);
            }

            MobileServers = mobileServers;
        }

        /// <summary>
        /// The command parameter is expected to be a row's MobileServerViewModel; null or any other
        /// object is ignored.
        /// </summary>
        private void Delete(object o)
        {
            if (o is MobileServerViewModel mobileServer)
            {
                Domain.DeleteMobileServer(mobileServer.MobileServer);
            }
        }
    }
}
