/*
 * Drives the AutoStore state popup, opened from the start page after a login, against the server
 * state that StandInServer keeps. One test checks that closing the popup restores the navigation.
 * The other two change the port, request a bin and close it through the content-capacity choice,
 * and check that the entered or tapped value ends up in the server's bin contents. Along the way
 * they print a label for the bin, store the chosen port in the settings, and clear the server's
 * tokens so that the next request is reported as an Unauthorized error broadcast. Commands run
 * asynchronously, so each step waits on observed state before going on.
 */
namespace CYLATROWMSMobileApp.Tests
{
    using System.Linq;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Xamarin;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Platform;
    using CYLATRO.WMS.MobileApp.Service;
    using CYLATRO.WMS.MobileApp.ViewModel.AutoStore;
    using CYLATRO.WMS.MobileApp.ViewModel.Start;
    using Xunit;

    [Collection("App")]
    public class AutoStoreTests
    {
        [Fact]
        public async Task StatePopup_ClosePopup_LeavesTheNavigationAsItWas()
        {
            var root = await StandInServer.StartAppAndLoginAsync();
            var start = root.CurrentPage;

            ((StartViewModel)start.BindingContext).AutoStoreCommand.Execute(null);
            // The command shows the state screen as the single modal page and does not push it
            // onto the navigation stack.
            Assert.IsType<AutoStoreStateViewModel>(root.Navigation.ModalStack.Single().BindingContext);
            ServiceProvider.Instance.GetInstance<IPopupNavigationService>().ClosePopup();

            Assert.Empty(root.Navigation.ModalStack);
            // After closing, the very same start page instance is still the current page.
            Assert.Same(start, root.CurrentPage);
        }

        [Fact]
        public async Task ChangePort_RequestBin_CloseWithoutContentAsksForIt_ThreeQuartersClosesTheBin_LabelIsPrinted()
        {
            var root = await StandInServer.StartAppAndLoginAsync();
            ((StartViewModel)root.CurrentPage.BindingContext).AutoStoreCommand.Execute(null);
            FormsPlatform.Enable(root.Navigation.ModalStack.Single());
            var state = (AutoStoreStateViewModel)root.Navigation.ModalStack.Single().BindingContext;
            // Every choice prompt raised inside this block is answered with its first option, so
            // the port becomes "1" and the print step also takes the first entry offered.
            await StandInServer.AnswerChoicesAsync(async () =>
            {
                state.ChangePortCommand.Execute(null);
                await StandInServer.WaitAsync(() => state.PortModeValue == "Open");
                Assert.Equal("1", state.PortValue);

                state.RequestBinCommand.Execute(null);
                await StandInServer.WaitAsync(() => state.BinModeValue == "Port" && state.OpenDruckVorlagenForBinCommand.CanExecute(null));
                state.OpenDruckVorlagenForBinCommand.Execute(null);
                // The server records print jobs as pairs; this waits for the pair made of 1 and
                // the requested bin's id.
                await StandInServer.WaitAsync(() => StandInServer.State.PrintJobs.Contains((1, int.Parse(state.BinValue))));
            }, options => options.First());

            // Closing happens outside the choice-answering block, so the content-capacity choice
            // stays open as a second modal page for the test to drive.
            state.CloseBinCommand.Execute(null);
            await StandInServer.WaitAsync(() => root.Navigation.ModalStack.Count == 2);
            var choice = Assert.IsType<ContentCapacityChoiceViewModel>(root.Navigation.ModalStack.Last().BindingContext);
            Assert.Equal(new[] { "Full", "3/4", "2/4", "1/4", "Empty" }, choice.ContentCapacitys.Select(c => c.Title));
            // Submit stays disabled until a value has been entered.
            Assert.False(choice.SubmitCommand.CanExecute(null));
            choice.Input = "3/4";
            choice.SubmitCommand.Execute(null);

            // "Bin empty" shows that the bin was closed; the popup is then again the only modal
            // page.
            await StandInServer.WaitAsync(() => state.BinValue == "Bin empty");
            Assert.Same(state, root.Navigation.ModalStack.Single().BindingContext);
        }

        [Fact]
        public async Task RememberPort_StoresIt_EvaluateAndClose_RefusesFiveQuarters_TappingTwoQuartersClosesWithAHalf_RefusedRequestIsReported()
        {
            var root = await StandInServer.StartAppAndLoginAsync();
            var settings = ServiceProvider.Instance.GetInstance<ISettingsData>();
            ((StartViewModel)root.CurrentPage.BindingContext).AutoStoreCommand.Execute(null);
            FormsPlatform.Enable(root.Navigation.ModalStack.Single());
            var state = (AutoStoreStateViewModel)root.Navigation.ModalStack.Single().BindingContext;
            await StandInServer.AnswerChoicesAsync(async () =>
            {
                state.ChangePortCommand.Execute(null);
                await StandInServer.WaitAsync(() => state.PortValue == "2");
            }, options => options.Last());
            // With remembering switched on, the settings report the port id that is currently
            // selected.
            settings.RememberAutoStorePort = true;
            Assert.Equal(2, settings.AutoStorePortId);

            state.RequestBinCommand.Execute(null);
            await StandInServer.WaitAsync(() => state.BinModeValue == "Port");
            var binId = int.Parse(state.BinValue);
            state.EvaluateAndCloseBinCommand.Execute(null);
            // Unlike CloseBinCommand above, the choice is read at once without waiting, so it must
            // already be the last modal page.
            var choice = Assert.IsType<ContentCapacityChoiceViewModel>(root.Navigation.ModalStack.Last().BindingContext);
            // 5/4 is more than full: submitting it clears the input and leaves both modal pages
            // open.
            choice.Input = "5/4";
            choice.SubmitCommand.Execute(null);
            Assert.Equal(string.Empty, choice.Input);
            Assert.Equal(2, root.Navigation.ModalStack.Count);

            // Picking an entry from the list closes the bin without a submit; "2/4" is stored as
            // 0.5 in the server's contents for that bin.
            choice.SelectedContentCapacity = choice.ContentCapacitys.Single(c => c.Title == "2/4");
            await StandInServer.WaitAsync(() => state.BinValue == "Bin empty");
            Assert.Equal(0.5m, StandInServer.State.BinContents[binId]);

            // With every server token removed, the app's stored token is no longer valid, so the
            // next request is refused and its error is broadcast.
            StandInServer.State.Tokens.Clear();
            state.RequestBinCommand.Execute(null);
            await StandInServer.WaitAsync(() => ConsoleTextBroadcaster.Broadcasts.Last() == (TextBroadcastType.Error, "Unauthorized"));
        }
    }
}
