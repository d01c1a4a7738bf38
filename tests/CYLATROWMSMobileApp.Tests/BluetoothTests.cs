/*
 * Checks how the app connects paired Bluetooth scanners on start and on resume, with
 * ConsoleBluetoothService as the controller and ConsoleBluetoothBoundedDevice as the scanners. The
 * tests cover the automatic connect of a single paired scanner and its remembering in the
 * settings, and the way scanned text reaches a screen that waits for input. They also cover the
 * info and the missing connect when several scanners are paired and none is remembered, switching
 * auto-connect off and on in the settings, and the retry after a failed connect. Each test gets
 * its own app through the field initialiser.
 */
namespace CYLATROWMSMobileApp.Tests
{
    using System.Linq;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Model;
    using CYLATRO.MobileApp.Shared.Core.Service;
    using CYLATRO.MobileApp.Shared.Xamarin;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Model.AutoStore;
    using CYLATRO.WMS.MobileApp.Platform;
    using CYLATRO.WMS.MobileApp.Service;
    using CYLATRO.WMS.MobileApp.Xamarin;
    using Xunit;
    using static CYLATRO.MobileApp.Shared.Core.Model.BluetoothBoundedDevice;

    [Collection("App")]
    public class BluetoothTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test starts its own
        /// App.
        /// </summary>
        private readonly App _app = StartedApp.Create();

        private static IBluetoothService Bluetooth => ServiceProvider.Instance.GetInstance<IBluetoothService>();

        private static ConsoleBluetoothService Controller => (ConsoleBluetoothService)ServiceProvider.Instance.GetInstance<IBluetoothControllerService>();

        private static ISettingsData SettingsData => ServiceProvider.Instance.GetInstance<ISettingsData>();

        /// <summary>
        /// Single throws if no listed device, or more than one, has the given name.
        /// </summary>
        private static ConsoleBluetoothBoundedDevice Scanner(string name)
            => Bluetooth.BoundedDeviceList.OfType<ConsoleBluetoothBoundedDevice>().Single(d => d.DeviceDescription.Name == name);

        [Fact]
        public async Task Start_ConnectsTheOneScanner_RemembersIt_AScanReachesTheScreenWaitingForInput()
        {
            _app.SendStart();
            var scanner = Scanner("Scanner 1");
            await StandInServer.WaitAsync(() => scanner.ConnectionState == DeviceConnectionState.Connected);
            Assert.Equal(scanner.DeviceDescription, SettingsData.LatestBluetoothDevice);

            AutoStoreBinContent content = null;
            // Opens the content-capacity choice through the controller; the callback stores what
            // the choice yields, so the test can see when the scanned text has arrived.
            ServiceProvider.Instance.GetInstance<IAutoStoreController>().ShowContentCapacityChoice(c => content = c);
            // The scan arrives in two pieces; the carriage return ends the input, and "3/4" then
            // becomes a capacity of 0.75.
            scanner.Send("3/");
            scanner.Send("4\r");
            await StandInServer.WaitAsync(() => content != null);
            Assert.Equal(0.75m, content.Capacity);
        }

        [Fact]
        public async Task TwoScanners_NoneRemembered_InfoAndNoConnect_RememberedOneConnectsOnResume()
        {
            // A second paired device is added before the start, so two scanners are paired and
            // none of them is remembered.
            Controller.BondedDevices.Add(new BluetoothDeviceDescription("console-scanner-2", "Scanner 2"));
            var before = ConsoleTextBroadcaster.Broadcasts.Count;

            _app.SendStart();
            // Only broadcasts made after the count taken before the start are searched, so
            // messages from earlier tests cannot match.
            Assert.Contains((TextBroadcastType.Info, "Several scanners are paired: choose one"), ConsoleTextBroadcaster.Broadcasts.Skip(before));
            Assert.All(Bluetooth.BoundedDeviceList, d => Assert.Equal(DeviceConnectionState.Disconnected, d.ConnectionState));

            // Remembering Scanner 2 and then resuming connects that one, while Scanner 1 stays
            // disconnected.
            SettingsData.LatestBluetoothDevice = new BluetoothDeviceDescription("console-scanner-2", "Scanner 2");
            _app.SendResume();
            await StandInServer.WaitAsync(() => Scanner("Scanner 2").ConnectionState == DeviceConnectionState.Connected);
            Assert.Equal(DeviceConnectionState.Disconnected, Scanner("Scanner 1").ConnectionState);
        }

        [Fact]
        public async Task AutoConnectOff_DisconnectsTheScanner_OnConnectsItAgain()
        {
            _app.SendStart();
            var scanner = Scanner("Scanner 1");
            await StandInServer.WaitAsync(() => scanner.ConnectionState == DeviceConnectionState.Connected);

            SettingsData.BluetoothAutoConnectionEnabled = false;
            // Switching auto-connect off disconnects the scanner at once; no wait is needed before
            // checking.
            Assert.Equal(DeviceConnectionState.Disconnected, scanner.ConnectionState);
            Assert.False(Bluetooth.IsThereAConnectedDevice());

            SettingsData.BluetoothAutoConnectionEnabled = true;
            await StandInServer.WaitAsync(() => scanner.ConnectionState == DeviceConnectionState.Connected);
        }

        [Fact]
        public async Task ConnectFailure_BroadcastsTheError_SameScannerIsConnectedAfterTheAppsDelay()
        {
            // Auto-connect starts off so that the failure can be set on the scanner before any
            // connect attempt.
            SettingsData.BluetoothAutoConnectionEnabled = false;
            _app.SendStart();
            var scanner = Scanner("Scanner 1");
            scanner.ConnectFailure = "Scanner out of reach";
            var before = ConsoleTextBroadcaster.Broadcasts.Count;

            SettingsData.BluetoothAutoConnectionEnabled = true;
            await StandInServer.WaitAsync(() => ConsoleTextBroadcaster.Broadcasts.Skip(before).Contains((TextBroadcastType.Error, "Scanner could not be connected")));
            Assert.Equal(DeviceConnectionState.Disconnected, scanner.ConnectionState);

            scanner.ConnectFailure = null;
            // The connect only comes after the app's own delay, so unlike the other waits this one
            // passes 10 as its second argument.
            await StandInServer.WaitAsync(() => scanner.ConnectionState == DeviceConnectionState.Connected, 10);
        }
    }
}
