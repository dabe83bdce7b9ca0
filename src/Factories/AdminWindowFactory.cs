/*
 * Creates the portal admin view bound to the given view model, closes it when the view model
 * raises RequestClose, and shows it modally over the parent.
 */
using System.Windows;
using DVR_Portal_2_0.ViewModels;
using DVR_Portal_2_0.Views;

namespace DVR_Portal_2_0.Factories
{
    public class AdminWindowFactory : WindowFactory
    {
        public override void ShowWindow(Window parentWindow, ViewModelBase viewModel)
        {
            _childWindow = new PortalAdminView { DataContext = viewModel };
            viewModel.RequestClose += (s,e) =>  { _childWindow.Close(); } ;
            base.ShowWindow(parentWindow, viewModel);
        }
    }
}
