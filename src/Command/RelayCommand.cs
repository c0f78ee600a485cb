namespace Initialization.Command
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Defines the RelayCommand class.
    /// </summary>
    public class RelayCommand : ICommand
    {
        /// <summary>
        /// Defines the _execute.
        /// </summary>
        private readonly Action<object> _execute;

        /// <summary>
        /// Defines the _canExecute.
        /// </summary>
        private readonly Predicate<object> _canExecute;

        /// <summary>
        /// Initializes a new instance of the RelayCommand class.
        /// </summary>
        /// <param name="execute">The execute<see cref="Action{object}"/>.</param>
        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the RelayCommand class.
        /// </summary>
        /// <param name="execute">The execute<see cref="Action{object}"/>.</param>
        /// <param name="canExecute">The canExecute<see cref="Predicate{object}"/>.</param>
        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // A null action is rejected at construction, so every command has something to run.
            // The exception names the parameter "Execute".
            if (execute == null)
            {
                throw new ArgumentNullException("Execute");
            }

            this._execute = execute;
            this._canExecute = canExecute;
        }

        /// <summary>
        /// The CanExecute.
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public bool CanExecute(object parameter)
        {
            // A missing predicate means the command is always executable.
            return this._canExecute == null || this._canExecute(parameter);
        }

        /// <summary>
        /// Defines the CanExecuteChanged.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                // Subscribers are handed to CommandManager.RequerySuggested, so WPF re-queries
                // CanExecute after input and focus changes without this class raising anything.
                // That event holds handlers only weakly, so a subscriber must keep its own
                // reference to stay attached.
                CommandManager.RequerySuggested += value;
            }

            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        /// <summary>
        /// The Execute.
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/>.</param>
        public void Execute(object parameter)
        {
            if (this._execute != null)
            {
                this._execute(parameter);
            }
        }
    }
}
