/*
 * Opens the article-condition screen for one storage place after a login and checks the flattened
 * list it shows: group headers and item rows in their order, each row's details and return text,
 * and the colour of the first row.
 */
namespace CYLATROWMSMobileApp.Tests
{
    using System.Linq;
    using System.Threading.Tasks;
    using CYLATRO.WMS.MobileApp.ViewModel.Artikelzustand;
    using CYLATRO.WMS.MobileApp.ViewModel.Start;
    using Xunit;

    [Collection("App")]
    public class ArtikelZustandTests
    {
        [Fact]
        public async Task StoragePlace_GivesHeadersAndTheChildRowsThatAddInformation_WithReturnDetails()
        {
            var root = await StandInServer.StartAppAndLoginAsync();
            var start = (StartViewModel)root.CurrentPage.BindingContext;
            // Runs the start page's command and answers its prompt with the place name, waiting
            // until the condition view model has become the current page's binding context.
            await StandInServer.AnswerPromptsAsync(() => start.ArtikelZustandCommand.Execute(null),
                () => root.CurrentPage.BindingContext is ArtikelWithZustandAufWarenLagerPlatzViewModel, "R-01-01");
            var list = Assert.IsType<ArtikelWithZustandAufWarenLagerPlatzViewModel>(root.CurrentPage.BindingContext).ArtikelList;
            // The list fills asynchronously, so the assertions only run once it holds at least one
            // item.
            await StandInServer.WaitAsync(() => list.Items.Count > 0);

            // A-100 damaged with one child of position 0: a header only; A-200 (batches) with two
            // children: a header and two rows; A-400 with one child of position 2: a header and a row.
            Assert.Equal(new[] { "H Damaged", "H Used", "I Opened", "I Scratched", "H Damaged", "I Handle loose", "H Used", "I Worn", "I Dented" },
                list.Items.Select(i => (i is ArtikelWithZustandGroupHeaderPreviewModel header ? "H " + header.ZustandDetail : "I " + ((ArtikelWithZustandPreviewModel)i).ZustandDetail)));
            // Only item rows carry Details, RetoureDetail and Color; headers are left out here, so
            // index 0 is the first item row and not the first header.
            var rows = list.Items.OfType<ArtikelWithZustandPreviewModel>().ToList();
            Assert.Equal(new[] { "A-200 Paint 1 CH-1 (R1)", "A-200 Paint 3 CH-2", "A-400 Hammer 1 (R2)", "A-100 Screws M4 1 (no return)", "A-100 Screws M4 2 (R3)" },
                rows.Select(r => r.Details));
            Assert.Equal(new[] { "Wrong colour", null, "Handle broken", null, "Too many" }, rows.Select(r => r.RetoureDetail));
            Assert.Equal("#FFA500", rows[0].Color);
        }
    }
}
