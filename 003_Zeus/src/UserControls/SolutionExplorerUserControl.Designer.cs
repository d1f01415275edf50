namespace Zeus.UserControls {
    using System;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Automation.Provider;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    
    
    public partial class SolutionExplorerUserControl : System.Windows.Controls.UserControl {
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.Accordion SolutionExplorerAccordion;
        
        internal Telerik.Windows.Controls.RadTreeView treeView1;
        
        internal Telerik.Windows.Controls.RadTreeViewItem ProjectItems;
        
        internal Telerik.Windows.Controls.RadTreeViewItem App_Code;
        
        internal Telerik.Windows.Controls.RadTreeViewItem Images;
        
        internal Telerik.Windows.Controls.RadTreeViewItem Videos;
        
        internal Telerik.Windows.Controls.RadTreeViewItem Meshes;
        
        internal Telerik.Windows.Controls.RadTreeViewItem Sounds;
        
        internal Telerik.Windows.Controls.RadTreeViewItem Scenes;
        
        internal Telerik.Windows.Controls.RadTreeViewItem Others;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Zeus;component/UserControls/SolutionExplorerUserControl.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.SolutionExplorerAccordion = ((System.Windows.Controls.Accordion)(this.FindName("SolutionExplorerAccordion")));
            this.treeView1 = ((Telerik.Windows.Controls.RadTreeView)(this.FindName("treeView1")));
            this.ProjectItems = ((Telerik.Windows.Controls.RadTreeViewItem)(this.FindName("ProjectItems")));
            this.App_Code = ((Telerik.Windows.Controls.RadTreeViewItem)(this.FindName("App_Code")));
            this.Images = ((Telerik.Windows.Controls.RadTreeViewItem)(this.FindName("Images")));
            this.Videos = ((Telerik.Windows.Controls.RadTreeViewItem)(this.FindName("Videos")));
            this.Meshes = ((Telerik.Windows.Controls.RadTreeViewItem)(this.FindName("Meshes")));
            this.Sounds = ((Telerik.Windows.Controls.RadTreeViewItem)(this.FindName("Sounds")));
            this.Scenes = ((Telerik.Windows.Controls.RadTreeViewItem)(this.FindName("Scenes")));
            this.Others = ((Telerik.Windows.Controls.RadTreeViewItem)(this.FindName("Others")));
        }
    }
}
