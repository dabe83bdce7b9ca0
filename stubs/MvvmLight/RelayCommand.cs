// Stand-in for GalaSoft.MvvmLight.Command.RelayCommand<T> (MvvmLightLibs is not served here).
// CommunityToolkit.Mvvm's RelayCommand<T> runs the action; as MvvmLight does, a command parameter of
// another type (the text of a XAML CommandParameter) is converted to T first.
using System;
using System.Globalization;
using System.Windows.Input;

namespace GalaSoft.MvvmLight.Command
{
    public class RelayCommand<T> : ICommand
    {
        private readonly CommunityToolkit.Mvvm.Input.RelayCommand<T> _command;

        public RelayCommand(Action<T> execute)
        {
            _command = new CommunityToolkit.Mvvm.Input.RelayCommand<T>(execute);
        }

        public event EventHandler CanExecuteChanged
        {
            add { _command.CanExecuteChanged += value; }
            remove { _command.CanExecuteChanged -= value; }
        }

        // Like MvvmLight's command made without a canExecute (DVR Portal gives none): always executable, so a
        // CommandParameter that is not yet a valid number (a text box being edited) is not converted here.
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _command.Execute(Convert(parameter));
        }

        private static object Convert(object parameter)
        {
            if (parameter == null || parameter is T || !(parameter is IConvertible))
                return parameter;
            return System.Convert.ChangeType(parameter, typeof(T), CultureInfo.CurrentCulture);
        }
    }
}

namespace GalaSoft.MvvmLight.CommandWpf
{
    // MvvmLight's WPF command namespace: DVR Portal imports it and uses nothing from it.
    internal static class NamespaceMarker
    {
    }
}
