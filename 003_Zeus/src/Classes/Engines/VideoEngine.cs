/*
 * Declares six video operations with empty bodies and no shared state, so each returns at once;
 * Cut takes a float start and a string end.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zeus.Classes.Engines
{
    public class VideoEngine
    {
        #region Video Methods

        public void FedIn()
        {
        }

        public void FedOut()
        {
        }

        public void Cut(float start,string end)
        {
        }

        public void Max()
        {
        }

        public void AddEffect()
        {
        }

        public void RemoveEffect()
        {
        }
        #endregion
    }
}
