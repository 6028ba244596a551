/*
 * Adapts a parameterless Action and an optional Func<bool> to ICommand; the command parameter
 * passed by WPF is ignored in both calls.
 */
using System;
using System.Windows.Input;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    /// <summary>
    /// Command, der eine Methode ohne Parameter ausführt und ihre Ausführbarkeit erfragt.
    /// Ohne abgeschaltete automatische Neuabfrage folgt CanExecuteChanged dem CommandManager.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _executeMethod;
        private readonly Func<bool> _canExecuteMethod;
        private readonly bool _isAutomaticRequeryDisabled;

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
            : this(executeMethod, canExecuteMethod, false)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod, bool isAutomaticRequeryDisabled)
        {
            _executeMethod = executeMethod;
            _canExecuteMethod = canExecuteMethod;
            _isAutomaticRequeryDisabled = isAutomaticRequeryDisabled;
        }

        /// <summary>
        /// Handlers are passed on to CommandManager.RequerySuggested, which WPF raises on input and
        /// focus changes. With automatic requery disabled, subscriptions are discarded and
        /// subscribers are never notified.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                if (!_isAutomaticRequeryDisabled)
                    CommandManager.RequerySuggested += value;
            }
            remove
            {
                if (!_isAutomaticRequeryDisabled)
                    CommandManager.RequerySuggested -= value;
            }
        }

        public bool CanExecute(object parameter)
        {
            // A null predicate makes the command always executable.
            return _canExecuteMethod == null || _canExecuteMethod();
        }

        public void Execute(object parameter)
        {
            // Execute does not check CanExecute itself; that is left to the caller, such as a WPF
            // button.
            _executeMethod();
        }
    }
}
