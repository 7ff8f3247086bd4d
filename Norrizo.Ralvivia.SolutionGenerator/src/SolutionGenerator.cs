/*
 * Drives a Visual Studio automation (DTE) instance to build a solution on disk: it creates the
 * solution, adds C# projects from templates, adds references and files, then retargets every
 * project and saves. The constructor starts the automation object and creates the solution, and
 * every later method works on that one shared solution. SaveAndClose must be the last call,
 * because it closes the solution, quits the instance and sets the closed flag. Nearly every
 * automation call is retried after a 100 ms sleep whenever a COMException carries the code marked
 * as an RPC error, and any other exception is rethrown. Dispose quits the instance only if
 * SaveAndClose has not finished.
 */
using System;
using System.IO;
using System.CodeDom;
using System.Runtime.InteropServices;
using VSLangProj;
using EnvDTE;
using EnvDTE80;
using EnvDTE100;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;

namespace Norrizo.Ralvivia.SolutionGenerator
{
    public class SolutionGenerator: IDisposable
    {

        /// <summary>
        /// Root automation object; it is quit by SaveAndClose, by Dispose, or by the constructor
        /// when creating the solution fails.
        /// </summary>
        private DTE dte;
        /// <summary>
        /// Set once in the constructor; project creation, retargeting and saving all go through it.
        /// </summary>
        private Solution4 solution;
        /// <summary>
        /// Folder that holds both the .sln file and every project subfolder, since addProject
        /// places each project at folder/projectName.
        /// </summary>
        private string folder;
        private string name;

        public string Path
        {
            // For example, folder "C:\out" and name "App" give "C:\out\App.sln".
            get { return System.IO.Path.Combine(folder, name + ".sln"); }
        }

        /// <summary>
        /// Becomes true only after all three SaveAndClose phases succeed, which makes a second
        /// SaveAndClose a no-op and stops Dispose from quitting again.
        /// </summary>
        private bool closed = false;

        public SolutionGenerator(string folder, string name)
        {
            // Without COM (Mono) the automation class is taken from the automation assembly itself.
            System.Type type = Environment.OSVersion.Platform == PlatformID.Win32NT ? System.Type.GetTypeFromProgID("VisualStudio.DTE") : typeof(DTE).Assembly.GetType("EnvDTE.DTEClass");
            // Creating an instance of a ProgID-based type launches the COM automation server, so
            // the process must be quit on every path.
            dte = (DTE)System.Activator.CreateInstance(type);
           

            this.folder = folder;
            this.name = name;

            try
            {
                solution = (Solution4)dte.Solution;
                // If creating the solution fails, the instance is quit so the server process is
                // not left running. A failure in Quit itself is swallowed so that the original
                // exception is the one rethrown.
                solution.Create(this.folder, this.name);
            }
            catch
            {
                try
                {
                    dte.Quit();
                }
                catch
                {
                }
                throw;
            }
        }

        public Project AddClassLibraryProject(string projectName)
        {
            // These five methods differ only in template and output type; the Empty Project
            // template gets its library or WinExe output type from addProject after creation.
            return addProject(projectName, @"Windows\Class Library", prjOutputType.prjOutputTypeLibrary);
        }

        public Project AddEmptyClassLibraryProject(string projectName)
        {
            return addProject(projectName, @"Windows\Empty Project", prjOutputType.prjOutputTypeLibrary);
        }

        public Project AddEmptyWindowsApplicationProject(string projectName)
        {
            return addProject(projectName, @"Windows\Empty Project", prjOutputType.prjOutputTypeWinExe);
        }

        public Project AddWindowsApplicationProject(string projectName)
        {
            return addProject(projectName, @"Windows\Windows Application", prjOutputType.prjOutputTypeWinExe);
        }

        public Project AddConsoleApplicationProject(string projectName)
        {
            return addProject(projectName, @"Windows\Console Application", prjOutputType.prjOutputTypeExe);
        }

        /// <summary>
        /// Adds a project-to-project reference. On the RPC error code it sleeps and calls itself
        /// again, retrying until the call succeeds or a different error appears.
        /// </summary>
        public void AddReference(Project project, Project reference)
        {
            try
            {
                VSProject vsproj = (VSProject)project.Object;
                vsproj.References.AddProject(reference);
            }
            catch (Exception exc)
            {
                if (exc is COMException && ((COMException)exc).ErrorCode == -2147417846) // RPC error
                {
                    // Wait for the RPC server to become available
                    Thread.Sleep(100);
                    AddReference(project, reference);
                }
                else
                    throw;
            }
        }

        /// <summary>
        /// The string is passed straight to References.Add, so it can be an assembly full name as
        /// produced by the System* helpers below.
        /// </summary>
        public void AddReference(Project project, string reference)
        {
            try
            {
                VSProject vsproj = (VSProject)project.Object;
                vsproj.References.Add(reference);
            }
            catch (Exception exc)
            {
                if (exc is COMException && ((COMException)exc).ErrorCode == -2147417846) // RPC error
                {
                    // Wait for the RPC server to become available
                    Thread.Sleep(100);
                    AddReference(project, reference);
                }
                else
                    throw;
            }
        }

        public void AddSystemDataReference(Project project)
        {
            // Each System* helper reads the full name of an assembly from a type defined in it,
            // for example DataSet for System.Data, and passes it to the string overload.
            System.Type asm_type = typeof(System.Data.DataSet);
            string strRef = asm_type.Assembly.FullName.ToString();
            AddReference(project, strRef);
        }
        public void AddSystemReference(Project project)
        {
            // FieldDirection is defined in System.dll, so its assembly name yields the System
            // reference.
            System.Type asm_type = typeof(System.CodeDom.FieldDirection);
            string strRef = asm_type.Assembly.FullName.ToString();
            AddReference(project, strRef);
        }
        public void AddSystemDrawingReference(Project project)
        {
            System.Type asm_type = typeof(System.Drawing.Icon);
            string strRef = asm_type.Assembly.FullName.ToString();
            AddReference(project, strRef);
        }
        public void AddSystemWindowsFormsReference(Project project)
        {
            System.Type asm_type = typeof(System.Windows.Forms.Form);
            string strRef = asm_type.Assembly.FullName.ToString();
            AddReference(project, strRef);
        }
        public void AddSystemConfigurationReference(Project project)
        {
            System.Type asm_type = typeof(System.Configuration.ConfigurationManager);
            string strRef = asm_type.Assembly.FullName.ToString();
            AddReference(project, strRef);
        }

        public string GetProjectName(Project project)
        {
            try
            {
                // Even reading the name is a cross-process call that can fail with the RPC error
                // code, so it uses the same retry.
                return project.Name;
            }
            catch (Exception exc)
            {
                if (exc is COMException && ((COMException)exc).ErrorCode == -2147417846) // RPC error
                {
                    // Wait for the RPC server to become available
                    Thread.Sleep(100);
                    return GetProjectName(project);
                }
                else
                    throw;
            }
        }

        public void AddFileCopy(Project project, string file)
        {
            try
            {
                // AddFromTemplate copies the file into the project under its own file name.
                // GetFullPath first resolves a relative path against the current directory.
                project.ProjectItems.AddFromTemplate(System.IO.Path.GetFullPath(file), System.IO.Path.GetFileName(file));
            }
            catch (Exception exc)
            {
                if (exc is COMException && ((COMException)exc).ErrorCode == -2147417846) // RPC error
                {
                    // Wait for the RPC server to become available
                    Thread.Sleep(100);
                    AddFileCopy(project, file);
                }
                else
                    throw;
            }
        }

        public void AddFile(Project project, string file)
        {
            try
            {
                // Unlike AddFileCopy, this adds the item from the file's full path through
                // AddFromFile rather than copying it from a template.
                project.ProjectItems.AddFromFile(System.IO.Path.GetFullPath(file));
            }
            catch (Exception exc)
            {
                if (exc is COMException && ((COMException)exc).ErrorCode == -2147417846) // RPC error
                {
                    // Wait for the RPC server to become available
                    Thread.Sleep(100);
                    AddFile(project, file);
                }
                else
                    throw;
            }
        }

        /// <summary>
        /// There are three phases, each with its own retry loop: retarget every project, close the
        /// solution with saving, and quit. If a non-RPC error escapes, closed stays false, so
        /// Dispose will still try to quit.
        /// </summary>
        public void SaveAndClose()
        {
            if (!closed)
            {
                foreach (Project project in solution.Projects)
                {
                    // done is reset for each project, so a busy error on one project retries only
                    // that project's property write.
                    bool done = false;
                    while (!done)
                    {
                        try
                        {
                            project.Properties.Item("TargetFrameworkMoniker").Value = ".NETFramework,Version=v2.0";
                            done = true;
                        }
                        catch (Exception exc)
                        {
                            if (exc is COMException && ((COMException)exc).ErrorCode == -2147417846) // RPC error
                            {
                                // Wait for the RPC server to become available
                                Thread.Sleep(100);
                            }
                            else
                                throw;
                        }
                    }
                }
                bool alldone = false;

                while (!alldone)
                {
                    try
                    {
                        // Passing true saves the solution and its projects before closing; this
                        // must happen before Quit.
                        solution.Close(true);
                        alldone = true;
                    }
                    catch (Exception exc)
                    {
                        if (exc is COMException && ((COMException)exc).ErrorCode == -2147417846) // RPC error
                        {
                            // Wait for the RPC server to become available
                            Thread.Sleep(100);
                        }
                        else
                            throw;
                    }
                }

                alldone = false;

                while (!alldone)
                {
                    try
                    {
                        dte.Quit();
                        alldone = true;
                    }
                    catch (Exception exc)
                    {
                        if (exc is COMException && ((COMException)exc).ErrorCode == -2147417846) // RPC error
                        {
                            // Wait for the RPC server to become available
                            Thread.Sleep(100);
                        }
                        else
                            throw;
                    }
                }
                closed = true;
            }
        }

        /// <summary>
        /// initialCount is recorded only on the first pass (-1 means unset). That way a retry after
        /// a busy error does not add the project twice if AddFromTemplate had already succeeded.
        /// For example, with 2 projects initialCount is 2; the add succeeds, and then reading
        /// Item(3) fails. On the next pass Count is 3, which is not 2, so the add is skipped and
        /// Item(3) is fetched.
        /// </summary>
        private Project addProject(string projectName, string templateName, prjOutputType outputType)
        {
            Project res = null;

            bool done = false;
            int initialCount = -1;

            while (!done)
            {
                try
                {
                    if (initialCount == -1)
                        initialCount = solution.Projects.Count;
                    if (initialCount == solution.Projects.Count)
                    {
                        string projTemplate = solution.GetProjectTemplate(templateName, "CSharp");
                        // The false argument adds the project to the open solution instead of
                        // replacing it.
                        solution.AddFromTemplate(projTemplate, System.IO.Path.Combine(folder, projectName), projectName, false);
                    }
                    // Projects.Item is 1-based, so 1 + initialCount is the newly appended project.
                    res = solution.Projects.Item(1 + initialCount);
                    // The output type is set after creation, which is what turns an Empty Project
                    // into a library or a Windows executable.
                    res.Properties.Item("OutputType").Value = outputType;
                    done = true;
                }
                catch (Exception exc)
                {
                    if (exc is COMException && ((COMException)exc).ErrorCode == -2147417846) // RPC error
                    {
                        // Wait for the RPC server to become available
                        Thread.Sleep(100);
                    }
                    else
                        throw;
                }
            }
            return res;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void  Dispose(bool disposing)
        {
 	        if (disposing)
            {
                // Quits only when SaveAndClose has not completed, without closing or saving the
                // solution first. There is no retry here, and the empty finally lets any exception
                // from Quit propagate.
                if (!this.closed && dte != null)
                {
                    try
                    {
                        dte.Quit();
                    }
                    finally
                    {
                    }
                }
            }
        }
    }
}
