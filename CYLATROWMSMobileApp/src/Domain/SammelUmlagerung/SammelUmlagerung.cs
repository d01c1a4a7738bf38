/*
 * Books collective relocations at the server onto the relocation place given at construction. It
 * can move either a single article with its batch, best-before date and quantity, or a whole
 * source place. Both public methods build an anonymous JSON body and start BuchenAsync without
 * awaiting it. BuchenAsync posts the body with a new request id, announces success with a
 * localized text naming what moved and the target place, and passes any failure to the exception
 * handler.
 */
namespace CYLATRO.WMS.MobileApp.Domain.SammelUmlagerung
{
    using System;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Localization;
    using CYLATRO.MobileApp.Shared.Core.Utils;
    using CYLATRO.WMS.MobileApp.Data.Providers.Server;
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.Model.WarenBuchung;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;

    /// <summary>
    /// A collective relocation from the source place onto the relocation place, booked at the server.
    /// </summary>
    public class SammelUmlagerung : ISammelUmlagerung
    {
        private readonly IHttpRestClient _restClient;
        private readonly ITextBroadcastService _textBroadcastService;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly ExceptionHandler _exceptionHandler;

        public SammelUmlagerung(IHttpRestClient restClient, ITextBroadcastService textBroadcastService, ILocalizationProvider localizationProvider,
            ExceptionHandler exceptionHandler, Model.WarenLagerPlatz.WarenLagerPlatz quellLagerPlatz, Model.WarenLagerPlatz.WarenLagerPlatz umlagerungsPlatz)
        {
            _restClient = restClient;
            _textBroadcastService = textBroadcastService;
            _localizationProvider = localizationProvider;
            _exceptionHandler = exceptionHandler;
            QuellLagerPlatz = quellLagerPlatz;
            UmlagerungsPlatz = umlagerungsPlatz;
        }

        public Model.WarenLagerPlatz.WarenLagerPlatz QuellLagerPlatz { get; }

        public Model.WarenLagerPlatz.WarenLagerPlatz UmlagerungsPlatz { get; }

        public void ArtikelAufUmlagerungsplatzUmlagern(WarenBuchungArtikel<ArtikelAufPlatzMitMhdChargen, WarenBuchungArtikelInfoWithArtikelKey> buchungArtikel)
        {
            var artikel = buchungArtikel.Artikel;
            // The text for the success message uses the format 0.###, which drops trailing zeros
            // and rounds to three decimals in the current culture. For example, Menge 3 and Nummer
            // "A-1" give "3 x A-1", and 1.23456 gives "1.235".
            BuchenAsync("sammelumlagerung/artikel", new
            {
                QuellPlatzKey = QuellLagerPlatz.Key,
                UmlagerungsPlatzKey = UmlagerungsPlatz.Key,
                ArtikelKey = artikel.Artikel.Key,
                artikel.Charge,
                artikel.Mhd,
                buchungArtikel.Menge,
            }, $"{buchungArtikel.Menge:0.###} x {artikel.Artikel.Nummer}").FireAndForget();
        }

        public void KomplettenPlatzAufUmlagerungsplatzUmlagern()
        {
            // The source place's name becomes the text naming what moved.
            BuchenAsync("sammelumlagerung/platz", new { QuellPlatzKey = QuellLagerPlatz.Key, UmlagerungsPlatzKey = UmlagerungsPlatz.Key }, QuellLagerPlatz.Name).FireAndForget();
        }

        private async Task BuchenAsync(string path, object body, string was)
        {
            try
            {
                // A new Guid is used per booking, and the response content is not read.
                await _restClient.SendJsonRequestMessageAsync(CancellationToken.None, path, HttpMethod.Post, body, requestId: Guid.NewGuid());
                // Reached only when the post did not throw, so a failed booking never shows the
                // success text.
                _textBroadcastService.Broadcast(TextBroadcastType.Success, _localizationProvider.Localize("SammelUmlagerung_Umgelagert", was, UmlagerungsPlatz.Name));
            }
            catch (Exception exception)
            {
                // Every exception is caught here, so none escapes from the unawaited task.
                _exceptionHandler.HandleException(exception);
            }
        }
    }
}
