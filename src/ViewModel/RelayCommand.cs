/*
 * ICommand whose action and optional predicate receive the command parameter cast to T; both calls
 * cast the same way.
 */
using System;
using System.Windows.Input;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    /// <summary>
    /// Command, der eine Methode mit dem Command-Parameter ausführt. CanExecuteChanged folgt dem
    /// CommandManager.
    /// </summary>
    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Predicate<T> _canExecute;

        public RelayCommand(Action<T> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<T> execute, Predicate<T> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            // CanExecute is re-evaluated whenever WPF's CommandManager suggests a requery.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // With a value-type T, a null parameter throws on the cast, and a parameter of another
            // type throws InvalidCastException.
            return _canExecute == null || _canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }
}
