using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Zeus.Classes;
using Zeus.Classes.Documents;

namespace Zeus
{
    /// <summary>
    /// Gathers the project's class documents, sends their names and source to the compilation
    /// service, and publishes the returned errors as a FillErrorList event.
    /// </summary>
    public class Compiler
    {
        private ObservableCollection<string> ListFilesName;
        private ObservableCollection<string> Codes;
        private List<CompilationService.ErrorItem> errors;

        public Compiler()
        {
            ListFilesName = new ObservableCollection<string>();
            Codes = new ObservableCollection<string>();
            errors = new List<CompilationService.ErrorItem>();
        }

        private void GetCodes()
        {
            // Only Class documents are sent. Names and code are added together, so index i in
            // ListFilesName matches index i in Codes. Each compile starts from empty lists.
            ListFilesName.Clear();
            Codes.Clear();
            for (int i = 0; i < Project.ProjectDocuments.Count; i++)
            {
                if (Project.ProjectDocuments[i].DocType == ProjectItem_Types.Class)
                {
                    TextDocument TD = (TextDocument)Project.ProjectDocuments[i];
                    Codes.Add(TD.ReadFile());
                    ListFilesName.Add(TD.FileName);
                }
            }

        }

        public void Compile()
        {
            this.GetCodes();

            CompilationService.CompilationWCFServiceClient comp = new CompilationService.CompilationWCFServiceClient();
            comp.GetErrorsAsync(this.ListFilesName, this.Codes);
            comp.GetErrorsCompleted += new System.EventHandler<CompilationService.GetErrorsCompletedEventArgs>(comp_GetErrorsCompleted);
        }

        void comp_GetErrorsCompleted(object sender, CompilationService.GetErrorsCompletedEventArgs e)
        {
            // A failed or unreachable service call carries its error instead of a result.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            // Each completed compile replaces the errors of the one before, and the new list is
            // passed to subscribers.
            errors = e.Result.ToList();
            // Shows only the error count, such as "3", before the list is published.
            MessageBox.Show(errors.Count.ToString());
            App.EventAggegator.GetEvent<Classes.Events.FillErrorList>().Publish(errors);
 
        }

        
    }
}
