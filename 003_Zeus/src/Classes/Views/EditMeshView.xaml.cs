using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Zeus.Classes.Documents;

namespace Zeus.Classes.Views
{
    /// <summary>
    /// Edit view for a MeshDocument. The document goes to the View base and this class keeps no
    /// state of its own; Initialize and Show do nothing.
    /// </summary>
    public class EditMeshView : View
    {
        #region Constructor

        /// <summary>
        /// Takes in a MeshDocument and initializes the view for it
        /// </summary>
        /// <param name="MeshDoc">The MeshDocument to load the view from</param>
        public EditMeshView(MeshDocument MeshDoc)
            : base(MeshDoc)
        {

        }

        #endregion

        #region Methods

        public override void Initialize()
        {
        }

        public override void Show()
        {
        }

        #endregion
    }
}
