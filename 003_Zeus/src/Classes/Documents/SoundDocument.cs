/*
 * A Sound-kind document, built either with no data or with a stream passed on to Document.
 */
using System.IO;

namespace Zeus.Classes.Documents
{
    public class SoundDocument : Document
    {
        public SoundDocument()
            : base(ProjectItem_Types.Sound)
        {
        }

        public SoundDocument(Stream stream)
            : base(ProjectItem_Types.Sound, stream)
        {
        }
    }
}
