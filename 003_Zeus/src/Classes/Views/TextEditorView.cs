/*
 * Wraps a TextDocument in the View base class; its Initialize and Show overrides are empty and do
 * nothing.
 */
using System.Windows.Controls;
using Zeus.Classes.Documents;

namespace Zeus.Classes.Views
{
    public class TextEditorView : View
    {
        public TextEditorView(TextDocument TextDoc):base(TextDoc)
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
