using System.Windows.Controls;

namespace Zeus.Classes
{
    /// <summary>
    /// ImageProperties class containes changing in images properties like name, size ...etc.
    /// </summary>
    public class ImageProperties
    {
        /// <summary>
        /// This function changes the image's name.
        /// </summary>
        /// <param name="I">Image</param>
        /// <param name="TB">TextBox the user enters in it his choice</param>
        public void Name(Image I, TextBox TB)
        {
            // The text is assigned even when empty, unlike the button version.
            I.Name = TB.Text;
        }

        /// <summary>
        /// This function changes the image's opacity
        /// </summary>
        /// <param name="I">Image</param>
        /// <param name="TB">TextBox the user enters in it his choice</param>
        public void Opacity(Image I, TextBox TB)
        {
            // The box takes a percentage, 0 to 100, unlike the 0 to 1 check for buttons, so 50
            // makes the image half transparent. An empty or non-numeric box makes double.Parse
            // throw.
            double opacity = double.Parse(TB.Text);
            if (opacity >= 0 && opacity <= 100)
                I.Opacity = opacity / 100;
        }

        /// <summary>
        /// This function changes the image's Visibility
        /// </summary>
        /// <param name="I">Image</param>
        /// <param name="CB">ComboBox the user chooses it from a diffenent values, ex: visible, not visible</param>
        public void Visible(Image I, ComboBox CB)
        {
            // The text of the selected item is compared, and anything other than exactly "Visible"
            // collapses the image.
            if (CB.SelectedItem.ToString() == "Visible")
                I.Visibility = System.Windows.Visibility.Visible;
            else
                I.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// This function changes the image's size.
        /// </summary>
        /// <param name="I">Image</param>
        /// <param name="TB1">Width</param>
        /// <param name="TB2">Height</param>
        public void Size(Image I, TextBox TB1, TextBox TB2)
        {
            // Width is set before height is parsed, so if the height text fails, the width has
            // already changed.
            I.Width = double.Parse(TB1.Text);
            I.Height = double.Parse(TB2.Text);
        }

        /// <summary>
        /// This function changes the image's stretch.
        /// </summary>
        /// <param name="I">Image</param>
        /// <param name="CB">ComboBox the user chooses it from a diffenent values, ex: Fill, None...</param>
        public void stretch(Image I, ComboBox CB)
        {


            string stretchValue = CB.SelectedItem.ToString();

            // A null image returns with nothing changed.
            if (I == null)
                return;
            // Only these four exact names change Stretch, and any other text leaves it as it was.
            if (stretchValue == "Fill")

                I.Stretch = System.Windows.Media.Stretch.Fill;

            if (stretchValue == "Uniform")

                I.Stretch = System.Windows.Media.Stretch.Uniform;

            if (stretchValue == "UniformToFill")

                I.Stretch = System.Windows.Media.Stretch.UniformToFill;

            if (stretchValue == "None")

                I.Stretch = System.Windows.Media.Stretch.None;
        }
    }
}
