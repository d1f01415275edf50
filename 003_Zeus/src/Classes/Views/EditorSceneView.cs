using Studio;
using System.Windows;
using System.Windows.Controls;

namespace Zeus.Classes.Views
{
    /// <summary>
    /// View over a SceneDocument, which is passed to the View base constructor. Initialize and Show
    /// are the overrides View requires.
    /// </summary>
    public class EditorSceneView : View
    {
        /// <summary>
        /// Construct the Scene View.
        /// </summary>
        /// <param name="SceneDoc">The document to be displayed.</param>
        public EditorSceneView(Documents.SceneDocument SceneDoc)
            : base(SceneDoc)
        {
           

        }

        public override void Initialize()
        {

        }

        public override void Show()
        {



        }
    }
}
