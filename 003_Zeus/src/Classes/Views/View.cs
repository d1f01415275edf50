using Zeus.Classes.Documents;
namespace Zeus.Classes.Views
{
    public delegate void toSaveDocument(string filepath, string text);
    public delegate void CloseView();
    
    /// <summary>
    /// Base of document views. The tab control reads CDocument's DocType and FileName to pick the
    /// editor and the tab title.
    /// </summary>
    public abstract class View
    {
        public Zeus.Classes.Documents.Document CDocument;//Current Document

        public View(Zeus.Classes.Documents.Document Cdoc)
        {
            CDocument = Cdoc;
        }

        #region Methods (3)

        // Public Methods (2)

        public abstract void Initialize();

        public abstract void Show();
        #endregion Methods
    }

}
