/*
 * Tests the collective relocation screen, which opens from the start page once prompts for the
 * source and target place names are answered. Amounts are read directly from
 * StandInServer.State.Bestaende, summed per place key and article key. The cases are a move of an
 * entered article with an amount, an article that is not on the source place, and a scanned
 * best-before article. Then come the whole-place move, which needs a right, an unknown place
 * reported with the server's text, and the printing of the source place's label.
 */
namespace CYLATROWMSMobileApp.Tests
{
    using System.Linq;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.WMS.MobileApp.Platform;
    using CYLATRO.WMS.MobileApp.ViewModel.SammelUmlagerung;
    using CYLATRO.WMS.MobileApp.ViewModel.Start;
    using Xamarin.Forms;
    using Xunit;

    [Collection("App")]
    public class SammelUmlagerungTests
    {
        [Fact]
        public async Task ArticleAndAmount_MoveToTheRelocationPlace_ArticleNotOnTheSourcePlace_GivesAnErrorAndBooksNothing_ScanMovesABestBeforeArticle()
        {
            var root = await StandInServer.StartAppAndLoginAsync();
            var screen = await OpenAsync(root, "A-01-01", "UML-01");
            // Takes the amount at place key 10 first, since the move to UML-01 is only expected to
            // raise it by 4.
            var before = Menge(10, 1);

            screen.ArtikelEingabe.Input = "A-100";
            // The amount prompt is answered with 4, and the wait ends on the success broadcast.
            await StandInServer.AnswerPromptsAsync(() => screen.SubmitArtikelCommand.Execute(null),
                () => ConsoleTextBroadcaster.Broadcasts.Last() == (TextBroadcastType.Success, "4 x A-100 moved to UML-01"), "4");
            Assert.Equal(before + 4, Menge(10, 1));
            // Place key 1 is expected to keep 6 of article key 1 after the move.
            Assert.Equal(6, Menge(1, 1));

            screen.ArtikelEingabe.Input = "A-200";
            screen.SubmitArtikelCommand.Execute(null);
            await StandInServer.WaitAsync(() => ConsoleTextBroadcaster.Broadcasts.Last().Type == TextBroadcastType.Error);
            Assert.Equal("No single article found for A-200", ConsoleTextBroadcaster.Broadcasts.Last().Text);
            // Nothing is booked for article key 2 at place key 10.
            Assert.Equal(0, Menge(10, 2));

            // A scan goes into the entry; the best-before article passes, as this screen switches the licence check off.
            await StandInServer.AnswerPromptsAsync(() => screen.HandleBluetoothInput("A-300"), () => Menge(10, 3) == 1, "1");
            Assert.Equal(1, Menge(10, 3));
        }

        [Fact]
        public async Task WholePlace_IsEnabledWithTheRightAndMovesEveryArticle_WithoutTheRightItStaysDisabled_UnknownPlaceGivesTheServersError_SourcePlaceLabelIsPrinted()
        {
            // Logged in as "gast", the user lacks the right, so the whole-place command stays
            // disabled.
            var guest = await OpenAsync(await StandInServer.StartAppAndLoginAsync("gast", "gast"), "A-01-02", "UML-02");
            Assert.False(guest.KompletterPlatzCommand.CanExecute(null));

            var root = await StandInServer.StartAppAndLoginAsync();
            // "X-99" as the source place makes the server answer with an error, and its text is
            // broadcast as it stands.
            await StandInServer.AnswerPromptsAsync(() => ((StartViewModel)root.CurrentPage.BindingContext).SammelUmlagerungCommand.Execute(null),
                () => ConsoleTextBroadcaster.Broadcasts.Last().Type == TextBroadcastType.Error, "X-99");
            Assert.Equal("The storage place X-99 is unknown.", ConsoleTextBroadcaster.Broadcasts.Last().Text);

            var screen = await OpenAsync(root, "A-01-02", "UML-02");
            Assert.True(screen.KompletterPlatzCommand.CanExecute(null));
            // The print step's choice is answered with its first option; the wait then looks for
            // the print job pair of 1 and 2.
            await StandInServer.AnswerChoicesAsync(async () =>
            {
                await StandInServer.WaitAsync(() => screen.OpenDruckVorlagenCommand.CanExecute(null));
                screen.OpenDruckVorlagenCommand.Execute(null);
                await StandInServer.WaitAsync(() => StandInServer.State.PrintJobs.Contains((1, 2)));
            }, options => options.First());
            // Everything is moved away from place key 2; the test expects 5 each of articles 1 and
            // 2 to arrive at place key 11.
            screen.KompletterPlatzCommand.Execute(null);
            await StandInServer.WaitAsync(() => Menge(2, 1) + Menge(2, 2) == 0);
            Assert.Equal((5, 5), (Menge(11, 1), Menge(11, 2)));
        }

        /// <summary>
        /// Opens the screen from the start page's entry, giving the two places' names.
        /// </summary>
        private static async Task<SelectArtikelForUmlagerungsPlatzViewModel> OpenAsync(NavigationPage root, string quelle, string ziel)
        {
            var start = (StartViewModel)root.CurrentPage.BindingContext;
            // The prompts are answered in order, first the source and then the target place.
            await StandInServer.AnswerPromptsAsync(() => start.SammelUmlagerungCommand.Execute(null),
                () => root.CurrentPage.BindingContext is SelectArtikelForUmlagerungsPlatzViewModel, quelle, ziel);
            FormsPlatform.Enable(root.CurrentPage);
            var screen = Assert.IsType<SelectArtikelForUmlagerungsPlatzViewModel>(root.CurrentPage.BindingContext);
            // Waits until the list of articles on the place has loaded, so callers can use the
            // screen at once.
            await StandInServer.WaitAsync(() => screen.ArtikelAufPlatzListViewModel.Items.Count > 0);
            return screen;
        }

        private static decimal Menge(int platzKey, int artikelKey)
        {
            // The lock keeps the sum from reading Bestaende while the server side is changing it.
            lock (StandInServer.State.Bestaende)
            {
                return StandInServer.State.Bestaende.Where(b => b.PlatzKey == platzKey && b.ArtikelKey == artikelKey).Sum(b => b.Menge);
            }
        }
    }
}
