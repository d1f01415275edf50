/*
 * Shows the open project as a tree of category folders and opens an editor view when a document
 * leaf is double-clicked. Through App.EventAggegator, UpDateSolution rebuilds the tree from
 * Project.ProjectDocuments, ViewSolutionExplorer shows the accordion, and CloseSolution empties
 * every folder. Each leaf keeps its document's Doc_ID in DataContext, which the click handler
 * parses back to index ProjectDocuments.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Zeus.Classes;
using Zeus.Classes.Documents;
using Zeus.Classes.Events;
using Zeus.Classes.Views;
using Zeus.Events;
using Telerik.Windows.Controls;

namespace Zeus.UserControls
{
    public partial class SolutionExplorerUserControl
    {
        #region Declared  Fields

        /// <summary>
        /// Started by a first click; its tick ends the double-click window.
        /// </summary>
        readonly DispatcherTimer _doubleClickTimer = new DispatcherTimer();
        /// <summary>
        /// Set by a first click and cleared by the next tick; a click while it is set counts as a
        /// double-click.
        /// </summary>
        private bool _doubleClickFlag;

        #endregion

        #region Constructor

        public SolutionExplorerUserControl()
        {
            InitializeComponent();

            // A second click must arrive within 500 ms of the first to open the document.
            _doubleClickTimer.Interval = TimeSpan.FromMilliseconds(500);

            _doubleClickTimer.Tick += DoubleClickTimerTick;

            // Passing true for handledEventsToo makes this handler run even when the tree view has
            // already marked the mouse-down as handled.
            treeView1.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(TreeView1MouseLeftButtonDown), true);
           
            // All three handlers ignore their payload; the rebuild reads the static Project
            // instead.
            App.EventAggegator.GetEvent<UpDateSolution>().Subscribe(OnProjectCreated);
            App.EventAggegator.GetEvent<ViewSolutionExplorer>().Subscribe(ChangeState);
            App.EventAggegator.GetEvent<CloseSolution>().Subscribe(CloseAll);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Resets the root header to its placeholder text and empties all seven folders, leaving
        /// the accordion's visibility as it was.
        /// </summary>
        private void CloseAll(object obj)
        {
            this.ProjectItems.Header = "Project Item";
            this.App_Code.Items.Clear();
            this.Meshes.Items.Clear();
            this.Sounds.Items.Clear();
            this.Videos.Items.Clear();
            this.Images.Items.Clear();
            this.Others.Items.Clear();
            this.Scenes.Items.Clear();
        }

        public void ChangeState(object o)
        {
            this.SolutionExplorerAccordion.Visibility = Visibility.Visible;
        }

        private void OnProjectCreated(object obj)
        {
            FillSolution();
        }

        /// <summary>
        /// Uses the current selection rather than the clicked element, and acts only on items with
        /// no children, so folders holding documents never open anything.
        /// </summary>
        private void TreeView1MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Any exception, such as a null or non-integer DataContext or an index out of range,
            // is swallowed, so a failed open does nothing.
            try
            {
                RadTreeViewItem item = treeView1.SelectedItem as RadTreeViewItem;
  
                 if (item != null && item.Items.Count == 0)
                     if (_doubleClickFlag)
                     {
                         // Doc_ID is used as a list index, so it must equal the document's
                         // position; e.g. Doc_ID 2 is stored as 2, becomes "2", parses to 2 and
                         // selects ProjectDocuments[2].
                         int docID = int.Parse(item.DataContext.ToString());

                         // Each case builds the view for the document's type, adds it to that
                         // document's Lview list, then renders it; Class and Text both get a
                         // TextEditorView, and Mesh has no case, so nothing opens.
                         switch (Project.ProjectDocuments[docID].DocType)
                         {
                             case ProjectItem_Types.Image:
                                 var view_Image = new EditImageView((ImageDocument)Project.ProjectDocuments[docID]);
                                 Project.ProjectDocuments[docID].Lview.Add(view_Image);
                                 view_Image.Render();
                                 break;
                             case ProjectItem_Types.Sound:
                                 var view_Sound = new EditSoundView((SoundDocument)Project.ProjectDocuments[docID]);
                                 Project.ProjectDocuments[docID].Lview.Add(view_Sound);
                                 view_Sound.Render();
                                 break;
                             case ProjectItem_Types.Video:
                                 var view_Video = new EditVideoView((videoDocument)Project.ProjectDocuments[docID]);
                                 Project.ProjectDocuments[docID].Lview.Add(view_Video);
                                 view_Video.Render();
                                 break;
                             case ProjectItem_Types.Text:
                                 var view_Text = new TextEditorView((TextDocument)Project.ProjectDocuments[docID]);
                                 Project.ProjectDocuments[docID].Lview.Add(view_Text);
                                 view_Text.Render();
                                 break;
                             case ProjectItem_Types.Class:
                                 var view_Class = new TextEditorView((TextDocument)Project.ProjectDocuments[docID]);
                                 Project.ProjectDocuments[docID].Lview.Add(view_Class);
                                 view_Class.Render();
                                 break;
                             case ProjectItem_Types.Scene:
                                 var view_Scene = new EditorSceneView((SceneDocument)Project.ProjectDocuments[docID]);
                                 Project.ProjectDocuments[docID].Lview.Add(view_Scene);
                                 view_Scene.Render();
                                 break;
                         }
                     }
                     else
                     {
                         _doubleClickTimer.Start();
                         _doubleClickFlag = true;
                     }
            }
            catch (Exception)
            { }
            
        }

        /// <summary>
        /// Stopping the timer keeps it from ticking again, and clearing the flag makes the next
        /// click a first click.
        /// </summary>
        private void DoubleClickTimerTick(object sender, EventArgs e)
        {
            _doubleClickTimer.Stop();
            _doubleClickFlag = false;
        }

        private void FillSolution()
        {
    
            this.SolutionExplorerAccordion.Visibility = Visibility.Visible;

            this.App_Code.Items.Clear();
            this.Meshes.Items.Clear();
            this.Sounds.Items.Clear();
            this.Videos.Items.Clear();
            this.Images.Items.Clear();
            this.Others.Items.Clear();
            this.Scenes.Items.Clear();

            // Clearing runs before the try, so if reading the project throws, the message box
            // shows the error and the tree keeps only the items added before it.
            try
            {
                this.ProjectItems.Header = Project.ProjectName;
                for (int i = 0; i < Project.ProjectDocuments.Count; i++)
                {
                    RadTreeViewItem newItem = new RadTreeViewItem();
                    newItem.Header = Project.ProjectDocuments[i].FileName;
                    newItem.DataContext = Project.ProjectDocuments[i].Doc_ID;
                    
                    // Class files go under App_Code and Text files under Others; a DocType with no
                    // case here is not shown.
                    switch (Project.ProjectDocuments[i].DocType)
                    {
                        case ProjectItem_Types.Class:
                            this.App_Code.Items.Add(newItem);
                            break;
                        case ProjectItem_Types.Image:
                            this.Images.Items.Add(newItem);
                            break;
                        case ProjectItem_Types.Mesh:
                            this.Meshes.Items.Add(newItem);
                            break;
                        case ProjectItem_Types.Sound:
                            this.Sounds.Items.Add(newItem);
                            break;
                        case ProjectItem_Types.Scene:
                            this.Scenes.Items.Add(newItem);
                            break;
                        case ProjectItem_Types.Video:
                            this.Videos.Items.Add(newItem);
                            break;
                        case ProjectItem_Types.Text:
                            this.Others.Items.Add(newItem);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        #endregion
    }
}
