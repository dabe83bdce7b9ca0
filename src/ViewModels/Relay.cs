using System;
using System.Windows.Input;

namespace DVR_Portal_2_0.ViewModels
{
    /// <summary>
    /// A command that runs the given action with the command parameter.
    /// </summary>
    public class Relay : ICommand
    {
        private readonly Action<object> _execute;

        public Relay(Action<object> execute)
        {
            _execute = execute;
        }

        // Always executable, so it never changes.
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute(parameter);
    }
}
