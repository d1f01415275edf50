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

        /// <summary>
        /// Opens the document in an editor tab. A file opened from disk has no place in the
        /// project to edit, so it only shows in its own window.
        /// </summary>
        public void Render()
        {
            if (CDocument.FilePath != null)
                App.EventAggegator.GetEvent<Zeus.Events.AddNewTab>().Publish(this);
        }
        #endregion Methods
    }

}
