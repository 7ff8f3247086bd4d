/*
 * Locks a file by keeping it open for writing while other processes may only read it, and writes a
 * companion "<path>.lock" text file naming the Windows user who holds it. The constructor takes
 * the lock, and MoveLock gives it up and takes it on another path. Dispose releases it once.
 * GetLockInformations reads the companion file of any path without needing an instance.
 */
using System;
using System.IO;

namespace Norrizo.Tools.Common
{
	/// <summary>
	/// Gestion du verrouillage pour éviter que deux instances du programme conversionfiles
	/// ne passent sur le même fichier
	/// </summary>
	public class FileLock : IDisposable
	{
		/// <summary>
		/// Set after the first release, so repeated Dispose calls do not close the stream or delete
		/// the companion file again.
		/// </summary>
		private bool disposed = false;

		private FileStream fileStream;
		private string filename;

		/// <summary>
		/// Obtenir le nom du fichier gérant le verrou (sans les infos systèmes)
		/// </summary>
		public string Filename
		{
			get { return this.filename; }
		}

		/// <summary>
		/// Obtenir le flux gérant le verrou du fichier
		/// </summary>
		public FileStream FileStream
		{
			get { return this.fileStream; }
		}

		/// <summary>
		/// Is the locked file a gzip file ?
		/// </summary>
		public bool IsGzipFile
		{
			get
			{
				// Case-insensitive test, so "DATA.GZ" counts as gzip.
				return this.Filename.ToLower().EndsWith(".gz");
			}
		}

		/// <summary>
		/// Construire un nouvel objet gérant le verrou d'un fichier
		/// </summary>
		/// <param name="filePath">Fichier à locker</param>
		public FileLock(string filePath)
		{
			this.acquire(filePath);
		}

		/// <summary>
		/// Déplacer le verrou vers un autre fichier
		/// </summary>
		/// <param name="newFilePath"></param>
		public void MoveLock(string newFilePath)
		{
			// No lock is held between release and acquire, so another process can take either file
			// in that gap. If acquire throws, the old lock is already gone.
			this.release();
			this.acquire(newFilePath);
		}

		/// <summary>
		/// Lire les informations de verrouillage d'un fichier
		/// </summary>
		/// <param name="filename">Nom du fichier verrouillé</param>
		/// <returns></returns>
		public static string GetLockInformations(string filename)
		{
			try
			{
				// Only the first line is returned, which acquire writes as "file '<path>' locked
				// by '<user>'". A missing or empty companion file ends in the catch and yields
				// null after logging.
				string[] content = File.ReadAllLines(filename + ".lock");
				return content[0];
			}
			catch (Exception ex)
			{
				Log.CodeError("Unable to read locking informations file", ex);
				return null;
			}
		}

		/// <summary>
		/// Verrouiller l'accès à un fichier.
		/// </summary>
		/// <param name="filename">Fichier à verrouiller</param>
		private void acquire(string filename)
		{
			// Assigned before the stream opens, so Filename already reports the new path even when
			// opening fails. OpenOrCreate creates an empty file if none exists. FileShare.Read
			// lets others read but makes any later open for writing fail, so a second FileLock on
			// the same path throws an IOException.
			this.filename = filename;

			// On verrouille le fichier via le flux
			this.fileStream = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);

			// Create a file to save locking informations
			try
			{
				// The companion file is only informational: a failure to write it is logged and
				// the lock stays held.
				string[] content = new string[1] { "file '" + filename + "' locked by '" + SystemTools.WindowsUserName + "'" };
				File.WriteAllLines(filename + ".lock", content);
			}
			catch (IOException ex)
			{
				Log.CodeError("Unable to save locking informations file", ex);
			}
		}

		/// <summary>
		/// Relacher le verrou du fichier (le fichier reste en revanche ouvert)
		/// </summary>
		private void release()
		{
			// Fermeture du flux d'accès aux donées = libération du verrou
			this.fileStream.Close();

			try
			{
				// File.Delete does not throw when the companion file is already gone, so only real
				// IO failures are logged here.
				File.Delete(this.filename + ".lock");
			}
			catch (IOException ex)
			{
				Log.CodeError("Unable to delete locking informations file", ex);
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Only the disposing path releases, so the lock stays held until Dispose is
				// called.
				if (!this.disposed)
				{
					this.release();
					this.disposed = true;
				}
			}
		}
	}
}
