using System.Windows;
using DVR_Portal_2_0.ViewModels;

namespace DVR_Portal_2_0.Views
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = new MainWindowViewModel(this);
        }
    }
}
