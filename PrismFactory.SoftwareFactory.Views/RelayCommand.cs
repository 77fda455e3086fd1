/*
 * Wraps delegates as a WPF ICommand. Execute calls the supplied action, and CanExecute calls the
 * optional predicate, treating a missing predicate as always enabled. CanExecuteChanged handlers
 * are attached to CommandManager.RequerySuggested, so WPF decides when to query CanExecute again;
 * the command never raises the event itself.
 */
using System;
using System.Windows.Input;
using System.Diagnostics;

namespace PrismFactory.SoftwareFactory.Views
{
    public class RelayCommand : ICommand
    {
        #region Fields
 
        readonly Action<object> execute;
        readonly Predicate<object> canExecute;
 
        #endregion // Fields
 
        #region Constructors
 
        public RelayCommand(Action<object> execute) : this(execute, null)
        {
        }
 
        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // Only execute is required; a null canExecute means the command can always run.
            if (execute == null)
                throw new ArgumentNullException("execute");
 
            this.execute = execute;
            this.canExecute = canExecute;
        }
 
        #endregion // Constructors
 
        #region ICommand Members

        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }

        #endregion // ICommand Members
    }
}
