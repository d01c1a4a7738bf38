/*
 * Tests the settings page of a freshly started app and the view-settings page it opens. The
 * constructor navigates to the settings page and subscribes to MessagingCenter, so every alert is
 * recorded and accepted and every action sheet is recorded and answered through ChoiceAnswer.
 * Tests drive view-model commands and then check the recorded dialogs, the broadcasts and what
 * ISettingsData or IStorage now hold. Dispose removes both subscriptions, so a later test's
 * dialogs never reach this instance.
 */
namespace CYLATROWMSMobileApp.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Logging;
    using CYLATRO.MobileApp.Shared.Xamarin;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Model;
    using CYLATRO.WMS.MobileApp.Model.Picklisten;
    using CYLATRO.WMS.MobileApp.Platform;
    using CYLATRO.WMS.MobileApp.Service;
    using CYLATRO.WMS.MobileApp.ViewModel.Settings;
    using CYLATRO.WMS.MobileApp.ViewModel.Start;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xunit;

    /// <summary>
    /// xUnit runs tests of one collection one after another, which these tests need because
    /// ServiceProvider.Instance and MessagingCenter are shared static state.
    /// </summary>
    [Collection("App")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Alerts in the order they were shown; tests index into this list, so they wait for one
        /// alert before starting the next command.
        /// </summary>
        private readonly List<AlertArguments> _alerts = new List<AlertArguments>();
        /// <summary>
        /// Action sheets in the order shown; for example, index 4 is the fifth sheet.
        /// </summary>
        private readonly List<ActionSheetArguments> _choices = new List<ActionSheetArguments>();
        private readonly NavigationPage _root;

        /// <summary>
        /// The app from the start, its settings page open; alerts are accepted, and a choice list
        /// is answered with the button that ChoiceAnswer picks.
        /// </summary>
        public SettingsTests()
        {
            // Each test instance builds a new App through StartedApp.Create.
            _root = (NavigationPage)StartedApp.Create().MainPage;
            ((StartViewModel)_root.CurrentPage.BindingContext).SettingsCommand.Execute(null);
            // Called with the page that is current after navigation, as OpenViewSettings does
            // after its own navigation.
            FormsPlatform.Enable(_root.CurrentPage);
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) =>
            {
                _alerts.Add(args);
                // Answering true picks the alert's accept button, which in the version test is
                // what triggers the copy.
                args.SetResult(true);
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) =>
            {
                _choices.Add(args);
                // ChoiceAnswer is read anew for each sheet, so a test can change it between
                // commands.
                args.SetResult(ChoiceAnswer(args.Buttons.ToList()));
            });
        }

        /// <summary>
        /// The first button by default; for the sheet "Hide text", "Remove" that is "Hide text".
        /// </summary>
        private Func<List<string>, string> ChoiceAnswer { get; set; } = buttons => buttons.First();

        /// <summary>
        /// Read from the current page on each access, so the cast only holds while the settings
        /// page is on top.
        /// </summary>
        private SettingsViewModel Settings => (SettingsViewModel)_root.CurrentPage.BindingContext;

        private static ISettingsData SettingsData => ServiceProvider.Instance.GetInstance<ISettingsData>();

        public void Dispose()
        {
            // Removes this instance's handlers; without this, a disposed test would keep recording
            // and answering later dialogs.
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
        }

        private ViewSettingsViewModel OpenViewSettings()
        {
            Settings.ViewCommand.Execute(null);
            FormsPlatform.Enable(_root.CurrentPage);
            // Assert.IsType fails the test unless the new page is bound to ViewSettingsViewModel,
            // and returns it typed.
            return Assert.IsType<ViewSettingsViewModel>(_root.CurrentPage.BindingContext);
        }

        [Fact]
        public async Task VersionAlert_ShowsTheCoreVersion_CopyPutsItOnTheClipboardAndConfirms()
        {
            var info = (ConsoleApplicationInfo)ServiceProvider.Instance.GetInstance<IApplicationInfo>();

            Settings.VersionCommand.Execute(null);

            // The copy runs only after the alert is answered, so the test waits for the clipboard
            // before asserting.
            await StandInServer.WaitAsync(() => info.Clipboard != null);
            Assert.Equal(("Core version", info.GetCoreLibraryVersion(), "Copy", "Close"),
                (_alerts[0].Title, _alerts[0].Message, _alerts[0].Accept, _alerts[0].Cancel));
            Assert.Equal(info.GetCoreLibraryVersion(), info.Clipboard);
            Assert.Equal((TextBroadcastType.Info, "Version copied to the clipboard"), ConsoleTextBroadcaster.Broadcasts.Last());
        }

        [Fact]
        public void BugReportMode_IsStored_AndSurvivesANewSettingsData()
        {
            Settings.SelectedBugReportSendMode = Settings.BugReportSendModes.Single(m => m.EnumValue == BugReportSendMode.Never);

            Assert.Equal("Never", Settings.SelectedBugReportSendMode.Title);
            // A new SettingsData over the same IStorage shows that the mode was written to
            // storage, not only held in memory.
            Assert.Equal(BugReportSendMode.Never, new SettingsData(ServiceProvider.Instance.GetInstance<IStorage>()).BugReportSendMode);
        }

        [Fact]
        public async Task LogAndLicences_ShowTheirTextInAnAlert_EntriesWithoutScreenSaySo()
        {
            ServiceProvider.Instance.GetInstance<ILogger>().Log("scanner line {0}", 42);

            Settings.LogCommand.Execute(null);
            // Waiting here keeps the order fixed: the log alert is index 0 and the licences alert
            // is index 1.
            await StandInServer.WaitAsync(() => _alerts.Count == 1);
            Settings.ThirdPartyLicensesCommand.Execute(null);
            Settings.FeedbackCommand.Execute(null);

            Assert.Equal("Log", _alerts[0].Title);
            Assert.Contains("scanner line 42", _alerts[0].Message);
            // A null Accept means the log alert offers no accept button.
            Assert.Null(_alerts[0].Accept);
            Assert.Equal("Third party licenses", _alerts[1].Title);
            Assert.Contains("Newtonsoft.Json", _alerts[1].Message);
            // The feedback entry has no screen, so it only broadcasts this info text.
            Assert.Equal((TextBroadcastType.Info, "This screen is not available in this app"), ConsoleTextBroadcaster.Broadcasts.Last());
        }

        [Fact]
        public void PrivacyNotice_OpensTheAddressOfTheSettings()
        {
            SettingsData.PrivacyNoticeUrl = "https://example.org/privacy";

            Settings.OpenPrivacyNoticeCommand.Execute(null);

            Assert.Equal(new Uri("https://example.org/privacy"), FormsPlatform.OpenedUris.Last());
        }

        [Fact]
        public void ViewSettings_SortItemsWriteTheirSetting_IdentifiersAreNumberedAndStored()
        {
            var view = OpenViewSettings();

            view.SelectedNachschubSortItem = view.NachschubSortItems.Single(i => i.EnumValue == NachschubSortierung.Artikel);
            view.PickSortItem = view.PickSortItems.Single(i => i.EnumValue == PicklisteSortierung.Artikel);
            view.NumberOfIdentifiers = 2;

            Assert.Equal(NachschubSortierung.Artikel, SettingsData.NachschubSortierung);
            Assert.Equal(PicklisteSortierung.Artikel, SettingsData.PicklistenSortierung);
            // With two identifiers, the first two items get storage indexes 1 and 2 and the
            // remaining two get 0.
            Assert.Equal(new[] { 1, 2, 0, 0 }, view.IdentifierItemsViewModelList.Select(i => i.SpeicherIndex));
            var storage = ServiceProvider.Instance.GetInstance<IStorage>();
            // -1 is what LoadInt returns when the key is missing, so any item with no stored value
            // would show up as -1.
            Assert.Equal(new[] { 0, 1, 2, 3 }, view.IdentifierItemsViewModelList.Select(i => storage.LoadInt($"PickHandleSort_{i.EnumValue}", -1)));
        }

        [Fact]
        public async Task AddingQuickButtons_OffersTheUnusedTypes_UntilTheLimitDisablesAdd()
        {
            var view = OpenViewSettings();

            // The loop ends once the command can no longer run; each pass waits because the item
            // is added only after the sheet is answered.
            while (view.AddQuickButtonCommand.CanExecute(null))
            {
                var count = view.QuickButtonItems.Count;
                view.AddQuickButtonCommand.Execute(null);
                await StandInServer.WaitAsync(() => view.QuickButtonItems.Count == count + 1);
            }

            // The first sheet offers five types and the default answer takes the first; by the
            // fifth sheet only "Boxes" is left.
            Assert.Equal(new[] { "Article info", "Clear stock", "Keep stock", "Skip", "Boxes" }, _choices[0].Buttons);
            Assert.Equal(new[] { "Boxes" }, _choices[4].Buttons);
            // Button titles break onto two lines where the sheet's labels have a space.
            Assert.Equal(new[] { "Article\ninfo", "Clear\nstock", "Keep\nstock", "Skip", "Boxes" }, view.QuickButtonItems.Select(b => b.Title));
        }

        [Fact]
        public void DraggingAOverCAndDropping_SavesBCA()
        {
            var view = OpenViewSettings();
            SettingsData.SaveQuickButtons(new[] { QuickButtonPickProzess.ArtikelInfo, QuickButtonPickProzess.Skip, QuickButtonPickProzess.BoxenButton }
                .Select(t => new QuickButton { Type = t }));

            // Dragging item 0 (ArtikelInfo) over item 2 (BoxenButton) and dropping moves it to the
            // end: Skip, BoxenButton, ArtikelInfo.
            view.DragStartingCommand.Execute(view.QuickButtonItems[0]);
            view.DragOverCommand.Execute(view.QuickButtonItems[2]);
            view.DropCommand.Execute(null);

            Assert.Equal(new[] { QuickButtonPickProzess.Skip, QuickButtonPickProzess.BoxenButton, QuickButtonPickProzess.ArtikelInfo },
                SettingsData.QuickButtons.Select(b => b.Type));
        }

        [Fact]
        public async Task EditingAQuickButton_HidesItsTextButKeepsTheIcon_OrRemovesIt()
        {
            var view = OpenViewSettings();
            SettingsData.SaveQuickButtons(new[] { new QuickButton { Type = QuickButtonPickProzess.KeepStock }, new QuickButton { Type = QuickButtonPickProzess.Skip } });

            view.EditQuickButtonItem.Execute(view.QuickButtonItems[0]);
            // The default answer picks "Hide text", which empties the title; the test waits for
            // that.
            await StandInServer.WaitAsync(() => view.QuickButtonItems[0].Title == string.Empty);
            Assert.Equal(new[] { "Hide text", "Remove" }, _choices[0].Buttons);
            Assert.Equal("DropdownMenu.stackStay-24px", view.QuickButtonItems[0].Icon);
            Assert.False(SettingsData.QuickButtons[0].TextVisible);

            // The last button is "Remove", so the Skip button is deleted and only KeepStock stays.
            ChoiceAnswer = buttons => buttons.Last();
            view.EditQuickButtonItem.Execute(view.QuickButtonItems[1]);
            await StandInServer.WaitAsync(() => view.QuickButtonItems.Count == 1);
            Assert.Equal(QuickButtonPickProzess.KeepStock, SettingsData.QuickButtons.Single().Type);
        }
    }
}
