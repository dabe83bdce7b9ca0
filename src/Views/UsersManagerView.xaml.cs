using System.Windows;
using System.Windows.Controls;
using DVR_Portal_2_0.ViewModels;

namespace DVR_Portal_2_0.Views
{
    public partial class UsersManagerView : Window
    {
        public UsersManagerView()
        {
            InitializeComponent();
        }

        // PasswordBox.Password cannot be bound: the view model gets them here (and the empty boxes when the dialog opens)
        private UsersManagerViewModel ViewModel => (UsersManagerViewModel)DataContext;

        private void OldPasswordChanged(object sender, RoutedEventArgs e)
        {
            ViewModel.OldPassword = ((PasswordBox)sender).Password;
        }

        private void NewPasswordInitialChanged(object sender, RoutedEventArgs e)
        {
            ViewModel.NewPasswordInitial = ((PasswordBox)sender).Password;
        }

        private void NewPasswordConfirmChanged(object sender, RoutedEventArgs e)
        {
            ViewModel.NewPasswordConfirm = ((PasswordBox)sender).Password;
        }
    }
}
