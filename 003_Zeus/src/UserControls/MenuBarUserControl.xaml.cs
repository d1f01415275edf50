/*
 * Handles the menu bar's commands. Most handlers open a file dialog or a child window, load a
 * picked media file into a document with a view, or call static Project members to save or close.
 * Panel commands publish an event through App.EventAggegator so panels elsewhere can show
 * themselves. The four public counters are the only state: once a panel's event has been
 * published, later requests for that panel show a message instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Net.NetworkInformation;
using System.Windows.Browser;

using System.Xml.Serialization;
using System.Windows.Resources;
using System.IO;
using System.Net.Sockets;
using Zeus.Classes;
using Zeus.Classes.Views;
using Zeus.Classes.Documents;
using Zeus.CompilationService;
using Zeus.Events;
using System.Xml.Linq;
using FarseerGames.FarseerPhysics;

namespace Zeus.UserControls
{
    public partial class MenuBarUserControl : UserControl
    {
        /// <summary>
        /// Each counter starts at 0 and is only incremented in this class. Each panel event is
        /// therefore published at most once per instance of this control.
        /// </summary>
        public int _counterToolBox = 0;
        public int _counterErrorList = 0;
        public int _counterSolutionExplorer = 0;
        public int _counterPropertiesPanel = 0;

        #region (Constructor) MenuBarUserControl()
        public MenuBarUserControl()
        {
            InitializeComponent();
        }
        #endregion

        #region (Methode) private void MenuItem_Click_Save(object sender, RoutedEventArgs e)
        private void MenuItem_Click_Save(object sender, RoutedEventArgs e)
        {
            Project.SaveAll();
        }
        #endregion

        #region (Methode) private void MenuItem_Click_SaveAs(object sender, RoutedEventArgs e) 
        private void MenuItem_Click_SaveAs(object sender, RoutedEventArgs e) 
        {
            ShowSaveFileDialog();
        }

        private void ShowOpenFileDialog() 
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // A filter string alternates labels and patterns separated by '|'. This gives three
            // choices: text, log and all files.
            openFileDialog.Filter = "Text Files|*.txt|Log Files|*.log|All Files|*.*";
            // FilterIndex counts from 1, so 2 preselects the "Log Files|*.log" entry.
            openFileDialog.FilterIndex = 2;
            openFileDialog.ShowDialog();
        }

        private void ShowSaveFileDialog() 
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.ShowDialog();
        }
        #endregion
        
        /// <summary>
        /// This Method whill import sound to the the project
        /// </summary>

        #region (Methode) private void MenuItemClickImportSound(object sender, RoutedEventArgs e)
        private void MenuItemClickImportSound(object sender, RoutedEventArgs e)
        {
            OpenFileDialog Dial = new OpenFileDialog();

            if (Dial.ShowDialog() == true)
            {
                // The open stream is handed to the SoundDocument; this method does not close it.
                Stream Str = Dial.File.OpenRead();
                SoundDocument Doc = new SoundDocument(Str);
                soundView View = new soundView(Doc);
                // The view is recorded in the document's Lview list before it is shown, as the
                // image command also does.
                Doc.Lview.Add(View);
                View.Show();
            }
        }
        #endregion


        /// <summary>
        /// This  method will display an image from saved file it will open file dialog to choose the file then wee need load and show
        /// </summary>
        
        #region (Methode) private void MenuItem_Click_OpenImage(object sender, RoutedEventArgs e)
        private void MenuItem_Click_OpenImage(object sender, RoutedEventArgs e)
        {
            OpenFileDialog Dial = new OpenFileDialog();

            // There are two label/pattern pairs here, JPEG files and all files. With FilterIndex
            // left at its default, the JPEG entry is selected first.
            Dial.Filter = "JPEG Files (*.jpg;*.jpeg)|*.jpg;*.jpeg | All Files (*.*)|*.*";

            if (Dial.ShowDialog() == true)
            {
                Stream Str = Dial.File.OpenRead();
                ImageDocument Imag = new ImageDocument(Str);
                DisplayImageView view = new DisplayImageView(Imag);
                Imag.Lview.Add(view);
                view.Show();
            }
            

        }
        #endregion

        #region (Methode) private void MenuItemClickOpenvideo(object sender, RoutedEventArgs e)
        private void MenuItemClickOpenvideo(object sender, RoutedEventArgs e)
        {
            OpenFileDialog Dial = new OpenFileDialog();
            
            // There is a single entry, so only .wmv files are listed.
            Dial.Filter = "video file(.wmv)|*.wmv";


            if (Dial.ShowDialog() == true)
            {
                Stream Str = Dial.File.OpenRead();

                // Unlike the sound and image commands, no view is added to a document list here.
                // The document goes straight to the window.
                videoDocument doc = new videoDocument(Str);

                videowindow video = new videowindow(doc);               
                video.Show();
            }
            else
            {
                // Only this command reports a cancelled dialog; the other file commands simply do
                // nothing when the dialog is cancelled.
                MessageBox.Show("u didn't select a file");
            }

        }
        #endregion

        #region (Methode) private void MenuItem_Click_NewProject(object sender, RoutedEventArgs e) 
        private void MenuItem_Click_NewProject(object sender, RoutedEventArgs e) 
        {
            // The elements read from ProjectTypes.xml are passed unchanged to the new-project
            // window.
            List<XElement> projName = GetProjectType();

            NewProjectChildWindow _window = new NewProjectChildWindow(projName);
            _window.Show();
        }

        private List<XElement> GetProjectType() 
        {
            // Nothing here catches a load failure, so a missing or malformed file throws out of
            // the click handler.
            XDocument xmlDoc = XDocument.Load("ProjectTypes.xml");
            XName project = "type";

            // Descendants() visits elements at every depth in document order. For example,
            // <types><group><type/></group><type/></types> yields two elements. The name "type"
            // has no namespace, so namespaced elements do not match.
            var projects = from p in xmlDoc.Descendants()
                           where p.Name == project
                           select p;

            List<XElement> projectsList = projects.ToList();

            return projectsList;
        }

        #endregion

        #region (Methode) private void MenuItem_Click_OpenProject(object sender, RoutedEventArgs e)
        private void MenuItem_Click_OpenProject(object sender, RoutedEventArgs e)
        {
            OpenProjectChildWindow _window = new OpenProjectChildWindow();
            _window.Show();
        }
        #endregion

        #region (Methode) private void MenuItem_Click_ViewSolutionExplorer(object sender, RoutedEventArgs e)
        private void MenuItem_Click_ViewSolutionExplorer(object sender, RoutedEventArgs e) 
        {
            // The first click publishes and raises the counter to 1; any later click only shows
            // the message.
            if (_counterSolutionExplorer == 0)
            {
                // The payload is null; its subscriber, SolutionExplorerUserControl.ChangeState,
                // ignores it.
                App.EventAggegator.GetEvent<ViewSolutionExplorer>().Publish(null);
                _counterSolutionExplorer++;
            }
            else
                MessageBox.Show("there are solution explorer already opened");
        }
        #endregion

        #region (Methode) private void MenuItem_Click_ViewToolBox(object sender, RoutedEventArgs e)
        private void MenuItem_Click_ViewToolBox(object sender, RoutedEventArgs e)
        {
            if (_counterToolBox == 0)
            {
                // The event carries no payload; only the fact that it was published matters to
                // this handler.
                App.EventAggegator.GetEvent<ToolBox>().Publish(null);
                _counterToolBox++;
            }
            else
                MessageBox.Show("there are tool box already opened");
        }
        #endregion

        #region (Methode) private void MenuItem_Click_ViewErrorList(object sender, RoutedEventArgs e)
        private void MenuItem_Click_ViewErrorList(object sender, RoutedEventArgs e)
        {
            if (_counterErrorList == 0)
            {
                App.EventAggegator.GetEvent<ErrorList>().Publish(null);
                _counterErrorList++;
            }
            else
                MessageBox.Show("there are error list already opened");
        }
        #endregion

        #region (Methode) private void MenuItem_Click_ViewPropertiesPanel(object sender, RoutedEventArgs e)
        private void MenuItem_Click_ViewPropertiesPanel(object sender, RoutedEventArgs e)
        {
            if (_counterPropertiesPanel == 0)
            {
                // The fully qualified name selects the property event class from
                // Zeus.Classes.Events, which derives from BaseEvent<object>.
                App.EventAggegator.GetEvent<Zeus.Classes.Events.property>().Publish(null);
                _counterPropertiesPanel++;
            }
            else
                MessageBox.Show("Properties Panel is already opened");
        }
        #endregion

        #region (Methode) private void MenuItem_Click(object sender, RoutedEventArgs e)
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Compiler _compiler = new Compiler();
            // The compile result is not read in this handler.
            _compiler.Compile();
            

        }

        void comp_GetErrorsCompleted(object sender, GetErrorsCompletedEventArgs e)
        {
            // Only the count of returned errors is shown, for example "3"; the individual
            // ErrorItems are not displayed.
            List<ErrorItem> _errorItems = e.Result.ToList();

            MessageBox.Show(_errorItems.Count.ToString());
        }
        #endregion

        #region (Methode) private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {

        }
        #endregion

        private void MenuItem_Click_2(object sender, RoutedEventArgs e)
        {

        }

        #region (Methode)private void MenuItemAddNewItem(object sender, RoutedEventArgs e)

        private void MenuItemAddNewItem(object sender, RoutedEventArgs e)
        {
            AddNewItem_ChildWindow _addNewItemChild = new AddNewItem_ChildWindow();
            _addNewItemChild.Show();
        }

        #endregion

        #region private void MenuItemAddExistingItem(object sender, RoutedEventArgs e)
        private void MenuItemAddExistingItem(object sender, RoutedEventArgs e) 
        {
            AddExistingItem_ChildWindow _addExistingItemChild = new AddExistingItem_ChildWindow();
            _addExistingItemChild.Show();
        }
        #endregion

        private void MenuItem_Click_3(object sender, RoutedEventArgs e)
        {
            // Closing the solution leaves the panel counters unchanged. Panels published before
            // the close still cannot be requested again from this menu.
            Project.CloseSolution();
        }

        private void MenuItem_Click_4(object sender, RoutedEventArgs e)
        {
            // This command has no counter, so every click publishes PhysicsTab again with a null
            // payload.
            App.EventAggegator.GetEvent<Zeus.Classes.Events.PhysicsTab>().Publish(null);
        }
    }
}
