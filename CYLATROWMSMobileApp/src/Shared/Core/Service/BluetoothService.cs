/*
 * Keeps the list of bonded devices that the platform reports and reacts to what each device tells
 * its event handler. BluetoothService is that handler: scans go out through InputReceived, and
 * failures are logged and shown as error texts. Connection changes are tracked in two private
 * lists to tell a disconnect the app asked for from one the operating system caused. The radio
 * state and the list-loading state are only stored here.
 */
namespace CYLATRO.MobileApp.Shared.Core.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core.Localization;
    using CYLATRO.MobileApp.Shared.Core.Logging;
    using CYLATRO.MobileApp.Shared.Core.Model;

    /// <summary>
    /// Receives what a bonded device reports.
    /// </summary>
    public interface IBluetoothBoundedDeviceEventHandler
    {
        void HandleConnectException(Exception exception, BluetoothBoundedDevice device);

        void HandleDisconnectException(Exception exception);

        void HandleReadDataException(Exception exception);

        void HandleInput(string input);

        void DeviceConnectionStateChanged(BluetoothBoundedDevice device, BluetoothBoundedDevice.DeviceConnectionState state);
    }

    /// <summary>
    /// Holds the bonded devices that the platform's controller reports, and their scans.
    /// </summary>
    public interface IBluetoothService : IBluetoothBoundedDeviceEventHandler
    {
        /// <summary>
        /// A scan of a connected device; the app hands it on to the screen that waits for input.
        /// </summary>
        event Action<string> InputReceived;

        BluetoothService.ServiceBluetoothState BluetoothState { get; set; }

        BluetoothService.ServiceBoundedDeviceListState BoundedDeviceListState { get; set; }

        IList<BluetoothBoundedDevice> BoundedDeviceList { get; }

        void BoundedDeviceAdded(BluetoothBoundedDevice device);

        void BoundedDeviceRemoved(BluetoothBoundedDevice device);

        Task ConnectToDeviceAsync(BluetoothBoundedDevice device);

        void DisconnectConnectedDevices();

        bool IsThereAConnectedDevice();
    }

    /// <summary>
    /// The platform part: watches the radio and the bonded devices.
    /// </summary>
    public interface IBluetoothControllerService
    {
        void Start();

        void Sleep();

        void Resume();

        void OpenSettings();
    }

    public class BluetoothService : IBluetoothService, IDisposable
    {
        private readonly ITextBroadcastService _textBroadcastService;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly ILogger _logger;
        /// <summary>
        /// Devices the app asked to disconnect; an entry is consumed by the next Disconnected
        /// report for that device.
        /// </summary>
        private readonly List<BluetoothBoundedDevice> _disconnectRequested = new List<BluetoothBoundedDevice>();
        /// <summary>
        /// Devices that reported Connected and have not yet reported Disconnected.
        /// </summary>
        private readonly List<BluetoothBoundedDevice> _connected = new List<BluetoothBoundedDevice>();
        private ServiceBoundedDeviceListState _boundedDeviceListState;

        public BluetoothService(ITextBroadcastService textBroadcastService, ILocalizationProvider localizationProvider,
            ILogger logger, IApplicationInfo applicationInfo)
        {
            _textBroadcastService = textBroadcastService;
            _localizationProvider = localizationProvider;
            _logger = logger;
        }

        public enum ServiceBluetoothState
        {
            NotAvailable,
            Disabled,
            Available
        }

        public enum ServiceBoundedDeviceListState
        {
            NotLoaded,
            Loading,
            Loaded
        }

        public event Action<string> InputReceived;

        public ServiceBluetoothState BluetoothState { get; set; }

        public ServiceBoundedDeviceListState BoundedDeviceListState
        {
            get => _boundedDeviceListState;
            set
            {
                // Only a real change calls the BoundedDeviceListStateChanged hook, so setting
                // Loaded twice notifies once.
                if (_boundedDeviceListState != value)
                {
                    _boundedDeviceListState = value;
                    BoundedDeviceListStateChanged();
                }
            }
        }

        public IList<BluetoothBoundedDevice> BoundedDeviceList { get; } = new ObservableRangeCollection<BluetoothBoundedDevice>();

        public virtual void BoundedDeviceAdded(BluetoothBoundedDevice device)
        {
            // Duplicates are found by identifier: a second device object with an identifier
            // already in the list is not added, and the first one stays.
            if (BoundedDeviceList.All(d => !d.DeviceDescription.Equals(device.DeviceDescription)))
            {
                BoundedDeviceList.Add(device);
            }
        }

        public virtual void BoundedDeviceRemoved(BluetoothBoundedDevice device)
        {
            // The device is disposed whether or not it was in the list, so the caller must not use
            // it afterwards.
            BoundedDeviceList.Remove(device);
            device.Dispose();
        }

        public Task ConnectToDeviceAsync(BluetoothBoundedDevice device)
        {
            return device.ConnectAsync();
        }

        /// <summary>
        /// Disconnects every connected device; these count as disconnected by the app, not by the
        /// operating system.
        /// </summary>
        public void DisconnectConnectedDevices()
        {
            // The filter is copied with ToList before any device is disconnected, so state changes
            // raised during Disconnect cannot alter the set being looped over.
            foreach (var device in BoundedDeviceList.Where(d => d.ConnectionState == BluetoothBoundedDevice.DeviceConnectionState.Connected).ToList())
            {
                // The device is marked before Disconnect is called, because Disconnect may report
                // Disconnected at once, and DeviceConnectionStateChanged must already see the
                // request.
                _disconnectRequested.Add(device);
                device.Disconnect();
            }
        }

        public bool IsThereAConnectedDevice()
        {
            return BoundedDeviceList.Any(d => d.ConnectionState == BluetoothBoundedDevice.DeviceConnectionState.Connected);
        }

        public virtual void HandleConnectException(Exception exception, BluetoothBoundedDevice device)
        {
            _logger.Log(exception, "Bluetooth connect to {0} failed", device.DeviceDescription.Name);
            // The name is already in the localized text. The broadcast service localizes it again,
            // which leaves a text that is no key unchanged.
            _textBroadcastService.Broadcast(TextBroadcastType.Error,
                _localizationProvider.Localize("Bluetooth_Connect_Failed", device.DeviceDescription.Name));
        }

        public void HandleDisconnectException(Exception exception)
        {
            _logger.Log(exception, "Bluetooth disconnect failed");
            _textBroadcastService.Broadcast(TextBroadcastType.Error, exception.Message);
        }

        public void HandleReadDataException(Exception exception)
        {
            _logger.Log(exception, "Bluetooth read failed");
            _textBroadcastService.Broadcast(TextBroadcastType.Error, exception.Message);
        }

        public void HandleInput(string input)
        {
            InputReceived?.Invoke(input);
        }

        /// <summary>
        /// A connected device that goes to Disconnected without the app asking for it was
        /// disconnected by the operating system.
        /// </summary>
        public virtual void DeviceConnectionStateChanged(BluetoothBoundedDevice device, BluetoothBoundedDevice.DeviceConnectionState state)
        {
            // Connecting and Disconnecting need no action; only the two final states change the
            // lists.
            if (state == BluetoothBoundedDevice.DeviceConnectionState.Connected)
            {
                _connected.Add(device);
                _textBroadcastService.Broadcast(TextBroadcastType.Success,
                    _localizationProvider.Localize("Bluetooth_Connected", device.DeviceDescription.Name));
            }
            else if (state == BluetoothBoundedDevice.DeviceConnectionState.Disconnected)
            {
                // After DisconnectConnectedDevices the device is in both lists, so wasConnected is
                // true, the request is found and nothing more happens. A link lost on its own is
                // only in _connected, so DeviceDisconnectedByOperatingSystem runs. A connect that
                // fails from Connecting is in neither list and is ignored.
                var wasConnected = _connected.Remove(device);
                // The request is removed first in every case, so it is consumed even when the
                // device was not connected at its Disconnected report.
                if (!_disconnectRequested.Remove(device) && wasConnected)
                {
                    DeviceDisconnectedByOperatingSystem(device);
                }
            }
        }

        /// <summary>
        /// The base only logs; subclasses override it to react to a lost link.
        /// </summary>
        public virtual void DeviceDisconnectedByOperatingSystem(BluetoothBoundedDevice device)
        {
            _logger.Log("Bluetooth device {0} disconnected by the operating system", device.DeviceDescription.Name);
        }

        /// <summary>
        /// Empty hook that the BoundedDeviceListState setter calls after each change.
        /// </summary>
        protected virtual void BoundedDeviceListStateChanged()
        { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes every listed device but leaves them in the list.
                foreach (var device in BoundedDeviceList)
                {
                    device.Dispose();
                }
            }
        }
    }
}
