namespace Zeus.UserControls
{
    using System;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Automation.Provider;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    
    
    public partial class AddNewItem_ChildWindow : System.Windows.Controls.ChildWindow
    {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.ListBox Itemcategories;
        
        internal System.Windows.Controls.ListBoxItem ImageListBoxItem;
        
        internal System.Windows.Controls.ListBoxItem MeshListBoxItem;
        
        internal System.Windows.Controls.ListBoxItem SoundListBoxItem;
        
        internal System.Windows.Controls.ListBoxItem VideoListBoxItem;
        
        internal System.Windows.Controls.ListBox ListBox_Items;
        
        internal System.Windows.Controls.Button CancelButton;
        
        internal System.Windows.Controls.Button OKButton;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Zeus;component/UserControls/AddNewItem_ChildWindow.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.Itemcategories = ((System.Windows.Controls.ListBox)(this.FindName("Itemcategories")));
            this.ImageListBoxItem = ((System.Windows.Controls.ListBoxItem)(this.FindName("ImageListBoxItem")));
            this.MeshListBoxItem = ((System.Windows.Controls.ListBoxItem)(this.FindName("MeshListBoxItem")));
            this.SoundListBoxItem = ((System.Windows.Controls.ListBoxItem)(this.FindName("SoundListBoxItem")));
            this.VideoListBoxItem = ((System.Windows.Controls.ListBoxItem)(this.FindName("VideoListBoxItem")));
            this.ListBox_Items = ((System.Windows.Controls.ListBox)(this.FindName("ListBox_Items")));
            this.CancelButton = ((System.Windows.Controls.Button)(this.FindName("CancelButton")));
            this.OKButton = ((System.Windows.Controls.Button)(this.FindName("OKButton")));
        }
    }
}
