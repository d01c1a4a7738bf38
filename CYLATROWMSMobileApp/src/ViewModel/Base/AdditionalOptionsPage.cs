/*
 * Covers two pages that can print labels. `AdditionalOptionsPage` loads print templates for its
 * template types each time it appears and enables its print command once any exist. Printing lets
 * the user choose a template, then prints the object the subclass returns for that template's
 * type. `SelectArtikelFromLagerPlatzViewModel` adds an article list for a storage place and
 * keyword lookup of typed or scanned input. One match or a chosen row goes to `ContinueWith`,
 * which checks the best-before licence, asks for the amount and passes a booking article to the
 * subclass.
 */
namespace CYLATRO.WMS.MobileApp.ViewModel.Base
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core.Model;
    using CYLATRO.MobileApp.Shared.Core.Utils;
    using CYLATRO.MobileApp.Shared.Core.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.Model;
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.Model.Drucken;
    using CYLATRO.WMS.MobileApp.Model.WarenBuchung;
    using CYLATRO.WMS.MobileApp.Service;
    using CYLATRO.WMS.MobileApp.Service.Requests;
    using CYLATRO.WMS.MobileApp.ViewModel.Generic;

    /// <summary>
    /// A page with further options: printing a label of the page's current object with a template
    /// of the page's template types.
    /// </summary>
    public abstract class AdditionalOptionsPage : PageViewModel
    {
        /// <summary>
        /// The template types sent to the print service; an empty array when the caller gives null.
        /// </summary>
        private readonly VorlagensetTyp[] _vorlagensetTypen;
        /// <summary>
        /// Starts empty, so the print command is disabled until a load finds templates; a load
        /// replaces the list as a whole.
        /// </summary>
        private List<DruckVorlage> _vorlagen = new List<DruckVorlage>();

        protected AdditionalOptionsPage(IPageViewModelParams parameters, VorlagensetTyp[] vorlagensetTypen, IEnumerable<RelayCommand> additionalCommands)
            : base(parameters)
        {
            _vorlagensetTypen = vorlagensetTypen ?? new VorlagensetTyp[0];
            // The condition reads `_vorlagen`, so the command stays disabled until the load raises
            // `OnCanExecuteChanged`.
            OpenDruckVorlagenCommand = CreateCommand(Drucken, () => _vorlagen.Count > 0);
            OpenDruckVorlagenButtonText = LocalizationProvider.Localize("AdditionalOptionsPage_OpenDruckVorlagen");
        }

        public string OpenDruckVorlagenButtonText { get; }

        public RelayCommand OpenDruckVorlagenCommand { get; }

        protected override void OnAppearing(bool isPushed)
        {
            base.OnAppearing(isPushed);
            LoadVorlagenAsync().FireAndForget();
        }

        /// <summary>
        /// The object a label is printed for, by template type.
        /// </summary>
        protected abstract KeyObject GetCurrentObjekt(VorlagensetTyp mobileVorlagensetTyp);

        private async Task LoadVorlagenAsync()
        {
            // Without a registered print service the load is skipped, and the command keeps its
            // current state.
            var druckService = ServiceProvider.GetInstanceOrNull<IDruckService>();
            if (druckService == null)
            {
                return;
            }
            try
            {
                // A null answer is treated like no templates.
                _vorlagen = await druckService.GetVorlagenAsync(CancellationToken.None, _vorlagensetTypen) ?? new List<DruckVorlage>();
            }
            catch (Exception exception)
            {
                // After a failure the list is emptied, which disables printing, and the error is
                // logged and shown.
                _vorlagen = new List<DruckVorlage>();
                ExceptionHandler.HandleException(exception);
            }
            // Raised after success and failure alike, so the button reflects the new list.
            OpenDruckVorlagenCommand.OnCanExecuteChanged();
        }

        /// <summary>
        /// Lets the user choose one of the templates, then prints the current object with it.
        /// </summary>
        private void Drucken()
        {
            // A local copy keeps the chosen index tied to the list that was shown. If the names
            // were [A, B] and the user picks 1, B is printed even if a reload has replaced
            // `_vorlagen` by then.
            var vorlagen = _vorlagen;
            ServiceProvider.GetInstance<CYLATRO.WMS.MobileApp.Core.IChoiceService>().DisplayChoice(null, null,
                vorlagen.Select(v => v.Name).ToList(), index => DruckenAsync(vorlagen[index]).FireAndForget());
        }

        private async Task DruckenAsync(DruckVorlage vorlage)
        {
            try
            {
                // The print object is requested at print time for the chosen template's type, and
                // a failure is reported through `ExceptionHandler`.
                await ServiceProvider.GetInstance<IDruckService>().DruckenAsync(CancellationToken.None, vorlage, GetCurrentObjekt(vorlage.Typ));
            }
            catch (Exception exception)
            {
                ExceptionHandler.HandleException(exception);
            }
        }
    }

    /// <summary>
    /// Selects an article on a storage place, by input or from the list of the place's articles.
    /// </summary>
    public abstract class SelectArtikelFromLagerPlatzViewModel<TArtikel, TInfo> : AdditionalOptionsPage
        where TArtikel : ArtikelAufPlatzMitMhdChargen, new()
        where TInfo : new()
    {
        /// <summary>
        /// One request object reused for every lookup; `SubmitArtikelAsync` overwrites its keyword
        /// each time.
        /// </summary>
        private readonly IGetAllArtikelAufWarenLagerPlatzByKeywordServiceRequest _byKeywordRequest;

        protected SelectArtikelFromLagerPlatzViewModel(IPageViewModelParams parameters,
            IGetAllArtikelAufWarenLagerPlatzByKeywordServiceRequest byKeywordRequest,
            IGetAllArtikelAufWarenLagerPlatzServiceRequest listRequest)
            : base(parameters, new[] { VorlagensetTyp.LagerplatzEtikett }, null)
        {
            // Checked before the base chain's services are used by this class, so a missing lookup
            // request fails at construction.
            _byKeywordRequest = byKeywordRequest ?? throw new ArgumentNullException(nameof(byKeywordRequest));
            ArtikelEingabe = new ArtikelEingabe();
            // The list request is the sole argument of the child list, which is disposed with this
            // page when it implements `IDisposable`.
            ArtikelAufPlatzListViewModel = CreateSubViewModel<ArtikelPreviewMitMhdChargenListViewModel<ArtikelAufPlatzMitMhdChargen>>(listRequest);
            // No condition is given, so submitting depends only on `Enabled`, and the lookup runs
            // without being awaited.
            SubmitArtikelCommand = CreateCommand(() => SubmitArtikelAsync().FireAndForget());
            SubmitArtikelButtonText = LocalizationProvider.Localize("SelectArtikelFromLagerPlatz_SubmitArtikel");
            KompletterPlatzCommand = CreateCommand(KompletterPlatz);
        }

        public ArtikelEingabe ArtikelEingabe { get; }

        public ArtikelPreviewMitMhdChargenListViewModel<ArtikelAufPlatzMitMhdChargen> ArtikelAufPlatzListViewModel { get; }

        public string SubmitArtikelButtonText { get; }

        public RelayCommand SubmitArtikelCommand { get; }

        public string KompletterPlatzButtonText { get; set; }

        public RelayCommand KompletterPlatzCommand { get; }

        /// <summary>
        /// Choosing a row of the list continues with its article.
        /// </summary>
        public PreviewModel<ArtikelAufPlatzMitMhdChargen> SelectedArtikel
        {
            // Always null, so the list keeps no selection, and tapping the same row again sets the
            // property again and continues once more.
            get => null;
            set
            {
                if (value != null)
                {
                    ContinueWith(value.DefinedModel);
                }
            }
        }

        protected override void OnAppearing(bool isPushed)
        {
            base.OnAppearing(isPushed);
            // The base call starts the template load first, then the article list is refreshed;
            // both run without being awaited.
            ArtikelAufPlatzListViewModel.RefreshAsync().FireAndForget();
        }

        protected abstract void ContinueWithArtikelEingabe(WarenBuchungArtikel<TArtikel, TInfo> buchungArtikel);

        protected abstract void KompletterPlatz();

        protected override void HandleBluetoothInputInMainThread(string input)
        {
            // The scan replaces the typed input. `ExecuteIfCan` with true refreshes bindings and
            // submits only when the command is enabled.
            ArtikelEingabe.Input = input;
            SubmitArtikelCommand.ExecuteIfCan(null, true);
        }

        private async Task SubmitArtikelAsync()
        {
            try
            {
                _byKeywordRequest.Keyword = ArtikelEingabe.Input;
                var result = await _byKeywordRequest.LoadAsync(CancellationToken.None);
                // Only exactly one match continues. A null result, no match or several matches
                // (for example two articles sharing the keyword) show the not-found message with
                // the input.
                if (result?.Count == 1)
                {
                    ContinueWith(result[0]);
                    return;
                }
                TextBroadcastService.Broadcast(CYLATRO.MobileApp.Shared.Core.TextBroadcastType.Error,
                    LocalizationProvider.Localize("SelectArtikelFromLagerPlatz_ArtikelNotFound", ArtikelEingabe.Input));
            }
            catch (Exception exception)
            {
                ExceptionHandler.HandleException(exception);
            }
        }

        /// <summary>
        /// Asks for the amount of the article, then continues with it; a best-before article needs
        /// the best-before licence of the session unless the screen switched the check off.
        /// </summary>
        private void ContinueWith(ArtikelAufPlatzMitMhdChargen item)
        {
            // The licence is checked only when the input allows it and the article has a
            // best-before date; the licence comes from the shared user state.
            if (ArtikelEingabe.DoCheckForMhdLizenz && item.IsMhdArtikel && !UserStateViewModel.UserState.HasMhdLizenz)
            {
                TextBroadcastService.Broadcast(CYLATRO.MobileApp.Shared.Core.TextBroadcastType.Error, "SelectArtikelFromLagerPlatz_MhdLizenzFehlt");
                return;
            }
            // The prompt shows the article number and the amount on the place. The callback
            // receives the entered text.
            ServiceProvider.GetInstance<CYLATRO.WMS.MobileApp.Core.IPromptService>().DisplayPrompt(Title,
                LocalizationProvider.Localize("SelectArtikelFromLagerPlatz_Menge", item.Artikel?.Nummer, item.Menge), input =>
                {
                    // A null input ends the flow with no message.
                    if (input == null)
                    {
                        return;
                    }
                    // Parsed with the current culture's number format. For example, "abc" shows
                    // the invalid-amount message, and "12" continues with 12. The amount is not
                    // compared with the amount on the place here.
                    if (!decimal.TryParse(input, out var menge))
                    {
                        TextBroadcastService.Broadcast(CYLATRO.MobileApp.Shared.Core.TextBroadcastType.Error, LocalizationProvider.Localize("SelectArtikelFromLagerPlatz_MengeUngueltig", input));
                        return;
                    }
                    // A new `TArtikel` receives the item's values, so the booking gets its own
                    // object of the subclass's type, and `TInfo` starts new.
                    var artikel = new TArtikel();
                    artikel.AssignValuesFrom(item);
                    ContinueWithArtikelEingabe(new WarenBuchungArtikel<TArtikel, TInfo> { Artikel = artikel, Info = new TInfo(), Menge = menge });
                });
        }
    }
}
