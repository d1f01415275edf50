/*
 * Compiles submitted C# sources and returns their errors. Each text is written to a file in a
 * fresh temporary folder, and the C# compiler builds them together into a library there. Warnings
 * are dropped, and the folder is deleted whether or not compiling succeeds.
 */
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.IO;
using System.ServiceModel.Activation;
using Microsoft.CSharp;

namespace Zeus.Web.Services
{
    /// <summary>
    /// Compiles a project's class files with the framework's C# compiler and gives back its errors.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CompilationWCFService : ICompilationWCFService
    {
        public ObservableCollection<ErrorItem> GetErrors(ObservableCollection<string> fileNames, ObservableCollection<string> codes)
        {
            // Each source is written under its own name, so every error names the file it is in.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                string[] paths = new string[codes.Count];
                // The loop counts codes, so fileNames needs at least as many entries. Two names
                // with the same final part map to one path, and the later text replaces the
                // earlier.
                for (int i = 0; i < codes.Count; i++)
                {
                    paths[i] = Path.Combine(folder, Path.GetFileName(fileNames[i]));
                    File.WriteAllText(paths[i], codes[i]);
                }

                CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", "System.Core.dll" },
                                                                       Path.Combine(folder, "Project.dll"));
                CompilerResults results;
                using (CSharpCodeProvider provider = new CSharpCodeProvider())
                    results = provider.CompileAssemblyFromFile(parameters, paths);

                ObservableCollection<ErrorItem> errors = new ObservableCollection<ErrorItem>();
                foreach (CompilerError error in results.Errors)
                {
                    // Only errors are returned, so a compile that gives warnings alone returns an
                    // empty collection.
                    if (error.IsWarning)
                        continue;
                    errors.Add(new ErrorItem
                    {
                        ErrorFile = Path.GetFileName(error.FileName),
                        ErrorLine = error.Line,
                        ErrorNumber = error.ErrorNumber,
                        ErrorText = error.ErrorText,
                    });
                }
                return errors;
            }
            finally
            {
                // Deleting recursively removes the written sources and the built library as well.
                Directory.Delete(folder, true);
            }
        }
    }
}
