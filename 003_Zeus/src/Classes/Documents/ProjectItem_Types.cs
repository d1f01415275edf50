namespace Zeus.Classes.Documents
{
    /// <summary>
    /// The kinds of project item; their names are what the project manifest stores.
    /// </summary>
    public enum ProjectItem_Types
    {
        Class,
        Text,
        Image,
        Sound,
        Video,
        Scene,
        Mesh,
    }
}
