/*
 * Lets the user pick one of the given project-type elements and enter a name. OK then creates the
 * project and closes with a true result, while Cancel closes with false.
 */
namespace Zeus.UserControls
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Xml.Linq;
    using Zeus.Classes;

    public partial class NewProjectChildWindow : ChildWindow
    {
        /// <summary>
        /// get/set types.
        /// </summary>
        private List<XElement> Types { get; set; }
        public NewProjectChildWindow(List<XElement> list)
        {
            // Required to initialize variables
            InitializeComponent();
            // Copies the list so that later changes to the caller's list don't alter the items
            // shown. Each item displays its element's Value.
            Types = new List<XElement>(list);
            _LB.ItemsSource = Types;
            _LB.DisplayMemberPath = "Value";

        }

        /// <summary>
        /// event for when creating a new project with new project child window.
        /// </summary>
        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            // Without a selection, the window stays open after the message.
            if (_LB.SelectedItem == null)
            {
                MessageBox.Show("Choose a project type.");
                return;
            }
            // ToString on the selected XElement passes its full XML markup, not the displayed
            // Value.
            Project.NewProject(_TbProjectName.Text, _LB.SelectedItem.ToString());
           this.DialogResult = true;
            
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
