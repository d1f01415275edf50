namespace Zeus.UserControls {
    
    /// <summary>
    /// Strongly typed access to Resource_file_1.resx: the panel count and the panel titles.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource_file_1 {
        
        private static System.Resources.ResourceManager resourceMan;
        
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new System.Resources.ResourceManager("Zeus.UserControls.Resource_file_1", typeof(Resource_file_1).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string count { get { return ResourceManager.GetString("count"); } }
        
        internal static string textBlock_team_explorer { get { return ResourceManager.GetString("textBlock_team_explorer"); } }
        
        internal static string textBlock_tool_Box { get { return ResourceManager.GetString("textBlock_tool_Box"); } }
        
        internal static string textblock_soultion { get { return ResourceManager.GetString("textblock_soultion"); } }
        
        internal static string textblock_server_explorer { get { return ResourceManager.GetString("textblock_server_explorer"); } }
        
        internal static string textBlock_Debug { get { return ResourceManager.GetString("textBlock_Debug"); } }
        
        internal static string textBlock_proparties { get { return ResourceManager.GetString("textBlock_proparties"); } }
    }
}
