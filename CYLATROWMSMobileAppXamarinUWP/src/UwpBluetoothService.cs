/*
 * Connects the UWP Bluetooth APIs to the shared IBluetoothService. A device watcher reports added
 * and removed devices and the end of enumeration, and a background task reads the Bluetooth radio
 * to set the availability state. Start begins the radio check, marks the device list Loading and
 * then starts the watcher. Each radio state change repeats the radio check, which also renews its
 * subscription. Sleep cancels the current token source and stops the watcher, Resume runs Start
 * again, and Dispose detaches the watcher handlers and stops the watcher.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.MobileApp.Shared.Core.Logging;
using CYLATRO.MobileApp.Shared.Core.Model;
using CYLATRO.MobileApp.Shared.Core.Service;
using CYLATRO.MobileApp.Shared.Core.Utils;
using Windows.Devices.Enumeration;
using Windows.Devices.Radios;
using Windows.System;
using static CYLATRO.MobileApp.Shared.Core.Service.BluetoothService;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    public class UwpBluetoothService : IBluetoothControllerService, IDisposable
    {
        private readonly IBluetoothService _bluetoothService;
        private readonly ILogger _logger;
        private readonly DeviceWatcher _deviceWatcher;
        /// <summary>
        /// Replaced on every InitBluetooth call; Sleep and Dispose act only on the current
        /// instance.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        public UwpBluetoothService(IBluetoothService bluetoothService, ILogger logger)
        {
            _bluetoothService = bluetoothService;
            _logger = logger;
            _deviceWatcher = DeviceInformation.CreateWatcher(Windows.Devices.Bluetooth.BluetoothDevice.GetDeviceSelector());

            _deviceWatcher.Added += DeviceWatcher_Added;
            _deviceWatcher.Removed += DeviceWatcher_Removed;
            _deviceWatcher.EnumerationCompleted += DeviceWatcher_EnumerationCompleted;
        }

        ~UwpBluetoothService()
        {
            Dispose(false);
        }

        /// <summary>
        /// The finalizer path (disposing false) only disposes the token source; unhooking handlers
        /// and stopping the watcher happen only through Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            _cancellationTokenSource?.Dispose();
            if (disposing)
            {
                _deviceWatcher.Added -= DeviceWatcher_Added;
                _deviceWatcher.Removed -= DeviceWatcher_Removed;
                _deviceWatcher.EnumerationCompleted -= DeviceWatcher_EnumerationCompleted;
                // DeviceWatcher.Stop is allowed only in these two states, so a watcher that was
                // never started or is already stopped is left alone.
                if (_deviceWatcher.Status == DeviceWatcherStatus.Started || _deviceWatcher.Status == DeviceWatcherStatus.EnumerationCompleted)
                {
                    _deviceWatcher.Stop();
                }
            }
        }

        private void InitBluetooth()
        {
            // A fresh source each time means a Start after Sleep's Cancel gets a token that is not
            // cancelled.
            _cancellationTokenSource = new CancellationTokenSource();
            Task.Run(UpdateAvailabilityTaskAsync, _cancellationTokenSource.Token).FireAndForget(_logger);
        }

        private async Task UpdateAvailabilityTaskAsync()
        {
            try
            {
                // The first radio of kind Bluetooth is used; with none the service reports
                // NotAvailable.
                var radio = (await Radio.GetRadiosAsync()).FirstOrDefault(radio => radio.Kind == RadioKind.Bluetooth);
                if (radio is null)
                {
                    _bluetoothService.BluetoothState = ServiceBluetoothState.NotAvailable;
                }
                else
                {
                    // Only RadioState.On counts as Available; Off, Disabled and Unknown all map to
                    // Disabled.
                    _bluetoothService.BluetoothState = radio.State == RadioState.On ? ServiceBluetoothState.Available : ServiceBluetoothState.Disabled;

                    // Removing before adding keeps at most one subscription of this handler on the
                    // radio object across repeated runs.
                    radio.StateChanged -= BluetoothRadio_StateChanged;
                    radio.StateChanged += BluetoothRadio_StateChanged;
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and not rethrown, so BluetoothState keeps its previous value.
                _logger.Log(exception, "{0}.{1}", nameof(UwpBluetoothService), nameof(UpdateAvailabilityTaskAsync));
            }
        }

        /// <summary>
        /// Any radio change repeats the whole check, including a new token source and a fresh read
        /// of the state.
        /// </summary>
        private void BluetoothRadio_StateChanged(Radio sender, object args)
        {
            // Reinit
            InitBluetooth();
        }

        private void DeviceWatcher_Added(DeviceWatcher sender, DeviceInformation deviceInfo)
        {
            // A new wrapper is built for every Added event, from the watcher's id and name.
            var device = new UwpBluetoothBoundedDevice(new BluetoothDeviceDescription(deviceInfo.Id, deviceInfo.Name), _logger, _bluetoothService);
            _bluetoothService.BoundedDeviceAdded(device);
        }

        private void DeviceWatcher_Removed(DeviceWatcher sender, DeviceInformationUpdate deviceInfo)
        {
            // Removal matches on the identifier; an id that is not in the list is ignored.
            var device = _bluetoothService.BoundedDeviceList.FirstOrDefault(d => d.DeviceDescription.Identifier == deviceInfo.Id);
            if (device is not null)
            {
                _bluetoothService.BoundedDeviceRemoved(device);
            }
        }

        private void DeviceWatcher_EnumerationCompleted(DeviceWatcher sender, object args)
        {
            _bluetoothService.BoundedDeviceListState = ServiceBoundedDeviceListState.Loaded;
        }

        /// <summary>
        /// Loading is set before the watcher starts, so EnumerationCompleted can only move it on to
        /// Loaded afterwards.
        /// </summary>
        public void Start()
        {
            InitBluetooth();
            _bluetoothService.BoundedDeviceListState = ServiceBoundedDeviceListState.Loading;
            _deviceWatcher.Start();
        }

        public void Sleep()
        {
            // Cancelling does not unhook the radio StateChanged handler, so a radio change during
            // sleep still triggers a new check.
            _cancellationTokenSource?.Cancel();
            _deviceWatcher.Stop();
        }

        public void Resume()
        {
            // This repeats all of Start, so the device list is set to Loading again and enumerated
            // once more.
            Start();
        }

        public void OpenSettings()
        {
            // Opens the Windows Bluetooth settings page; the launch task is not awaited here.
            Launcher.LaunchUriAsync(new Uri("ms-settings:bluetooth")).AsTask().FireAndForget(_logger);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
