/*
 * Child window that plays a video document. The document constructor chains to the parameterless
 * one so the media element exists before its stream is set. Buttons stop, pause or play the media,
 * and the slider sets its volume.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zeus.UserControls
{
    public partial class videowindow : ChildWindow
    {
        public videowindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Plays a video file opened from disk.
        /// </summary>
        public videowindow(Zeus.Classes.Documents.videoDocument videoDoc)
            : this()
        {
            // this() must run first: media is null until InitializeComponent assigns it.
            media.SetSource(videoDoc.Stream);
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the ChildWindow and reports which button ended it.
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void StopMedia(object sender, RoutedEventArgs e)
        {
            media.Stop();
        }

        private void PauseMedia(object sender, RoutedEventArgs e)
        {
              media.Pause();
        }

        private void PlayMedia(object sender, RoutedEventArgs e)
        {
            media.Play();
        }

        private void ControlvolumeValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Guards calls made before InitializeComponent has assigned controlvolume; the slider
            // value goes straight to Volume.
            if(controlvolume!=null)
            media.Volume = controlvolume.Value;
    }
    }
}
