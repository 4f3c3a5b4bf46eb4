/*
 * Adapts delegates to WPF's ICommand: Execute and CanExecute cast the untyped parameter to T and
 * pass it on. Without a predicate the command can always run and CanExecuteChanged handlers are
 * dropped; with one, they are attached to CommandManager.RequerySuggested.
 */
using System;
using System.Windows.Input;
namespace SiteLayoutVisualizer.Controllers
{
    public class RelayCommand<T> : ICommand
    {
        private readonly Predicate<T> canExecuteMethod;
        private readonly Action<T> executeMethod;

        public RelayCommand(Action<T> executeMethod)
            : this(executeMethod, null) { }

        public RelayCommand(Action<T> executeMethod, Predicate<T> canExecuteMethod)
        {
            this.executeMethod = executeMethod ?? throw new ArgumentNullException("executeMethod");
            this.canExecuteMethod = canExecuteMethod;
        }

        public event EventHandler CanExecuteChanged
        {
            add { if (canExecuteMethod != null) CommandManager.RequerySuggested += value; }
            remove { if (canExecuteMethod != null) CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // A parameter that is not a T throws InvalidCastException; for a value-type T, a null
            // parameter throws NullReferenceException.
            return canExecuteMethod == null || canExecuteMethod((T)parameter);
        }

        public void Execute(object parameter)
        {
            executeMethod((T)parameter);
        }

    }
}
