using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Zeus.UserControls
{
    /// <summary>
    /// Shows an image opened from disk.
    /// </summary>
    public partial class ViewImageWindow : ChildWindow
    {
        public ViewImageWindow(BitmapImage image)
        {
            InitializeComponent();
            ImageControl.Source = image;
        }
    }
}
