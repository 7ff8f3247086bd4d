/*
 * Writes generated text, mostly C# source, to one target file at a time through a buffered
 * StreamWriter. Each line gets IndentLevel tab characters in front and loses its trailing
 * whitespace. A writer comes either from the file-name constructor or from the empty constructor
 * followed by BeginWriting, which can be called again to switch files. Because AutoFlush is off,
 * text reaches disk only when EndWriting or Dispose closes the file. All WriteLine overloads
 * funnel into WriteLine(int, string), which can shift the indentation for every following line.
 * The tag helpers build on it, while WriteComment writes its block directly.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Norrizo.Tools.Common
{
	/// <summary>
	/// Classe simplifiant l'écriture de fichiers de type texte.
	/// </summary>
	public class FileWriter : IDisposable
	{
		//--- Constants
		private const int displayWidth = 80;

		/// <summary>
		/// Classe de flux d'écriture dans un fichier texte.
		/// </summary>
		private StreamWriter streamWriter;

		/// <summary>
		/// Nom du fichier cible
		/// </summary>
		private string fileName;

		/// <summary>
		/// Nombre de tabulations situées avent chaque ligne écrite.
		/// </summary>
		public int IndentLevel;

		public string NewLine
		{
			// Reads the underlying writer, so it fails until a file has been opened.
			get { return streamWriter.NewLine; }
		}

		/// <summary>
		/// Nom du fichier cible
		/// </summary>
		public string FileName
		{
			get { return this.fileName; }
		}

		/// <summary>
		/// Obtenir la chaine d'indentation courante
		/// </summary>
		private string indentation
		{
			// Remplir à DROITE la chaine à construire avec des tabulations
			get { return string.Empty.PadRight(IndentLevel, '\t'); }
		}

		protected bool debugMode = false;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="fileName">File name to be opened in writing mode.</param>
		public FileWriter(string fileName)
		{
			this.fileName = fileName;
			streamWriter = File.CreateText(fileName);
			// Output stays in the buffer until Close or Dispose, so nothing is written if the
			// writer is dropped without closing.
			streamWriter.AutoFlush = false;
			IndentLevel = 0;
		}

		/// <summary>
		/// Constructeur vide
		/// </summary>
		public FileWriter()
		{
		}

		/// <summary>
		/// Ecrire un blob sans passer à la ligne ensuite
		/// </summary>
		/// <param name="toWrite"></param>
		public void Write(string toWrite)
		{
			// We trim the trailing white spaces to avoid a line feed at the end of the string to be written
			streamWriter.Write(toWrite.TrimEnd());
		}

		/// <summary>
		/// Ecrire un blob indenté sans passer à la ligne ensuite
		/// </summary>
		/// <param name="toWrite"></param>
		public void WriteWithIndentation(string toWrite)
		{
			// Tabs go only before the text and Write trims the end, so "x  " at IndentLevel 2
			// becomes "\t\tx".
			this.Write(this.indentation + toWrite);
		}

		/// <summary>
		/// Ecrire une ligne dans le flux en cours d'écriture, simple saut de ligne
		/// </summary>
		public void WriteLine()
		{
			streamWriter.WriteLine();
		}

		/// <summary>
		/// Ecrire une ligne dans le flux en cours d'écriture
		/// </summary>
		/// <param name="toWrite">String to be written.</param>
		public void WriteLine(string toWrite)
		{
			// Passing 0 writes at the current level without changing it.
			this.WriteLine(0, toWrite);
		}

		/// <summary>
		/// Ecrire une ligne dans le flux en cours d'écriture, avec formatage del'expression donnée
		/// </summary>
		/// <param name="toWrite"></param>
		/// <param name="args"></param>
		public void WriteLine(string toWrite, params string[] args)
		{
			// The text goes through string.Format, so literal braces in toWrite must be doubled,
			// for example "{{" to get "{".
			this.WriteLine(0, string.Format(toWrite, args));
		}

		/// <summary>
		/// Ecrire une ligne dans le flux d'écriture en cours en prenant en compte le niveau d'indentation du FileWriter
		/// </summary>
		/// <param name="toWrite"></param>
		public void WriteLine(int indent, string toWrite)
		{
			// The change persists: WriteLine(1, "a") at level 0 writes "\ta" and leaves
			// IndentLevel at 1 for later lines, so callers pass a negative value to step back. A
			// level below zero makes the tab padding throw.
			IndentLevel += indent;
			// TrimEnd also turns a blank or whitespace-only toWrite into an empty line, even when
			// indented.
			streamWriter.WriteLine((indentation + toWrite).TrimEnd());
		}

		/// <summary>
		/// Ecrire un commentaire C# lors de la génération
		/// </summary>
		/// <param name="content"></param>
		/// <param name="args"></param>
		public void WriteComment(string content, params string[] args)
		{
			this.WriteComment(string.Format(content, args));
		}

		/// <summary>
		/// Ecrire un commentaire C# lors de la génération
		/// </summary>
		/// <param name="content"></param>
		public void WriteComment(string content)
		{
			// Null, empty or whitespace-only comments write nothing at all.
			if (content != null && content.Trim().Length > 0)
			{
				string indent = this.indentation;
				// Lines inside the block end with Environment.NewLine, while the last line ends
				// with the writer's own NewLine.
				string co = indent + "/// <summary>" + Environment.NewLine;
				co += StringTools.FormatStringForComment(content, indent) + Environment.NewLine;
				co += indent + "/// </summary>";
				streamWriter.WriteLine(co);
			}
		}

		/// <summary>
		/// Ecrire la tag de non visibilité du composant / de la propriété dans le desinger
		/// </summary>
		public void WriteTagNotBrowsable()
		{
			this.WriteLine("[System.ComponentModel.Browsable(false)]");
		}

		/// <summary>
		/// Ecrire la tag de non debuggage dans le désigner
		/// </summary>
		public void WriteTagNotDebuggable()
		{
			this.WriteLine("[System.Diagnostics.DebuggerStepThrough()]");
		}

		///<summary>
		/// Ouvre un nouveau fichier à écrire (ferme qqs éventuel)
		///</summary>
		///<param name="fileName"></param>
		public void BeginWriting(string fileName)
		{
			this.fileName = fileName;

			if (debugMode)
			{
				string trimmedName = fileName;
				// Long names are shortened for the console to the first 6 characters, a "~" and
				// the tail. For a 100-character name, 100 - 80 + 2 = 22 characters are removed
				// after position 6, leaving 6 + 1 + 72 = 79 characters.
				if (fileName.Length > displayWidth && fileName.Length > 10)
				{
					trimmedName = fileName.Substring(0, 6) + "~" + fileName.Substring(6).Remove(0, fileName.Length - displayWidth + 2);
				}
				Console.WriteLine(trimmedName);
			}

			if (streamWriter != null)
			{
				// The previous file is closed, and so flushed, before the new one is created.
				streamWriter.Close();
			}

			streamWriter = File.CreateText(fileName);
			streamWriter.AutoFlush = false;
			// Each new file starts at indentation zero, whatever level the previous file ended
			// with.
			IndentLevel = 0;
		}

		/// <summary>
		/// Ferme le fichier en cours d'écriture
		/// </summary>
		public void EndWriting()
		{
			// The field stays set, so a later BeginWriting or Dispose closes the same writer
			// again.
			streamWriter.Close();
		}

		/// <summary>
		/// Dispose current object
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (streamWriter != null)
				{
					streamWriter.Close();
					streamWriter.Dispose();
					// Cleared so that a second Dispose does nothing.
					streamWriter = null;
				}
			}
		}
	}
}
