/*
 * Image view that loads its document's stream into a bitmap when built, requests an editor tab
 * through Render, and shows that bitmap in its own window on Show.
 */
using System.Windows.Media.Imaging;
using Zeus.UserControls;
using Zeus.Classes.Documents;

namespace Zeus.Classes.Views
{
    public partial class DisplayImageView : View
    {
        public BitmapImage Bimage = new BitmapImage();

        public DisplayImageView(ImageDocument ImageDoc)
        :base(ImageDoc)
        {
            CDocument = ImageDoc;
            Bimage.SetSource(ImageDoc.Stream);
            Render();
        }

        public override void Initialize()
        {   
            
        }

        public override void Show()
        {
            // Each call opens a new window over the same bitmap.
            ViewImageWindow ImgWindow = new ViewImageWindow(Bimage);
            ImgWindow.Show();
        }
    }
}
