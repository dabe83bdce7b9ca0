using System.Windows;
using System.Windows.Controls;
using DVR_Portal_2_0.ViewModels;

namespace DVR_Portal_2_0.Views
{
    public partial class LoginView : Window
    {
        public LoginView()
        {
            InitializeComponent();
        }

        // PasswordBox.Password cannot be bound: the view model gets it here (and the empty box when the dialog opens)
        private void PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((LoginViewModel)DataContext).Password = ((PasswordBox)sender).Password;
        }
    }
}
