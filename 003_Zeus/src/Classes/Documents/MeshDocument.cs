/*
 * A Mesh-kind document; unlike the image, sound and video documents, it takes no stream.
 */
namespace Zeus.Classes.Documents
{
    public class MeshDocument : Document
    {
        public MeshDocument()
            : base(ProjectItem_Types.Mesh)
        {
        }
    }
}
