namespace CYLATROWMSMobileApp.Tests
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.WMS.MobileApp.Platform;
    using CYLATRO.WMS.MobileApp.ViewModel.Settings;
    using CYLATRO.WMS.MobileApp.ViewModel.Start;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xunit;

    [Collection("App")]
    public class MobileServerListTests
    {
        private static MobileServerListViewModel OpenServerList()
        {
            var root = (NavigationPage)StartedApp.Create().MainPage;
            ((StartViewModel)root.CurrentPage.BindingContext).SettingsCommand.Execute(null);
            ((SettingsViewModel)root.CurrentPage.BindingContext).ServerCommand.Execute(null);
            FormsPlatform.Enable(root.CurrentPage);
            return Assert.IsType<MobileServerListViewModel>(root.CurrentPage.BindingContext);
        }

        /// <summary>
        /// Taps add, answers the prompt with the address and waits until the add has ended.
        /// </summary>
        private static async Task AddAsync(MobileServerListViewModel list, string address, Func<bool> ended)
        {
            var subscriber = new object();
            MessagingCenter.Subscribe<Page, PromptArguments>(subscriber, Page.PromptSignalName, (page, args) => args.SetResult(address));
            try
            {
                list.AddCommand.Execute(null);
                for (var i = 0; i < 200 && !ended(); i++)
                {
                    await Task.Delay(50);
                }
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, PromptArguments>(subscriber, Page.PromptSignalName);
            }
        }

        [Fact]
        public async Task ServerList_AddsAnsweringAddresses_SelectsDeletes_AndStoresTheTimeoutInMilliseconds()
        {
            var list = OpenServerList();
            list.ConnectionTimeoutInSeconds = 2;
            Assert.Equal(2000, list.SettingsData.ConnectionTimeout);

            await AddAsync(list, "Fake", () => list.MobileServers.Count == 1);
            Assert.Equal("Fake", Assert.Single(list.MobileServers).Title);

            var errors = ConsoleTextBroadcaster.Broadcasts.Count(b => b.Type == TextBroadcastType.Error);
            await AddAsync(list, "127.0.0.1:1", () => ConsoleTextBroadcaster.Broadcasts.Count(b => b.Type == TextBroadcastType.Error) > errors);
            Assert.Single(list.MobileServers);

            list.SelectedMobileServerInList = list.MobileServers[0];
            Assert.Equal("Fake", list.SettingsData.CurrentMobileServer.Url);

            list.DeleteCommand.Execute(list.MobileServers[0]);
            Assert.Empty(list.MobileServers);
            Assert.Null(list.SettingsData.CurrentMobileServer);
        }
    }
}
