using System.Windows.Controls;

namespace DVR_Portal_2_0.Views
{
    public partial class StatusWindowView : UserControl
    {
        public StatusWindowView()
        {
            InitializeComponent();
        }
    }
}
