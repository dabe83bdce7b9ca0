using System.Windows;

namespace DVR_Portal_2_0.Views
{
    public partial class CommPortSetupView : Window
    {
        public CommPortSetupView()
        {
            InitializeComponent();
        }
    }
}
