/*
 * Connects to a paired Bluetooth device over an RFCOMM stream socket and turns incoming bytes into
 * text messages for the event handler. ConnectAsync runs the connection step on the thread pool,
 * then stays in a read loop until cancellation or until the remote side closes. Disconnect cancels
 * the shared token and releases the reader and socket. Received text collects in a locked buffer
 * that is flushed at once when a chunk ends with the finalization character, and otherwise by a
 * flush delayed 100 ms. Failures are logged and reported to the event handler rather than thrown.
 */
using CYLATRO.MobileApp.Shared.Core.Logging;
using CYLATRO.MobileApp.Shared.Core.Model;
using CYLATRO.MobileApp.Shared.Core.Service;
using CYLATRO.MobileApp.Shared.Core.Utils;
using System;
using System.Text;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Enumeration;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
  public class UwpBluetoothBoundedDevice : BluetoothBoundedDevice
  {
    private StreamSocket _bluetoothSocket;

    private DataReader _dataReader;

    /// <summary>
    /// Holds received text between dispatches; the read loop appends to it and immediate or delayed
    /// flushes empty it, so it is only used under its own lock.
    /// </summary>
    private readonly StringBuilder _inputBuffer = new StringBuilder();

    public UwpBluetoothBoundedDevice(BluetoothDeviceDescription deviceDescription, ILogger logger, IBluetoothBoundedDeviceEventHandler eventHandler) : base(deviceDescription, logger, eventHandler)
    {
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);

      if (disposing)
      {
        _bluetoothSocket?.Dispose();
        _bluetoothSocket = null;

        _dataReader?.Dispose();
        _dataReader = null;
      }
    }

    public override async Task ConnectAsync()
    {
      CancelAndCreateToken();

      // The read loop starts only after the connection attempt has finished; when that attempt set
      // no reader, WaitForInputTaskAsync returns at once.
      await Task.Run(ConnectTaskAsync, CancellationTokenSource.Token).ConfigureAwait(false);
      await WaitForInputTaskAsync();
    }

    public override void Disconnect()
    {
      // The previous state is kept so that a failed teardown can put it back; on success both
      // fields are cleared, so a later Dispose has nothing left to release.
      var oldState = ConnectionState;
      ConnectionState = DeviceConnectionState.Disconnecting;
      try
      {
        CancellationTokenSource?.Cancel();

        _dataReader?.Dispose();
        _dataReader = null;

        _bluetoothSocket?.Dispose();
        _bluetoothSocket = null;

        ConnectionState = DeviceConnectionState.Disconnected;
      }
      catch (Exception exception)
      {
        ConnectionState = oldState;
        Logger.Log(exception, "{0}.{1}", nameof(UwpBluetoothBoundedDevice), nameof(Disconnect));
        EventHandler.HandleDisconnectException(exception);
      }
    }

    private async Task ConnectTaskAsync()
    {
      try
      {
        // If the state is already Connecting, a failure falls back to Disconnected instead of
        // restoring Connecting, so the device is not left looking mid-connect.
        var oldState = ConnectionState == DeviceConnectionState.Connecting ? DeviceConnectionState.Disconnected : ConnectionState;
        ConnectionState = DeviceConnectionState.Connecting;

        try
        {
          var accessInformation = DeviceAccessInformation.CreateFromId(DeviceDescription.Identifier);

          var accessStatus = accessInformation.CurrentStatus;

          if (accessStatus == DeviceAccessStatus.DeniedByUser)
          {
            throw new ArgumentException($"This app does not have access to connect to {DeviceDescription.Name}. Please grant access in Settings > Privacy > Other Devices.");
          }

          // BT_Code: BluetoothDevice.FromIdAsync must be called from a UI thread because it may prompt for consent.
          // Returns null if sufficient user consent has not already been given and the calling thread is not a UI thread.
          var bluetoothDevice = await BluetoothDevice.FromIdAsync(DeviceDescription.Identifier);

          if (bluetoothDevice == null)
          {
            throw new ArgumentException($"Bluetooth Device returned null for {DeviceDescription.Name}. Access Status = {accessStatus}.");
          }

          var socket = new StreamSocket();
          // You can only connect to paired device
          const string rfcommId = "{00001101-0000-1000-8000-00805f9b34fb}";
          // The socket goes into the field only once it has connected; on failure or cancellation
          // it is disposed here, so a half-open socket does not outlive the attempt.
          try
          {
            await socket.ConnectAsync(bluetoothDevice.HostName, rfcommId).AsTask(CancellationTokenSource.Token);
          }
          catch
          {
            socket.Dispose();
            throw;
          }

          _dataReader = new DataReader(socket.InputStream)
          {
            InputStreamOptions = InputStreamOptions.Partial,
            UnicodeEncoding = Windows.Storage.Streams.UnicodeEncoding.Utf8,
            ByteOrder = ByteOrder.LittleEndian
          };

          _bluetoothSocket = socket;
          ConnectionState = DeviceConnectionState.Connected;
        }
        catch (TaskCanceledException ex)
        {
          // A cancelled connect is only logged; the event handler is not notified.
          Logger.Log(ex, "{0}.{1} Cancelled", nameof(UwpBluetoothBoundedDevice), nameof(ConnectTaskAsync));
        }
        catch (Exception exception)
        {
          ConnectionState = oldState;
          Logger.Log(exception, "{0}.{1}", nameof(UwpBluetoothBoundedDevice), nameof(ConnectTaskAsync));
          EventHandler.HandleConnectException(exception, this);
        }
      }
      catch (Exception exception)
      {
        // The outer catch covers failures inside the handlers above, such as the event handler
        // throwing, so the task started by Task.Run does not end faulted.
        Logger.Log(exception, "{0}.{1}", nameof(UwpBluetoothBoundedDevice), nameof(ConnectTaskAsync));
      }
    }

    private async Task WaitForInputTaskAsync()
    {
      if (_dataReader == null)
      {
        return;
      }

      try
      {
        while (true)
        {
          if (CancellationTokenSource.IsCancellationRequested)
          {
            break;
          }

          // With Partial, LoadAsync returns as soon as any bytes arrive, up to 100, so short scans
          // are not held back. A zero result means the remote device closed the connection.
          var bytesRead = await _dataReader.LoadAsync(100).AsTask(CancellationTokenSource.Token);

          // Disconnect may have run while LoadAsync was waiting, so cancellation is checked again
          // before the reader is touched.
          if (CancellationTokenSource.IsCancellationRequested)
          {
            break;
          }

          if (bytesRead > 0)
          {
            var input = _dataReader.ReadString(bytesRead);
            HandleInput(input);
          }
          else
          {
            Disconnect();
            break;
          }
        }
      }
      catch (TaskCanceledException ex)
      {
        Logger.Log(ex, "{0}.{1} Cancelled", nameof(UwpBluetoothBoundedDevice), nameof(WaitForInputTaskAsync));
      }
      catch (Exception exception)
      {
        // Any other read failure first attempts teardown, then logs and reports it, so the handler
        // is notified after the connection has been released.
        Disconnect();
        Logger.Log(exception, "{0}.{1}", nameof(UwpBluetoothBoundedDevice), nameof(WaitForInputTaskAsync));
        EventHandler.HandleReadDataException(exception);
      }
    }

    private void HandleInput(string input)
    {
      lock (_inputBuffer)
      {
        _inputBuffer.Append(input);
      }

      // Example: a chunk "ABC" without the finalization character waits. If "DEF" ending in that
      // character arrives within 100 ms, the whole "ABCDEF" text is dispatched at once, and the
      // earlier delayed flush later finds the buffer empty. A lone chunk that has no terminator is
      // still delivered by its delayed flush.
      if (StringEndsWithFinalizationCharacter(input))
      {
        DispatchInputBuffer();
      }
      else
      {
        Task.Delay(100).ContinueWith(t => DispatchInputBuffer(), TaskScheduler.Current).FireAndForget(Logger);
      }
    }

    private void DispatchInputBuffer()
    {
      // The delayed flush can run after a finalized dispatch has already emptied the buffer, and
      // on another thread than the read loop, so the buffer is only touched under its lock.
      lock (_inputBuffer)
      {
        if (_inputBuffer.Length > 0)
        {
          var result = _inputBuffer.ToString();
          _inputBuffer.Clear();
          // The event handler runs while the buffer lock is held, so appends from the read loop
          // wait until it returns.
          EventHandler.HandleInput(result);
        }
      }
    }
  }
}
