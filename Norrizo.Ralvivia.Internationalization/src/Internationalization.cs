using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;

namespace Norrizo.Ralvivia.Internationalization
{
	public class Internationalization {
		private static int warningsCountFrenchValueMissing;
		private static int warningsCountArgsError;
		private static int warningsCountSpellingError;

		[STAThread]
		public static void Main(string[] args) {
			try {
                TextWriter tw = new StreamWriter("../../MessageKeys.cs", false);

				tw.WriteLine("namespace Norrizo.Ralvivia.Internationalization" + Environment.NewLine + "{" + Environment.NewLine);
				tw.WriteLine("	/// Generated " + DateTime.Now + Environment.NewLine);
				tw.WriteLine("	public class MessageKeys" + Environment.NewLine + "	{");

                // Both paths are relative to the working directory. They assume the tool runs from
                // a build output folder two levels below the project.
                IResourceReader rsxr = new ResXResourceReader("../../Properties/Resources.resx");
				Dictionary<string, string> frenchResources = getLanguageResources("fr-FR");
				// The counters are static, so they are reset here before any entry is checked.
				warningsCountFrenchValueMissing = 0;
				warningsCountArgsError = 0;
				warningsCountSpellingError = 0;

				foreach (DictionaryEntry d in rsxr) {
					string key = (string) d.Key;
					if (!(d.Value is string)) {
						continue;
					}
					string defaultValue = formatValueForSummary(d.Value);
					checkArgumentsInDefaultValue(defaultValue, key);
					tw.WriteLine("		/// <summary>");
					tw.WriteLine("		/// (Default) " + defaultValue);
					if (frenchResources.ContainsKey(key)) {
						String translatedValue = formatValueForSummary(frenchResources[key]);
						tw.WriteLine("		/// (fr-FR)   " + translatedValue );
						checkArgumentsInStrings(defaultValue, translatedValue, "french", key);
					} else {
						tw.WriteLine("		/// WARNING! The french value is missing");
						Trace.WriteLine("WARNING! The french value is missing for the key '" + key + "'");
						warningsCountFrenchValueMissing++;
					}
					tw.WriteLine("		/// </summary>");
					// The resource key becomes both the constant name and its value. A key that is
					// not a valid C# identifier makes the generated file fail to compile.
					tw.WriteLine("		public const string " + key + " = \"" + key + "\";");
				}
				// The writer is only closed on success. If an exception escapes earlier, the
				// partly written file may stay open until the process exits.
				rsxr.Close();

				tw.WriteLine("	} /// end of class");
				tw.WriteLine("} /// end of namespace");
				tw.Close();

				// displays the generation status to the user and return number of warnings
				int warningsCount = showWarnings();

				if (warningsCount == 0) {
					MessageBox.Show("MessageKeys Generation ended with no errors", "Generation ok",
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			} catch (UnauthorizedAccessException e) {
				// A read-only MessageKeys.cs raises UnauthorizedAccessException when the writer is
				// opened.
				MessageBox.Show("You have to check out the MessageKeys.cs file", e.Message,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			} catch (IOException e) {
				MessageBox.Show("You have to check out the MessageKeys.cs file", e.Message,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Gets the resources for the given language.
		/// </summary>
		/// <param name="language">The language. (Example: fr-FR)</param>
		/// <returns>A Dictionary of the translations which maps the key of the resource to its value</returns>
		private static Dictionary<string, string> getLanguageResources(string language) {
			Dictionary<string, string> translations = new Dictionary<string, string>();

			string resourcesFile = "../../Properties/" + "Resources." + language + ".resx";
			IResourceReader rsxr = new ResXResourceReader(resourcesFile);
			foreach (DictionaryEntry d in rsxr) {
				// Add throws ArgumentException on a duplicate key. Non-string resources such as
				// images are skipped.
				if (d.Value is string) {
					translations.Add((string)d.Key, (string)d.Value);
				}
			}
			return translations;
		}

		/// <summary>
		/// Format a value string in a way that is appropriated to be written in a summary, replacing
		/// newline, tabulations and wrapping it between '"'
		/// </summary>
		/// <param name="value">The value string.</param>
		/// <returns></returns>
		private static string formatValueForSummary(object value) {
			// Windows line breaks go first; replacing lone "\n" first would leave a stray "\r" in
			// front of each "[newline]". A leftover "\r" or tab is then escaped so the value stays
			// on one generated comment line.
			string inLineTranslation = ((string)value).Replace(Environment.NewLine, "[newline]");
			inLineTranslation = inLineTranslation.Replace("\n", "[newline]");
			inLineTranslation = inLineTranslation.Replace("\t", @"\t");
			inLineTranslation = inLineTranslation.Replace("\r", @"\r");
			return "\"" + inLineTranslation + "\"";
		}

		/// <summary>
		/// Generates a warning if an argument index is missing between the {}.
		/// Example:
		/// value = "% {0} %   % {2}" //Wrong: Missing index '1'
		/// value = "% {1} %   % {0}" //Right: Ordering does not matter
		/// </summary>
		/// <param name="value">The string to check</param>
		/// <param name="key">The key,</param>
		private static void checkArgumentsInDefaultValue(string value, string key) {
			// Only "{" directly followed by digits and then "}" counts as an argument. "{ 0}",
			// "{0,5}" and "{0:N}" reset the scan and are ignored.
			var arguments = new List<int>();
			bool canReadNum = false;
			string number = null;
			foreach (char s in value) {
				if (s == '{') {
					canReadNum = true;
				} else if (s == '}') {
					if (number != null) {
						// Only digits are collected, so Parse gets no sign or letter, but a run of
						// digits too long for an int throws OverflowException, which Main does not
						// catch.
						int num = Int32.Parse(number);
						if (!arguments.Contains(num)) {
							arguments.Add(num);
						}
					}
					number = null;
					canReadNum = false;
				} else if (Char.IsDigit(s) && canReadNum) {
					number += s;
				} else {
					canReadNum = false;
				}
			}
			// With n distinct indices, every index from 0 to n-1 must be present. For example, {0}
			// and {2} give n = 2, so {1} is reported as missing; a duplicated index counts once.
			for (int i = 0; i < arguments.Count; i++) {
				if (!arguments.Contains(i)) {
					Trace.WriteLine(@"WARNING! The argument {" + i + "} is missing in the default value of the key '" + key + "'");
					warningsCountArgsError++;
				}
			}
		}

		/// <summary>
		/// Check if the translated value contains all the arguments contained in the reference default value.
		/// Generate a warning if not.
		/// </summary>
		/// <param name="referenceValue">The reference default value.</param>
		/// <param name="translatedValue">The translated value to check.</param>
		/// <param name="language">The language</param>
		/// <param name="key">The key.</param>
		private static void checkArgumentsInStrings(string referenceValue, string translatedValue, string language, string key) {
			// Counting stops at the first index absent from the default value, so "{0} {2}" only
			// checks {0}. The gap itself is reported by checkArgumentsInDefaultValue.
			for (int i = 0; referenceValue.Contains("{" + i + "}"); ++i) {
				if (!translatedValue.Contains("{" + i + "}")) {
					Trace.WriteLine(@"WARNING! The argument {" + i + "} is missing in the " + language + " translation of the key '" + key + "'");
					warningsCountArgsError++;
				}
			}
			// Same check the other way: a translation must not use an index the default value
			// lacks. It also stops at the first missing index.
			for (int i = 0; translatedValue.Contains("{" + i + "}"); ++i) {
				if (!referenceValue.Contains("{" + i + "}")) {
					Trace.WriteLine(@"WARNING! The argument {" + i + "} found in the " + language + " translation of the key '" + key + "' does not exist in the default value.");
					warningsCountArgsError++;
				}
			}
		}

		/// <summary>
		/// Displays the warnings.
		/// </summary>
		/// <returns></returns>
		private static int showWarnings() {
            String warningsText = "";
            int warningsCount = 0;

            if (warningsCountFrenchValueMissing > 0) {
                warningsText = warningsText + warningsCountFrenchValueMissing + " missing french values."              + Environment.NewLine;
                warningsCount = warningsCount + warningsCountFrenchValueMissing;
            }
            if (warningsCountArgsError > 0) {
                warningsText = warningsText + warningsCountArgsError + " arguments are inconsistent in different versions."	+ Environment.NewLine;
                warningsCount = warningsCount + warningsCountArgsError;
            }
            if (warningsCountSpellingError > 0) {
                warningsText = warningsText + warningsCountSpellingError + " spelling errors detected."	+ Environment.NewLine;
				warningsCount = warningsCount + warningsCountSpellingError;
			}
			if (warningsCount > 0) {
				warningsText = warningsText + Environment.NewLine + "For more details, please check the Output.";
                MessageBox.Show(warningsText, "MessageKeys Generation warnings (" + warningsCount + ")",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return warningsCount;
		} // showWarnings
	} /// end of class
}/// end of namespace
