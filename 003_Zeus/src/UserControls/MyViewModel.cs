using Zeus.Classes.Views;

namespace Zeus.UserControls
{
    /// <summary>
    /// One tab: its title, the view it shows (none for the physics sample) and its editor.
    /// </summary>
    public class MyViewModel
    {
        public string Title { get; set; }

        public View View { get; set; }

        public object Content { get; set; }
    }
}
