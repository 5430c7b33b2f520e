/*
 * ICommand adapter that forwards Execute and CanExecute to delegates held in events, so WPF
 * controls can bind to view-model code. CanExecuteChanged relays to
 * CommandManager.RequerySuggested, so WPF re-queries CanExecute on its own input cycles; nothing
 * here raises the event.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace ExportUI.Base
{
    public class RelayCommand : ICommand
    {
        #region Events

        public event Predicate<object> OnCanExecute;
        public event Action<object> OnExecute;
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        #endregion

        #region Constructors

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// execute is required. A null canExecute leaves OnCanExecute null, which CanExecute treats
        /// as always enabled.
        /// </summary>
        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            this.OnExecute += execute;
            this.OnCanExecute += canExecute;
        }

        #endregion

        /// <summary>
        /// Attaches nothing. Handlers can be added later through the events, and until then Execute
        /// does nothing and CanExecute returns true.
        /// </summary>
        public RelayCommand()
        {
        }

        #region ICommand Members

        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return this.OnCanExecute == null ? true : this.OnCanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            if (this.OnExecute != null)
            {
                this.OnExecute(parameter);
            }
        }

        #endregion
    }
}
