namespace CYLATRO.WMS.MobileApp.ViewModel.Base
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Localization;
    using CYLATRO.MobileApp.Shared.Core.Logging;
    using CYLATRO.MobileApp.Shared.Core.Model;
    using CYLATRO.MobileApp.Shared.Core.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Domain;
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.Model.Berechtigung;
    using CYLATRO.WMS.MobileApp.Service;
    using CYLATRO.WMS.MobileApp.ViewModel.Base.Formatter;
    using CYLATRO.WMS.MobileApp.ViewModel.Components;

    public interface IBaseViewModelParams : CYLATRO.MobileApp.Shared.Core.ViewModel.Base.IBaseViewModelParams
    {
        ISettingsData SettingsData { get; }
    }

    public interface IPageViewModelParams : IBaseViewModelParams
    {
        ISoundPlayService SoundPlayService { get; }

        IAlertService AlertService { get; }

        IPopupNavigationService PopupNavigationService { get; }

        ProgressService ProgressService { get; }

        ExceptionHandler ExceptionHandler { get; }

        UserStateViewModel UserStateViewModel { get; }

        IMainThreadDispatcher MainThreadDispatcher { get; }
    }

    /// <summary>
    /// The services every view model gets; each is resolved when first read, so a view model can be
    /// built before every platform service is registered.
    /// </summary>
    public class ViewModelParams : IPageViewModelParams
    {
        private readonly CYLATRO.MobileApp.Shared.Core.IServiceProvider _serviceProvider;

        public ViewModelParams(CYLATRO.WMS.MobileApp.Service.IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
        }

        public CYLATRO.MobileApp.Shared.Core.IServiceProvider ServiceProvider => _serviceProvider;

        public ILocalizationProvider LocalizationProvider => _serviceProvider.GetInstance<ILocalizationProvider>();

        public ITextBroadcastService TextBroadcastService => _serviceProvider.GetInstance<ITextBroadcastService>();

        public ISettingsData SettingsData => _serviceProvider.GetInstance<ISettingsData>();

        public ISoundPlayService SoundPlayService => _serviceProvider.GetInstance<ISoundPlayService>();

        public IAlertService AlertService => _serviceProvider.GetInstance<IAlertService>();

        public IPopupNavigationService PopupNavigationService => _serviceProvider.GetInstance<IPopupNavigationService>();

        public ProgressService ProgressService => _serviceProvider.GetInstance<ProgressService>();

        public ExceptionHandler ExceptionHandler => _serviceProvider.GetInstance<ExceptionHandler>();

        public UserStateViewModel UserStateViewModel => _serviceProvider.GetInstance<UserStateViewModel>();

        public IMainThreadDispatcher MainThreadDispatcher => _serviceProvider.GetInstance<IMainThreadDispatcher>();
    }

    public abstract class BaseViewModel : CYLATRO.MobileApp.Shared.Core.ViewModel.Base.BaseViewModel
    {
        protected BaseViewModel(IBaseViewModelParams parameters)
            : base(parameters)
        {
            SettingsData = parameters.SettingsData;
        }

        public ISettingsData SettingsData { get; }
    }

    /// <summary>
    /// A view model shown as a popup; the popup navigation closes it.
    /// </summary>
    public interface IPopupViewModel
    {
    }

    /// <summary>
    /// Shows and dismisses the progress dialogs by their identifier.
    /// </summary>
    public class ProgressService
    {
        private readonly IProgressPresenter _progressPresenter;
        private readonly HashSet<string> _shown = new HashSet<string>();

        public ProgressService(IProgressPresenter progressPresenter)
        {
            _progressPresenter = progressPresenter ?? throw new ArgumentNullException(nameof(progressPresenter));
        }

        public bool IsShowingProgress(string identifier) => _shown.Contains(identifier);

        public void Show(string identifier)
        {
            _shown.Add(identifier);
            _progressPresenter.Show(identifier);
        }

        public void Dismiss(string identifier)
        {
            _shown.Remove(identifier);
            _progressPresenter.Dismiss(identifier);
        }

        public void Update(bool isShowing, string identifier)
        {
            if (isShowing)
            {
                Show(identifier);
            }
            else
            {
                Dismiss(identifier);
            }
        }
    }

    /// <summary>
    /// Logs a failure and tells the user its message.
    /// </summary>
    public class ExceptionHandler
    {
        private readonly ITextBroadcastService _textBroadcastService;
        private readonly ILogger _logger;

        public ExceptionHandler(ITextBroadcastService textBroadcastService, ILogger logger)
        {
            _textBroadcastService = textBroadcastService;
            _logger = logger;
        }

        public void HandleException(Exception exception)
        {
            _logger?.Log(exception, nameof(ExceptionHandler));
            _textBroadcastService.Broadcast(TextBroadcastType.Error, exception.Message);
        }
    }

    /// <summary>
    /// The logged-in user, shared by all screens.
    /// </summary>
    public class UserStateViewModel
    {
        public UserState UserState { get; set; } = new UserState();
    }

    public abstract class PageViewModel : BaseViewModel
    {
        private readonly IPageViewModelParams _parameters;
        private string _title;

        protected PageViewModel(IPageViewModelParams parameters)
            : base(parameters)
        {
            _parameters = parameters;
        }

        public string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }

        /// <summary>
        /// Name of the property whose entry should have the focus when the page shows.
        /// </summary>
        public string DesiredFocusIdentifier { get; protected set; }

        public ISoundPlayService SoundPlayService => _parameters.SoundPlayService;

        public IAlertService AlertService => _parameters.AlertService;

        public IPopupNavigationService PopupNavigationService => _parameters.PopupNavigationService;

        public ProgressService ProgressService => _parameters.ProgressService;

        public ExceptionHandler ExceptionHandler => _parameters.ExceptionHandler;

        public UserStateViewModel UserStateViewModel => _parameters.UserStateViewModel;

        public IAutoStoreDomain AutoStoreDomain => ServiceProvider.GetInstance<IAutoStoreController>().AutoStoreDomain;

        /// <summary>
        /// Called by the page when it shows (isPushed: it was just opened).
        /// </summary>
        public void Appearing(bool isPushed) => OnAppearing(isPushed);

        /// <summary>
        /// Called by the page when it hides (isPopped: it was closed).
        /// </summary>
        public void Disappearing(bool isPopped) => OnDisappearing(isPopped);

        /// <summary>
        /// A scan from the bluetooth scanner; handled on the main thread.
        /// </summary>
        public void HandleBluetoothInput(string input)
        {
            _parameters.MainThreadDispatcher.Invoke(() => HandleBluetoothInputInMainThread(input));
        }

        protected virtual void OnAppearing(bool isPushed)
        {
        }

        protected virtual void OnDisappearing(bool isPopped)
        {
        }

        protected virtual void HandleBluetoothInputInMainThread(string input)
        {
        }

        protected ObservableRangeCollection<EnumViewModel<TEnum, TFormatter>> GetAllEnumViewModels<TEnum, TFormatter>()
            where TEnum : Enum
            where TFormatter : IEnumFormatter<TEnum>
        {
            var viewModels = new ObservableRangeCollection<EnumViewModel<TEnum, TFormatter>>();
            viewModels.ReplaceRange(Enum.GetValues(typeof(TEnum)).Cast<TEnum>()
                .Select(v => CreateSubViewModel<EnumViewModel<TEnum, TFormatter>>(v)));
            return viewModels;
        }

        /// <summary>
        /// Sets an input property and updates the command that submits it.
        /// </summary>
        protected void HandleInput(ref string field, string value, RelayCommand submitCommand, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (Set(ref field, value, propertyName))
            {
                submitCommand?.OnCanExecuteChanged();
            }
        }

        /// <summary>
        /// Handles an input that needs no further work: surrounding blanks are removed from the input,
        /// and an input that is blank only is cleared and counts as handled.
        /// </summary>
        protected bool SubmitInputCommand(string input, Action<string> setInput)
        {
            var trimmed = input?.Trim() ?? string.Empty;
            if (trimmed != input)
            {
                setInput(trimmed);
            }
            return trimmed.Length == 0;
        }
    }

    /// <summary>
    /// A row of a preview list, showing one item.
    /// </summary>
    public abstract class PreviewModel<T> : BaseViewModel
        where T : ArtikelAufPlatzMitMhdChargen
    {
        protected PreviewModel(IBaseViewModelParams parameters, T definedModel)
            : base(parameters)
        {
            DefinedModel = definedModel;
        }

        public T DefinedModel { get; }

        public string Title { get; protected set; }

        public string Details => GetDetails();

        /// <summary>
        /// Article number, name and amount, then batch and best-before date where the article has them.
        /// </summary>
        protected virtual string GetDetails()
        {
            var parts = new List<string> { DefinedModel.Artikel?.Nummer, DefinedModel.Artikel?.Name, DefinedModel.Menge.ToString("0.###"),
                DefinedModel.IsChargeArtikel ? DefinedModel.Charge : null, DefinedModel.IsMhdArtikel ? DefinedModel.Mhd?.ToString("d") : null };
            return string.Join(" ", parts.Where(p => !string.IsNullOrEmpty(p)));
        }
    }

    public interface IArtikelWithZustandPreviewModel
    {
        ArtikelWithZustandAufWarenLagerPlatzItem DefinedModel { get; }
    }

    /// <summary>
    /// The article typed or scanned on a screen that selects an article.
    /// </summary>
    public class ArtikelEingabe
    {
        public string Input { get; set; }

        /// <summary>
        /// Whether the best-before date licence is checked for the chosen article.
        /// </summary>
        public bool DoCheckForMhdLizenz { get; set; } = true;
    }
}
