using System.Windows.Controls;

namespace DVR_Portal_2_0.Views
{
    public partial class CommandBarView : UserControl
    {
        public CommandBarView()
        {
            InitializeComponent();
        }
    }
}
