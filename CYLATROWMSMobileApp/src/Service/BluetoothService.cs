/*
 * Extends the base Bluetooth service so that a scanner is connected automatically when the
 * auto-connect setting is on. The constructor subscribes to settings changes and Dispose
 * unsubscribes. A connect failure starts a delayed reconnect to the same device. An OS disconnect,
 * a newly bonded device or a change in the bonded-device list each run AutoConnect. Each
 * successful connection stores the device description in settings, so AutoConnect can prefer that
 * device later. Switching the setting on tries to connect, and switching it off disconnects
 * connected devices.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.MobileApp.Shared.Core;
using CYLATRO.MobileApp.Shared.Core.Localization;
using CYLATRO.MobileApp.Shared.Core.Logging;
using CYLATRO.MobileApp.Shared.Core.Model;
using CYLATRO.MobileApp.Shared.Core.Utils;
using ServiceBase = CYLATRO.MobileApp.Shared.Core.Service.BluetoothService;

namespace CYLATRO.WMS.MobileApp.Service
{
    public class BluetoothService : ServiceBase
    {
        /// <summary>
        /// Holds both the auto-connect switch and the description of the last connected device.
        /// </summary>
        private readonly ISettingsData _settingsData;
        private readonly ITextBroadcastService _textBroadcastService;

        public BluetoothService(
            ITextBroadcastService textBroadcastService,
            ILocalizationProvider localizationProvider,
            ISettingsData settingsData,
            ILogger logger,
            IApplicationInfo applicationInfo
        ) : base(textBroadcastService, localizationProvider, logger, applicationInfo)
        {
            _settingsData = settingsData ?? throw new ArgumentNullException(nameof(settingsData));
            _textBroadcastService = textBroadcastService ?? throw new ArgumentNullException(nameof(textBroadcastService));
            // This subscription is removed again in Dispose.
            _settingsData.PropertyChanged += SettingsData_PropertyChanged;
        }

        public override void HandleConnectException(Exception exception, BluetoothBoundedDevice device)
        {
            base.HandleConnectException(exception, device);
            // The reconnect runs unawaited, so this override returns right after the base
            // handling.
            AutoReconnectAsync(device).FireAndForget();
        }

        public override void DeviceConnectionStateChanged(BluetoothBoundedDevice device, BluetoothBoundedDevice.DeviceConnectionState state)
        {
            if (state == BluetoothBoundedDevice.DeviceConnectionState.Connected)
            {
                // Remembered here so that AutoConnect can pick this device again when several are
                // bonded.
                _settingsData.LatestBluetoothDevice = device.DeviceDescription;
            }

            base.DeviceConnectionStateChanged(device, state);
        }

        public override void DeviceDisconnectedByOperatingSystem(BluetoothBoundedDevice device)
        {
            base.DeviceDisconnectedByOperatingSystem(device);
            // AutoConnect checks all its own preconditions, so calling it on every such event is
            // harmless when nothing should happen.
            AutoConnect();
        }

        public override void BoundedDeviceAdded(BluetoothBoundedDevice device)
        {
            base.BoundedDeviceAdded(device);
            AutoConnect();
        }


        protected override void BoundedDeviceListStateChanged()
        {
            base.BoundedDeviceListStateChanged();
            AutoConnect();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _settingsData.PropertyChanged -= SettingsData_PropertyChanged;
        }

        /// <summary>
        /// The guards run in order: setting on, list loaded, no device already connected, at least
        /// one disconnected device. Example: with three disconnected devices where one matches the
        /// stored description, that one is connected. If none matches, only an info text is
        /// broadcast and nothing connects.
        /// </summary>
        private void AutoConnect()
        {
            if (!_settingsData.BluetoothAutoConnectionEnabled)
            {
                //auto connect is turned off
                return;
            }

            if (BoundedDeviceListState != ServiceBoundedDeviceListState.Loaded)
            {
                //boundet device list is not loaded yet
                return;
            }

            if (IsThereAConnectedDevice())
            {
                //there is already a connected device
                return;
            }

            // Only devices in the Disconnected state are counted, so devices in any other state
            // are never candidates.
            var numberOfDisconnectedDevices = BoundedDeviceList.Count(d => d.ConnectionState == BluetoothBoundedDevice.DeviceConnectionState.Disconnected);
            if (numberOfDisconnectedDevices < 1)
            {
                //no bounded devices
                return;
            }

            BluetoothBoundedDevice? deviceToConnect = null;

            //search for latest used device, if there is a latest device
            if (_settingsData.LatestBluetoothDevice != null)
            {
                // The description must match by Equals, and the device must currently be
                // disconnected.
                deviceToConnect = BoundedDeviceList.FirstOrDefault(d => d.ConnectionState == BluetoothBoundedDevice.DeviceConnectionState.Disconnected && d.DeviceDescription.Equals(_settingsData.LatestBluetoothDevice));
            }

            if (deviceToConnect is null)
            {
                //if only one device is bounded -> connect this device
                if (numberOfDisconnectedDevices == 1)
                {
                    // The count was exactly one, so this finds the single disconnected device.
                    deviceToConnect = BoundedDeviceList.FirstOrDefault(d => d.ConnectionState == BluetoothBoundedDevice.DeviceConnectionState.Disconnected);
                }
                else
                {
                    //too many bounded devices -> no autoconnection
                    _textBroadcastService.Broadcast(TextBroadcastType.Info, "Bluetooth_Multiple_Bounded_Devices");
                }
            }

            // A null value means no device was chosen, so nothing happens. The connect call is not
            // awaited.
            deviceToConnect?.ConnectAsync().FireAndForget();
        }

        /// <summary>
        /// Checks the setting and connection state before the five-second wait and again after it.
        /// Either may change during the wait, for example when the user connects another device.
        /// The device is looked up by description in the current list and must still be
        /// disconnected.
        /// </summary>
        private async Task AutoReconnectAsync(BluetoothBoundedDevice device)
        {
            if (_settingsData.BluetoothAutoConnectionEnabled && !IsThereAConnectedDevice())
            {
                await Task.Delay(5000); //Zeit hat sich bewährt 

                var disconnectedDevice = BoundedDeviceList.FirstOrDefault(d =>
                    d.DeviceDescription.Equals(device.DeviceDescription) && d.ConnectionState ==
                    BluetoothBoundedDevice.DeviceConnectionState.Disconnected);

                if (_settingsData.BluetoothAutoConnectionEnabled && !IsThereAConnectedDevice() &&
                    disconnectedDevice is not null)
                {
                    await ConnectToDeviceAsync(disconnectedDevice).ConfigureAwait(false);
                }
            }
        }

        private void SettingsData_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only the auto-connect switch is handled; other settings changes are ignored.
            if (e.PropertyName == nameof(_settingsData.BluetoothAutoConnectionEnabled))
            {
                BluetoothAutoConnectionChanged();
            }
        }

        private void BluetoothAutoConnectionChanged()
        {
            if (_settingsData.BluetoothAutoConnectionEnabled)
            {
                AutoConnect();
            }
            else
            {
                // Turning auto-connect off also drops any current connection, not just future
                // attempts.
                DisconnectConnectedDevices();
            }
        }
    }
}
