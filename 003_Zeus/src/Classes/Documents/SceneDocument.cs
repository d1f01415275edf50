namespace Zeus.Classes.Documents
{
    /// <summary>
    /// A scene of the project; it lives in the project's Scenes folder.
    /// </summary>
    public class SceneDocument : Document
    {
        public SceneDocument()
            : base(ProjectItem_Types.Scene)
        {
            FilePath = "./" + Project.ProjectName + "/Scenes/";
        }
    }
}
