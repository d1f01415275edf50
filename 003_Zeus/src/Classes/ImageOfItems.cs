/*
 * Pairs a display name with a bitmap loaded from a picture path, which is always read as a
 * relative URI.
 */
using System.Windows.Media.Imaging;


namespace Zeus.Classes
{
    public class ImageOfItems
    {
        public ImageOfItems(string name, string pictureUrl)
        {
            Name = name;
            Picture = new BitmapImage(new System.Uri(pictureUrl, System.UriKind.Relative));
            
        }

        public string Name { get; set; }

        public BitmapImage Picture { get; set; }
    }
}
