#region using

using System;
using System.Windows.Forms;
using Norrizo.Tools.Gui;
using System.IO;
using Norrizo.Tools;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

#endregion using

namespace Norrizo.Ralvivia.ClientControls
{

	/// <summary>
	/// Cette classe permet de tester si le répertoire de l'application
	/// contient un ou plusieurs fichiers temporaires de récupération. 
	/// Et si oui, propose, si les conditions sont réunies, de restaurer
	/// l'état de l'application...
	/// </summary>
	/// <remarks>
	/// Les méthodes qui sont appelées à partir d'un autre thread que
	/// les threads de Gui (les threads de calcul par exemple) doivent
	/// exécuter un appel en retour pour que la création de fenêtre
	/// se fasse bien sur le thread Gui.
	/// </remarks>
    public class FileRestoration
    {
        /// <summary>
        /// Matches the signature of both ask methods, so each can re-invoke itself on the GUI
        /// thread through Control.Invoke.
        /// </summary>
        private delegate bool askForFileRestorationInvoker(Form parentForm, string originalFile, string fileToRestore);

        /// <summary>
        /// nom du fichier à restaurer, null si le nom du fichier est à retrouver
        /// </summary>
       	private string fileName;

		/// <summary>
        /// Initialise à partir d'un nom de fichier
        /// </summary>
		private  FileRestoration(string fileName)
        {
            // A null fileName makes getFileToRestore search My Documents instead of using fileName
            // + "~".
            this.fileName = fileName;
        }
        #region static pour usage externe

        /// <summary>
        /// calcule le nom du fichier de restauration qui serait écrit pour nodeSetHandler et serviceName
        /// </summary>
        /// <param name="nodeSetHandler">cela peut être null si il a été chargé à partir du serveur</param>
        /// <param name="serviceName">cela peut être null si le service est unnammed</param>
        /// <returns></returns>
        public static string GetRestorationFileName(NodeSetHandler nodeSetHandler, string serviceName)
        {
            // A null or empty handler gets a name in My Documents. For example, serviceName
            // "Sales" gives "<Personal>\Sales.xml.gz~", and a null or empty name gives
            // "UnnamedService.xml.gz~".
            if (nodeSetHandler == null || nodeSetHandler.IsEmpty)
            {
                string resu = "";
                string MyDocumentsF = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString();
                if (!String.IsNullOrEmpty(serviceName))
                {
                    resu = Path.Combine(MyDocumentsF, serviceName + ".xml.gz~");
                }
                else
                {
                    resu = Path.Combine(MyDocumentsF, "UnnamedService.xml.gz~");
                }
                return resu;
            }
            else
            {
                // Same "~" suffix that getFileToRestore appends. URI "C:\data\base.xml.gz" gives
                // "C:\data\base.xml.gz~".
                return nodeSetHandler.URI + "~";
            }
        }

        /// <summary>
        /// Permet de tester si un fichier doit être restauré, c'est à dire
        /// s'il a été écrit plus tard que celui fourni à la création de l'instance.
        /// Retourne le nom du fichier à restaurer, ou fileName si 
        /// aucun n'existe ou ne satisfait la condition
        /// </summary>
        /// <remarks>
        /// L'opération est déconseillée, car elle peut induire l'utilisateur
        /// en erreur, dans la mesure où l'utilisateur peut ne pas voir la mise à 
        /// jour de la base, et penser qu'elle n'est pas sauvegardée. Ensuite, il
        /// peut y avoir des temps de réponses longs lorsque le fichier de récupération
        /// est très gros.
        /// </remarks>
        public static string LookForYoungerRecoveryFile(System.Windows.Forms.Form parentForm, string fileName)
        {
            FileRestoration restore = new FileRestoration(fileName);
            
            // true: a recovery file counts only if it was written after fileName.
            string fileToRestore = restore.getFileToRestore(true);
            if (restore.askForYoungerFileRestoration(parentForm, fileName, fileToRestore))
            {
                return fileToRestore;
            }
            else
            {
                // On refusal, or when there is no younger file, the recovery file gets the
                // original's write time. Equal times pass neither the younger nor the older test,
                // so later searches ignore it.
                CleanRestoreFile(fileName);
                return fileName;
            }
        }

        /// <summary>
        /// Retourne le nom du fichier à restaurer, ou null si 
        /// aucun n'existe ou si ce fichier n'est pas restauré
        /// </summary>
        public static string LookForRecoveryFile(System.Windows.Forms.Form parentForm, string fileName)
        {
            FileRestoration restore = new FileRestoration(fileName);
            // false: a recovery file counts only if it is older than fileName.
            string fileToRestore = restore.getFileToRestore(false);
            if (restore.askForOlderFileRestoration(parentForm, fileName, fileToRestore))
            {
                return fileToRestore;
            }
            else
            {
                // Returns null, not fileName, when nothing is restored; the younger variant
                // returns fileName instead.
                return null;
            }
        }

        /// <summary>
        /// supprime le fichier de restauration d'un service
        /// </summary>
        /// <param name="fileName"> cela peut être null pour un service unnammed</param>
        /// <returns>true si ok</returns>
        public static bool CleanRestoreFile(string fileName)
        {
            FileRestoration restore = new FileRestoration(fileName);
            // Only a younger recovery file is disabled. With no file, or an older one, this
            // returns false and nothing is touched.
            string fileToRestore = restore.getFileToRestore(true);
            if (fileToRestore != null)
            {
                return disableRecoveryFile(fileName, fileToRestore);
            }
            return false;
        }

        #endregion static

        /// <summary>
        /// Ce sont les calculs intermédiaires, et différents suivant ce que l'on
        /// cherche
        /// </summary>
        private string getFileToRestore(bool onlyYoungerFiles)
        {
            // algo:
            // si le fichier d'origine n'est pas fournit, Alors on recherche
            // l'unique fichier *.xml.gz~ dans MesDocuments (ou null dans tous les autres cas)
            // sinon
            //     si le fichier de récupération existe
            //         SI (on cherche des restauration) OU (la date du fichier est plus recente)
            //            alors on retourne le fichier de recup
            //        Sinon on retourne null
            // 
            if (fileName == null)
            {
                // seulement les fichiers *.xml.gz~ du répertoire "Mes documents"
                string MyDocumentsF = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString();
                // With no fileName, any single *.xml.gz~ file in My Documents is taken, whatever
                // service wrote it.
                string[] y = Directory.GetFiles(MyDocumentsF, "*.xml.gz~");
                // Zero or several candidates both give null; no choice is made among several.
                if (y.Length == 1)
                {
                    return y[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                string recoveryFileName = fileName + "~";
                // A missing recovery file gives null.
                if (File.Exists(recoveryFileName))
                {
                    // Equal write times match neither branch and give null.
                    if (onlyYoungerFiles && File.GetLastWriteTime(fileName) < File.GetLastWriteTime(recoveryFileName))
                    {
                        return recoveryFileName;
                    }
                    else if (!onlyYoungerFiles && File.GetLastWriteTime(fileName) > File.GetLastWriteTime(recoveryFileName))
                    {
                        return recoveryFileName;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Demande l'autorisation de la restauration de la base fileToRestore vers originalFile
        /// </summary>
        private bool askForYoungerFileRestoration(System.Windows.Forms.Form parentForm, string originalFile, string fileToRestore)
        {
            // Off the GUI thread, the call is marshalled to parentForm's thread and blocks until
            // the user answers. A null parentForm shows the dialog on the calling thread.
            if (parentForm != null && parentForm.InvokeRequired)
            {
                return (bool)parentForm.Invoke(new askForFileRestorationInvoker(askForYoungerFileRestoration), new object[]{parentForm, originalFile, fileToRestore});
            }
            else
            {
                // Nothing to restore means no dialog and a false answer.
                if (fileToRestore == null)
                {
                    return false;
                }
                else
                {
                    // This dialog lists the recovery file first and the original second; the
                    // older-file dialog uses the reverse order.
                    string message = string.Format(Resources.RestoreFileMessage1, Path.GetDirectoryName(originalFile));
                    message += Environment.NewLine + "  " + getFileDescription(fileToRestore);
                    message += Environment.NewLine + Environment.NewLine;

                    message += Resources.RestoreFileMessage2;
                    message += Environment.NewLine + "  " + getFileDescription(originalFile);
                    message += Environment.NewLine + Environment.NewLine;

                    string title = string.Format(Resources.RestoreFileTitle, Path.GetFileName(fileToRestore));

                    MessageFormDialogResult res = MessageForm.Show(parentForm, title, message, Resources.RestoreFileQuestion, MessageFormLevel.Question, MessageFormButtons.YesNo);

                    // Any answer other than Yes, including closing the dialog, counts as a
                    // refusal.
                    return res == MessageFormDialogResult.Yes;  
                }
            }
        }

        /// <summary>
        /// Demande l'autorisation de la restauration de la base fileToRestore vers originalFile
        /// </summary>
        private bool askForOlderFileRestoration(System.Windows.Forms.Form parentForm, string originalFile, string fileToRestore)
        {
            if (parentForm != null && parentForm.InvokeRequired)
            {
                return (bool)parentForm.Invoke(new askForFileRestorationInvoker(askForOlderFileRestoration), new object[] { parentForm, originalFile, fileToRestore });
            }
            else
            {
                if (fileToRestore == null)
                {
                    return false;
                }
                else
                {
                    // The original file is listed first here, the recovery file second.
                    string message = string.Format(Resources.RecoveryFileMessage1, Path.GetDirectoryName(originalFile));
                    message += Environment.NewLine + "  " + getFileDescription(originalFile);
                    message += Environment.NewLine + Environment.NewLine;

                    message += Resources.RecoveryFileMessage2;
                    message += Environment.NewLine + "  " + getFileDescription(fileToRestore);
                    message += Environment.NewLine + Environment.NewLine;

                    string title = string.Format(Resources.RestoreFileTitle, Path.GetFileName(fileToRestore));

                    MessageFormDialogResult res = MessageForm.Show(parentForm, title, message, Resources.RecoveryFileQuestion, MessageFormLevel.Question, MessageFormButtons.YesNo);

                    return res == MessageFormDialogResult.Yes;
                }
            }
        }

        /// <summary>
        /// retourne une description de path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static string getFileDescription(string path)
        {
            // A null path gives an empty description.
            if (path == null)
            {
                return "";
            }
            else
            {
                // Padding to 50 characters lines up the times. "base.xml.gz~" becomes
                // "...\base.xml.gz~" (16 characters), then 34 spaces, then the write time.
                string originalFileDescription = "...\\" + Path.GetFileName(path);
                originalFileDescription = originalFileDescription.PadRight(50, ' ')
                    + File.GetLastWriteTime(path);
                return originalFileDescription;
            }
        }

        /// <summary>
        /// désactive le fichier de récupération en lui donnant la date du fichier d'origine
        /// </summary>
        /// <param name="originalFile"></param>
        /// <param name="recoveryFile"></param>
        /// <returns>true si ok</returns>
        private static bool disableRecoveryFile(string originalFile, string recoveryFile)
        {
            try
            {
                FileInfo originalFileInfo = new FileInfo(recoveryFile);
                // Cleared first so the write time can be changed; the file is made read-only again
                // below.
                originalFileInfo.IsReadOnly = false;
                if (File.Exists(originalFile))
                {
                    // If the original is missing, the time is left unchanged but the file is still
                    // set read-only.
                    originalFileInfo.LastWriteTime = new FileInfo(originalFile).LastWriteTime;
                }
                originalFileInfo.IsReadOnly = true;
                return true;
            }
            catch (Exception ex)
            {
                // Any I/O failure is logged and reported as false.
                Log.CodeError(ex);
            }
            return false;
        }
    }
}
