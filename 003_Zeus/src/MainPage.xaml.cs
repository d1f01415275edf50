/*
 * Handles the main page's menu. File handlers open a dialog and, for sound, image and video, build
 * a document from the chosen file's stream and show a view over it. Panel handlers add list boxes
 * to LayoutRoot through AddTolBox, each guarded by its own counter field so that its panel is
 * added only once. The new-project handler reads project types from an XML file and hands them to
 * a child window.
 */
namespace Zeus
{
    using MenuControl;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Browser;
    using System.Windows.Media;
    using Zeus.Classes.Documents;
    using Zeus.Classes.Views;
    using Zeus.UserControls;
    using System.Xml.Linq;
    using System.Linq;
    using System.Collections.Generic;

    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Each counter is 0 until its panel has been added and 1 afterwards. The matching handler
        /// refuses a second add while the counter is non-zero, and nothing here sets it back to 0.
        /// </summary>
        private int counter_ToolBox = 0;
        private int counter_SoultionExplorer = 0;
        private int counter_TeamExplorer = 0;
        private int counter_ServerExplorer = 0;
        private int counter_Proparties = 0;
        private int counter_Debug = 0;

        public MainPage()
        {
            // Required to initialize variables
            InitializeComponent();
        }
        /// <summary>
        /// Adds i list boxes to LayoutRoot, one per loop pass, each holding the name string as its
        /// only item. For example, i = 3 adds three identical boxes, and an i of zero or less adds
        /// none.
        /// </summary>
        public void AddTolBox(int i, string name)
        {
            for (int j = 1; j <= i; j++)
            {
                ListBox newListBox = new ListBox();
                newListBox.Width = 180;
                newListBox.Height = 500;
                newListBox.VerticalAlignment = VerticalAlignment.Top;
                newListBox.Margin = new Thickness(20, 20, 0, 0);
                newListBox.BorderThickness = new Thickness(10, 10, 10, 10);
                TextBlock newBlock = new TextBlock();
                newBlock.Text = name;
                newBlock.TextAlignment = TextAlignment.Left;
                newBlock.FontSize = 24;
                SolidColorBrush brush = new SolidColorBrush();
                brush.Color = Colors.Red;
                newBlock.Foreground = brush;
                // Only the block's Text string goes into the list, not the TextBlock itself.
                newListBox.Items.Add(newBlock.Text);
                LayoutRoot.Children.Add(newListBox);
            }
        }
        private void MenuItem_Click_New(object sender, RoutedEventArgs e)
        {
            HtmlPage.Window.Alert("you pressed: " + (sender as MenuControl.MenuItem).MenuText);
        }
        private void MenuItem_Click_Open(object sender, RoutedEventArgs e)
        {
            ShowOpenFileDialog();
        }
        private void MenuItem_Click_Save(object sender, RoutedEventArgs e)
        {
            HtmlPage.Window.Alert("you pressed: " + (sender as MenuControl.MenuItem).MenuText);
        }
        private void MenuItem_Click_SaveAs(object sender, RoutedEventArgs e)
        {
            ShowSaveFileDialog();
        }
        /// <summary>
        /// FilterIndex counts from 1, so the dialog opens on the second filter, Log Files.
        /// </summary>
        private void ShowOpenFileDialog()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Text Files|*.txt|Log Files|*.log|All Files|*.*";
            ofd.FilterIndex = 2;
            ofd.ShowDialog();
        }
        private void ShowSaveFileDialog()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.ShowDialog();
        }
        /// <summary>
        /// The stream from the chosen file is handed to SoundDocument and is not closed here. The
        /// view joins the document's Lview before it is shown.
        /// </summary>
        private void MenuItem_click_Import_Sound(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // ShowDialog returns a nullable bool, so comparing it with true treats both false and
            // null as no choice.
            if (ofd.ShowDialog() == true)
            {
                System.IO.Stream stream = ofd.File.OpenRead();
                SoundDocument sounddocument = new SoundDocument(stream);
                soundView soundview = new soundView(sounddocument);
                sounddocument.Lview.Add(soundview);//for communicate with all views.
                soundview.Show();
            }
        }

        /// <summary>
        /// Follows the same steps as the sound import, but with an ImageDocument shown through a
        /// DisplayImageView, and the filter lists JPEG files first.
        /// </summary>
        private void MenuItem_Click_OpenImage(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "JPEG Files (*.jpg;*.jpeg)|*.jpg;*.jpeg | All Files (*.*)|*.*";
            if (ofd.ShowDialog() == true)
            {
                System.IO.Stream stream = ofd.File.OpenRead();
                ImageDocument image = new ImageDocument(stream);
                DisplayImageView imageview = new DisplayImageView(image);
                image.Lview.Add(imageview);//communicate with all the views.
                imageview.Show();
            }
        }

        /// <summary>
        /// Builds a videowindow straight from the document. Unlike the sound and image paths, no
        /// view is added to a list, and cancelling the dialog shows a message.
        /// </summary>
        private void MenuItem_Click_openvideo(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "video file(.wmv)|*.wmv";
            if (ofd.ShowDialog() == true)
            {
                System.IO.Stream stream = ofd.File.OpenRead();
                videoDocument videoDocument = new videoDocument(stream);
                videowindow videoWindow = new videowindow(videoDocument);
                videoWindow.Show();


            }
            else
            {
                MessageBox.Show("u didn't select a file");
            }



        }
        /// <summary>
        /// Opens the Team Explorer panel. The handlers below repeat this pattern, each with its own
        /// counter and its own title resource.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (counter_TeamExplorer == 0)
            {
                // Convert.ToInt32 turns the resource value count into the number of list boxes to
                // add, and the second resource supplies the text placed in each box.
                AddTolBox(Convert.ToInt32(UserControls.Resource_file_1.count), UserControls.Resource_file_1.textBlock_team_explorer);
                // The counter is raised only after AddTolBox returns, so if AddTolBox throws, the
                // panel can still be added later.
                counter_TeamExplorer++;
            }
            else
            {
                MessageBox.Show("There are Team Explorer  already opened");
            }
        }


        /// <summary>
        /// Opens the Tool Box panel, guarded by counter_ToolBox.
        /// </summary>
        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            if (counter_ToolBox == 0)
            {
                AddTolBox(Convert.ToInt32(UserControls.Resource_file_1.count), UserControls.Resource_file_1.textBlock_tool_Box);
                counter_ToolBox++;
            }
            else
            {
                MessageBox.Show("there are Tool Box already opened");
            }
        }
        /// <summary>
        /// Opens the Solution Explorer panel, guarded by counter_SoultionExplorer.
        /// </summary>
        private void MenuItem_Click_2(object sender, RoutedEventArgs e)
        {
            if (counter_SoultionExplorer == 0)
            {
                AddTolBox(Convert.ToInt32(UserControls.Resource_file_1.count), UserControls.Resource_file_1.textblock_soultion);
                counter_SoultionExplorer++;
            }
            else
            {
                MessageBox.Show("there ara Solution Explorer already opened");
            }

        }


        /// <summary>
        /// Opens the Server Explorer panel, guarded by counter_ServerExplorer.
        /// </summary>
        private void MenuItem_Click_3(object sender, RoutedEventArgs e)
        {
            if (counter_ServerExplorer == 0)
            {
                AddTolBox(Convert.ToInt32(UserControls.Resource_file_1.count), UserControls.Resource_file_1.textblock_server_explorer);
                counter_ServerExplorer++;
            }
            else
            {
                MessageBox.Show("there are server explorer already opened");
            }

        }


        /// <summary>
        /// Opens the Debug panel, guarded by counter_Debug.
        /// </summary>
        private void MenuItem_Click_4(object sender, RoutedEventArgs e)
        {
            if (counter_Debug == 0)
            {
                AddTolBox(Convert.ToInt32(UserControls.Resource_file_1.count), UserControls.Resource_file_1.textBlock_Debug);
                counter_Debug++;
            }
            else
            {
                MessageBox.Show("there are Debug menu opened");
            }
        }

        /// <summary>
        /// Opens the properties panel, guarded by counter_Proparties.
        /// </summary>
        private void MenuItem_Click_5(object sender, RoutedEventArgs e)
        {
            if (counter_Proparties == 0)
            {
                AddTolBox(Convert.ToInt32(UserControls.Resource_file_1.count), UserControls.Resource_file_1.textBlock_proparties);
                counter_Proparties++;
            }
            else
            {
                MessageBox.Show("there are prparties menu already opened");
            }
        }

        private void MenuItem_Click_6(object sender, RoutedEventArgs e)//new project.
        {
            // The types are loaded before the child window is built, because its constructor needs
            // the list and keeps its own copy of it.
            List<XElement> types = NewProject();
            NewProjectChildWindow ncw = new NewProjectChildWindow(types);
            ncw.Show();
        }

        /// <summary>
        /// Loads ProjectTypes.xml by relative path and keeps every element named type at any depth,
        /// in document order. The string comparison matches only names with no XML namespace. If no
        /// such element exists, the list is empty, and XDocument.Load throws if the file is missing
        /// or malformed.
        /// </summary>
        private List<XElement> NewProject()
        {
            XDocument xmlDoc = XDocument.Load("ProjectTypes.xml");
            IEnumerable<XElement> Types = xmlDoc.Descendants();
            List<XElement> list = ( from project in Types where project.Name == "type" select project).ToList();
            return list;
        }

        /// <summary>
        /// Shows the open-project child window, which takes no input from this page.
        /// </summary>
        private void MenuItem_Click_OpenProject(object sender, RoutedEventArgs e)
        {
            OpenProjectChildWindow output = new OpenProjectChildWindow();
            output.Show();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

    }
}
