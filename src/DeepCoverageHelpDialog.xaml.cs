/*
 * Shows a draggable help window whose close button ends it with a true DialogResult.
 */
using System.Windows;
using System.Windows.Input;

namespace Google
{
    public partial class DeepCoverageHelpDialog : Window
    {
        public DeepCoverageHelpDialog()
        {
            InitializeComponent();

            MouseLeftButtonDown += (s, e) =>
            {
                if (e.ChangedButton == MouseButton.Left) DragMove();
            };
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing reports true, so callers see success rather than cancellation.
            DialogResult = true;
            Close();
        }
    }
}
