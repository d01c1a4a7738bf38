/*
 * Popup that asks for a bin's fill level, either by tapping one of a fixed list of fractions or by
 * scanning or typing a content code. The result is passed to CallbackAction as an
 * AutoStoreBinContent, and then the popup closes. The list is built once, from
 * AutoStoreState.ContentCapacitySteps, running from full down to empty. Both ways of choosing end
 * in ExecuteSelectContentCapacity, so the caller must assign CallbackAction before any choice is
 * made.
 */
using System;
using System.Collections.Generic;

using CYLATRO.MobileApp.Shared.Core;
using CYLATRO.MobileApp.Shared.Core.ViewModel.Base;
using CYLATRO.WMS.Domain.AutoStore;
using CYLATRO.WMS.MobileApp.Model.AutoStore;
using CYLATRO.WMS.MobileApp.ViewModel.Base;

namespace CYLATRO.WMS.MobileApp.ViewModel.AutoStore
{
    public class ContentCapacityChoiceViewModel : PageViewModel, IPopupViewModel
    {
        private ContentCapacityViewModel _selectedContentCapacity;
        private string _input;

        public ContentCapacityChoiceViewModel(IPageViewModelParams parameters)
            :base(parameters)
        {
            this.Title = this.LocalizationProvider.Localize("AutoStore_ContentCapacityChoice_Title");
            this.Instruction = this.LocalizationProvider.Localize("AutoStore_ContentCapacityChoice_Instruction");
            this.InputTitle = this.LocalizationProvider.Localize("AutoStore_ContentCapacityChoice_Input_Title");
            this.CancelButtonTitle = this.LocalizationProvider.Localize("AutoStore_ContentCapacityChoice_Cancel");

            // Puts focus on the input field, so a typed code goes into Input.
            this.DesiredFocusIdentifier = nameof(this.Input);

            this.ContentCapacitys = new List<ContentCapacityViewModel>();

            // Example with 4 steps: i runs 4, 3, 2, 1, 0 and gives 1, 0.75, 0.5, 0.25 and 0, so
            // the list has steps + 1 entries from full to empty; casting to decimal keeps the
            // division from truncating to whole numbers.
            var steps = this.AutoStoreDomain.AutoStoreState.ContentCapacitySteps;
            for (int i = steps; i >= 0; i--)
            {
                var capacity = (decimal)i / steps;
                this.ContentCapacitys.Add(this.CreateViewModel<ContentCapacityViewModel>(capacity));
            }

            this.SubmitCommand = this.CreateCommand(this.Submit, this.CanSubmit);
            this.CancelCommand = this.CreateCommand(this.Cancel);
        }

        /// <summary>
        ///     The instruction.
        /// </summary>
        public string Instruction { get; }
        /// <summary>
        ///     The input title.
        /// </summary>
        public string InputTitle { get; }
        /// <summary>
        ///     The callback action.
        /// </summary>
        public Action<AutoStoreBinContent> CallbackAction { get; set; }
        /// <summary>
        ///     The content capacities.
        /// </summary>
        public List<ContentCapacityViewModel> ContentCapacitys { get; }
        /// <summary>
        ///     The cancel button title.
        /// </summary>
        public string CancelButtonTitle { get; }
        /// <summary>
        ///     The submit command.
        /// </summary>
        public RelayCommand SubmitCommand { get; }
        /// <summary>
        ///     The cancel command.
        /// </summary>
        public RelayCommand CancelCommand { get; }
        /// <summary>
        ///     The scan input.
        /// </summary>
        public string Input
        {
            get
            {
                return this._input;
            }

            set
            {
                this.HandleInput(ref this._input, value, this.SubmitCommand);
            }
        }
        /// <summary>
        ///     The selected content capacity.
        /// </summary>
        public ContentCapacityViewModel SelectedContentCapacity
        {
            get
            {
                return this._selectedContentCapacity;
            }

            // A tap selects at once. Resetting to null afterwards lets the same entry be tapped
            // again, and that nested set does nothing more because its value is null.
            set
            {
                if (this.Set(ref this._selectedContentCapacity, value) && value != null)
                {
                    this.ExecuteSelectContentCapacity(value.Capacity);
                    this.SelectedContentCapacity = null;
                }
            }
        }        

        /// <summary>
        /// Disposes each row view model before clearing the list and disposing the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            foreach (var contentCapacity in this.ContentCapacitys) contentCapacity.Dispose();
            this.ContentCapacitys.Clear();
            base.Dispose(disposing);
        }

        /// <summary>
        /// A Bluetooth scan is handled like typed input followed by a submit.
        /// </summary>
        protected override void HandleBluetoothInputInMainThread(string input)
        {
            this.Input = input;
            this.SubmitCommand.ExecuteIfCan(null, true);
        }

        private bool CanSubmit()
        {
            return !string.IsNullOrEmpty(this.Input);
        }

        /// <summary>
        /// Order matters: input that SubmitInputCommand consumes ends here; otherwise the text is
        /// tried as a content code; failing both, an error naming the input is broadcast and the
        /// field is cleared for the next scan.
        /// </summary>
        private void Submit()
        {
            if (this.SubmitInputCommand(this.Input, (s) => this.Input = s))
            {
                return;
            }

            if (this.InputToContentCapacity(this.Input, out var capacity))
            {
                this.ExecuteSelectContentCapacity(capacity);
                return;
            }

            this.TextBroadcastService.Broadcast(TextBroadcastType.Error, this.LocalizationProvider.Localize("AutoStore_ContentCapacityChoice_ContentCapacityScanError", this.Input), null);
            this.Input = string.Empty;
        }

        /// <summary>
        /// The code is validated against the current step count, and its two step numbers become a
        /// fraction; for example 3 and 4 give 0.75. On failure capacity is 0 and false is returned,
        /// so callers must check the result.
        /// </summary>
        private bool InputToContentCapacity(string scanInput, out decimal capacity)
        {
            if (BinContentCodeValidator.ValidateScanBinContentCode(scanInput, this.AutoStoreDomain.AutoStoreState.ContentCapacitySteps, out var contentCode))
            {
                var (first, second) = BinContentCodeValidator.GetStepsFromContentCode(contentCode);
                capacity = (decimal)first / second;
                return true;
            }

            capacity = 0;
            return false;
        }

        private void Cancel()
        {
            this.PopupNavigationService.ClosePopup();
        }

        /// <summary>
        /// The callback runs before the popup closes; every choice, tapped or scanned, leaves the
        /// popup through here.
        /// </summary>
        private void ExecuteSelectContentCapacity(decimal capacity)
        {
            this.CallbackAction(new AutoStoreBinContent(capacity));
            this.PopupNavigationService.ClosePopup();
        }
    }
}
