/*
 * Applies what the user enters in text boxes, a check box, combo boxes and color pickers to a
 * Button's properties, one method per property. Each method reads its input controls and sets the
 * matching property directly, keeping no state between calls. Only Content also records a line of
 * code, which it passes to GenerateCode to be written to codegen.txt in the application's isolated
 * storage. Numbers are read with double.Parse, so text that is not a number throws, while an empty
 * box is mostly skipped.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.IO.IsolatedStorage;
using System.IO;
using Zeus.Classes;

namespace Zeus.Classes
{
   public class ButtonProberties
    {
        

        /// <summary>
        /// Writes Text as the single line of codegen.txt, opening and releasing the isolated store
        /// on each call.
        /// </summary>
        public void GenerateCode(string Text)
       {
           StreamWriter sw = null;



           IsolatedStorageFile Rstore = IsolatedStorageFile.GetUserStoreForApplication();


           // Create empties an existing codegen.txt, so each call leaves only its own line and
           // nothing of a longer earlier one.
           IsolatedStorageFileStream Rfile = new IsolatedStorageFileStream("codegen.txt", FileMode.Create, FileAccess.ReadWrite, Rstore);


           sw = new StreamWriter(Rfile);

           sw.WriteLine(Text);
           // Closing the writer flushes the buffered line to the file before the store is
           // released.
           sw.Close();


           Rfile.Close();
           Rstore.Dispose();
       }

        /// <summary>
        /// The content changes only for a non-empty box, but the code line is written either way: a
        /// button named B1 with box text "OK" gives "B1.Content = OK", while an empty box gives
        /// "B1.Content = " and leaves the content as it was.
        /// </summary>
        public void Content(Button B , TextBox TB)
        {
            if (TB.Text != "")
            {

                B.Content = TB.Text;
            }

            string Text = B.Name + ".Content = " +  TB.Text;
            GenerateCode(Text);
        }

        public void BackGroundColor(Button B, ColorPickerControl.ColorPicker CP)
        {
          
                B.Background = CP.SelectedColor;            
            
        }

        public void ForeColor(Button B, ColorPickerControl.ColorPicker CP)
        {
           
                B.Foreground = CP.SelectedColor;            
            

        }

        public void Enabled(Button B, CheckBox CB)
        {


            // IsChecked is a nullable bool and only an explicit false disables the button, so an
            // indeterminate (null) box enables it.
            if (CB.IsChecked == false)
                B.IsEnabled = false;

            else
                B.IsEnabled = true;
        }

        /// <summary>
        /// Each dimension is parsed only when its box has text, so one can change alone: "120" and
        /// "" set the width to 120 and keep the height.
        /// </summary>
        public void Size(Button B, TextBox TB1, TextBox TB2)
        {
            if (TB1.Text != "")
            {

                B.Width = double.Parse(TB1.Text);
            }
            else
                B.Width = B.Width;


            if (TB2.Text != "")
            {

                B.Height = double.Parse(TB2.Text);
            }
            else
                B.Height = B.Height;


        }

        /// <summary>
        /// Any selected item whose text is not exactly "Visible" collapses the button; with nothing
        /// selected, SelectedItem is null and ToString throws.
        /// </summary>
        public void Visible(Button B, ComboBox CB)
        { 
            if (CB.SelectedItem.ToString() == "Visible")
                B.Visibility = Visibility.Visible;
            else
                B.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// All four boxes must have text, read as left, top, right, bottom; "1","2","3","4" sets
        /// those sides, but if any box is empty nothing changes, even after earlier boxes have been
        /// parsed.
        /// </summary>
        public void BorderThickness(Button B, TextBox TB1, TextBox TB2, TextBox TB3, TextBox TB4)
        {
            if (TB1.Text != "")
            {
                double b1 = double.Parse(TB1.Text);

                if (TB2.Text != "")
                {

                    double b2 = double.Parse(TB2.Text);
                    if (TB3.Text != "")
                    {

                        double b3 = double.Parse(TB3.Text);
                        if (TB4.Text != "")
                        {

                            double b4 = double.Parse(TB4.Text);

                            B.BorderThickness = (new Thickness(b1, b2, b3, b4));

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Values outside 0 to 1 are ignored without notice: "0.5" makes the button half
        /// transparent, while "50" leaves it unchanged.
        /// </summary>
        public void Opacity(Button B, TextBox TB)
        {
            if (TB.Text != "")
            {
                double opacity = double.Parse(TB.Text);
                if (opacity >= 0 && opacity <= 1)
                    B.Opacity = opacity;

            }
        }

        /// <summary>
        /// Same all-or-nothing rule as BorderThickness: the margin changes only when all four boxes
        /// have text, taken as left, top, right, bottom.
        /// </summary>
        public void Margin (Button B, TextBox TB1, TextBox TB2, TextBox TB3, TextBox TB4)
        {
            if (TB1.Text != "")
            {
                double b1 = double.Parse(TB1.Text);

                if (TB2.Text != "")
                {

                    double b2 = double.Parse(TB2.Text);
                    if (TB3.Text != "")
                    {

                        double b3 = double.Parse(TB3.Text);
                        if (TB4.Text != "")
                        {

                            double b4 = double.Parse(TB4.Text);

                            B.Margin = (new Thickness(b1, b2, b3, b4));

                        }
                    }
                }
            }
        }

        /// <summary>
        /// An empty box leaves the current name in place.
        /// </summary>
        public void Name(Button B, TextBox TB)
        {

            if (TB.Text != "")
            {


                B.Name = TB.Text;


            }
        }

       
    }

        
        
    }
