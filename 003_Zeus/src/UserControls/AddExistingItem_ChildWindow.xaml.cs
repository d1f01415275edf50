/*
 * Dialog whose buttons add images, sounds or videos to the project through static Project calls
 * and then close it by setting DialogResult, or open the new-class dialog.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Zeus.Classes;

namespace Zeus.UserControls
{
    public partial class AddExistingItem_ChildWindow : ChildWindow
    {
        public AddExistingItem_ChildWindow()
        {
            InitializeComponent();
        }


        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
           DialogResult = false;
        }

        private void AddNewImages_Click(object sender, RoutedEventArgs e)
        {
            Project.AddImage();
            DialogResult = true;
        }

        private void AddNewMeshes_Click(object sender, RoutedEventArgs e)
        {
        }

        private void AddNewSounds_Click(object sender, RoutedEventArgs e)
        {
            Project.AddSound();
            DialogResult = true;
        }

        private void AddNewVideos_Click(object sender, RoutedEventArgs e)
        {
            Project.AddVideo();
            DialogResult = true;
        }

        private void AddNewClass_Click(object sender, RoutedEventArgs e)
        {
            // The new-class dialog opens on top while this window stays open, since DialogResult
            // is not set here.
            NewClassChildwindow newScript = new NewClassChildwindow();
            newScript.Show();
        }

    }
}
