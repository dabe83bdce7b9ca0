using System.Windows.Controls;

namespace DVR_Portal_2_0.Views
{
    public partial class EventLogView : UserControl
    {
        public EventLogView()
        {
            InitializeComponent();
        }
    }
}
