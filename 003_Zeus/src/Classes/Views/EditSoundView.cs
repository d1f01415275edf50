/*
 * Builds a View over a SoundDocument through the base constructor; Initialize and Show are
 * overridden with empty bodies, so neither displays anything.
 */
using System.Windows;
using Zeus.Classes.Documents;
using System.Windows.Controls;

namespace Zeus.Classes.Views
{
    public class EditSoundView : View 
    {
        public EditSoundView(SoundDocument SoundDoc)
            : base(SoundDoc)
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
