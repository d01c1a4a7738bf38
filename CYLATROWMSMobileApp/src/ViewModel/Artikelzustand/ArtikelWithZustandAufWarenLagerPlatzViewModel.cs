/*
 * Shows the articles stored on one place together with their condition. The constructor sets the
 * place key on the list request, titles the page with the place name, and passes the request to a
 * child list view model. The list reloads each time the page appears.
 */
namespace CYLATRO.WMS.MobileApp.ViewModel.Artikelzustand
{
    using CYLATRO.MobileApp.Shared.Core.Utils;
    using CYLATRO.WMS.MobileApp.Data.Providers.Server;
    using CYLATRO.WMS.MobileApp.Model.WarenLagerPlatz;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;

    /// <summary>
    /// The articles on a storage place with their condition and return details.
    /// </summary>
    public class ArtikelWithZustandAufWarenLagerPlatzViewModel : PageViewModel
    {
        public ArtikelWithZustandAufWarenLagerPlatzViewModel(IPageViewModelParams parameters, WarenLagerPlatz warenLagerPlatz,
            GetAllArtikelWithZustandAufWarenLagerPlatzServiceRequest serviceListRequest)
            : base(parameters)
        {
            // The request is changed before the list receives it, so the list loads only this
            // place's articles.
            serviceListRequest.PlatzId = warenLagerPlatz.Key;
            Title = LocalizationProvider.Localize("ArtikelWithZustand_Title", warenLagerPlatz.Name);
            // Created as a child, so disposing the page also disposes the list when the list
            // implements `IDisposable`.
            ArtikelList = CreateSubViewModel<ArtikelPreviewWithZustand>(serviceListRequest);
        }

        public ArtikelPreviewWithZustand ArtikelList { get; }

        protected override void OnAppearing(bool isPushed)
        {
            base.OnAppearing(isPushed);
            // Not awaited, so appearing is not delayed, and the reload happens on every appearing,
            // not only when pushed.
            ArtikelList.RefreshAsync().FireAndForget();
        }
    }
}
