/*
 * A dialog that lists each top-level directory in the application's isolated storage as a project
 * name. OK opens the selected project through Project.OpenProject and closes with DialogResult
 * true; Cancel closes with false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.IO.IsolatedStorage;
using Zeus.Classes;


namespace Zeus.UserControls
{
    public partial class OpenProjectChildWindow : ChildWindow
    {
        public OpenProjectChildWindow()
        {
            InitializeComponent();
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();

            // Only top-level directory names are returned, and each one is listed as a project.
            string[] directories = store.GetDirectoryNames();

            for (int i = 0; i < directories.Length; i++)
            {
                ListProject.Items.Add(directories[i]);
            }         
            store.Dispose();

            
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            


            // With no selection the dialog stays open and no project is opened.
            if (ListProject.SelectedItem == null)
            {
                MessageBox.Show("Choose a project to open.");
                return;
            }
            Project.OpenProject(ListProject.SelectedItem.ToString());
            
            // Setting DialogResult closes the ChildWindow.
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
