// Stand-in for Visual Studio automation (EnvDTE, EnvDTE80, EnvDTE100, VSLangProj). Visual Studio is a host
// program that can't run here: this keeps the solution in memory and, on Close(true), writes a plain .sln
// and one .csproj a project, so that the SolutionGenerator's calls run. Only the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using EnvDTE100;
using VSLangProj;

namespace EnvDTE
{
	/// <summary>
	/// Keeps the solution's projects, files, properties and references in memory and writes them
	/// out as a .sln with one .csproj per project, but only when the solution is closed with
	/// saving.
	/// </summary>
	public interface DTE
	{
		Solution Solution { get; }
		void Quit();
	}

	public interface Solution
	{
		Projects Projects { get; }
		void Close(bool SaveFirst);
	}

	/// <summary>The automation object created for the ProgId "VisualStudio.DTE".</summary>
	[ProgId("VisualStudio.DTE")]
	public class DTEClass : DTE
	{
		private readonly SolutionClass solution = new SolutionClass();
		public Solution Solution { get { return solution; } }
		/// <summary>
		/// This does nothing here, whereas in Visual Studio Quit shuts down the IDE instance.
		/// </summary>
		public void Quit() { }
	}

	public class Property
	{
		public object Value { get; set; }
	}

	public class Properties
	{
		private readonly Dictionary<string, Property> items = new Dictionary<string, Property>();
		public Property Item(object index)
		{
			Property p;
			// An unknown name gives a new empty property here, where Visual Studio throws.
			if (!items.TryGetValue((string)index, out p))
				items[(string)index] = p = new Property();
			return p;
		}
	}

	public class ProjectItem
	{
		public string FileName;
	}

	public class ProjectItems
	{
		internal readonly List<string> Files = new List<string>();
		internal string Folder;

		/// <summary>Copies the file into the project folder under the given name.</summary>
		public ProjectItem AddFromTemplate(string FileName, string Name)
		{
			Directory.CreateDirectory(Folder);
			File.Copy(FileName, Path.Combine(Folder, Name), true);
			Files.Add(Name);
			return new ProjectItem { FileName = Name };
		}

		/// <summary>Adds the file where it is.</summary>
		public ProjectItem AddFromFile(string FileName)
		{
			Files.Add(FileName);
			return new ProjectItem { FileName = FileName };
		}
	}

	public class Project
	{
		public string Name { get; internal set; }
		public string FileName { get; internal set; }
		public ProjectItems ProjectItems { get; } = new ProjectItems();
		public Properties Properties { get; } = new Properties();
		public object Object { get; }

		internal Project(string name, string folder)
		{
			Name = name;
			ProjectItems.Folder = folder;
			FileName = Path.Combine(folder, name + ".csproj");
			Object = new VSProject();
		}

		internal void Save()
		{
			StringBuilder xml = new StringBuilder("<Project ToolsVersion=\"4.0\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">\n");
			object outputType = Properties.Item("OutputType").Value;
			xml.AppendFormat("  <PropertyGroup>\n    <AssemblyName>{0}</AssemblyName>\n    <OutputType>{1}</OutputType>\n", Name,
				outputType is prjOutputType && (prjOutputType)outputType == prjOutputType.prjOutputTypeLibrary ? "Library" : outputType is prjOutputType && (prjOutputType)outputType == prjOutputType.prjOutputTypeExe ? "Exe" : "WinExe");
			string framework = Properties.Item("TargetFrameworkMoniker").Value as string;
			if (framework != null)
				xml.AppendFormat("    <TargetFrameworkVersion>{0}</TargetFrameworkVersion>\n", framework.Substring(framework.LastIndexOf('v')));
			xml.Append("  </PropertyGroup>\n  <ItemGroup>\n");
			foreach (string file in ProjectItems.Files)
				xml.AppendFormat("    <Compile Include=\"{0}\" />\n", file);
			References references = ((VSProject)Object).References;
			foreach (string reference in references.Assemblies)
				xml.AppendFormat("    <Reference Include=\"{0}\" />\n", reference);
			foreach (Project reference in references.Projects)
				xml.AppendFormat("    <ProjectReference Include=\"..\\{0}\\{0}.csproj\" />\n", reference.Name);
			xml.Append("  </ItemGroup>\n  <Import Project=\"$(MSBuildToolsPath)\\Microsoft.CSharp.targets\" />\n</Project>\n");
			Directory.CreateDirectory(ProjectItems.Folder);
			File.WriteAllText(FileName, xml.ToString());
		}
	}

	public class Projects : IEnumerable
	{
		internal readonly List<Project> List = new List<Project>();
		public int Count { get { return List.Count; } }
		/// <summary>1-based, as in the automation model.</summary>
		public Project Item(object index) { return List[(int)index - 1]; }
		public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
	}

	internal class SolutionClass : Solution4
	{
		private readonly Projects projects = new Projects();
		private string fileName;

		public Projects Projects { get { return projects; } }

		public void Create(string Destination, string Name)
		{
			fileName = Path.Combine(Destination, Name + ".sln");
		}

		public string GetProjectTemplate(string TemplateName, string Language)
		{
			// This returns a made-up path rather than the template file that Visual Studio would
			// locate.
			return Language + "\\" + TemplateName;
		}

		public Project AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive)
		{
			// The template file and Exclusive are ignored here, while Visual Studio builds the
			// project from the template.
			Project project = new Project(ProjectName, Destination);
			projects.List.Add(project);
			return project;
		}

		public void Close(bool SaveFirst)
		{
			// Unlike Visual Studio, closing without saving leaves the projects in memory.
			if (!SaveFirst)
				return;
			StringBuilder sln = new StringBuilder("Microsoft Visual Studio Solution File, Format Version 11.00\n");
			foreach (Project project in projects.List)
			{
				project.Save();
				sln.AppendFormat("Project(\"{{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}}\") = \"{0}\", \"{0}\\{0}.csproj\", \"{{{1}}}\"\nEndProject\n",
					project.Name, Guid.NewGuid().ToString().ToUpper());
			}
			Directory.CreateDirectory(Path.GetDirectoryName(fileName));
			File.WriteAllText(fileName, sln.ToString());
		}
	}
}

namespace EnvDTE80
{
	public interface Solution2 : EnvDTE.Solution
	{
		void Create(string Destination, string Name);
		string GetProjectTemplate(string TemplateName, string Language);
		EnvDTE.Project AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive);
	}
}

namespace EnvDTE100
{
	public interface Solution4 : EnvDTE80.Solution2
	{
	}
}

namespace VSLangProj
{
	public enum prjOutputType
	{
		prjOutputTypeWinExe = 0,
		prjOutputTypeExe = 1,
		prjOutputTypeLibrary = 2
	}

	public class References
	{
		internal readonly List<string> Assemblies = new List<string>();
		internal readonly List<EnvDTE.Project> Projects = new List<EnvDTE.Project>();
		public void Add(string bstrPath) { Assemblies.Add(bstrPath); }
		public void AddProject(EnvDTE.Project pProject) { Projects.Add(pProject); }
	}

	public class VSProject
	{
		public References References { get; } = new References();
	}
}
