/*
 * A Video-kind document, built either with no data or with a stream passed on to Document.
 */
using System.IO;

namespace Zeus.Classes.Documents
{
    public class videoDocument : Document
    {
        public videoDocument()
            : base(ProjectItem_Types.Video)
        {
        }

        public videoDocument(Stream stream)
            : base(ProjectItem_Types.Video, stream)
        {
        }
    }
}
