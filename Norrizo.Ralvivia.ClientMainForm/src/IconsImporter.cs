/*
 * Imports a list of icon files into the root of a rule set, running the work in the background
 * behind a modal busy dialog. Import builds the dialog with import_DoWork as its work handler and
 * hands it the dialog's own progress reporter, which import_DoWork reads back from e.Argument. For
 * each file the worker checks for cancellation, reports a percentage and a message, then loads the
 * icon, derives a name from the file name and inserts the icon bytes under that name. A file that
 * fails is reported and counted without stopping the loop, and a summary with the success and
 * failure counts is reported at the end.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.TypedRuleSet;
using System.IO;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization;
using System.ComponentModel;
using System.Drawing;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Data;
using System.Text.RegularExpressions;
using Icon = System.Drawing.Icon;

namespace Norrizo.Ralvivia.ClientMainForm
{
	internal class IconsImporter
	{
		private Form ownerForm;
		private TypedRuleSet.TypedRuleSet ruleSet;
		private string[] filenames;

		public IconsImporter(Form ownerForm , TypedRuleSet.TypedRuleSet ruleSet , string[] files)
		{
			this.ownerForm = ownerForm;
			this.ruleSet = ruleSet;
			this.filenames = files;
		}

		private void importIconFromFile(string filename)
		{
			FileInfo fileInfo = new FileInfo(filename);

			Icon icon = new Icon(fileInfo.FullName);

			string name = Path.GetFileNameWithoutExtension(fileInfo.Name);
			// a trailing underscore-and-digits suffix is stripped, e.g. "folder_16" becomes
			// "folder"; the greedy group keeps earlier suffixes, so "a_1_2" becomes "a_1".
			Regex regex = new Regex(@"(.+)_\d+");
			if(regex.IsMatch(name))
			{
				name = regex.Replace(name, "$1");
			}

			byte[] bytes = DrawingTools.IconToByteArray(icon);

			ruleSet.Root.InsertIcon(name, bytes);
		}

		private void import_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				IProgressReporter worker = (IProgressReporter)e.Argument;

				int countOK=0;
				int countKO=0;

				int i=1;
				foreach(string filename in filenames)
				{
					if(worker.CancellationPending)
					{
						// cancelling returns at once, so no summary is reported for the files
						// already handled.
						e.Cancel = true;
						return;
					}

					// i starts at 1 and the division is integer, so three files report 33, 66 and
					// 100; with no files the loop never runs and the summary reports 0 and 0.
					int percent = (i * 100 / filenames.Length);
					string progressMessage=string.Format(
							Ralvivia.Internationalization.Properties.Resources.ArchitectImportIconsProgressMessage,
							i,
							filenames.Length,
							Path.GetFileName(filename)
							);
					worker.ReportProgress(percent, new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Information, progressMessage));

					try
					{
						try
						{
							importIconFromFile(filename);
							countOK++;
						}
						catch(ApplicationErrorException appEx)
						{
							// application errors are reported at Error level, any other exception
							// at CodeError level; both count as failures and the loop carries on.
							worker.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Error, appEx.Message));
							countKO++;
						}
						catch(Exception ex)
						{
							worker.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.CodeError, ex.Message));
							countKO++;
						}
					}
					finally
					{
						i++;
					}
				}

				ProgressionInformationsEventArgs.Level level = ProgressionInformationsEventArgs.Level.Information;
				// the summary is raised to Error level as soon as one file failed.
				if(countKO != 0)
					level = ProgressionInformationsEventArgs.Level.Error;
				worker.ReportProgress(100 ,
					new ProgressionInformationsEventArgs(
						level,
						string.Format( Ralvivia.Internationalization.Properties.Resources.ArchitectImportIconsSummaryMessage, countOK, countKO)));
			}
			catch(Exception ex)
			{
				// only failures outside the per-file handling end up here, such as a failure while
				// reporting progress; they are logged, not rethrown.
				Log.CodeError("Error importing Icons", ex);
			}
		}

		public void Import()
		{
			try
			{
				BackgroundBusyForm backgroundBusyForm = new BackgroundBusyForm(
					ownerForm,
					Ralvivia.Internationalization.Properties.Resources.ArchitectImportIconsTitle,
					ClientMainForm.Properties.Resources.image_field_add_16,
					new DoWorkEventHandler(import_DoWork),
					null,
					null,
					true,
					false,
					true,
					true,
					ConfirmOnExit.Always
					);

				// the dialog's reporter is the work argument, and it is set before ShowDialog so
				// import_DoWork can cast e.Argument to IProgressReporter.
				backgroundBusyForm.BackgroundWorkArgument = backgroundBusyForm.ProgressReporter;
				backgroundBusyForm.ShowDialog(ownerForm);
			}
			catch(Exception ex)
			{
				Log.CodeError(ex);
			}
		}
	}
}
