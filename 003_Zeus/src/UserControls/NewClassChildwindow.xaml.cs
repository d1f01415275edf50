/*
 * Dialog that asks for a class name and hands it to the project on OK; Cancel closes it with a
 * false result.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Zeus.UserControls
{
    public partial class NewClassChildwindow : ChildWindow
    {
        public NewClassChildwindow()
        {
            InitializeComponent();
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            // The text is passed exactly as typed, even when empty.
            Classes.Project.AddClass(text_box_className.Text);
            this.DialogResult = true; 
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
