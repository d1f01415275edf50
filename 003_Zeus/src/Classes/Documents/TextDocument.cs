using System.IO;

namespace Zeus.Classes.Documents
{
    /// <summary>
    /// A class or text file of the project.
    /// </summary>
    public class TextDocument : Document
    {
        public TextDocument(ProjectItem_Types docType)
            : base(docType)
        {
        }

        public string ReadFile()
        {
            using (var store = Store())
            using (var reader = new StreamReader(store.OpenFile(FilePath, FileMode.Open, FileAccess.Read)))
                return reader.ReadToEnd();
        }
    }
}
