/*
 * Stand-in for the UWP head's Bluetooth controller (UwpBluetoothService) and its bonded device
 * (UwpBluetoothBoundedDevice) on this machine, which has no Bluetooth radio: the controller reports
 * the bonded devices listed in BondedDevices (one scanner unless changed) to the app's Bluetooth
 * service, and each such scanner connects (or fails to, while ConnectFailure is set) and passes on
 * what Send hands it, a scan being its text followed by the finalization character.
 */
namespace CYLATRO.WMS.MobileApp.Platform
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core.Logging;
    using CYLATRO.MobileApp.Shared.Core.Model;
    using CYLATRO.MobileApp.Shared.Core.Service;
    using static CYLATRO.MobileApp.Shared.Core.Service.BluetoothService;

    public class ConsoleBluetoothService : IBluetoothControllerService
    {
        private readonly IBluetoothService _bluetoothService;
        private readonly ILogger _logger;

        public ConsoleBluetoothService(IBluetoothService bluetoothService, ILogger logger)
        {
            _bluetoothService = bluetoothService;
            _logger = logger;
        }

        /// <summary>
        /// The devices bonded with this machine, as the operating system's list would give them.
        /// </summary>
        public List<BluetoothDeviceDescription> BondedDevices { get; } = new List<BluetoothDeviceDescription>
        {
            new BluetoothDeviceDescription("console-scanner-1", "Scanner 1")
        };

        /// <summary>
        /// Like the head's watcher: the list is Loading while the bonded devices are added, then Loaded.
        /// </summary>
        public void Start()
        {
            _bluetoothService.BluetoothState = ServiceBluetoothState.Available;
            _bluetoothService.BoundedDeviceListState = ServiceBoundedDeviceListState.Loading;
            foreach (var description in BondedDevices.ToList())
            {
                _bluetoothService.BoundedDeviceAdded(new ConsoleBluetoothBoundedDevice(description, _logger, _bluetoothService));
            }
            _bluetoothService.BoundedDeviceListState = ServiceBoundedDeviceListState.Loaded;
        }

        /// <summary>
        /// No watcher runs here between Start and Resume, so there is nothing to stop.
        /// </summary>
        public void Sleep()
        {
        }

        public void Resume()
        {
            Start();
        }

        public void OpenSettings()
        {
            Console.WriteLine($"[bluetooth settings] bonded: {string.Join(", ", BondedDevices.Select(d => d.Name))}");
        }
    }

    /// <summary>
    /// A bonded scanner: connecting fails with ConnectFailure while it is set; a connected scanner
    /// hands each scan, once its finalization character has arrived, to the event handler.
    /// </summary>
    public class ConsoleBluetoothBoundedDevice : BluetoothBoundedDevice
    {
        private readonly StringBuilder _inputBuffer = new StringBuilder();

        public ConsoleBluetoothBoundedDevice(BluetoothDeviceDescription deviceDescription, ILogger logger, IBluetoothBoundedDeviceEventHandler eventHandler)
            : base(deviceDescription, logger, eventHandler)
        {
        }

        /// <summary>
        /// When set, connecting fails with this message (a scanner switched off or out of reach).
        /// </summary>
        public string ConnectFailure { get; set; }

        public override async Task ConnectAsync()
        {
            CancelAndCreateToken();
            var oldState = ConnectionState == DeviceConnectionState.Connecting ? DeviceConnectionState.Disconnected : ConnectionState;
            ConnectionState = DeviceConnectionState.Connecting;
            try
            {
                await Task.Delay(10, CancellationTokenSource.Token).ConfigureAwait(false);
                if (ConnectFailure != null)
                {
                    throw new IOException(ConnectFailure);
                }
                ConnectionState = DeviceConnectionState.Connected;
            }
            catch (TaskCanceledException exception)
            {
                Logger.Log(exception, "{0}.{1} Cancelled", nameof(ConsoleBluetoothBoundedDevice), nameof(ConnectAsync));
            }
            catch (Exception exception)
            {
                ConnectionState = oldState;
                Logger.Log(exception, "{0}.{1}", nameof(ConsoleBluetoothBoundedDevice), nameof(ConnectAsync));
                EventHandler.HandleConnectException(exception, this);
            }
        }

        public override void Disconnect()
        {
            ConnectionState = DeviceConnectionState.Disconnecting;
            CancellationTokenSource?.Cancel();
            _inputBuffer.Clear();
            ConnectionState = DeviceConnectionState.Disconnected;
        }

        /// <summary>
        /// What the scanner sends; nothing arrives while it is not connected. Text without the
        /// finalization character waits for the rest of the scan.
        /// </summary>
        public void Send(string data)
        {
            if (ConnectionState != DeviceConnectionState.Connected)
            {
                return;
            }
            _inputBuffer.Append(data);
            if (StringEndsWithFinalizationCharacter(data))
            {
                var scan = _inputBuffer.ToString();
                _inputBuffer.Clear();
                EventHandler.HandleInput(scan);
            }
        }
    }
}
