/*
 * Drives a popup that shows which port the handheld works with, the bin standing at it and both of
 * their modes. From it the user can refresh that state, request a bin, close it, close it after
 * giving its fill level, switch port, or print a label for the bin's storage place. Display values
 * are rebuilt from the domain's AutoStoreState whenever it raises PropertyChanged, and each
 * command's enabled state comes from the domain's current process. Handlers are attached in
 * OnAppearing and detached in OnDisappearing, so the view model reacts only while shown. A close
 * that fails for a missing content code falls back to the content capacity choice, with CloseBin
 * as its callback.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

using CYLATRO.MobileApp.Shared.Core.ViewModel.Base;
using CYLATRO.WMS.Domain.AutoStore;
using CYLATRO.WMS.MobileApp.Core;
using CYLATRO.WMS.MobileApp.Domain;
using CYLATRO.WMS.MobileApp.Model;
using CYLATRO.WMS.MobileApp.Model.AutoStore;
using CYLATRO.WMS.MobileApp.Model.Drucken;
using CYLATRO.WMS.MobileApp.Model.WarenLagerPlatz;
using CYLATRO.WMS.MobileApp.ViewModel.Base;
using CYLATRO.WMS.MobileApp.ViewModel.Base.Formatter;

namespace CYLATRO.WMS.MobileApp.ViewModel.AutoStore
{
    /// <summary>
    /// Popup view model; the inherited OpenDruckVorlagenCommand does the printing and asks
    /// GetCurrentObjekt for the object to print.
    /// </summary>
    public class AutoStoreStateViewModel : AdditionalOptionsPage, IPopupViewModel
    {
        /// <summary>
        /// Two separate progress dialog ids: the first appears only for state refreshes the user
        /// starts, the second follows bin and close requests, so dismissing one does not hide the other.
        /// </summary>
        private const string UpdateStateProgressDialogId = nameof(AutoStoreStateViewModel) + ".UpdateStateProgress";
        private const string ProgressDialogId = nameof(AutoStoreStateViewModel) + ".Progress";
        private readonly IAutoStoreDomain _autoStoreDomain;
        private readonly IAutoStoreController _autoStoreController;
        private readonly IAutoStorePortModeFormatter _portModeFormatter;
        private readonly IAutoStoreBinModeFormatter _binModeFormatter;
        private string _binValue;
        private string _portValue;
        private string _binModeValue;
        private string _portModeValue;
        /// <summary>
        /// Storage place of the bin at the port, or null when there is no bin; returned to the
        /// print logic by GetCurrentObjekt and required by OpenDruckVorlagenForBinCommand.
        /// </summary>
        private WarenLagerPlatz _currentLagerPlatz;
        /// <summary>
        /// Set by UpdateState and cleared when its progress dialog is dismissed; it keeps port
        /// state refreshes that the user did not start from showing that dialog.
        /// </summary>
        private bool _isManualRefresh;
        private string _requestBinButtonText;

        /// <summary>
        /// Limits printing to the LagerplatzEtikett template set type; throws ArgumentNullException
        /// when the controller, its AutoStoreDomain or either formatter is null.
        /// </summary>
        public AutoStoreStateViewModel(
                IPageViewModelParams parameters,
                IAutoStoreController autoStoreController,
                IAutoStorePortModeFormatter portModeFormatter,
                IAutoStoreBinModeFormatter binModeFormatter)
            : base(parameters, new VorlagensetTyp[] { VorlagensetTyp.LagerplatzEtikett }, null)
        {
            this._autoStoreController = autoStoreController ?? throw new ArgumentNullException(nameof(autoStoreController));
            this._autoStoreDomain = autoStoreController?.AutoStoreDomain ?? throw new ArgumentNullException(nameof(autoStoreController));
            this._portModeFormatter = portModeFormatter ?? throw new ArgumentNullException(nameof(portModeFormatter));
            this._binModeFormatter = binModeFormatter ?? throw new ArgumentNullException(nameof(binModeFormatter));

            this.Title = this.LocalizationProvider.Localize("AutoStore_State_Title");
            this.BinTitle = this.LocalizationProvider.Localize("AutoStore_State_BinTitle");
            this.BinModeTitle = this.LocalizationProvider.Localize("AutoStore_State_BinModeTitle");
            this.PortTitle = this.LocalizationProvider.Localize("AutoStore_State_PortTitle");
            this.PortModeTitle = this.LocalizationProvider.Localize("AutoStore_State_PortModeTitle");
            this.RememberPortTitle = this.LocalizationProvider.Localize("AutoStore_State_RememberPortTitle");
            this.UpdateStateButtonText = this.LocalizationProvider.Localize("AutoStore_State_UpdateStateButton");
            this.CloseBinButtonText = this.LocalizationProvider.Localize("AutoStore_State_CloseBinButton");
            this.EvaluateAndCloseBinButtonText = this.LocalizationProvider.Localize("AutoStore_State_EvaluateAndCloseBinButton");
            this.CancelButtonTitle = this.LocalizationProvider.Localize("AutoStore_State_CancelButton");
            this.OpenDruckVorlagenForBinButtonText = this.LocalizationProvider.Localize("AutoStore_State_OpenDruckVorlagenForBinButton");
            this.ChangePortButtonText = this.LocalizationProvider.Localize("AutoStore_State_ChangePortButton");

            // UpdateValues writes Enabled on these commands, so they have to exist before
            // OnAppearing first calls it.
            this.UpdateStateCommand = this.CreateCommand(this.UpdateState);
            this.RequestBinCommand = this.CreateCommand(this.RequestBin);
            // Closes without a fill level; if the domain then reports a missing content code,
            // CloseBin_OnThrewException asks the user for one.
            this.CloseBinCommand = this.CreateCommand(() => this.AutoStoreDomain.CloseBin());
            this.EvaluateAndCloseBinCommand = this.CreateCommand(this.EvaluateAndCloseBin);
            this.CancelCommand = this.CreateCommand(this.PopupNavigationService.ClosePopup);
            // Opens the inherited print templates for the bin; whether it can run is decided only
            // in UpdateDruckvorlagenForBinCommand.
            this.OpenDruckVorlagenForBinCommand = this.CreateCommand(() => this.OpenDruckVorlagenCommand.ExecuteIfCan(null, true));
            this.ChangePortCommand = this.CreateCommand(this.AutoStoreDomain.ChangePort);
        }

        public RelayCommand UpdateStateCommand { get; }
        public RelayCommand CloseBinCommand { get; }
        public string CloseBinButtonText { get; }
        public RelayCommand EvaluateAndCloseBinCommand { get; }
        public string EvaluateAndCloseBinButtonText { get; }
        public RelayCommand OpenDruckVorlagenForBinCommand { get; }
        public string OpenDruckVorlagenForBinButtonText { get; }
        public RelayCommand RequestBinCommand { get; }
        public string UpdateStateButtonText { get; }
        public RelayCommand CancelCommand { get; }
        public string CancelButtonTitle { get; }
        public RelayCommand ChangePortCommand { get; }
        public string ChangePortButtonText { get; }

        /// <summary>
        ///     The title of the port.
        /// </summary>
        public string PortTitle { get; }
        /// <summary>
        ///     The title of the port mode.
        /// </summary>
        public string PortModeTitle { get; }
        /// <summary>
        ///     The title of the remember port option.
        /// </summary>
        public string RememberPortTitle { get; }
        /// <summary>
        ///     The title of the bin.
        /// </summary>
        public string BinTitle { get; }
        /// <summary>
        ///     The title of the bin mode.
        /// </summary>
        public string BinModeTitle { get; }
        /// <summary>
        /// Has a public setter, but each UpdateValues overwrites it, switching between the
        /// empty-bin and the normal request text.
        /// </summary>
        public string RequestBinButtonText
        {
            get
            {
                return this._requestBinButtonText;
            }

            set
            {
                this.Set(ref this._requestBinButtonText, value);
            }
        }
        /// <summary>
        ///     The value of the bin.
        /// </summary>
        public string BinValue
        {
            get
            {
                return this._binValue;
            }

            private set
            {
                this.Set(ref this._binValue, value);
            }
        }
        /// <summary>
        ///     The value of the bin mode.
        /// </summary>
        public string BinModeValue
        {
            get
            {
                return this._binModeValue;
            }

            private set
            {
                this.Set(ref this._binModeValue, value);
            }
        }

        /// <summary>
        ///     The value of the port.
        /// </summary>
        public string PortValue
        {
            get
            {
                return this._portValue;
            }

            private set
            {
                this.Set(ref this._portValue, value);
            }
        }
        /// <summary>
        ///     The value of the port mode.
        /// </summary>
        public string PortModeValue
        {
            get
            {
                return this._portModeValue;
            }

            private set
            {
                this.Set(ref this._portModeValue, value);
            }
        }         

        /// <summary>
        /// UpdateValues runs first so the popup shows the current state at once instead of waiting
        /// for the next change event. Each subscription here has a matching removal in
        /// OnDisappearing; adding one here without removing it there keeps this view model attached
        /// to the domain after the popup closes.
        /// </summary>
        protected override void OnAppearing(bool isPushed)
        {
            base.OnAppearing(isPushed);
            this.UpdateValues();
            this._autoStoreDomain.AutoStoreState.PropertyChanged += this.AutoStoreState_PropertyChanged;
            this._autoStoreDomain.GetPortStateServiceRequest.OnIsRefreshingChanged += this.PortState_OnIsRefreshingChanged;
            this._autoStoreDomain.GetPortStateServiceRequest.OnThrewException += this.ExceptionHandler.HandleException;
            this._autoStoreDomain.RequestBinServiceRequest.OnIsRefreshingChanged += this.AutoStore_OnIsRefreshingChanged;
            this._autoStoreDomain.RequestBinServiceRequest.OnThrewException += this.ExceptionHandler.HandleException;
            this._autoStoreDomain.CloseBinServiceRequest.OnIsRefreshingChanged += this.AutoStore_OnIsRefreshingChanged;
            // Close failures go through CloseBin_OnThrewException rather than the general handler,
            // so that a missing content code can turn into the fill level prompt.
            this._autoStoreDomain.CloseBinServiceRequest.OnThrewException += this.CloseBin_OnThrewException;
            this.OpenDruckVorlagenCommand.CanExecuteChanged += this.OpenDruckVorlagenCommand_CanExecuteChanged;
            this.SettingsData.PropertyChanged += this.SettingsData_PropertyChanged;
        }

        protected override void OnDisappearing(bool isPopped)
        {
            base.OnDisappearing(isPopped);
            this._autoStoreDomain.AutoStoreState.PropertyChanged -= this.AutoStoreState_PropertyChanged;
            this._autoStoreDomain.GetPortStateServiceRequest.OnIsRefreshingChanged -= this.PortState_OnIsRefreshingChanged;
            this._autoStoreDomain.GetPortStateServiceRequest.OnThrewException -= this.ExceptionHandler.HandleException;
            this._autoStoreDomain.RequestBinServiceRequest.OnIsRefreshingChanged -= this.AutoStore_OnIsRefreshingChanged;
            this._autoStoreDomain.RequestBinServiceRequest.OnThrewException -= this.ExceptionHandler.HandleException;
            this._autoStoreDomain.CloseBinServiceRequest.OnIsRefreshingChanged -= this.AutoStore_OnIsRefreshingChanged;
            this._autoStoreDomain.CloseBinServiceRequest.OnThrewException -= this.CloseBin_OnThrewException;
            this.OpenDruckVorlagenCommand.CanExecuteChanged -= this.OpenDruckVorlagenCommand_CanExecuteChanged;
            this.SettingsData.PropertyChanged -= this.SettingsData_PropertyChanged;
        }

        /// <summary>
        /// Ignores the template type: every print request from this popup targets the bin's storage
        /// place, which is null when no bin stands at the port.
        /// </summary>
        protected override KeyObject GetCurrentObjekt(VorlagensetTyp mobileVorlagensetTyp)
        {
            return this._currentLagerPlatz;
        }

        /// <summary>
        /// Marks the refresh as user-started before calling the domain, so that when the port state
        /// request starts refreshing, PortState_OnIsRefreshingChanged shows the progress dialog.
        /// </summary>
        private void UpdateState()
        {            
            this._isManualRefresh = true;
            this._autoStoreDomain.UpdateState();                                  
        }

        /// <summary>
        /// When a refresh ends while its dialog is visible, clears the manual flag and dismisses
        /// the dialog. Otherwise the dialog is shown only if the refresh was started through
        /// UpdateState, so background refreshes leave the screen as it is.
        /// </summary>
        private void PortState_OnIsRefreshingChanged(bool isRefreshing)
        {
            if (!isRefreshing && this.ProgressService.IsShowingProgress(UpdateStateProgressDialogId))
            {
                this._isManualRefresh = false;
                this.ProgressService.Dismiss(UpdateStateProgressDialogId);                
                return;
            }

            if (this._isManualRefresh)
            {
                this.ProgressService.Show(UpdateStateProgressDialogId);
            }
        }

        /// <summary>
        /// A missing content code means the bin's fill level is needed. The content capacity choice
        /// opens with CloseBin as its callback, so picking a level closes the bin with it. Any
        /// other exception goes to the general handler.
        /// </summary>
        private void CloseBin_OnThrewException(Exception exception)
        {
            if (this.AutoStoreDomain.IsContentCodeMissing(exception))
            {
                this._autoStoreController.ShowContentCapacityChoice(this._autoStoreDomain.CloseBin);
                return;
            }

            this.ExceptionHandler.HandleException(exception);
        }

        /// <summary>
        /// Shows or hides the bin and close progress dialog to follow the request's refreshing flag.
        /// </summary>
        private void AutoStore_OnIsRefreshingChanged(bool isRefreshing)
        {
            this.ProgressService.Update(isRefreshing, ProgressDialogId);
        }

        /// <summary>
        /// Any change on AutoStoreState, whatever the property, rebuilds every displayed value and
        /// command state.
        /// </summary>
        private void AutoStoreState_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.UpdateValues();
        }

        /// <summary>
        /// Returns without touching anything when there is no current process, so the values and
        /// command states from the last update stay on screen.
        /// </summary>
        private void UpdateValues()
        {
            var currentProcess = this._autoStoreDomain.CurrentProcess;
            if (currentProcess == null)
            {
                return;
            }

            var autoStoreState = this._autoStoreDomain.AutoStoreState;
            var currentPortState = autoStoreState.PortState;
            // Example: port 3 with bin 1042 in its port state shows "3" and "1042"; with no bin
            // the localized empty text appears and BinModeValue stays empty.
            this.PortValue = autoStoreState.Port?.PortId.ToString() ?? this.LocalizationProvider.Localize("AutoStore_State_PortEmpty");
            this.BinValue = currentPortState?.Bin?.BinId.ToString() ?? this.LocalizationProvider.Localize("AutoStore_State_BinEmpty");
            // Without a port state both mode texts are empty strings rather than a localized
            // placeholder.
            this.PortModeValue = currentPortState != null ? this._portModeFormatter.FormatEnum(currentPortState.Mode) : string.Empty;
            this.BinModeValue = currentPortState?.Bin != null ? this._binModeFormatter.FormatEnum(currentPortState.Bin.Mode) : string.Empty;

            // Closing needs both the process's permission and an actual bin at the port; the
            // evaluate variant copies this because it ends in the same close.
            this.CloseBinCommand.Enabled = currentProcess.CloseBinEnabled() && currentPortState?.Bin != null;
            this.EvaluateAndCloseBinCommand.Enabled = this.CloseBinCommand.Enabled;
            this.RequestBinCommand.Enabled = currentProcess.RequestBinEnabled();
            // Only the label changes when an empty bin may be requested; the command still runs
            // RequestBin.
            this.RequestBinButtonText = currentProcess.RequestEmptyBinEnabled() ? this.LocalizationProvider.Localize("AutoStore_State_RequestEmptyBinButton") : this.LocalizationProvider.Localize("AutoStore_State_RequestBinButton");

            // Stored for GetCurrentObjekt before the print command's enabled state is recomputed
            // from it.
            this._currentLagerPlatz = currentPortState?.Bin?.WarenLagerPlatz;
            this.UpdateDruckvorlagenForBinCommand();
        }

        private void RequestBin()
        {
            // Does nothing when no process is active.
            this._autoStoreDomain.CurrentProcess?.RequestBin();
        }

        private void UpdateDruckvorlagenForBinCommand()
        {
            // Enabled only if the inherited print command can run and a bin storage place is
            // known; re-evaluated by UpdateValues and whenever that command's CanExecute changes.
            this.OpenDruckVorlagenForBinCommand.Enabled = this.OpenDruckVorlagenCommand.CanExecute() && this._currentLagerPlatz != null;
        }

        private void OpenDruckVorlagenCommand_CanExecuteChanged(object sender, EventArgs e)
        {
            this.UpdateDruckvorlagenForBinCommand();
        }

        private void SettingsData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change that leaves RememberAutoStorePort switched on writes the port id, and
            // it writes 0 when no port is set; switching the option off leaves the stored id as it
            // is.
            if (e.PropertyName.Equals(nameof(this.SettingsData.RememberAutoStorePort)) && this.SettingsData.RememberAutoStorePort)
            {
                this.SettingsData.AutoStorePortId = this._autoStoreDomain.Port?.PortId ?? 0;
            }
        }

        /// <summary>
        /// Unlike CloseBinCommand, this asks for the fill level first and closes the bin through
        /// the callback of the chosen level.
        /// </summary>
        private void EvaluateAndCloseBin()
        {
            this._autoStoreController.ShowContentCapacityChoice(this._autoStoreDomain.CloseBin);
        }
    }
}
