/*
 * Groups nine image operations behind one class, each taking a BitmapImage and at most one extra
 * parameter, such as two points, an amount, or a flag. Each returns nothing and the class keeps no
 * state, so calls may come in any order and leave nothing behind for the next one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.IO.IsolatedStorage;
using System.Windows.Browser;

namespace Zeus.Classes.Engines
{
    public class ImageEngine
    {
        public void Crop(BitmapImage Image, Point P1, Point P2)
        {
        }

        public void AddNoise(BitmapImage Image, float Value)
        {
        }

        public void BlurAndSharp(BitmapImage Image, float Value)
        {
        }

        public void GrayScale(BitmapImage Image)
        {
        }

        public void ContrastAndBrightening(BitmapImage Image, float Value)
        {
        }

        public void ColourAdjustment(BitmapImage Image, float Value)
        {
        }

        public void Rotation(BitmapImage Image, float Value)
        {
        }

        public void Flip(BitmapImage Image, bool Value)
        {
        }

        public void Zoom(BitmapImage Image, float Value)
        {
        }
    }
}
