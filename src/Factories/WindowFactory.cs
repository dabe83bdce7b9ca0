/*
 * Base for the window factories: a subclass stores its new view in _childWindow and then calls
 * ShowWindow here, which sets the owner and shows the view modally.
 */
using DVR_Portal_2_0.Interfaces;
using System.Windows;
using DVR_Portal_2_0.ViewModels;

namespace DVR_Portal_2_0.Factories
{
    public class WindowFactory : IWindowFactory
    {
        protected Window _parentWindow { get; set; }
        protected Window _childWindow { get; set; }

        public virtual void ShowWindow(Window parentWindow, ViewModelBase viewModel)
        {
            // Nothing is shown when either window is null, for example when no parent is passed.
            if( _childWindow!= null && parentWindow!= null)
            {
                _childWindow.Owner = parentWindow;
                // ShowDialog blocks until the child window closes.
                _childWindow.ShowDialog();
            }
        }
    }
}
