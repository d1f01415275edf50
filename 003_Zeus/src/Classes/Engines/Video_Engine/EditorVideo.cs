/*
 * Plays a video document inside a user control. The document constructor opens the file at the
 * document's path in the application's isolated storage and passes that stream to the
 * MediaElement. The button and slider handlers then drive play, stop, pause and volume on that
 * same element.
 */
namespace Zeus.Classes.Engines.Video_Engine {
    public class EditorVideo : System.Windows.Controls.UserControl {
        internal System.Windows.Controls.Grid LayoutRoot;

        internal System.Windows.Controls.MediaElement media;

        internal System.Windows.Controls.Button Mute;

        internal System.Windows.Controls.Slider slider_1;

        internal System.Windows.Controls.Accordion Firstaccordion;

        internal System.Windows.Controls.Button MakeStartbutton;

        internal System.Windows.Controls.Button MakeEndbutton;

        internal System.Windows.Controls.TextBlock From;

        internal System.Windows.Controls.TextBlock To;

        private bool _contentLoaded;

        public EditorVideo() {
            this.InitializeComponent();
        }

        public EditorVideo(Zeus.Classes.Documents.Document videoDoc) {
            this.InitializeComponent();
            System.IO.IsolatedStorage.IsolatedStorageFile userStoreForApplication = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
            // FileMode.Open throws if no file exists at that path. The stream is not closed here
            // and stays open after the constructor returns.
            System.IO.IsolatedStorage.IsolatedStorageFileStream source = userStoreForApplication.OpenFile(videoDoc.FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            this.media.SetSource(source);
        }

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.media.Play();
        }

        private void Button_Click_1(object sender, System.Windows.RoutedEventArgs e) {
            this.media.Stop();
        }

        private void Button_Click_2(object sender, System.Windows.RoutedEventArgs e) {
            this.media.Pause();
        }

        /// <summary>
        /// Setting the slider to 0 too keeps it matched to the volume now shown.
        /// </summary>
        private void Mute_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.media.Volume = 0;
            this.slider_1.Value = 0;
        }

        private void Slider1ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            // MediaElement volume runs from 0 to 1 and the slider value is copied across
            // unchanged. For example, a value of 0.5 gives half volume.
            this.media.Volume = this.slider_1.Value;
        }

        /// <summary>
        /// The named fields stay null until this loads the XAML and looks each of them up by name.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (this._contentLoaded) {
                return;
            }
            this._contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Zeus;component/Classes/Engines/Video_Engine/EditorVideo.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.media = ((System.Windows.Controls.MediaElement)(this.FindName("media")));
            this.Mute = ((System.Windows.Controls.Button)(this.FindName("Mute")));
            this.slider_1 = ((System.Windows.Controls.Slider)(this.FindName("slider_1")));
            this.Firstaccordion = ((System.Windows.Controls.Accordion)(this.FindName("Firstaccordion")));
            this.MakeStartbutton = ((System.Windows.Controls.Button)(this.FindName("MakeStartbutton")));
            this.MakeEndbutton = ((System.Windows.Controls.Button)(this.FindName("MakeEndbutton")));
            this.From = ((System.Windows.Controls.TextBlock)(this.FindName("From")));
            this.To = ((System.Windows.Controls.TextBlock)(this.FindName("To")));
        }
    }
}
