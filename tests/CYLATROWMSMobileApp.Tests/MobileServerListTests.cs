/*
 * Opens the server list through the start page's settings and checks how entries are added,
 * sorted, selected and deleted. It also checks that a connection timeout given in seconds is
 * stored in milliseconds and ends a connection that never answers. Addresses are typed into the
 * app's prompt through AnswerPromptsAsync.
 */
namespace CYLATROWMSMobileApp.Tests
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Data.Exceptions;
    using CYLATRO.MobileApp.Shared.Xamarin;
    using CYLATRO.WMS.MobileApp.Data.Providers.Server;
    using CYLATRO.WMS.MobileApp.Platform;
    using CYLATRO.WMS.MobileApp.ViewModel.Settings;
    using CYLATRO.WMS.MobileApp.ViewModel.Start;
    using Xamarin.Forms;
    using Xunit;

    [Collection("App")]
    public class MobileServerListTests
    {
        private static MobileServerListViewModel OpenServerList()
        {
            // Each call creates a new app and goes from the start page to the settings and on to
            // the server list, which becomes the current page rather than a modal one.
            var root = (NavigationPage)StartedApp.Create().MainPage;
            ((StartViewModel)root.CurrentPage.BindingContext).SettingsCommand.Execute(null);
            ((SettingsViewModel)root.CurrentPage.BindingContext).ServerCommand.Execute(null);
            FormsPlatform.Enable(root.CurrentPage);
            return Assert.IsType<MobileServerListViewModel>(root.CurrentPage.BindingContext);
        }

        /// <summary>
        /// Runs the add command, answers its prompt with the address, and waits until the given
        /// condition holds.
        /// </summary>
        private static Task AddAsync(MobileServerListViewModel list, string address, Func<bool> ended)
            => StandInServer.AnswerPromptsAsync(() => list.AddCommand.Execute(null), ended, address);

        [Fact]
        public async Task ServerList_AddsAnsweringAddressesSortedByName_SelectsDeletes()
        {
            var list = OpenServerList();

            // "Fake" is listed without any server answering for it.
            await AddAsync(list, "Fake", () => list.MobileServers.Count == 1);
            await AddAsync(list, StandInServer.Address, () => list.MobileServers.Count == 2);
            // Entries are sorted by title, so the server's address comes before "Fake".
            Assert.Equal(new[] { StandInServer.Address, "Fake" }, list.MobileServers.Select(s => s.Title));
            Assert.Equal($"http://{StandInServer.Address}/ (5.0.0)", list.MobileServers[0].Details);

            var errors = ConsoleTextBroadcaster.Broadcasts.Count(b => b.Type == TextBroadcastType.Error);
            // Port 1 on loopback is not expected to answer; the add ends with a new error
            // broadcast, and the list stays at two entries.
            await AddAsync(list, "127.0.0.1:1", () => ConsoleTextBroadcaster.Broadcasts.Count(b => b.Type == TextBroadcastType.Error) > errors);
            Assert.Equal(2, list.MobileServers.Count);

            // Selecting an entry makes it the current server in the settings.
            list.SelectedMobileServerInList = list.MobileServers[1];
            Assert.Equal("Fake", list.SettingsData.CurrentMobileServer.Url);

            // Deleting the current server also clears CurrentMobileServer.
            list.DeleteCommand.Execute(list.MobileServers[1]);
            Assert.Single(list.MobileServers);
            Assert.Null(list.SettingsData.CurrentMobileServer);
        }

        [Fact]
        public async Task ConnectionTimeout_IsStoredInMilliseconds_AndEndsAServerThatDoesNotAnswer()
        {
            var list = OpenServerList();
            list.ConnectionTimeoutInSeconds = 1;
            Assert.Equal(1000, list.SettingsData.ConnectionTimeout);

            // Port 0 lets the system pick a free port; the listener never accepts or answers, so a
            // request to it only ends by the timeout.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                var watch = Stopwatch.StartNew();
                var exception = await Assert.ThrowsAsync<ConnectionFailedException>(() => ServiceProvider.Instance.GetInstance<IHttpRestClient>()
                    .TestIpAsync(CancellationToken.None, "127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port));
                // With a 1000 ms timeout the call ends after about a second; the upper bound
                // leaves room for slow runs.
                Assert.InRange(watch.ElapsedMilliseconds, 900, 5000);
                // The timeout shows up as a TaskCanceledException wrapped in the
                // ConnectionFailedException.
                Assert.IsType<TaskCanceledException>(exception.InnerException);
            }
            finally
            {
                silent.Stop();
            }
        }
    }
}
