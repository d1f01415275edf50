/*
 * Wraps an ImageDocument as a View; the constructor hands the document to the base class, while
 * SetBrightess, Initialize and Show have empty bodies, so calling them changes nothing.
 */
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Zeus.Classes.Documents;

namespace Zeus.Classes.Views
{
    /// <summary>
    /// EditImageView is inherited from View
    /// </summary>
    public class EditImageView : View
    {
        /// <summary>
        /// Starts as an empty BitmapImage; nothing in this class sets its source.
        /// </summary>
        public BitmapImage Bimage = new BitmapImage();

        /// <summary>
        /// View constructor
        /// </summary>
        /// <param name="ImageDoc">ImageDocument</param>
        public EditImageView(ImageDocument ImageDoc)
            : base(ImageDoc)
        {

        }

        public void SetBrightess(int value)
        {
          
        }

        public override void Initialize()
        {
            
        }

        public override void Show()
        {
          
        }
    }
}
