/*
 * View for a video document whose Initialize and Show do nothing, and whose constructor does not
 * call Render, so building it neither publishes a tab nor opens a window.
 */
using Zeus.Classes.Documents;

namespace Zeus.Classes.Views
{
    public class EditVideoView : View
    {

        #region Constructors (1)

        public EditVideoView(videoDocument VideoDoc)
        :base(VideoDoc)
        {
        }

        #endregion Constructors

        #region Methods (2)

        // Public Methods (2)

        public override void Initialize()
        {

        }

        public override void Show()
        {

        }

        #endregion Methods

    }
}
