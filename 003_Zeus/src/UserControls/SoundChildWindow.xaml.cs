/*
 * Code-behind for a sound dialog whose buttons drive the media control declared in its XAML. Play,
 * pause and stop pass straight through to it, and the slider sets its volume. OK and Cancel set
 * DialogResult to true or false, which closes the ChildWindow.
 */
using System.Windows;
using System.Windows.Controls;


namespace Zeus.UserControls
{
    public partial class SoundChildWindow : ChildWindow
    {
        public SoundChildWindow()
        {
            InitializeComponent();
        }
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void button_play_Click(object sender, RoutedEventArgs e)
        {
            media.Play();
        }

        private void button_stop_Click(object sender, RoutedEventArgs e)
        {
            media.Stop();
        }

        private void button_pause_Click(object sender, RoutedEventArgs e)
        {
            media.Pause();
        }

        private void slider_1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider value is passed unchanged, so the slider's range must stay within what
            // Volume accepts.
            media.Volume = slider_1.Value;
        }
        

    }
}
