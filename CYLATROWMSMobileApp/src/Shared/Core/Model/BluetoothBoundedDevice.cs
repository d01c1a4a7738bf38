/*
 * Models a bonded Bluetooth device. BluetoothDeviceDescription identifies it, and the abstract
 * BluetoothBoundedDevice holds the connection state that platform subclasses change while
 * connecting and disconnecting. Each real change of ConnectionState is passed at once to the event
 * handler given in the constructor. Subclasses renew a shared cancellation source for each run and
 * check scans for their closing character.
 */
namespace CYLATRO.MobileApp.Shared.Core.Model
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core.Logging;
    using CYLATRO.MobileApp.Shared.Core.Service;

    /// <summary>
    /// Identifies a bonded device; two descriptions are equal when their identifiers are.
    /// </summary>
    public class BluetoothDeviceDescription
    {
        public BluetoothDeviceDescription(string identifier, string name)
        {
            Identifier = identifier;
            Name = name;
        }

        public string Identifier { get; }

        public string Name { get; }

        /// <summary>
        /// Name is ignored, so the same device under a new name still counts as equal.
        /// </summary>
        public override bool Equals(object obj) => obj is BluetoothDeviceDescription other && other.Identifier == Identifier;

        /// <summary>
        /// A null identifier hashes to 0, which matches Equals, since two null identifiers compare
        /// equal.
        /// </summary>
        public override int GetHashCode() => Identifier?.GetHashCode() ?? 0;
    }

    /// <summary>
    /// A bonded device that the platform connects; every state change is reported to the event handler.
    /// </summary>
    public abstract class BluetoothBoundedDevice : IDisposable
    {
        private DeviceConnectionState _connectionState;

        protected BluetoothBoundedDevice(BluetoothDeviceDescription deviceDescription, ILogger logger,
            IBluetoothBoundedDeviceEventHandler eventHandler)
        {
            DeviceDescription = deviceDescription;
            Logger = logger;
            EventHandler = eventHandler;
        }

        public enum DeviceConnectionState
        {
            Disconnected,
            Connecting,
            Connected,
            Disconnecting
        }

        public BluetoothDeviceDescription DeviceDescription { get; }

        public DeviceConnectionState ConnectionState
        {
            get => _connectionState;
            protected set
            {
                // Setting the current state again raises nothing. A change calls the handler
                // synchronously on the setter's thread, before the setter returns.
                if (_connectionState != value)
                {
                    _connectionState = value;
                    EventHandler.DeviceConnectionStateChanged(this, value);
                }
            }
        }

        protected ILogger Logger { get; }

        protected IBluetoothBoundedDeviceEventHandler EventHandler { get; }

        protected CancellationTokenSource CancellationTokenSource { get; private set; }

        public abstract Task ConnectAsync();

        public abstract void Disconnect();

        /// <summary>
        /// A scanner ends each scan with a carriage return or a line feed.
        /// </summary>
        protected bool StringEndsWithFinalizationCharacter(string input)
        {
            // For example, "123\r\n" ends with "\n" and counts as finished, while "123" and null
            // do not.
            return input != null && (input.EndsWith("\r") || input.EndsWith("\n"));
        }

        protected void CancelAndCreateToken()
        {
            // The token of the previous run is cancelled before it is replaced, so work started
            // with the old token stops. On the first call the source is null, and only a new one
            // is made.
            CancellationTokenSource?.Cancel();
            CancellationTokenSource?.Dispose();
            CancellationTokenSource = new CancellationTokenSource();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CancellationTokenSource?.Cancel();
                CancellationTokenSource?.Dispose();
                // The source is set to null so that a later CancelAndCreateToken does not cancel
                // or dispose a source that is already disposed.
                CancellationTokenSource = null;
            }
        }
    }
}
