/*
 * Holds one open project as static state (name, type, namespace, a document list and a saved flag)
 * and keeps it in step with a folder of the same name in the application's isolated storage.
 * NewProject or OpenProject must run first, because the other methods use ProjectName to build
 * paths and assume ProjectDocuments is not null. Adding or removing documents changes the list and
 * clears the saved flag. SaveAll saves each changed document and then writes a manifest XML
 * listing every document, and OpenProject rebuilds the list from that manifest. OpenProject,
 * NewProject and the methods that create or copy a file publish UpDateSolution so views can
 * refresh, and the file-copy methods check free space before writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using Zeus.Classes.Documents;
using System.IO.IsolatedStorage;
using System.Xml.Linq;
using System.IO;
using Zeus.UserControls;

using Zeus.Events;
using Zeus.Classes.Events;

namespace Zeus.Classes
{
    public static class Project
    {
        /// <summary>
        /// The file-copy methods set this to the picked file's length, so ClickOk, whose
        /// event-handler signature cannot carry the amount, knows how much extra quota to request.
        /// </summary>
        public static long SpaceNeeded;   
        /// <summary>
        /// Null until NewProject or OpenProject assigns a list, so every method that indexes or
        /// adds to ProjectDocuments throws NullReferenceException before then.
        /// </summary>
        private static List<Document> documents;
        private static string name;
        private static string type;
        /// <summary>
        /// False after AddItem or RemoveItem changes the list, and true after OpenProject or a
        /// completed SaveAll; while it is false, IsSaved reports the project name.
        /// </summary>
        private static bool saved;
        private static string nameSpace;
        /// <summary>
        /// CloseSolution resets this to zero, and no other method here reads or changes it.
        /// </summary>
        private static int count;
    
        /// <summary>
        /// The setter replaces the list outright; OpenProject and NewProject use it to start from a
        /// new empty list.
        /// </summary>
        public static List<Document> ProjectDocuments
        {
            get { return documents; }
            set { documents = value; }
        }
        /// <summary>
        /// Every storage path is built as ./ProjectName/..., so changing the name sends later reads
        /// and writes to another folder without moving any files.
        /// </summary>
        public static string ProjectName
        {
            get { return name; }
            set { name = value; }
        }
        public static string ProjectType
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// Private, so only this class's methods can change the saved flag.
        /// </summary>
        private static bool ProjectSave
        {
            get { return saved; }
            set { saved = value; }
        }
        /// <summary>
        /// CloseSolution clears this, and no method here reads it.
        /// </summary>
        public static string NameSpace
        {
            get { return nameSpace; }
            set { nameSpace = value; }
        }
        public static int projectCount
        {
            get { return count; }
            set { count = value; }
        }
        /// <summary>
        /// Builds the list of names that need saving: the project name first when the project
        /// itself is unsaved, then the FileName of each document whose IsChanged is set, in list
        /// order. An empty result means there is nothing to save. For example, an unsaved project
        /// named Demo with a changed Program.cs returns Demo, then Program.cs.
        /// </summary>
        public static List<String> IsSaved() //check if documents have been opend andchanged since last saved
        {
            List<String> changedDocs = new List<string>();
            // The catch only rethrows, so any exception, including one from a null
            // ProjectDocuments, reaches the caller with its stack trace.
            try
            {
                if (ProjectSave == false) //project not saved
                    changedDocs.Add(ProjectName);
                for (int i = 0; i < ProjectDocuments.Count; i++)
                {
                    if (ProjectDocuments[i].IsChanged)
                        changedDocs.Add(ProjectDocuments[i].FileName);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return changedDocs;
        }// IsSaved
        /// <summary>
        /// Returns the same list object as ProjectDocuments, so adding or removing through the
        /// result changes the project itself.
        /// </summary>
        public static List<Document> GetLDoc()//return list of all project documents
        {
            return ProjectDocuments;
        }
        /// <summary>
        /// Saves each changed document first and then rewrites the manifest ./Name/Name.xml from
        /// the whole list, so the manifest lists every document whether or not it changed. The
        /// project is marked saved only after both steps succeed.
        /// </summary>
        public static void SaveAll() //save all project documents 
        {
            try
            {
                //loop 1 - save opened and changed documents
                for (int i = 0; i < ProjectDocuments.Count; i++)
                {
                    // Unchanged documents are skipped. A Save that throws stops the method before
                    // the manifest is written, and the project stays unsaved.
                    if (ProjectDocuments[i].IsChanged)
                        ProjectDocuments[i].Save();
                }
                // save xml file of project info and documents info
                XElement[] DocumentElements = new XElement[ProjectDocuments.Count + 1];
                // root element 
                DocumentElements[0] = new XElement("Project", new XAttribute("Type", ProjectType), new XAttribute("Name", ProjectName));
                // Each Item stores DocType under the attribute spelled Extention, and OpenProject
                // reads it back by that exact name. Its written value must match one of the case
                // labels there, or the document is not rebuilt on reload.
                for (int i = 0; i < ProjectDocuments.Count; i++)
                {
                    // child elements
                    DocumentElements[i + 1] = new XElement("Item", new XAttribute("Extention", ProjectDocuments[i].DocType),
                    new XAttribute("FileName", ProjectDocuments[i].FileName),
                    new XAttribute("FilePath", ProjectDocuments[i].FilePath));
                }
                // xml file
                var newProject = new XDocument(new XElement("Root", DocumentElements));
                // FileMode.Create replaces any earlier manifest, so documents removed from the
                // list also vanish from the file. The project folder must already exist, and
                // NewProject creates it.
                using (var userStorage = IsolatedStorageFile.GetUserStoreForApplication())
                    using (IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream("./" + ProjectName + "/" + ProjectName + ".xml", FileMode.Create, userStorage))
                        newProject.Save(fileStream);
                ProjectSave = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Only appends the document and clears the saved flag. Unlike the Add methods below, it
        /// copies no file, sets no Doc_ID and publishes no event, and a document already in the
        /// list is appended again.
        /// </summary>
        public static void AddItem(Document newDoc) //add document in project
        {

            ProjectDocuments.Add(newDoc);
            ProjectSave = false;
        }
        /// <summary>
        /// Removes every entry whose FileName and DocType both equal those of doc, not only that
        /// instance, and clears the saved flag whenever something is removed.
        /// </summary>
        public static void RemoveItem(Document doc) //remove document from project
        {
            try
            {
                // The index moves on only when nothing is removed, because RemoveAt shifts the
                // next entry into slot i. For example, with matches at 1 and 2, removing entry 1
                // moves the second match into slot 1, where the next pass checks it.
                for (int i = 0; i < ProjectDocuments.Count; )
                {
                    if (doc.FileName == ProjectDocuments[i].FileName)
                        if (doc.DocType == ProjectDocuments[i].DocType)
                        {
                            ProjectDocuments.RemoveAt(i);
                            ProjectSave = false;
                        }
                        else
                            i = i + 1;
                    else
                        i = i + 1;
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Replaces the document list with one rebuilt from ./pName/pName.xml, marks the project
        /// saved because the list now matches the manifest, and then publishes UpDateSolution. If
        /// the manifest is missing, opening the stream throws after the list has already been
        /// emptied and the name changed.
        /// </summary>
        public static void OpenProject(string pName)
        {
            try
            {
                ProjectDocuments = new List<Document>();
                ProjectSave = true;
                ProjectName = pName;
                using (var userStorage = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (IsolatedStorageFileStream elementsStream = new IsolatedStorageFileStream("./" + ProjectName + "/" + ProjectName + ".xml", FileMode.Open, userStorage))
                    {
                    XDocument manifest = XDocument.Load(elementsStream);
                    if (manifest.Root != null)
                    {
                        // Descendants searches the whole tree below Root, so it finds the Project
                        // element that SaveAll places beside the Item elements. If there are
                        // several, the last one found sets the values.
                        var elements = from element in manifest.Root.Descendants()
                                       where element.Name == "Project"
                                       select element;
                        foreach (var element in elements)
                        {
                            // The name stored in the manifest overrides pName. A missing Name or
                            // Type attribute makes Attribute return null, and reading Value then
                            // throws.
                            ProjectName = element.Attribute("Name").Value;
                            ProjectType = element.Attribute("Type").Value;
                        }
                        var items = from element in manifest.Root.Descendants()
                                       where element.Name == "Item"
                                       select element;
                        // Each Item becomes a document whose class follows its Extention value.
                        // Class and Text both produce a TextDocument, with different item types. A
                        // value that matches no case is skipped without error.
                        foreach (var item in items)
                        {
                            switch (item.Attribute("Extention").Value)
                            {
                                case "Class":
                                    TextDocument classDoc = new TextDocument(ProjectItem_Types.Class);
                                    classDoc.FileName = item.Attribute("FileName").Value;
                                    classDoc.FilePath = item.Attribute("FilePath").Value;
                                    // Doc_ID is the position the document is about to take in the
                                    // list, so IDs run 0, 1, 2 in manifest order.
                                    classDoc.Doc_ID = ProjectDocuments.Count;
                                    ProjectDocuments.Add(classDoc);
                                    break;
                                case "Image":
                                    ImageDocument imageDoc = new ImageDocument();
                                    imageDoc.FileName = item.Attribute("FileName").Value;
                                    imageDoc.FilePath = item.Attribute("FilePath").Value;
                                    imageDoc.Doc_ID = ProjectDocuments.Count;
                                    ProjectDocuments.Add(imageDoc);
                                    break;
                                case "Video":
                                    videoDocument videoDoc = new videoDocument();
                                    videoDoc.FileName = item.Attribute("FileName").Value;
                                    videoDoc.FilePath = item.Attribute("FilePath").Value;
                                    videoDoc.Doc_ID = ProjectDocuments.Count;
                                    ProjectDocuments.Add(videoDoc);
                                    break;
                                case "Mesh":
                                    MeshDocument meshDoc = new MeshDocument();
                                    meshDoc.FileName = item.Attribute("FileName").Value;
                                    meshDoc.FilePath = item.Attribute("FilePath").Value;
                                    meshDoc.Doc_ID = ProjectDocuments.Count;
                                    ProjectDocuments.Add(meshDoc);
                                    break;
                                case "Text":
                                    TextDocument textDoc = new TextDocument(ProjectItem_Types.Text);
                                    textDoc.FileName = item.Attribute("FileName").Value;
                                    textDoc.FilePath = item.Attribute("FilePath").Value;
                                    textDoc.Doc_ID = ProjectDocuments.Count;
                                    ProjectDocuments.Add(textDoc);
                                    break;
                                case "Scene":
                                    SceneDocument sceneDoc = new SceneDocument();
                                    sceneDoc.FileName = item.Attribute("FileName").Value;
                                    sceneDoc.FilePath = item.Attribute("FilePath").Value;
                                    sceneDoc.Doc_ID = ProjectDocuments.Count;
                                    ProjectDocuments.Add(sceneDoc);
                                    break;
                                case "Sound":
                                    SoundDocument soundDoc = new SoundDocument();
                                    soundDoc.FileName = item.Attribute("FileName").Value;
                                    soundDoc.FilePath = item.Attribute("FilePath").Value;
                                    soundDoc.Doc_ID = ProjectDocuments.Count;
                                    ProjectDocuments.Add(soundDoc);
                                    break;
                             }
                        }
                    }
                    }
                }
                // Published after the storage handles are disposed, and only when loading
                // succeeds.
                App.EventAggegator.GetEvent<UpDateSolution>().Publish(null);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Sets the state with a SceneDocument named MyGame as the first entry and creates the
        /// project folder with its App_Code, Images, Sounds, Videos, Other, Meshes and Scenes
        /// subfolders. It then writes the two starter classes and saves, which writes the manifest
        /// and marks the project saved. Only IsolatedStorageException is caught and shown, and the
        /// state set before the try stays in place when that happens.
        /// </summary>
        public static void NewProject(string projectname, string projecttype) 
        {
            ProjectName = projectname;
            ProjectType = projecttype;
            ProjectDocuments = new List<Document>();
            SceneDocument scene = new SceneDocument();
            scene.FileName = "MyGame";
            ProjectDocuments.Add(scene);
            try
            {
                using (var userStorage = IsolatedStorageFile.GetUserStoreForApplication()) //create new folder
                {
                    // The folder is named exactly as given, and every path built later from
                    // ProjectName points inside it.
                    userStorage.CreateDirectory(projectname);
                    string directory = "./" + projectname + "/App_Code";
                    userStorage.CreateDirectory(directory);
                    directory = "./" + projectname + "/Images";
                    userStorage.CreateDirectory(directory);
                    directory = "./" + projectname + "/Sounds";
                    userStorage.CreateDirectory(directory);
                    directory = "./" + projectname + "/Videos";
                    userStorage.CreateDirectory(directory);
                    directory = "./" + projectname + "/Other";
                    userStorage.CreateDirectory(directory);
                    directory = "./" + projectname + "/Meshes";
                    userStorage.CreateDirectory(directory);
                    directory = "./" + projectname + "/Scenes";
                    userStorage.CreateDirectory(directory);
                    // Published before the starter classes exist; each of the two methods below
                    // publishes again after adding its document.
                    App.EventAggegator.GetEvent<UpDateSolution>().Publish(null);
                    // Both starter classes need ProjectName and the App_Code folder set up above.
                    // SaveAll comes last so the manifest includes them.
                    AddClassProgram();
                    AddClassMyGame();
                    SaveAll();
                }
            }
            catch (System.IO.IsolatedStorage.IsolatedStorageException e)//isolated storage                
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// IncreaseQuotaTo takes the new total quota, not an increment, hence Quota + spaceNeeded.
        /// For example, a quota of 1,048,576 plus spaceNeeded = 524,288 requests 1,572,864.
        /// Silverlight grants the request only from a user-initiated event such as a button click.
        /// </summary>
        public static Boolean Stor_IncreaseQuota(long spaceNeeded)
        {
            try
            {

                using (var userStorage = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // When the call returns false, the quota is unchanged. Either way, a message
                    // box tells the user the outcome in addition to the return value.
                    if (userStorage.IncreaseQuotaTo(userStorage.Quota + spaceNeeded))
                    {
                        MessageBox.Show("Quota successfully increased. " + userStorage.AvailableFreeSpace + userStorage.Quota);
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("not increased");
                        return false;
                    }
                }

            }
            catch (System.IO.IsolatedStorage.IsolatedStorageException)
            {
                // An IsolatedStorageException counts as a refusal: the method returns false and
                // shows no message.
                return false;
            }
        }
        /// <summary>
        /// Yes-button handler that the file-copy methods attach to the quota window. It asks for
        /// SpaceNeeded bytes beyond the current quota, the same request Stor_IncreaseQuota makes,
        /// and because it runs from the user's click the request can be granted.
        /// </summary>
        private static void ClickOk(object sender, RoutedEventArgs e)
        {
            using (var userStorage = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (userStorage.IncreaseQuotaTo(userStorage.Quota + SpaceNeeded))
                {
                    MessageBox.Show("Quota successfully increased. " + userStorage.AvailableFreeSpace + userStorage.Quota);

                }
                else
                {
                    MessageBox.Show("not increased");
                }
            }
        }
        /// <summary>
        /// No-button handler; it only shows a message and leaves the quota and the project as they
        /// are.
        /// </summary>
        private static void ButtonNo_Click(object sender, RoutedEventArgs e)
        { 
            MessageBox.Show("Operation can't be completed.");

        }
        /// <summary>
        /// Writes ./Name/App_Code/Program.cs from the name attribute of each classProgram element
        /// in class_references.xml, joined with no separators. It then adds the file to the list as
        /// a Class document and publishes UpDateSolution. Any exception, such as a missing template
        /// file, is shown in a message box, and a failure while loading the template leaves the
        /// list unchanged.
        /// </summary>
        private static void AddClassProgram()
        {

            try
            {
                IsolatedStorageFile userStorage = IsolatedStorageFile.GetUserStoreForApplication();
                // The template is read by XDocument.Load from a relative name, not through the
                // isolated storage that holds the project files.
                XDocument structure_xmlfile = XDocument.Load("class_references.xml");
                var elements = from element in structure_xmlfile.Root.Descendants()
                               where element.Name == "classProgram"
                               select element;
                using (var fileStream = new IsolatedStorageFileStream("./" + ProjectName + "/App_Code/Program.cs", FileMode.Create, userStorage))
                using (var sw = new StreamWriter(fileStream))
                {
                    foreach (var nde in elements)
                    {
                        String h = nde.Attribute("name").Value;
                        sw.Write(h);
                    }

                }

                TextDocument program = new TextDocument(ProjectItem_Types.Class);
                program.DocType = ProjectItem_Types.Class;
                program.FileName = "Program.cs";
                program.FilePath = "./" + ProjectName + "/App_Code/" + "Program.cs";
                // Doc_ID is the next list index, which matches what OpenProject assigns on reload
                // as long as no earlier entry has been removed.
                program.Doc_ID = ProjectDocuments.Count;
                ProjectDocuments.Add(program);
                App.EventAggegator.GetEvent<UpDateSolution>().Publish(null);

            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Follows the same steps as AddClassProgram, for MyGame.cs and the classMyGame elements,
        /// with one text substitution before each write.
        /// </summary>
        private static void AddClassMyGame()
        {

            try
            {
                IsolatedStorageFile userStorage = IsolatedStorageFile.GetUserStoreForApplication();
                XDocument structure_xmlfile = XDocument.Load("class_references.xml");
                var elements = from element in structure_xmlfile.Root.Descendants()
                               where element.Name == "classMyGame"
                               select element;
                using (var fileStream = new IsolatedStorageFileStream("./" + ProjectName + "/App_Code/MyGame.cs", FileMode.Create, userStorage))
                using (var sw = new StreamWriter(fileStream))
                {
                    foreach (var nde in elements)
                    {
                        String h = nde.Attribute("name").Value;
                        // Where the text contains exactly "Content.RootDirectory = ;", the replace
                        // inserts the quoted value Content. The match is literal, so the same line
                        // with different spacing is written unchanged.
                        h = h.Replace("Content.RootDirectory = ;", "Content.RootDirectory =\"Content\";");
                        sw.Write(h);
                    }

                }
                TextDocument mygame = new TextDocument(ProjectItem_Types.Class);
                mygame.DocType = ProjectItem_Types.Class;
                mygame.FileName = "MyGame.cs";
                mygame.FilePath = "./" + ProjectName + "/App_Code/" + "MyGame.cs";
                mygame.Doc_ID = ProjectDocuments.Count;
                ProjectDocuments.Add(mygame);
                App.EventAggegator.GetEvent<UpDateSolution>().Publish(null);

            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Resets the names to empty strings and clears the existing list in place rather than
        /// dropping it, so ProjectDocuments, and any list obtained from GetLDoc, ends up empty but
        /// not null. The saved flag keeps its value, and nothing is saved first. It throws if no
        /// project was ever opened, because the list is then still null.
        /// </summary>
        public static void CloseSolution() //close solution (remove project from solution explorer)
        {
            ProjectName = "";
            ProjectDocuments.Clear();
            projectCount = 0;
            ProjectType = "";
            NameSpace = "";
            // CloseSolution in this line is the event type, not this method.
            App.EventAggegator.GetEvent<CloseSolution>().Publish(null);
            MessageBox.Show("Project Closed !!");
        }
        /// <summary>
        /// Creates a file named exactly className in App_Code and overwrites any file of that name.
        /// It writes each data element's text on its own line, then the Public Class line, then
        /// each EndClass element's text, and registers the file as a Class document. Errors are
        /// shown in a message box.
        /// </summary>
        public static void AddClass(String className) //create new class
        {
            try
            {
                IsolatedStorageFile userStorage = IsolatedStorageFile.GetUserStoreForApplication();
                XDocument structure_xmlfile = XDocument.Load("class_references.xml");
                var elements = from element in structure_xmlfile.Root.Descendants()
                               where element.Name == "data"
                               select element;

                var elements1 = from element in structure_xmlfile.Root.Descendants()
                                where element.Name == "EndClass"
                                select element;
                using (var fileStream = new IsolatedStorageFileStream("./" + ProjectName + "/App_Code/" + className, FileMode.Create, userStorage))
                using (var sw = new StreamWriter(fileStream))
                {
                    foreach (var nde in elements)
                    {
                        String h = nde.Attribute("name").Value;
                        sw.WriteLine(h);
                    }
                    // The same className string is used for the file name, this declaration line
                    // and the document's FileName.
                    sw.WriteLine("Public Class " + className);
                    foreach (var nde in elements1)
                    {
                        String h = nde.Attribute("name").Value;
                        sw.WriteLine(h);
                    }
                }
                TextDocument newClass = new TextDocument(ProjectItem_Types.Class);
                newClass.DocType = ProjectItem_Types.Class;
                newClass.FileName = className;
                newClass.FilePath = "./" + ProjectName + "/App_Code/" + className;
                newClass.Doc_ID = ProjectDocuments.Count;
                ProjectDocuments.Add(newClass);
                App.EventAggegator.GetEvent<UpDateSolution>().Publish(null);

            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
           
        }
        /// <summary>
        /// Copies a file the user picks into ./Name/Other and adds it as a Text document. If the
        /// file is larger than the current free space, the quota window is shown and the method
        /// returns without adding a document.
        /// </summary>
        public static void AddText()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Text Files (*.txt;*.TXT)|*.txt;*.TXT| All Files (*.*)|*.*";
            // In Silverlight, ShowDialog must be called from a user-initiated event.
            // OpenFileDialog.File is read below for the name, length and content, so a cancelled
            // dialog adds nothing.
            if (openFileDialog1.ShowDialog() != true)
                return;
            // The window is created on every call but shown only when space runs short.
            IsolatedChildWindow message = new IsolatedChildWindow();

            IsolatedStorageFile userStorage = IsolatedStorageFile.GetUserStoreForApplication();
            Stream stream = openFileDialog1.File.OpenRead();
            // FileMode.Create overwrites any file of the same name already in Other.
            IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream("./" + ProjectName + "/Other/" + openFileDialog1.File.Name, FileMode.Create, userStorage);
            // Each pass rechecks free space, reads up to the file's full length into a new buffer
            // and writes what was read, and the loop ends when Read returns 0. For example, a
            // 2,000-byte file usually takes one pass that copies 2,000 bytes and a second that
            // reads 0.
            while (true)
            {
                using (var userStorage2 = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // Stored in the shared field so that ClickOk, run later from the window, knows
                    // the amount.
                    SpaceNeeded = openFileDialog1.File.Length;

                    if (SpaceNeeded > userStorage2.AvailableFreeSpace)
                    {
                        message.Show();
                        // A new window is created on each call, so each click runs these handlers
                        // only once.
                        message.ButtonYes.Click += new RoutedEventHandler(ClickOk);
                        message.ButtonNo.Click += new RoutedEventHandler(ButtonNo_Click);
                        // The dialog does not wait, so nothing is written until the user has
                        // raised the quota and adds the file again.
                        stream.Close();
                        fileStream.Close();
                        return;
                    }
                }
                byte[] data = new byte[openFileDialog1.File.Length];
                int bytesRead = stream.Read(data, 0, data.Length);
                if (bytesRead > 0)
                {

                    fileStream.Write(data, 0, bytesRead);

                }
                else
                {
                    break;
                }
            }
            // Flushing and closing both streams before the document is registered means the copy
            // is complete when the list gains the entry.
            fileStream.Flush();
            fileStream.Close();
            stream.Close();
            TextDocument newDoc = new TextDocument(ProjectItem_Types.Text);
            newDoc.FileName = openFileDialog1.File.Name;
            newDoc.FilePath = "./" + ProjectName + "/Other/" + openFileDialog1.File.Name;
            newDoc.Doc_ID = ProjectDocuments.Count;
            ProjectDocuments.Add(newDoc);
            App.EventAggegator.GetEvent<UpDateSolution>().Publish(null);

        }
        /// <summary>
        /// Uses the same copy loop as AddText, writing into ./Name/Images and registering an
        /// ImageDocument with DocType Image. There is no try here, so a failing copy throws to the
        /// caller.
        /// </summary>
        public static void AddImage()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "JPEG Files (*.jpg;*.jpeg;*.GIF;*.PNG;*.BMP;*.CLP)|*.jpg;*.jpeg;*.GIF;*.PNG;*.BMP;*.CLP | All Files (*.*)|*.*";
            if (openFileDialog1.ShowDialog() != true)
                return;
            IsolatedChildWindow message = new IsolatedChildWindow();

            IsolatedStorageFile userStorage = IsolatedStorageFile.GetUserStoreForApplication();
            Stream stream = openFileDialog1.File.OpenRead();
            IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream("./" + ProjectName + "/Images/" + openFileDialog1.File.Name, FileMode.Create, userStorage);
            while (true)
            {
                using (var userStorage2 = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    SpaceNeeded = openFileDialog1.File.Length;

                    if (SpaceNeeded > userStorage2.AvailableFreeSpace)
                    {
                        message.Show();
                        message.ButtonYes.Click += new RoutedEventHandler(ClickOk);
                        message.ButtonNo.Click += new RoutedEventHandler(ButtonNo_Click);
                        stream.Close();
                        fileStream.Close();
                        return;
                    }
                }
                byte[] data = new byte[openFileDialog1.File.Length];
                int bytesRead = stream.Read(data, 0, data.Length);
                if (bytesRead > 0)
                {

                    fileStream.Write(data, 0, bytesRead);

                }
                else
                {
                    break;
                }
            }
            fileStream.Flush();
            fileStream.Close();
            stream.Close();
            ImageDocument newDoc = new ImageDocument();
            newDoc.DocType = ProjectItem_Types.Image;
            newDoc.FileName = openFileDialog1.File.Name;
            newDoc.FilePath = "./" + ProjectName + "/Images/" + openFileDialog1.File.Name;
            newDoc.Doc_ID = ProjectDocuments.Count;
            ProjectDocuments.Add(newDoc);
            App.EventAggegator.GetEvent<UpDateSolution>().Publish(null);

        }
        /// <summary>
        /// Uses the same copy loop as AddText, writing into ./Name/Sounds and registering a
        /// SoundDocument. Here a try's catch shows any exception's message instead of passing it
        /// on.
        /// </summary>
        public static void AddSound()
        {
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "Audio Files (*.wav;*.LBCM;*.MP3;*.AAC)|*.wav;*.LBCM;*.MP3;*.AAC| All Files (*.*)|*.*";
                if (openFileDialog1.ShowDialog() != true)
                    return;
                IsolatedChildWindow message = new IsolatedChildWindow();

                IsolatedStorageFile userStorage = IsolatedStorageFile.GetUserStoreForApplication();
                Stream stream = openFileDialog1.File.OpenRead();
                IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream("./" + ProjectName + "/Sounds/" + openFileDialog1.File.Name, FileMode.Create, userStorage);
                while (true)
                {
                    using (var userStorage2 = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        SpaceNeeded = openFileDialog1.File.Length;

                        if (SpaceNeeded > userStorage2.AvailableFreeSpace)
                        {
                            message.Show();
                            message.ButtonYes.Click += new RoutedEventHandler(ClickOk);
                            message.ButtonNo.Click += new RoutedEventHandler(ButtonNo_Click);
                            stream.Close();
                            fileStream.Close();
                            return;
                        }
                    }
                    byte[] data = new byte[openFileDialog1.File.Length];

                    int bytesRead = stream.Read(data, 0, data.Length);
                    if (bytesRead > 0)
                    {

                        fileStream.Write(data, 0, bytesRead);

                    }
                    else
                    {

                        break;
                    }
                }
                fileStream.Flush();
                fileStream.Close();
                stream.Close();
                SoundDocument newDoc = new SoundDocument();
                newDoc.DocType = ProjectItem_Types.Sound;
                newDoc.FileName = openFileDialog1.File.Name;
                newDoc.FilePath = "./" + ProjectName + "/Sounds/" + openFileDialog1.File.Name;
                newDoc.Doc_ID = ProjectDocuments.Count;
                ProjectDocuments.Add(newDoc);
                App.EventAggegator.GetEvent<UpDateSolution>().Publish(null);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }

        }
        /// <summary>
        /// Uses the same copy loop, writing into ./Name/Videos and registering a videoDocument.
        /// Here the destination is opened before the source, and the buffer is sized from the
        /// source stream's Length rather than the picked file's Length.
        /// </summary>
        public static void AddVideo()
        {
            try
            {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Video File(*.avi;*.wmv;*.wmva;*.RGBA;*.WVC1;*.H264)| *.avi;*.wmv;*.wmva;*.RGBA;*.WVC1;*.H264 | All Files (*.*)|*.*";
            if (openFileDialog1.ShowDialog() != true)
                return;
            IsolatedChildWindow message = new IsolatedChildWindow();
            IsolatedStorageFile userStorage = IsolatedStorageFile.GetUserStoreForApplication();
            // An existing file with the same name in Videos is overwritten.
            IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream("./" + ProjectName + "/Videos/" + openFileDialog1.File.Name, FileMode.Create, userStorage);
            Stream stream = openFileDialog1.File.OpenRead();

            while (true)
            {
                using (var userStorage2 = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    SpaceNeeded = openFileDialog1.File.Length;

                    // When space is short, the method returns after closing both streams; no
                    // document is added and no event is published.
                    if (SpaceNeeded > userStorage2.AvailableFreeSpace)
                    {
                        message.Show();
                        message.ButtonYes.Click += new RoutedEventHandler(ClickOk);
                        message.ButtonNo.Click += new RoutedEventHandler(ButtonNo_Click);
                        stream.Close();
                        fileStream.Close();
                        return;
                    }
                }
                byte[] data = new byte[stream.Length];

                int bytesRead = stream.Read(data, 0, data.Length);
                if (bytesRead > 0)
                {
                    fileStream.Write(data, 0, bytesRead);
                }
                else
                {
                    break;
                }
            }
            fileStream.Flush();
            fileStream.Close();
            stream.Close();
            
                videoDocument newDoc = new videoDocument();
                newDoc.DocType = ProjectItem_Types.Video;
                newDoc.FileName = openFileDialog1.File.Name;
                newDoc.FilePath = "./" + ProjectName + "/Videos/" + openFileDialog1.File.Name;
                newDoc.Doc_ID = ProjectDocuments.Count;
                ProjectDocuments.Add(newDoc);
                App.EventAggegator.GetEvent<UpDateSolution>().Publish(null);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }


        }
    }

}
