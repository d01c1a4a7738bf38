/*
 * Holds a titled list of row view models. `Title` notifies through `Set`, and `Items` is one
 * collection kept for the view model's whole life.
 */
namespace CYLATRO.MobileApp.Shared.Core.ViewModel.Generic
{
    using CYLATRO.MobileApp.Shared.Core.Model;
    using CYLATRO.MobileApp.Shared.Core.ViewModel.Base;

    /// <summary>
    /// A titled list of row view models.
    /// </summary>
    public abstract class ListViewModel<TItem> : BaseViewModel
    {
        private string _title;

        protected ListViewModel(IBaseViewModelParams parameters)
            : base(parameters)
        { }

        public string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }

        /// <summary>
        /// Get-only, so bindings keep one instance, and contents change only through the
        /// collection.
        /// </summary>
        public ObservableRangeCollection<TItem> Items { get; } = new ObservableRangeCollection<TItem>();
    }
}
