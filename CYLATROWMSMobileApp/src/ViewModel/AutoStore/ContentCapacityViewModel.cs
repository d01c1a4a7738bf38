/*
 * Holds one fill level choice and its label: "Full" for 1, "Empty" for 0, and otherwise the level
 * as a count out of ContentCapacitySteps.
 */
using CYLATRO.MobileApp.Shared.Core.ViewModel.Base;
using CYLATRO.WMS.MobileApp.Model.AutoStore;

namespace CYLATRO.WMS.MobileApp.ViewModel.AutoStore
{
    public class ContentCapacityViewModel : BaseViewModel
    {
        public ContentCapacityViewModel(IBaseViewModelParams parameters, IAutoStoreState autoStoreState, decimal capacity)
            :base(parameters)
        {
            if (capacity == 1)
            {
                this.Title = this.LocalizationProvider.Localize("AutoStore_ContentCapacityChoice_Full");
            }
            else if (capacity == 0)
            {
                this.Title = this.LocalizationProvider.Localize("AutoStore_ContentCapacityChoice_Empty");
            }
            else
            {
                var steps = autoStoreState.ContentCapacitySteps;
                var actualCapacity = capacity * steps;
                // Example: capacity 0.75 with 4 steps gives 3.00, shown as "3/4"; the "#" format
                // drops the decimals and rounds, so 1/3 times 3, which is 0.999..., is shown as 1.
                this.Title = $"{actualCapacity:#}/{steps}";
            }

            this.Capacity = capacity;
        }

        /// <summary>
        ///     The title.
        /// </summary>
        public string Title { get; }
        /// <summary>
        ///     The capacity.
        /// </summary>
        public decimal Capacity { get; }
    }
}
