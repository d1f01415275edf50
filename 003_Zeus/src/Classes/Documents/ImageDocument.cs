/*
 * An Image-kind document, built either with no data or with a stream passed on to Document.
 */
using System.IO;

namespace Zeus.Classes.Documents
{
    public class ImageDocument : Document
    {
        public ImageDocument()
            : base(ProjectItem_Types.Image)
        {
        }

        public ImageDocument(Stream stream)
            : base(ProjectItem_Types.Image, stream)
        {
        }
    }
}
