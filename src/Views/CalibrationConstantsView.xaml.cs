using System.Windows.Controls;

namespace DVR_Portal_2_0.Views
{
    public partial class CalibrationConstantsView : UserControl
    {
        public CalibrationConstantsView()
        {
            InitializeComponent();
        }
    }
}
