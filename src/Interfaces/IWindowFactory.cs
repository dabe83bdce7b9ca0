/*
 * Contract for showing a window for a view model over a parent window, implemented by
 * WindowFactory.
 */
using DVR_Portal_2_0.ViewModels;
using System.Windows;

namespace DVR_Portal_2_0.Interfaces
{
    public interface IWindowFactory
    {
        void ShowWindow(Window parentWindow, ViewModelBase viewModel);
    }
}
