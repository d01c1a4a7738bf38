/*
 * Provides the base for bindable view models. The constructor copies three services from the
 * parameter object, and child view models come from that service provider. `Set` and
 * `OnPropertyChanged` raise `PropertyChanged` only for real changes. Commands are built as
 * `RelayCommand` instances. Child view models that implement `IDisposable` are kept in a list and
 * disposed when this view model is disposed.
 */
namespace CYLATRO.MobileApp.Shared.Core.ViewModel.Base
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using CYLATRO.MobileApp.Shared.Core.Localization;

    public interface IBaseViewModelParams
    {
        CYLATRO.MobileApp.Shared.Core.IServiceProvider ServiceProvider { get; }

        ILocalizationProvider LocalizationProvider { get; }

        ITextBroadcastService TextBroadcastService { get; }
    }

    /// <summary>
    /// Bindable view model: property change notification, commands and child view models.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Holds only the children made through `CreateSubViewModel` that implement `IDisposable`;
        /// `Dispose(true)` empties it.
        /// </summary>
        private readonly List<IDisposable> _subViewModels = new List<IDisposable>();

        protected BaseViewModel(IBaseViewModelParams parameters)
        {
            // A null parameter object fails here, before any service is read from it.
            if (parameters is null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }
            ServiceProvider = parameters.ServiceProvider;
            LocalizationProvider = parameters.LocalizationProvider;
            TextBroadcastService = parameters.TextBroadcastService;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ILocalizationProvider LocalizationProvider { get; }

        public ITextBroadcastService TextBroadcastService { get; }

        protected CYLATRO.MobileApp.Shared.Core.IServiceProvider ServiceProvider { get; }

        public T CreateViewModel<T>(params object[] args)
        {
            // Every call asks the provider for a new object, so two calls with the same arguments
            // give two view models unless the provider shares the type.
            return ServiceProvider.Create<T>(args);
        }

        /// <summary>
        /// A view model that belongs to this one and is disposed with it.
        /// </summary>
        public T CreateSubViewModel<T>(object arg)
        {
            var viewModel = CreateViewModel<T>(arg);
            // A child that does not implement `IDisposable` is still returned, but it is not
            // tracked and is not disposed with this view model.
            if (viewModel is IDisposable disposable)
            {
                _subViewModels.Add(disposable);
            }
            return viewModel;
        }

        /// <summary>
        /// The parameterless action is wrapped into an `Action&lt;object&gt;` that ignores the
        /// command parameter.
        /// </summary>
        protected RelayCommand CreateCommand(Action execute, Func<bool> canExecute = null)
            => new RelayCommand(_ => execute(), canExecute);

        /// <summary>
        /// The named overloads take no condition, so such a command depends only on its `Enabled`
        /// flag.
        /// </summary>
        protected RelayCommand CreateCommand(Action execute, string name)
            => new RelayCommand(_ => execute(), null, name);

        protected RelayCommand CreateCommand(Action<object> execute, Func<bool> canExecute = null)
            => new RelayCommand(execute, canExecute);

        protected RelayCommand CreateCommand(Action<object> execute, string name)
            => new RelayCommand(execute, null, name);

        /// <summary>
        /// Returns true only when the value changed. For example, setting `Title` from "A" to "A"
        /// returns false and raises no event, while "A" to "B" stores "B", then notifies.
        /// </summary>
        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Children are disposed in creation order, and clearing the list keeps a second
                // `Dispose` from disposing them again.
                _subViewModels.ForEach(v => v.Dispose());
                _subViewModels.Clear();
            }
        }
    }
}
