/*
 * Generates typed C# classes for the rule set structure into a unique temporary folder and
 * compiles them in memory. The test fails with the compiler's error list if any error occurs;
 * warnings do not count. The folder is deleted in finally, whether or not the test passes.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using Microsoft.CSharp;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.NodeSetTyper;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetInitializer;
using Xunit;

namespace Ralvivia.Tests
{
	public class TypedNodeGeneratorTests
	{
		[Fact]
		public void GeneratedTypedFilesCompile()
		{
			NodeSet nodeSet = new NodeSet("Shop", ConstraintsMode.Full);
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				new RuleSetStructure(nodeSet, t);
				t.CheckConstraints();
				t.Commit();
			}
			string folder = Path.Combine(Path.GetTempPath(), "Typed" + Guid.NewGuid().ToString("N"));
			try
			{
				new TypedNodeGenerator().Generate(nodeSet, new LocalWriter(nodeSet), "Application", folder, "ShopTyped", true, false, null);
				string[] files = Directory.GetFiles(folder, "*.cs", SearchOption.AllDirectories);
				Assert.NotEmpty(files);
				Assert.Contains(files, f => Path.GetFileName(f) == "Role.cs");

				CompilerParameters parameters = new CompilerParameters { GenerateInMemory = true };
				parameters.ReferencedAssemblies.AddRange(new[] { "System.dll", "System.Core.dll", "System.Xml.dll", "System.Drawing.dll" });
				// References every assembly of the program found next to the tests, so the
				// generated code's uses of the program's types can resolve.
				foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Norrizo.*.dll"))
					parameters.ReferencedAssemblies.Add(dll);
				CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromFile(parameters, files);
				List<string> errors = new List<string>();
				foreach (CompilerError error in results.Errors)
					if (!error.IsWarning) errors.Add(error.ToString());
				Assert.True(errors.Count == 0, string.Join("\n", errors));
			}
			finally
			{
				if (Directory.Exists(folder)) Directory.Delete(folder, true);
			}
		}
	}
}
