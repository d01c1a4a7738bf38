/*
 * Lets staff choose an article on the source bin of a collective relocation and move it onto the
 * relocation bin, or move the whole source bin at once. The constructor points both article lookup
 * requests at the source bin's key, using 0 when there is no source bin, and fills the titles and
 * instruction with the source and relocation bin names. The entered article and the whole-bin
 * action are both handed to the shared ISammelUmlagerung. The base class calls the overridden
 * methods.
 */
using System;
using CYLATRO.WMS.MobileApp.Domain.SammelUmlagerung;
using CYLATRO.WMS.MobileApp.Model;
using CYLATRO.WMS.MobileApp.Model.Artikel;
using CYLATRO.WMS.MobileApp.Model.Berechtigung;
using CYLATRO.WMS.MobileApp.Model.Drucken;
using CYLATRO.WMS.MobileApp.Model.WarenBuchung;
using CYLATRO.WMS.MobileApp.Service.Requests;
using CYLATRO.WMS.MobileApp.ViewModel.Base;
using CYLATRO.WMS.MobileApp.ViewModel.Generic;

namespace CYLATRO.WMS.MobileApp.ViewModel.SammelUmlagerung;

public class SelectArtikelForUmlagerungsPlatzViewModel : SelectArtikelFromLagerPlatzViewModel<ArtikelAufPlatzMitMhdChargen, WarenBuchungArtikelInfoWithArtikelKey>
{
    private readonly ISammelUmlagerung _sammelUmlagerung;

    public SelectArtikelForUmlagerungsPlatzViewModel
    (
        IPageViewModelParams parameters,
        ISammelUmlagerung sammelUmlagerung,
        IGetAllArtikelAufWarenLagerPlatzByKeywordServiceRequest getAllArtikelAufWarenLagerPlatzByKeywordServiceRequest,
        IGetAllArtikelAufWarenLagerPlatzServiceRequest getAllArtikelAufWarenLagerPlatzServiceRequest
    )
        : base(parameters, getAllArtikelAufWarenLagerPlatzByKeywordServiceRequest, getAllArtikelAufWarenLagerPlatzServiceRequest)
    {
        _sammelUmlagerung = sammelUmlagerung ?? throw new ArgumentNullException(nameof(sammelUmlagerung));

        getAllArtikelAufWarenLagerPlatzByKeywordServiceRequest.PlatzId = sammelUmlagerung?.QuellLagerPlatz?.Key ?? 0;
        getAllArtikelAufWarenLagerPlatzServiceRequest.PlatzId = sammelUmlagerung?.QuellLagerPlatz?.Key ?? 0;
        // The MHD license check is switched off for article entry on this screen.
        ArtikelEingabe.DoCheckForMhdLizenz = false;

        Title = LocalizationProvider.Localize("SammelUmlagerung_SelectArtikelForUmlagerungsPlatz_Title");
        Instruction = LocalizationProvider.Localize("SammelUmlagerung_SelectArtikelForUmlagerungsPlatz_Instruction",
            sammelUmlagerung?.QuellLagerPlatz?.Name,
            sammelUmlagerung?.UmlagerungsPlatz?.Name);
        ArtikelAufPlatzListViewModel.Title = LocalizationProvider.Localize("SammelUmlagerung_SelectArtikelForUmlagerungsPlatz_ArtikelAufPlatz_Title", sammelUmlagerung?.QuellLagerPlatz?.Name);
        KompletterPlatzButtonText = LocalizationProvider.Localize("SammelUmlagerung_SelectArtikelForUmlagerungsPlatz_KompletterPlatz_Button_Text");
    }

    public string Instruction { get; set; }

    protected override void OnAppearing(bool isPushed)
    {
        base.OnAppearing(isPushed);

        // The right is checked again each time the page appears, and the whole-bin command is
        // disabled for users who lack it.
        KompletterPlatzCommand.Enabled = UserStateViewModel.UserState.HasRight(MobileRechtKey.SammelUmlagerungKomplettenPlatz);
    }

    protected override void ContinueWithArtikelEingabe(WarenBuchungArtikel<ArtikelAufPlatzMitMhdChargen, WarenBuchungArtikelInfoWithArtikelKey> buchungArtikel)
    {
        _sammelUmlagerung.ArtikelAufUmlagerungsplatzUmlagern(buchungArtikel);
    }

    /// <summary>
    /// The source bin is returned for every template set type; the parameter is not used.
    /// </summary>
    protected override KeyObject GetCurrentObjekt(VorlagensetTyp mobileVorlagensetTyp)
    {
        return _sammelUmlagerung.QuellLagerPlatz;
    }

    protected override void KompletterPlatz()
    {
        _sammelUmlagerung.KomplettenPlatzAufUmlagerungsplatzUmlagern();
    }
}
