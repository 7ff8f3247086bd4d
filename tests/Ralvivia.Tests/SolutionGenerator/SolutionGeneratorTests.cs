/*
 * Generates a solution with two projects into a fresh temporary folder and reads the written files
 * back. The class library gets a System.Data reference and a copy of a source file, and the
 * application references the library. After SaveAndClose, App.sln sits at the folder root and each
 * project sits in a subfolder of its own name.
 */
using System.IO;
using Norrizo.Ralvivia.SolutionGenerator;
using Xunit;

namespace Ralvivia.Tests
{
	public class SolutionGeneratorTests
	{
		[Fact]
		public void GeneratesSolutionWithProjectsReferencesAndFiles()
		{
			string folder = Path.Combine(Path.GetTempPath(), "ralvivia-solution-" + Path.GetRandomFileName());
			string source = Path.Combine(folder, "Typed.cs");
			Directory.CreateDirectory(folder);
			File.WriteAllText(source, "class Typed {}");
			using (SolutionGenerator generator = new SolutionGenerator(folder, "App"))
			{
				var library = generator.AddClassLibraryProject("Lib");
				var program = generator.AddWindowsApplicationProject("Prog");
				generator.AddReference(program, library);
				generator.AddSystemDataReference(library);
				generator.AddFileCopy(library, source);
				Assert.Equal("Prog", generator.GetProjectName(program));
				generator.SaveAndClose();
				// Path is read only after SaveAndClose, and it names the .sln file inside the
				// folder.
				Assert.Equal(Path.Combine(folder, "App.sln"), generator.Path);
			}
			string sln = File.ReadAllText(Path.Combine(folder, "App.sln"));
			Assert.Contains("\"Lib\"", sln);
			Assert.Contains("\"Prog\"", sln);
			string lib = File.ReadAllText(Path.Combine(folder, "Lib", "Lib.csproj"));
			Assert.Contains("<OutputType>Library</OutputType>", lib);
			Assert.Contains("Typed.cs", lib);
			Assert.Contains("System.Data", lib);
			// v2.0 is the framework version expected in the library project.
			Assert.Contains("v2.0", lib);
			Assert.True(File.Exists(Path.Combine(folder, "Lib", "Typed.cs")));
			Assert.Contains("Lib.csproj", File.ReadAllText(Path.Combine(folder, "Prog", "Prog.csproj")));
		}
	}
}
