/*
 * Asks for an output folder and an optional custom namespace, then generates typed classes for the
 * connection's rule set behind a modal busy form. The constructor shows either a remembered custom
 * namespace for the connection or a default built from the service name. The namespace is
 * validated as the user types, and OK is disabled on an invalid identifier. OK saves the settings,
 * hides the dialog, runs generate with a fresh TypedNodeGenerator that typedGeneration_DoWork
 * uses, disposes the generator and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Norrizo.Ralvivia.Communication;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.ClientMainForm.Properties;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.NodeSetTyper;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.ClientControls;
using Settings = Norrizo.Ralvivia.ClientMainForm.Properties.Settings;

namespace Norrizo.Ralvivia.ClientMainForm
{
	public partial class FormTypedGeneration : System.Windows.Forms.Form
	{
		#region Members

		TypedNodeGenerator typedNodeGenerator;
		ActiveConnection connection;

		private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet ruleSet { get { return connection.RuleSet; } }

		private string nameSpace { get { return textBoxNameSpace.Text; } }
		private string folder { get { return textBoxFolder.Text; } }

		/// <summary>
		/// Static, so a custom namespace chosen in one dialog is offered again by later dialogs for
		/// the same connection for as long as the process runs.
		/// </summary>
		static Dictionary<ActiveConnection, string> customNamespaces = new Dictionary<ActiveConnection, string>();

		#endregion

		#region Interface

		public FormTypedGeneration(ActiveConnection connection)
		{
			InitializeComponent();

			this.connection = connection;

			string serviceName = connection.RuleSet.Root.ServiceName;
			if( customNamespaces.ContainsKey( this.connection ) )
			{
				// Checking the box raises checkBoxNamespace_CheckedChanged, which enables the
				// namespace group to match.
				this.checkBoxNamespace.Checked = true;
				this.textBoxNameSpace.Text = customNamespaces[this.connection];
			}
			else
			{
				// Default built from the service name, e.g. service "Sales" gives
				// "Norrizo.Sales.TypedSales".
				this.textBoxNameSpace.Text = "Norrizo." + serviceName + ".Typed" + serviceName;
			}
		}

		#endregion

		#region Events

		private void buttonChooseFolder_Click( object sender, EventArgs e )
		{
			GenerateFolderBrowserDialog.SelectedPath = textBoxFolder.Text;
			if( GenerateFolderBrowserDialog.ShowDialog() == DialogResult.OK )
				textBoxFolder.Text = GenerateFolderBrowserDialog.SelectedPath;
		}

		private void nameSpaceTextBox_TextChanged( object sender, EventArgs e )
		{
			try
			{
				// An empty namespace skips the check and leaves OK enabled. Only an
				// ApplicationException is turned into an error shown on OK.
				if( !string.IsNullOrEmpty( textBoxNameSpace.Text ) )
				{
					StringTools.CheckIsNameSpaceIdentifierCompliant( textBoxNameSpace.Text );
				}
				buttonOK.Enabled = true;
				errorProvider.SetError( buttonOK, null );
			}
			catch( ApplicationException exception )
			{
				errorProvider.SetError( buttonOK, exception.Message );
				buttonOK.Enabled = false;
			}
		}

		#endregion

		#region Divers

		private void buttonOK_Click( object sender, EventArgs e )
		{
			// Persists the folder, which the designer binds to the TypedClassGenerationFolder
			// setting on every property change.
			Settings.Default.Save();

			Hide();
			typedNodeGenerator = new TypedNodeGenerator();
			try
			{
				generate();
			}
			finally
			{
				// The generator is disposed even when generate throws; typedGeneration_DoWork
				// needs it to be set before generate starts the work.
				typedNodeGenerator.Dispose();
			}
			Close();
		}

		private void buttonCancel_Click( object sender, EventArgs e )
		{
			Close();
		}

		private void generate()
		{
			try
			{

				// Ajout d'un namespace perso
				if( checkBoxNamespace.Checked )
				{
					// A namespace is remembered only when the box is checked; unchecking the box
					// leaves any earlier entry in place.
					customNamespaces[connection] = textBoxNameSpace.Text;
				}

				BackgroundBusyForm busy = new BackgroundBusyForm( this, Internationalization.Properties.Resources.ArchitectTypedClassesGenerationTitle, Properties.Resources.industry_16, new System.ComponentModel.DoWorkEventHandler( typedGeneration_DoWork ), null, null, false, true, true, true, ConfirmOnExit.Always );
				// The busy form's progress reporter becomes the work argument, which
				// typedGeneration_DoWork casts back from e.Argument.
				busy.BackgroundWorkArgument = busy.ProgressReporter;
				busy.ShowDialog( this );

				if( busy.RunWorkerCompletedEventArgs.Error != null )
				{
					// An aborted run and any other failure get different messages; a run with no
					// error shows nothing.
					if( busy.RunWorkerCompletedEventArgs.Error is ExtendedBackgroundWorkerThreadAbortedException )
					{
						MessageForm.Show( this, Internationalization.Properties.Resources.TypedClassesGenerationAbortedTitle, Internationalization.Properties.Resources.TypedClassesGenerationAbortedBody, connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}", MessageFormLevel.Error );
					}
					else
					{
						MessageForm.Show( this, Internationalization.Properties.Resources.TypedClassesGenerationFailed, busy.RunWorkerCompletedEventArgs.Error, connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}" );
					}
				}

			}
			catch( Exception exception )
			{
				// Exceptions raised while showing the busy form or the messages are only logged
				// here, not rethrown.
				Log.CodeError( exception );
			}
		}

		private void typedGeneration_DoWork( object sender, DoWorkEventArgs e )
		{
			IProgressReporter progressReporter = (IProgressReporter)e.Argument;

			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			// Output goes into a subfolder named after the service; for example, folder "Gen" with
			// service "Sales" gives "Gen\Sales".
			typedNodeGenerator.Generate( nodeSet, ruleSet.WritableNodeSet.Writer, "Application", System.IO.Path.Combine( folder, connection.ServiceName ), nameSpace, true, false, progressReporter );
		}

		private void checkBoxNamespace_CheckedChanged( object sender, EventArgs e )
		{
			this.groupBoxNamespace.Enabled = this.checkBoxNamespace.Checked;
		}

		#endregion
	}
}
