using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DVR_Portal_2_0.Views
{
    /// <summary>
    /// The Configuration tab (DataContext: ConfigurationViewModel).
    /// </summary>
    public partial class ConfigurationView : UserControl
    {
        // Whether the speeds of the advanced configuration are shown (and typed) in RPM; read by AdvancedConfigDoubleRule.
        public static bool AdvancedConfigShowRPM { get; set; }

        public ConfigurationView()
        {
            InitializeComponent();
        }

        private void ShowRPMChanged(object sender, RoutedEventArgs e)
        {
            AdvancedConfigShowRPM = ((CheckBox)sender).IsChecked == true;
        }

        // A combo box runs the command in its Tag when its selection changes from one item to another.
        private void SelectionChangedCommand(object sender, SelectionChangedEventArgs e)
        {
            if (e.RemovedItems.Count > 0)
                ((ICommand)((FrameworkElement)sender).Tag).Execute(null);
        }

        // The grid's pending edit is committed first, so that Apply finds the edited rows modified.
        private void ProtectionsApplyClick(object sender, RoutedEventArgs e)
        {
            ProtectionsGrid.CommitEdit(DataGridEditingUnit.Row, true);
        }
    }
}
