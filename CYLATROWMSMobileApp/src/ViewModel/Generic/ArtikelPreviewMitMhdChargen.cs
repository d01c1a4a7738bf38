/*
 * Loads the articles on a storage place through an injected list request and flattens them into
 * one list of preview rows. RefreshAsync builds the whole list first and then puts it into Items
 * with a single ReplaceRange call. For each article, AddViewModelsForResultItem adds a header row,
 * and AddViewModelsForChildren may add one row per child. Each child row is copied into a fresh T
 * and linked back to its article through Parent. Both steps are virtual, so a derived list can
 * change the row layout.
 */
namespace CYLATRO.WMS.MobileApp.ViewModel.Generic
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core.Model;
    using CYLATRO.MobileApp.Shared.Core.Utils;
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.Model.Image;
    using CYLATRO.WMS.MobileApp.Service;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;

    /// <summary>
    /// The articles on a storage place: a header row per article, then a row per best-before date and
    /// batch where those add information.
    /// </summary>
    public class ArtikelPreviewMitMhdChargenListViewModel<T> : BaseViewModel
        where T : ArtikelAufPlatzMitMhdChargen, new()
    {
        private readonly IArtikelAufPlatzMitMhdChargenServiceListRequest<T> _serviceListRequest;
        private string _title;

        public ArtikelPreviewMitMhdChargenListViewModel(IBaseViewModelParams parameters, IArtikelAufPlatzMitMhdChargenServiceListRequest<T> serviceListRequest)
            : base(parameters)
        {
            _serviceListRequest = serviceListRequest;
        }

        public string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }

        public ObservableRangeCollection<PreviewModel<T>> Items { get; } = new ObservableRangeCollection<PreviewModel<T>>();

        public async Task RefreshAsync()
        {
            // CancellationToken.None means a refresh cannot be cancelled. A null result is treated
            // as an empty list, which clears Items.
            var result = await _serviceListRequest.LoadAsync(CancellationToken.None) ?? new List<T>();
            var viewModels = new List<PreviewModel<T>>();
            foreach (var model in result)
            {
                AddViewModelsForResultItem(model, viewModels);
            }
            // Rows are collected in a local list first, so Items is only touched after loading and
            // building have finished; if LoadAsync throws, Items keeps its previous rows.
            Items.ReplaceRange(viewModels);
        }

        protected virtual void AddViewModelsForResultItem(T model, List<PreviewModel<T>> viewModels)
        {
            viewModels.Add(CreateViewModel<ArtikelPreviewMitMhdChargeGroupHeaderViewModel<T>>(model));
            AddViewModelsForChildren(viewModels, model);
        }

        /// <summary>
        /// One row per child, unless the article has neither batches nor best-before dates and at most
        /// one child.
        /// </summary>
        protected virtual void AddViewModelsForChildren(List<PreviewModel<T>> viewModels, T model)
        {
            // Example: an article without batch or best-before tracking that has one child gets
            // only its header row. The same article with two children gets the header plus two
            // child rows. A batch or best-before article gets a child row even for a single child.
            if (!model.IsChargeArtikel && !model.IsMhdArtikel && model.Children.Count <= 1)
            {
                return;
            }
            foreach (var child in model.Children)
            {
                // Each child is copied into a new T, so the row holds its own instance rather than
                // the child object; the new() constraint on T exists for this step.
                var item = new T();
                item.AssignValuesFrom(child);
                var viewModel = CreateViewModel<ArtikelPreviewMitMhdChargeGroupItemViewModel<T>>(item);
                // Parent is the article's model, the same instance its header row was built from.
                viewModel.Parent = model;
                viewModels.Add(viewModel);
            }
        }
    }

    public class ArtikelPreviewMitMhdChargeGroupHeaderViewModel<T> : PreviewModel<T>
        where T : ArtikelAufPlatzMitMhdChargen
    {
        public ArtikelPreviewMitMhdChargeGroupHeaderViewModel(IBaseViewModelParams parameters, IImageProvider imageProvider, T artikel)
            : base(parameters, artikel)
        {
            Title = artikel.Artikel?.Name;
            if (artikel.Artikel != null)
            {
                // The preview picture loads in the background without being awaited. Without an
                // Artikel, no load starts and Title stays null.
                imageProvider.LoadVorschauBildAsync(artikel.Artikel, ImageSize.Small).FireAndForget();
            }
        }

        /// <summary>
        /// Not set in this class; only subclasses can assign it.
        /// </summary>
        public string ZustandDetail { get; protected set; }

        public string Color { get; protected set; }
    }

    public class ArtikelPreviewMitMhdChargeGroupItemViewModel<T> : PreviewModel<T>
        where T : ArtikelAufPlatzMitMhdChargen
    {
        public ArtikelPreviewMitMhdChargeGroupItemViewModel(IBaseViewModelParams parameters, T artikel)
            : base(parameters, artikel)
        {
            Title = artikel.Artikel?.Name;
        }

        public T Parent { get; set; }
    }
}
