/*
 * Dialog that lists item templates to add. On open it fills ListBox_Items with the image items;
 * clicking a category entry clears the list and refills it from the matching AddImageImplementaion
 * list (image, mesh, sound or video). OK and Cancel set DialogResult to true or false, which
 * closes the ChildWindow and tells the opener which button ended it.
 */
using System.Windows;
using System.Windows.Controls;
using Zeus.Classes;
namespace Zeus.UserControls
{
    public partial class AddNewItem_ChildWindow : ChildWindow
    {


        public AddNewItem_ChildWindow()
        {
            // Must run first: it loads the XAML and assigns ListBox_Items, which is null until
            // then.
            InitializeComponent();

            // Images are the default category, the same list the image entry's click handler
            // loads.
            System.Collections.Generic.List<ImageOfItems> AddItems = AddImageImplementaion.AddImageItems();

            for (int i = 0; i < AddItems.Count; i++)
            {
                this.ListBox_Items.Items.Add(AddItems[i]);
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;

        }

        private void ImageListBoxItem_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Clearing first makes each click replace the list; without it, repeated clicks would
            // append duplicate sets. An empty returned list leaves the box empty.
            this.ListBox_Items.Items.Clear();

            System.Collections.Generic.List<ImageOfItems> AddItems = AddImageImplementaion.AddImageItems();

            for (int i = 0; i < AddItems.Count; i++)
            {
                this.ListBox_Items.Items.Add(AddItems[i]);
            }
        }

        private void MeshListBoxItem_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ListBox_Items.Items.Clear();
            System.Collections.Generic.List<ImageOfItems> AddItems = AddImageImplementaion.AddMeshItems();

            for (int i = 0; i < AddItems.Count; i++)
            {
                this.ListBox_Items.Items.Add(AddItems[i]);
            }
        }

        private void SoundListBoxItem_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ListBox_Items.Items.Clear();
            System.Collections.Generic.List<ImageOfItems> AddItems = AddImageImplementaion.AddSoundItems();

            for (int i = 0; i < AddItems.Count; i++)
            {
                this.ListBox_Items.Items.Add(AddItems[i]);
            }
        }

        private void VideoListBoxItem_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ListBox_Items.Items.Clear();

            System.Collections.Generic.List<ImageOfItems> AddItems = AddImageImplementaion.AddVideoItems();

            for (int i = 0; i < AddItems.Count; i++)
            {
                this.ListBox_Items.Items.Add(AddItems[i]);
            }
        }
    }
}
