using System.Windows;
using System.Windows.Controls;

namespace Zeus.UserControls
{
    /// <summary>
    /// Asks whether to raise the isolated-storage quota; the caller hooks ButtonYes and ButtonNo.
    /// </summary>
    public partial class IsolatedChildWindow : ChildWindow
    {
        public IsolatedChildWindow()
        {
            InitializeComponent();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = sender == ButtonYes;
        }
    }
}
