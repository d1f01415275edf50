/*
 * Offers a tab control to which buttons add editor tabs. Each Add method builds a new TabItem,
 * marks it selected, sets a header and content, and appends it to tab1. The content is a rich text
 * box for text, an Image from a fixed URI, or a MediaElement with a fixed relative media URI for
 * video and sound. Every Add method overwrites the shared _item field, so it ends up holding the
 * tab added last.
 */
using Zeus.Infrastructure;

namespace Zeus.UserControls {
    public class TabUserControl : System.Windows.Controls.UserControl {
        internal System.Windows.Controls.Grid LayoutRoot;

        internal System.Windows.Controls.TabControl tab1;

        internal System.Windows.Controls.Button Close;

        internal System.Windows.Controls.Button sbutton;

        internal System.Windows.Controls.Button ibutton;

        internal System.Windows.Controls.Button vbutton;

        internal System.Windows.Controls.Button soundbutton;

        private bool _contentLoaded;

        /// <summary>
        /// Holds the last TabItem created; each Add method overwrites it.
        /// </summary>
        private System.Windows.Controls.TabItem  _item;

               
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (this._contentLoaded) {
                return;
            }
            this._contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Zeus;component/UserControls/TabUserControl.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.tab1 = ((System.Windows.Controls.TabControl)(this.FindName("tab1")));
            this.Close = ((System.Windows.Controls.Button)(this.FindName("Close")));
            this.sbutton = ((System.Windows.Controls.Button)(this.FindName("sbutton")));
            this.ibutton = ((System.Windows.Controls.Button)(this.FindName("ibutton")));
            this.vbutton = ((System.Windows.Controls.Button)(this.FindName("vbutton")));
            this.soundbutton = ((System.Windows.Controls.Button)(this.FindName("soundbutton")));
        }

        public TabUserControl() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only shows the document's Doc_ID in a message box and adds no tab.
        /// </summary>
        private void AddNewTab(Zeus.Classes.Documents.Document doc) {
            System.Windows.MessageBox.Show(doc.Doc_ID.ToString());
        }

        private void Sbutton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.AddTextTab();
        }

        private void AddTextTab() {
            Liquid.RichTextBox RichText = new Liquid.RichTextBox();
            
            _item = new System.Windows.Controls.TabItem();

            // Marking the item selected before adding it makes the new tab the active one once it
            // joins tab1.
            _item.IsSelected = true;

            _item.Header = "text editor";

            _item.Content = RichText;

            this.tab1.Items.Add(_item);
        }

        private void IButtonClick(object sender, System.Windows.RoutedEventArgs e) {
            this.AddImageTab();
        }

        private void AddImageTab() {
            _item = new System.Windows.Controls.TabItem();

            _item.IsSelected = true;

            System.Windows.Controls.Image image = new System.Windows.Controls.Image();

            // RelativeOrAbsolute lets this string be read either as a relative path or as a full
            // URI.
            image.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("007361990.jpg", System.UriKind.RelativeOrAbsolute));

            _item.Header = "image editor";

            _item.Content = image;

            this.tab1.Items.Add(_item);
        }

        private void VbuttonClick(object sender, System.Windows.RoutedEventArgs e) {
            this.AddVideoTab();
        }

        private void AddVideoTab() {
            _item = new System.Windows.Controls.TabItem();

            _item.IsSelected = true;

            System.Windows.Controls.MediaElement mediaElement = new System.Windows.Controls.MediaElement();

            mediaElement.Source = new System.Uri(@"خليك فاكرني.WMV", System.UriKind.Relative);

            mediaElement.Play();

            _item.Header = "video editor";

            // With AutoPlay set, playback starts on its own once the media has opened.
            mediaElement.AutoPlay = true;

            _item.Content = mediaElement;

            this.tab1.Items.Add(_item);
        }

        private void SoundbuttonClick(object sender, System.Windows.RoutedEventArgs e) {
            this.AddSoundTab();
        }

        private void AddSoundTab() {
            _item = new System.Windows.Controls.TabItem();

            _item.IsSelected = true;

            System.Windows.Controls.MediaElement mediaElement = new System.Windows.Controls.MediaElement();

            // Sound uses a MediaElement as well, so the tab plays audio but shows no visual
            // content of its own.
            mediaElement.Source = new System.Uri(@"Unutma_Beni.mp3", System.UriKind.Relative);

            _item.Header = "sound editor";

            mediaElement.AutoPlay = true;

            _item.Content = mediaElement;

            // New tabs always go after the existing ones.
            this.tab1.Items.Add(_item);
        }
    }
}
