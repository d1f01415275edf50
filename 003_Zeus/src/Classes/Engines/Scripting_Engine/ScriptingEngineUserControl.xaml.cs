using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.IO.IsolatedStorage;
using System.IO;
using System.Windows.Browser;

namespace Zeus.Classes.Engines.Scripting_Engine
{
    public partial class ScriptingEngineUserControl : UserControl
    {
        /// <summary>
        /// This Argument Containes IsDirty If It Changed The Text Of The Script Txt Box
        /// </summary>
        private bool IsDirty = false;
        #region (Consructor) public ScriptingEngineUserControl()
        public ScriptingEngineUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edits a project document: its isolated-storage file is opened, and Save writes it back.
        /// </summary>
        public ScriptingEngineUserControl(Zeus.Classes.Documents.Document document)
            : this()
        {
            TxtFileName.Text = document.FilePath;
            Open_Click(this, null);
        }
        #endregion
        /// <summary>
        /// This private void contains the tasks that will be
        /// done for loading a saved script or getting a new
        /// text file from the dialog
        /// </summary>
        /// <param name="sender">
        /// This Event Is From The Open Button
        /// </param>
        /// <param name="e"></param>
        #region (private Methode) OpenMenu
        private void Open_Click(object sender, RoutedEventArgs e)
        {
            // An empty name loads a file picked from disk. Any other text, even spaces, is treated
            // as an isolated-storage name, and a name with no file there is reported.
            if (TxtFileName.Text == string.Empty)
            {
                var objDialog = new OpenFileDialog();
                objDialog.Multiselect = false;
                bool? blnResult = objDialog.ShowDialog();
                if (blnResult == true)
                {
                    using (var objStore = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        using (var reader =
                            new StreamReader(objDialog.File.OpenRead()))
                        {
                            string strData = string.Empty;
                            // ReadToEnd consumes the whole stream, so this loop runs at most once;
                            // an empty file leaves strData empty.
                            while (!reader.EndOfStream)
                            {
                                strData = reader.ReadToEnd();
                            }
                            // Setting Text raises TextChanged, which sets IsDirty, so a script
                            // that was only opened still prompts on Close.
                            TxtFileData.Text = strData;
                            reader.Close();
                        }
                    }
                }
            }
            else
            {
                string strData = string.Empty;
                string strFileName = TxtFileName.Text;
                using (var objStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    if (!objStore.FileExists(strFileName))
                    {
                        MessageBox.Show("There is no file named " + strFileName + ".");
                        return;
                    }
                    using (var isoStream = new IsolatedStorageFileStream(strFileName,
                        FileMode.Open, objStore))
                    {
                        using (var reader = new StreamReader(isoStream))
                        {
                            while (!reader.EndOfStream)
                            {
                                strData = reader.ReadToEnd();
                            }
                            TxtFileData.Text = strData;
                            reader.Close();
                        }
                    }
                }
            }
        }

        #endregion

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var strFileName = TxtFileName.Text;
            SetData(TxtFileData.Text, strFileName);
        }

        /// <summary>
        /// FileMode.Create replaces any existing file of that name. Disposing the writer flushes
        /// the text before the stream closes. An empty name throws.
        /// </summary>
        public static void SetData(string strData, string strFileName)
        {
            using (var objStore = IsolatedStorageFile.GetUserStoreForApplication())
            {
                using (var isoStream = new IsolatedStorageFileStream(strFileName,
                    FileMode.Create, objStore))
                {
                    using (StreamWriter writer = new StreamWriter(isoStream))
                    {
                        writer.Write(strData);
                    }
                }
            }
        }

        public static string GetDataFromTextBox(string FromTxtbx)
        {
            return FromTxtbx;
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            if (IsDirty == true)
            {
                // OK saves under the current name and Cancel skips saving; the window is closed
                // either way, unless OK finds no name to save under.
                if (MessageBox.Show("do u want 2 save", "save", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    if (!SaveFile(TxtFileName.Text, TxtFileData.Text))
                        return;
                }
                HtmlPage.Window.Eval("window.close()");
            }
            else
            {
                HtmlPage.Window.Eval("window.close()");
            }

        }

        /// <summary>
        /// TxtFileName is the isolated-storage key, so entering the same name and pressing Open
        /// reads this text back.
        /// </summary>
        private void BSave_Click(object sender, RoutedEventArgs e)
        {
            SaveFile(TxtFileName.Text, TxtFileData.Text);
        }

        /// <summary>
        /// A script picked from disk has no name yet, so it is saved only once one is typed.
        /// </summary>
        private bool SaveFile(string FileName, string FileData)
        {
            if (FileName == string.Empty)
            {
                MessageBox.Show("Type a name for the script, then save it.");
                return false;
            }
            SetData(FileData, FileName);
            return true;
        }

        private void TxtFileData_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Set by any edit; nothing in this class clears it, not even a save.
            IsDirty = true;
        }

        public static string Data = string.Empty;
    }
}
