/*
 * Internal factory that creates the users-manager view bound to the view model, closes it on
 * RequestClose, and shows it modally over the parent.
 */
using System.Windows;
using DVR_Portal_2_0.ViewModels;
using DVR_Portal_2_0.Views;

namespace DVR_Portal_2_0.Factories
{
    class UsersManagerWindowFactory : WindowFactory
    {
        public override void ShowWindow(Window parentWindow, ViewModelBase viewModel)
        {
            _childWindow = new UsersManagerView { DataContext = viewModel };
            viewModel.RequestClose += (s, e) => _childWindow.Close();
            base.ShowWindow(parentWindow, viewModel);
        }
    }
}
