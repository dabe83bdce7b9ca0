/*
 * Creates the About view bound to the given view model and hands it to the base class, which shows
 * it as a modal dialog owned by the parent.
 */
using System.Windows;
using DVR_Portal_2_0.ViewModels;
using DVR_Portal_2_0.Views;

namespace DVR_Portal_2_0.Factories
{
    public class AboutWindowFactory : WindowFactory
    {
        public override void ShowWindow(Window parentWindow, ViewModelBase viewModel)
        {
            _childWindow = new AboutView { DataContext = viewModel };
            base.ShowWindow(parentWindow, viewModel);
        }
    }
}
