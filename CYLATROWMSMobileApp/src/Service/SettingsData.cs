/*
 * Keeps every app setting in the platform key-value store and reads it back on each get, so only
 * the two collections are held in memory. Scalar properties use their own name as storage key and
 * raise PropertyChanged with that name after each save. The server and quick-button lists are
 * loaded once in the constructor and rewritten in full on every collection change. The current
 * server is stored only by address and resolved against the server list, and the helpers that edit
 * it change that list entry in place, then save the whole list.
 */
namespace CYLATRO.WMS.MobileApp.Service
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Model;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Model;
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.Model.Picklisten;

    /// <summary>
    /// The app's settings; every change is stored and raises PropertyChanged.
    /// </summary>
    public interface ISettingsData : ISettingsBase
    {
        ObservableCollection<MobileServer> MobileServers { get; }

        MobileServer CurrentMobileServer { get; set; }

        bool BluetoothAutoConnectionEnabled { get; set; }

        BluetoothDeviceDescription LatestBluetoothDevice { get; set; }

        BugReportSendMode BugReportSendMode { get; set; }

        int NumberOfIdentifiers { get; set; }

        NachschubSortierung NachschubSortierung { get; set; }

        SortDirection NachschubSortierungReihenfolge { get; set; }

        IdentifierHandling IdentifierHandling { get; set; }

        PicklisteSortierung PicklistenSortierung { get; set; }

        ObservableCollection<QuickButton> QuickButtons { get; }

        bool RememberAutoStorePort { get; set; }

        /// <summary>
        /// The address of the privacy notice.
        /// </summary>
        string PrivacyNoticeUrl { get; set; }

        int AutoStorePortId { get; set; }

        void SetCurrentMobileServerToken(string token);

        void SetCurrentMobileServerVersion(string version);

        void SetCurrentMobileServerLastLoginUserName(string userName);

        /// <summary>
        /// All identifiers, in the order the user sorted them.
        /// </summary>
        IList<ArtikelSpeicherType> GetAllPickHandleSorted();

        /// <summary>
        /// Only this type's number is written; others are not shifted, so two types can share a
        /// number.
        /// </summary>
        void SetPickHandleSortNumber(ArtikelSpeicherType type, int sortNumber);

        /// <summary>
        /// Replaces the whole collection with the given buttons, in their order.
        /// </summary>
        void SaveQuickButtons(IEnumerable<QuickButton> quickButtons);
    }

    public class SettingsData : ISettingsData
    {
        /// <summary>
        /// Returned while no timeout has been saved.
        /// </summary>
        private const int DefaultConnectionTimeout = 30000;
        private readonly IStorage _storage;

        public SettingsData(IStorage storage)
        {
            _storage = storage ?? throw new ArgumentNullException(nameof(storage));
            // A missing stored list gives an empty collection rather than null.
            MobileServers = new ObservableCollection<MobileServer>(_storage.LoadObject<List<MobileServer>>(nameof(MobileServers)) ?? new List<MobileServer>());
            // Every add, remove or clear rewrites the whole stored list; in-place edits to a
            // server object raise no event and are saved separately by UpdateCurrentMobileServer.
            MobileServers.CollectionChanged += (s, e) => _storage.SaveObject(nameof(MobileServers), MobileServers.ToList());
            QuickButtons = new ObservableCollection<QuickButton>(_storage.LoadObject<List<QuickButton>>(nameof(QuickButtons)) ?? new List<QuickButton>());
            // The same write-through for quick buttons, so each step of SaveQuickButtons's
            // clear-and-refill is stored.
            QuickButtons.CollectionChanged += (s, e) => _storage.SaveObject(nameof(QuickButtons), QuickButtons.ToList());
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<MobileServer> MobileServers { get; }

        public ObservableCollection<QuickButton> QuickButtons { get; }

        /// <summary>
        /// The selected server; it is stored as its address and found again in MobileServers.
        /// </summary>
        public MobileServer CurrentMobileServer
        {
            get
            {
                // Resolved on every get: once the saved address is no longer in MobileServers this
                // yields null, and with two entries of one address the first wins.
                var url = _storage.LoadString(nameof(CurrentMobileServer));
                return MobileServers.FirstOrDefault(s => s.Url == url);
            }
            set
            {
                // Clearing stores an empty string, not null.
                _storage.SaveString(nameof(CurrentMobileServer), value?.Url ?? string.Empty);
                OnPropertyChanged();
            }
        }

        public int ConnectionTimeout
        {
            get => _storage.LoadInt(nameof(ConnectionTimeout), DefaultConnectionTimeout);
            set => SaveInt(value);
        }

        public bool BluetoothAutoConnectionEnabled
        {
            // Auto-connect counts as on until it is turned off.
            get => _storage.LoadBool(nameof(BluetoothAutoConnectionEnabled), true);
            set => SaveBool(value);
        }

        public BluetoothDeviceDescription LatestBluetoothDevice
        {
            get => _storage.LoadObject<BluetoothDeviceDescription>(nameof(LatestBluetoothDevice));
            set
            {
                _storage.SaveObject(nameof(LatestBluetoothDevice), value);
                OnPropertyChanged();
            }
        }

        public BugReportSendMode BugReportSendMode
        {
            get => (BugReportSendMode)_storage.LoadInt(nameof(BugReportSendMode));
            set => SaveInt((int)value);
        }

        public int NumberOfIdentifiers
        {
            // Defaults to one identifier.
            get => _storage.LoadInt(nameof(NumberOfIdentifiers), 1);
            set => SaveInt(value);
        }

        public NachschubSortierung NachschubSortierung
        {
            // Enum settings are stored as their int value; an unsaved one reads as 0, the first
            // member, for example NachschubSortierung.Lagerplatz or SortDirection.Ascending.
            get => (NachschubSortierung)_storage.LoadInt(nameof(NachschubSortierung));
            set => SaveInt((int)value);
        }

        public SortDirection NachschubSortierungReihenfolge
        {
            get => (SortDirection)_storage.LoadInt(nameof(NachschubSortierungReihenfolge));
            set => SaveInt((int)value);
        }

        public IdentifierHandling IdentifierHandling
        {
            get => (IdentifierHandling)_storage.LoadInt(nameof(IdentifierHandling));
            set => SaveInt((int)value);
        }

        public PicklisteSortierung PicklistenSortierung
        {
            get => (PicklisteSortierung)_storage.LoadInt(nameof(PicklistenSortierung));
            set => SaveInt((int)value);
        }

        public bool RememberAutoStorePort
        {
            // Off until saved; AutoStorePortId likewise reads 0 while unsaved.
            get => _storage.LoadBool(nameof(RememberAutoStorePort));
            set => SaveBool(value);
        }

        public int AutoStorePortId
        {
            get => _storage.LoadInt(nameof(AutoStorePortId));
            set => SaveInt(value);
        }

        public string PrivacyNoticeUrl
        {
            // No default is given: null until a value is saved.
            get => _storage.LoadString(nameof(PrivacyNoticeUrl));
            set
            {
                _storage.SaveString(nameof(PrivacyNoticeUrl), value);
                OnPropertyChanged();
            }
        }

        public void SetCurrentMobileServerToken(string token)
        {
            UpdateCurrentMobileServer(s => s.Token = token);
        }

        public void SetCurrentMobileServerVersion(string version)
        {
            UpdateCurrentMobileServer(s => s.Version = version);
        }

        public void SetCurrentMobileServerLastLoginUserName(string userName)
        {
            UpdateCurrentMobileServer(s => s.LastLoginUserName = userName);
        }

        public IList<ArtikelSpeicherType> GetAllPickHandleSorted()
        {
            // Each identifier is ordered by its stored sort number, with its enum position as
            // fallback; OrderBy is stable, so equal numbers keep enum order. Example: only
            // Seriennummer saved as 0 gives ArtikelNummer (0), Seriennummer (0), Ean (1), Charge
            // (2).
            return Enum.GetValues(typeof(ArtikelSpeicherType)).Cast<ArtikelSpeicherType>()
                .OrderBy(t => _storage.LoadInt(PickHandleSortKey(t), (int)t)).ToList();
        }

        public void SetPickHandleSortNumber(ArtikelSpeicherType type, int sortNumber)
        {
            _storage.SaveInt(PickHandleSortKey(type), sortNumber);
        }

        public void SaveQuickButtons(IEnumerable<QuickButton> quickButtons)
        {
            // Materialised first because callers may pass a lazy sequence over QuickButtons
            // itself, as AddQuickButton does with Concat; enumerating it after Clear would leave
            // only the new button.
            var list = quickButtons.ToList();
            // Clear and each Add raise CollectionChanged, so the store is rewritten once per step
            // and ends holding the full list.
            QuickButtons.Clear();
            list.ForEach(QuickButtons.Add);
        }

        /// <summary>
        /// Keys are built from the member's name, such as PickHandleSort_Ean, so renaming a member
        /// loses its saved number.
        /// </summary>
        private static string PickHandleSortKey(ArtikelSpeicherType type) => $"PickHandleSort_{type}";

        private void UpdateCurrentMobileServer(Action<MobileServer> update)
        {
            // The getter returns the list's own instance, so the update changes the entry inside
            // MobileServers.
            var current = CurrentMobileServer;
            if (current == null)
            {
                // Without a current server the change is dropped without notice.
                return;
            }
            update(current);
            // Needed because an in-place change raises no CollectionChanged.
            _storage.SaveObject(nameof(MobileServers), MobileServers.ToList());
            // Raised under CurrentMobileServer's name so that bindings to it refresh.
            OnPropertyChanged(nameof(CurrentMobileServer));
        }

        /// <summary>
        /// CallerMemberName makes the calling property's name the storage key, matching the nameof
        /// key its getter reads.
        /// </summary>
        private void SaveInt(int value, [CallerMemberName] string key = null)
        {
            _storage.SaveInt(key, value);
            OnPropertyChanged(key);
        }

        private void SaveBool(bool value, [CallerMemberName] string key = null)
        {
            _storage.SaveBool(key, value);
            OnPropertyChanged(key);
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
