using System.Windows.Controls;
using Zeus.Classes.Documents;

namespace Zeus.Classes.Engines.Image_Engine
{
    public partial class EditorImage : UserControl
    {
        public EditorImage()
        {
            // Required to initialize variables
            InitializeComponent();
        }

        /// <summary>
        /// constructor that receives a document of image.
        /// </summary>
        /// <param name="imageDoc"></param>
        public EditorImage(Document imageDoc)
        {
            InitializeComponent();
            System.Windows.Media.Imaging.BitmapImage image = new System.Windows.Media.Imaging.BitmapImage();
            System.IO.IsolatedStorage.IsolatedStorageFile myStore = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
            // The file is looked up by the document's FilePath in this application's isolated
            // storage; FileMode.Open requires it to exist there already.
            System.IO.IsolatedStorage.IsolatedStorageFileStream myStream = myStore.OpenFile(imageDoc.FilePath, System.IO.FileMode.Open);
            // The stream is closed even when the stored file is no picture SetSource can read.
            try
            {
                image.SetSource(myStream);
            }
            finally
            {
                myStream.Close();
            }
            // The control shows the picture only once it has been loaded from the store.
            Imagecontrol.Source = image;
        }
    }
}
