/*
 * Plays a sound document in a SoundChildWindow: the constructor loads the document's stream into
 * the window's media element and calls Render, and Show opens the window.
 */
using Zeus.Classes.Documents;
using Zeus.UserControls;

namespace Zeus.Classes.Views
{
    public class soundView:View
    {
        /// <summary>
        /// Created with the view, so each soundView owns exactly one window.
        /// </summary>
        private SoundChildWindow child = new SoundChildWindow();

        public soundView(SoundDocument soundDoc)
            : base(soundDoc)
        {
            this.CDocument = soundDoc;
            child.media.SetSource(soundDoc.Stream);
            Render();
        }
        public override void Initialize()
        {
        }
        public override void Show()
        {
            child.Show();
        }
    }
}
