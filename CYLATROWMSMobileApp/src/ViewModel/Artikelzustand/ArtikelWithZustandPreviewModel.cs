/*
 * Builds the rows of an article list that shows stock with its condition and return details. Each
 * result item gives a group header row with the condition name and colour, followed by one row per
 * child entry when those entries add information. Child rows show the condition comment, the
 * return reason and, in their details line, the return number or a non-return note. Both row types
 * expose their typed item through IArtikelWithZustandPreviewModel.DefinedModel.
 */
using CYLATRO.MobileApp.Shared.Core.ViewModel.Generic;
using CYLATRO.WMS.MobileApp.Model.Artikel;
using CYLATRO.WMS.MobileApp.Service;
using CYLATRO.WMS.MobileApp.ViewModel.Base;
using CYLATRO.WMS.MobileApp.ViewModel.Generic;
using System.Collections.Generic;

namespace CYLATRO.WMS.MobileApp.ViewModel.Artikelzustand
{
    /// <summary>
    /// <para>The ArtikelPreviewWithZustand class.</para>
    /// </summary>
    /// <seealso cref="ArtikelPreviewMitMhdChargenListViewModel{ArtikelWithZustandAufWarenLagerPlatzItem}" />
    public class ArtikelPreviewWithZustand : ArtikelPreviewMitMhdChargenListViewModel<ArtikelWithZustandAufWarenLagerPlatzItem>
    {
        public ArtikelPreviewWithZustand(IBaseViewModelParams parameters, IArtikelAufPlatzMitMhdChargenServiceListRequest<ArtikelWithZustandAufWarenLagerPlatzItem> serviceListRequest)
            : base(parameters, serviceListRequest)
        {
        }

        /// <summary>
        /// Adds the header before its children, so the children follow their header in the flat
        /// list.
        /// </summary>
        protected override void AddViewModelsForResultItem(ArtikelWithZustandAufWarenLagerPlatzItem model, List<PreviewModel<ArtikelWithZustandAufWarenLagerPlatzItem>> viewModels)
        {
            var groupHeaderViewModel = this.CreateViewModel<ArtikelWithZustandGroupHeaderPreviewModel>(model);
            viewModels.Add(groupHeaderViewModel);
            this.AddViewModelsForChildren(viewModels, model);
        }

        protected override void AddViewModelsForChildren(List<PreviewModel<ArtikelWithZustandAufWarenLagerPlatzItem>> viewModels, ArtikelWithZustandAufWarenLagerPlatzItem model)
        {
            // Children are left out only for an article that has neither batch nor best-before
            // data, has at most one child, and does not have a single child with a return position
            // above 0. Example: one child with RetourePosition 0 gives a header only;
            // RetourePosition 2 adds that child's row.
            bool isArtikelWithoutChargenMHD = !model.IsChargeArtikel && !model.IsMhdArtikel;
            bool hasOnlyOneRetourePosition = model.Children.Count == 1 && model.Children[0] is ArtikelWithZustandAufWarenLagerPlatzItem child && child.RetourePosition > 0;

            if (isArtikelWithoutChargenMHD && model.Children.Count <= 1 && !hasOnlyOneRetourePosition)
            {
                return;
            }

            foreach (var item in model.Children)
            {
                // A new item of the concrete type is filled from each child through
                // AssignValuesFrom, so the row always gets an
                // ArtikelWithZustandAufWarenLagerPlatzItem; Parent links the row back to the
                // header's item.
                var artikelWithZustand = new ArtikelWithZustandAufWarenLagerPlatzItem();
                artikelWithZustand.AssignValuesFrom(item);

                var viewModel = this.CreateViewModel<ArtikelWithZustandPreviewModel>(artikelWithZustand);
                viewModel.Parent = model;

                viewModels.Add(viewModel);
            }
        }
    }

    /// <summary>
    /// <para>The ArtikelWithZustandGroupHeaderPreviewModel class.</para>
    /// </summary>
    /// <seealso cref="ArtikelPreviewMitMhdChargeGroupHeaderViewModel{ArtikelWithZustandAufWarenLagerPlatzItem}" />
    public class ArtikelWithZustandGroupHeaderPreviewModel : ArtikelPreviewMitMhdChargeGroupHeaderViewModel<ArtikelWithZustandAufWarenLagerPlatzItem>, IArtikelWithZustandPreviewModel
    {
        public ArtikelWithZustandGroupHeaderPreviewModel(IBaseViewModelParams parameters, IImageProvider imageProvider, ArtikelWithZustandAufWarenLagerPlatzItem artikel)
            : base(parameters, imageProvider, artikel)
        {
            // The header row has no return detail; the condition name and colour come from the
            // item's ArtikelZustand.
            this.RetoureDetail = string.Empty;
            this.ZustandDetail = artikel.ArtikelZustand.Name;
            this.Color = artikel.ArtikelZustand.Color;
        }

        public string RetoureDetail { get; }

        ArtikelWithZustandAufWarenLagerPlatzItem IArtikelWithZustandPreviewModel.DefinedModel => this.DefinedModel;
    }

    /// <summary>
    /// <para>The ArtikelWithZustandPreviewModel class.</para>
    /// </summary>
    /// <seealso cref="ArtikelPreviewMitMhdChargeGroupItemViewModel{ArtikelWithZustandAufWarenLagerPlatzItem}" />
    public class ArtikelWithZustandPreviewModel : ArtikelPreviewMitMhdChargeGroupItemViewModel<ArtikelWithZustandAufWarenLagerPlatzItem>, IArtikelWithZustandPreviewModel
    {
        public ArtikelWithZustandPreviewModel(IBaseViewModelParams parameters, ArtikelWithZustandAufWarenLagerPlatzItem artikel)
            : base(parameters, artikel)
        {
            this.ZustandDetail = artikel.ZustandKommentar;
            // The free-text comment takes precedence; a null or empty GrundKommentar falls back to
            // Grund.
            this.RetoureDetail = string.IsNullOrEmpty(artikel.GrundKommentar) ? artikel.Grund : artikel.GrundKommentar;
            this.Color = artikel.ArtikelZustand.Color;
        }

        public string RetoureDetail { get; }

        public string ZustandDetail { get; }

        public string Color { get; }

        /// <summary>
        /// Appends the return number in brackets, or, for an article without batch or best-before
        /// data and without a return number, the localized non-return note. Batch or best-before
        /// articles without a return number get nothing extra. Example: base text X with return
        /// number R1 gives "X (R1)".
        /// </summary>
        protected override string GetDetails()
        {
            var details = new List<string> { base.GetDetails() };
            if (!string.IsNullOrEmpty(this.DefinedModel.RetoureNummer))
            {
                details.Add($"({this.DefinedModel.RetoureNummer})");
            }
            else if (!this.DefinedModel.IsChargeArtikel && !this.DefinedModel.IsMhdArtikel)
            {
                details.Add(this.LocalizationProvider.Localize("ArtikelWithZustand_RetoureCombination_NonRetoure"));
            }

            return string.Join(" ", details);
        }

        ArtikelWithZustandAufWarenLagerPlatzItem IArtikelWithZustandPreviewModel.DefinedModel => this.DefinedModel;
    }
}
