/*
 * Plays a document's file from the application's isolated storage: the constructor hands the
 * opened file to the media element, and the Play, Stop and Pause handlers drive that element.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using Zeus.Classes.Documents;

namespace Zeus.Classes.Engines.Sound_Engine
{
    /// <summary>
    /// The sound tab: plays the project's sound file.
    /// </summary>
    public partial class EditorSound : UserControl
    {
        public EditorSound(Document soundDoc)
        {
            InitializeComponent();
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
            // FileMode.Open needs the file to exist already, so a FilePath missing from the store
            // makes OpenFile throw and the tab is never built.
            media.SetSource(store.OpenFile(soundDoc.FilePath, FileMode.Open, FileAccess.Read));
        }

        private void Play_Click(object sender, RoutedEventArgs e)
        {
            media.Play();
        }

        private void Stop_Click(object sender, RoutedEventArgs e)
        {
            media.Stop();
        }

        private void Pause_Click(object sender, RoutedEventArgs e)
        {
            media.Pause();
        }
    }
}
