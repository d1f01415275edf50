using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using Zeus.Classes.Views;

namespace Zeus.Classes.Documents
{
    /// <summary>
    /// A project item kept in isolated storage at FilePath, or a file opened from disk, which
    /// has a Stream and no FilePath. Lview holds the views open on it.
    /// </summary>
    public abstract class Document
    {
        public List<View> Lview = new List<View>();

        protected Document(ProjectItem_Types docType)
        {
            DocType = docType;
        }

        protected Document(ProjectItem_Types docType, Stream stream)
            : this(docType)
        {
            Stream = stream;
        }

        public ProjectItem_Types DocType { get; set; }

        public string FileName { get; set; }

        public string FilePath { get; set; }

        public int Doc_ID { get; set; }

        /// <summary>
        /// The content of a file opened from disk rather than from the project.
        /// </summary>
        public Stream Stream { get; private set; }

        public bool IsChanged { get; protected set; }

        /// <summary>
        /// Marks the document saved; its editor writes its file itself.
        /// </summary>
        public void Save()
        {
            IsChanged = false;
        }

        protected static IsolatedStorageFile Store()
        {
            return IsolatedStorageFile.GetUserStoreForApplication();
        }
    }
}
