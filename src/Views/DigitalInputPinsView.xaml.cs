using System.Windows.Controls;

namespace DVR_Portal_2_0.Views
{
    public partial class DigitalInputPinsView : UserControl
    {
        public DigitalInputPinsView()
        {
            InitializeComponent();
        }
    }
}
