/*
 * Lets the user choose, for each node the printing manager offers, which templates to generate,
 * then writes the documents to a chosen folder in a chosen format. The constructor builds a grid
 * with a label column and one checkbox column per template. Each column's Tag holds its Printing
 * and each row's Tag holds its Node. Pressing Print checks the folder, then print runs printDoWork
 * inside a modal busy form. printDoWork turns the ticked cells into a node-to-templates map,
 * counts the documents and calls the manager's Print, whose FileGenerated event drives progress
 * through fields shared with the handler. The output folder and format are restored from
 * application settings and saved back to them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.ClientMainForm
{
	/// <summary>
	/// Dialog for generating several documents at once. The transaction passed to the constructor
	/// is used only while the grid is built; printing opens its own transaction.
	/// </summary>
	public class MultiPrintingForm : Form
	{
		/// <summary>
		/// Supplies the nodes, templates and labels, and generates the files; its FileGenerated
		/// event is handled by this form.
		/// </summary>
		private PrintingManager printingManager;

		/// <summary>
		/// Assigned in print before the dialog is shown, and read by printingManager_FileGenerated
		/// to report progress.
		/// </summary>
		private BackgroundBusyForm busyForm;
		/// <summary>
		/// Set by printDoWork before Print runs and used as the divisor for the progress
		/// percentage.
		/// </summary>
		private Int32 numberOfDocumentsToGenerate;
		/// <summary>
		/// Advanced by printingManager_FileGenerated after each report; reset to 1 at the start of
		/// every run.
		/// </summary>
		private Int32 currentDocumentNumber;

		public MultiPrintingForm(PrintingManager printingManager, BaseTransaction transaction)
		{
			InitializeComponent();

			this.printingManager = printingManager;
			// Needs the controls created by InitializeComponent, because it fills the folder text
			// box and the format combo box.
			this.loadSettings();
			this.StartPosition = FormStartPosition.CenterParent;

			// The handler reports through busyForm, so it relies on print having created that form
			// before generation starts.
			this.printingManager.FileGenerated += new DocumentGeneratedEventHandler(printingManager_FileGenerated);

			DataGridViewTextBoxColumn namecolumn = new DataGridViewTextBoxColumn();
			namecolumn.Name = "NodeLabel";
			namecolumn.HeaderText = Resources.PrintingNodeLabelColumnHeader;
			namecolumn.ReadOnly = true;
			dataGridViewTemplates.Columns.Add(namecolumn);

			// The order of this list fixes the order of the template columns, starting at index 1.
			List<Printing> printings =this.printingManager.GetAllPrintings(transaction);
			// The dialog cannot be built without templates, so the caller must handle this
			// exception.
			if (printings.Count == 0)
			{
				throw new ApplicationErrorException(Resources.PrintingNoTemplatesAvailableMessage);
			}
			foreach (Printing printing in printings)
			{
				DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
				column.Name = printing.Name;
				column.Tag = printing;
				column.HeaderText = printing.Name;
				column.ThreeState = false;
				dataGridViewTemplates.Columns.Add(column);
			}

			Text = String.Format(Resources.PrintingPrintTitle, this.printingManager.NodesToPrintLabel(transaction));

			// Rows start empty and one is added per node, so i is always the index of the row just
			// added.
			int i= 0;
			foreach (Node node in this.printingManager.NodesToPrint)
			{
				DataGridViewRow row = new DataGridViewRow();
				this.dataGridViewTemplates.Rows.Add(row);
				this.dataGridViewTemplates.Rows[i].Tag = node;
				this.dataGridViewTemplates.Rows[i].Cells[namecolumn.Name].Value = this.printingManager.NodeToPrintLabel(node, transaction);
				List<Printing> availablePrintings = printingManager.GetPrintings(node, transaction);
				Boolean hasAlreadyBeenChecked = false;
				// Column 0 is the read-only label column, so template columns start at index 1.
				// Each template column's Tag holds its Printing.
				for (int j = 1; j < dataGridViewTemplates.Columns.Count; j++)
				{
					// List.Contains compares with Printing's Equals, so both manager calls must
					// yield matching objects for the same template.
					if (availablePrintings.Contains((Printing)dataGridViewTemplates.Columns[j].Tag))
					{
						dataGridViewTemplates.Rows[i].Cells[dataGridViewTemplates.Columns[j].Name].ReadOnly = false;
						// Only the first template available for a node starts ticked. Templates
						// the node does not offer are made read-only so they cannot be ticked.
						if (!hasAlreadyBeenChecked)
						{
							((DataGridViewCheckBoxCell)dataGridViewTemplates.Rows[i].Cells[dataGridViewTemplates.Columns[j].Name]).Value = true;
							hasAlreadyBeenChecked = true;
						}
					}
					else
					{
						dataGridViewTemplates.Rows[i].Cells[dataGridViewTemplates.Columns[j].Name].ReadOnly = true;
					}
				}
				i++;
			}
		}

		private void print()
		{
			PrintOutputFormat outputFormat = this.getOutputFormat();
			// outputFormat reaches printDoWork as e.Argument.
			this.busyForm = new BackgroundBusyForm(this, Resources.PrintingGeneratingDocumentsTitle, Properties.Resources.Print, printDoWork, outputFormat, null, false);
			// The completion result is read only after the modal busy form returns.
			this.busyForm.ShowDialog(this);
			if (this.busyForm.RunWorkerCompletedEventArgs.Error != null)
			{
				Exception e = busyForm.RunWorkerCompletedEventArgs.Error;
				// COM failures get a message with a Word-specific suggestion. Other errors are
				// shown unchanged.
				if (e is COMException)
				{
					ApplicationErrorException ex = new ApplicationErrorException("PrintingGeneratingDocumentWordException", e);
					ex.AddSuggestion("PrintingGeneratingDocumentWordSuggestion");
					SimpleMessageForm.Show(this, ex);
				}
				else
				{
					SimpleMessageForm.Show(this, e);
				}
			}
			else
			{
				// printDoWork stores its list of created file paths here as e.Result.
				List<String> createdFilePaths = (List<String>)this.busyForm.RunWorkerCompletedEventArgs.Result;
				// The success message only appears when at least one file was created.
				if (createdFilePaths != null && createdFilePaths.Count > 0)
				{
				    showMessage(createdFilePaths);
				}
			}
		}

		private void printDoWork(object sender, DoWorkEventArgs e)
		{
			List<String> createdFilePaths = new List<String>();
			PrintOutputFormat outputFormat = (PrintOutputFormat)e.Argument;

			// Numbering starts at 1 so the first report already shows progress and the last one
			// reaches exactly 100.
			currentDocumentNumber = 1;
			numberOfDocumentsToGenerate = 0;

			Dictionary<Node, List<Printing>> printings = new Dictionary<Node,List<Printing>>();

			foreach (DataGridViewRow row in dataGridViewTemplates.Rows)
			{
				Node node = (Node)row.Tag;
				List<Printing> printingList = new List<Printing>();
				// Same layout as in the constructor: index 0 is the label, and every other
				// column's Tag is the Printing.
				for (int i = 1; i < dataGridViewTemplates.Columns.Count; i++)
				{
					// Reads each template column of the row by index, matching the column order
					// built in the constructor.
					Boolean? check = (Boolean?)((DataGridViewCheckBoxCell) row.Cells[i]).Value;
					Printing printing = (Printing)dataGridViewTemplates.Columns[i].Tag;
					// A checkbox cell that was never set has a null value and counts as unticked.
					if (check != null && (Boolean)check)
					{
						printingList.Add(printing);

					}
				}
				// Nodes with no ticked template are left out of the request. A node appearing in
				// two rows would make Add throw, because keys must be unique.
				if (printingList.Count > 0)
				{
					// Example: node A ticked for two templates and node B for one gives a map of
					// two entries and a total of 3.
					printings.Add(node, printingList);
					numberOfDocumentsToGenerate += printingList.Count;
				}
			}
			// The transaction only lives for the duration of Print.
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.printingManager.RsKind.TypedRuleSet.WritableNodeSet.NodeSet))
			{
				// The folder is read from the text box at run time, after buttonPrint_Click has
				// checked that it exists.
				createdFilePaths = this.printingManager.Print(this.textBoxOutputFolder.Text, printings, outputFormat, transaction);
			}
			e.Result = createdFilePaths;
		}

		void printingManager_FileGenerated(string fileName)
        {
			// Called once per generated file while Print runs. The percentage uses integer maths
			// on the total counted beforehand: with 3 documents the reports are 33, 66 and 100.
			this.busyForm.ProgressReporter.ReportProgress(this.currentDocumentNumber*100/this.numberOfDocumentsToGenerate, new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Information, String.Format(Resources.TypedClassesGenerationFileAdded, fileName)));
            // Counting after the report makes the first file report at 1 of the total.
            this.currentDocumentNumber++;
        }

		/// <summary>
		/// Lists each created file by name, linked to its full path, one per line, below the
		/// success text and a blank line.
		/// </summary>
		private void showMessage(List<String> createdFilePaths)
		{
			String fileNames = "";
			foreach (String path in createdFilePaths)
			{
				String fileName = Path.GetFileName(path);
			    fileNames += Log.MakeLink(fileName, path) + Environment.NewLine;
			}
			MessageForm.Show(this, Resources.PrintingCreatingDocumentsSuccessfulTitle, Resources.PrintingCreatingDocumentsSuccessfulMessage + Environment.NewLine + Environment.NewLine + fileNames, MessageFormLevel.Information);
		}

		/// <summary>
		/// The index order must match the combo box items and the mapping in loadSettings. Having
		/// no selection (index -1) throws.
		/// </summary>
		private PrintOutputFormat getOutputFormat()
		{
			// Used by both print and saveSettings, so the combo box needs a valid selection before
			// either runs.
			if (comboBoxOutputExtensions.SelectedIndex == 0)
			{
				return PrintOutputFormat.PDF;
			}
			else if (comboBoxOutputExtensions.SelectedIndex == 1)
			{
				return PrintOutputFormat.DOC;
			}
			else if (comboBoxOutputExtensions.SelectedIndex == 2)
			{
				return PrintOutputFormat.HTML;
			}
			else if (comboBoxOutputExtensions.SelectedIndex == 3)
			{
				return PrintOutputFormat.RTF;
			}
			else
			{
				throw new ArgumentException("Unhandled type of output");
			}
		}

		/// <summary>
		/// Runs from the constructor, so the dialog opens with the last saved folder and format.
		/// </summary>
		private void loadSettings()
		{
			// With no saved folder, the user's Personal folder is the default.
			if (string.IsNullOrEmpty(Properties.Settings.Default.PrintingOutputDirectory))
			{
				textBoxOutputFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}
			else
			{
				textBoxOutputFolder.Text = Properties.Settings.Default.PrintingOutputDirectory;
			}
			// A missing or unknown stored format makes Enum.Parse throw, and the selection then
			// falls back to PDF.
			try
			{
				// The indices here mirror getOutputFormat. A parsed value that matches no case
				// leaves the selection as it was.
				switch ((PrintOutputFormat)Enum.Parse(typeof(PrintOutputFormat), Properties.Settings.Default.PrintOutputFormat))
				{
					case PrintOutputFormat.PDF:
						comboBoxOutputExtensions.SelectedIndex = 0;
						break;
					case PrintOutputFormat.DOC:
						comboBoxOutputExtensions.SelectedIndex = 1;
						break;
					case PrintOutputFormat.HTML:
						comboBoxOutputExtensions.SelectedIndex = 2;
						break;
					case PrintOutputFormat.RTF:
						comboBoxOutputExtensions.SelectedIndex = 3;
						break;
				}
			}
			catch (Exception)
			{
				comboBoxOutputExtensions.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Called only after a print, so cancelling keeps the previous settings.
		/// </summary>
		private void saveSettings()
		{
			// The folder is saved exactly as typed.
			Properties.Settings.Default.PrintingOutputDirectory = textBoxOutputFolder.Text;
			// The format is stored by enum name, which loadSettings later parses back with
			// Enum.Parse.
			Properties.Settings.Default.PrintOutputFormat = this.getOutputFormat().ToString();
			Properties.Settings.Default.Save();
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			try
			{
				// The folder is checked before any work starts, and the dialog stays open so the
				// user can fix it.
				if (!Directory.Exists(textBoxOutputFolder.Text))
				{
					SimpleMessageForm.Show(this, Resources.PrintingPrintOutputFolderDoesNotExistTitle, Resources.PrintingPrintOutputFolderDoesNotExistMessage, MessageFormLevel.Warning);
				}
				else
				{
					// print reports its own generation errors, so settings are still saved and the
					// dialog closes after a failed run.
					this.print();
					this.saveSettings();
					this.Close();
				}
			}
			catch (Exception exception)
			{
				// Errors thrown outside print's own handling are shown and logged, and the dialog
				// stays open.
				SimpleMessageForm.Show(this, exception);
				Log.CodeError(exception.ToString());
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void buttonChooseOutputFolder_Click(object sender, EventArgs e)
		{
			// Starts browsing at the current folder; the text box changes only when the user
			// confirms with OK.
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.SelectedPath = textBoxOutputFolder.Text;
			DialogResult dialogResult = folderBrowserDialog.ShowDialog(this);

			if(dialogResult == DialogResult.OK)
			{
				this.textBoxOutputFolder.Text = folderBrowserDialog.SelectedPath;
			}
		}

    #region "Windows Form Designer generated code "

		/// <summary>
		/// Builds and localizes the controls. The four combo box items are added in the order that
		/// getOutputFormat and loadSettings map by index.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiPrintingForm));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.textBoxInformations = new System.Windows.Forms.TextBox();
			this.labelInformationsIcon = new System.Windows.Forms.Label();
			this.labelOutputFolder = new System.Windows.Forms.Label();
			this.labelOutputExtension = new System.Windows.Forms.Label();
			this.textBoxOutputFolder = new System.Windows.Forms.TextBox();
			this.buttonChooseOutputFolder = new System.Windows.Forms.Button();
			this.comboBoxOutputExtensions = new System.Windows.Forms.ComboBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.dataGridViewTemplates = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewTemplates)).BeginInit();
			this.SuspendLayout();
			// 
			// textBoxInformations
			// 
			resources.ApplyResources(this.textBoxInformations, "textBoxInformations");
			this.textBoxInformations.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxInformations.Name = "textBoxInformations";
			this.textBoxInformations.ReadOnly = true;
			this.textBoxInformations.TabStop = false;
			// 
			// labelInformationsIcon
			// 
			this.labelInformationsIcon.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Info;
			resources.ApplyResources(this.labelInformationsIcon, "labelInformationsIcon");
			this.labelInformationsIcon.Name = "labelInformationsIcon";
			// 
			// labelOutputFolder
			// 
			resources.ApplyResources(this.labelOutputFolder, "labelOutputFolder");
			this.labelOutputFolder.Name = "labelOutputFolder";
			// 
			// labelOutputExtension
			// 
			resources.ApplyResources(this.labelOutputExtension, "labelOutputExtension");
			this.labelOutputExtension.Name = "labelOutputExtension";
			// 
			// textBoxOutputFolder
			// 
			resources.ApplyResources(this.textBoxOutputFolder, "textBoxOutputFolder");
			this.textBoxOutputFolder.Name = "textBoxOutputFolder";
			// 
			// buttonChooseOutputFolder
			// 
			resources.ApplyResources(this.buttonChooseOutputFolder, "buttonChooseOutputFolder");
			this.buttonChooseOutputFolder.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Folder;
			this.buttonChooseOutputFolder.Name = "buttonChooseOutputFolder";
			this.buttonChooseOutputFolder.UseVisualStyleBackColor = true;
			this.buttonChooseOutputFolder.Click += new System.EventHandler(this.buttonChooseOutputFolder_Click);
			// 
			// comboBoxOutputExtensions
			// 
			resources.ApplyResources(this.comboBoxOutputExtensions, "comboBoxOutputExtensions");
			this.comboBoxOutputExtensions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOutputExtensions.FormattingEnabled = true;
			this.comboBoxOutputExtensions.Items.AddRange(new object[] {
            resources.GetString("comboBoxOutputExtensions.Items"),
            resources.GetString("comboBoxOutputExtensions.Items1"),
            resources.GetString("comboBoxOutputExtensions.Items2"),
            resources.GetString("comboBoxOutputExtensions.Items3")});
			this.comboBoxOutputExtensions.Name = "comboBoxOutputExtensions";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Exit;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonPrint
			// 
			resources.ApplyResources(this.buttonPrint, "buttonPrint");
			this.buttonPrint.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonPrint.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Print;
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// dataGridViewTemplates
			// 
			this.dataGridViewTemplates.AllowUserToAddRows = false;
			this.dataGridViewTemplates.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.dataGridViewTemplates, "dataGridViewTemplates");
			this.dataGridViewTemplates.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewTemplates.BackgroundColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTemplates.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewTemplates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewTemplates.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewTemplates.GridColor = System.Drawing.SystemColors.Window;
			this.dataGridViewTemplates.Name = "dataGridViewTemplates";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTemplates.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			// 
			// MultiPrintingForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridViewTemplates);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.comboBoxOutputExtensions);
			this.Controls.Add(this.buttonChooseOutputFolder);
			this.Controls.Add(this.textBoxOutputFolder);
			this.Controls.Add(this.labelOutputExtension);
			this.Controls.Add(this.labelOutputFolder);
			this.Controls.Add(this.labelInformationsIcon);
			this.Controls.Add(this.textBoxInformations);
			this.Name = "MultiPrintingForm";
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewTemplates)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override void Dispose(Boolean disposing)
		{
			// Only components held in the container are disposed here; base.Dispose handles the
			// form's own controls.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components = null;
		private TextBox textBoxInformations;
		private Label labelInformationsIcon;
		private Label labelOutputFolder;
		private Label labelOutputExtension;
		private TextBox textBoxOutputFolder;
		private Button buttonChooseOutputFolder;
		private ComboBox comboBoxOutputExtensions;
		private Button buttonCancel;
		private Button buttonPrint;
		private DataGridView dataGridViewTemplates;
	}
}
