/*
 * Wraps an action as an `ICommand`. Whether it can run depends on the `Enabled` flag and an
 * optional condition delegate. `Enabled` changes and explicit `OnCanExecuteChanged` calls raise
 * `CanExecuteChanged`, so bound controls query `CanExecute` again. `ExecuteIfCan` is the checked
 * path, and `Execute` runs the action directly.
 */
namespace CYLATRO.MobileApp.Shared.Core.ViewModel.Base
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// A command that runs when it is Enabled and its condition allows it.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<bool> _canExecute;
        /// <summary>
        /// A new command starts enabled, so only the condition can block it at first.
        /// </summary>
        private bool _enabled = true;

        public RelayCommand(Action<object> execute, Func<bool> canExecute = null, string name = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
            Name = name;
        }

        public event EventHandler CanExecuteChanged;

        public string Name { get; }

        public bool Enabled
        {
            get => _enabled;
            set
            {
                // The event fires only on a real change, so setting the same value twice does not
                // make bindings query again.
                if (_enabled != value)
                {
                    _enabled = value;
                    OnCanExecuteChanged();
                }
            }
        }

        public bool CanExecute(object parameter = null)
        {
            // The parameter is ignored. A missing condition counts as true, so with `Enabled`
            // false the result is false whatever the condition says.
            return Enabled && (_canExecute?.Invoke() ?? true);
        }

        public bool CanExecute() => CanExecute(null);

        public void Execute(object parameter)
        {
            // Runs the action without consulting `CanExecute`.
            _execute(parameter);
        }

        /// <summary>
        /// Runs the command when it can; updateCanExecute first tells the bindings to ask again.
        /// </summary>
        public bool ExecuteIfCan(object parameter, bool updateCanExecute)
        {
            if (updateCanExecute)
            {
                // Raised before the check, so bound controls refresh even when the command then
                // does not run.
                OnCanExecuteChanged();
            }
            if (!CanExecute(parameter))
            {
                return false;
            }
            Execute(parameter);
            return true;
        }

        /// <summary>
        /// Public because the condition may read state outside the command, and the owner must call
        /// this when that state changes.
        /// </summary>
        public void OnCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
