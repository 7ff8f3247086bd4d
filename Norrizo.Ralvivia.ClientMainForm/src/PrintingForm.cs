/*
 * Shows a dialog where the user picks print templates, an output folder and an output format, then
 * generates the documents in the background through a PrintingManager. The constructor fills the
 * checked list with the templates common to the transaction and then restores the last-used
 * folder, format and template choices. The Print button checks its inputs and runs print(), which
 * hands printDoWork to a BackgroundBusyForm. It then saves the settings and closes. While the
 * worker runs, each FileGenerated event from the manager advances a counter that printDoWork set
 * up, which drives the percentage shown. Worker errors are reported after the dialog returns, and
 * created files are listed as links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm.Properties;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Settings = Norrizo.Ralvivia.ClientMainForm.Properties.Settings;

namespace Norrizo.Ralvivia.ClientMainForm
{
  public class PrintingForm : Form
  {
    /// <summary>
    /// Pairs a display name with its Printing. ToString returns that name, so the list shows it,
    /// and loadSettings and saveSettings match remembered templates by it.
    /// </summary>
    private struct TemplateItem
    {
      public string Text;
      public Printing Printing;

      public TemplateItem(string text, Printing printing)
      {
        Text = text;
        Printing = printing;
      }

      public override string ToString()
      {
        return Text;
      }

    }

    private PrintingManager printingManager;
    private BackgroundBusyForm busyForm;

    /// <summary>
    /// Both counters are set by printDoWork on the worker thread and read and advanced by
    /// printingManager_FileGenerated to compute the progress percentage.
    /// </summary>
    private int numberOfDocumentsToGenerate;
    private int currentDocumentNumber;

    private TextBox textBoxInformations;
    private Label labelInformationsIcon;
    private CheckedListBox checkedListBoxTemplates;
    private Label labelOutputFolder;
    private Label labelOutputExtension;
    private TextBox textBoxOutputFolder;
    private Button buttonChooseOutputFolder;
    private ComboBox comboBoxOutputExtensions;
    private Button buttonCancel;
    private Button buttonPrint;
    private IContainer components = null;

    public PrintingForm(PrintingManager printingManager, BaseTransaction transaction)
    {
      InitializeComponent();
      this.printingManager = printingManager;

      // Must run before loadSettings, which checks items by matching their names against the
      // remembered templates.
      populateTemplatesList(transaction);
      loadSettings();

      StartPosition = FormStartPosition.CenterParent;

      printingManager.FileGenerated += printingManager_FileGenerated;

      Text = string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.PrintingPrintTitle, printingManager.NodesToPrintLabel(transaction));
    }

    private void populateTemplatesList(BaseTransaction transaction)
    {
      List<Printing> printings = printingManager.GetCommonPrintings(transaction);

      // With no common template the constructor throws, so no form instance is returned.
      if (printings.Count == 0)
      {
        throw new ApplicationErrorException(Norrizo.Ralvivia.Internationalization.Properties.Resources.PrintingNoTemplatesAvailableMessage);
      }

      foreach (Printing printing in printings)
      {
        checkedListBoxTemplates.Items.Add(new TemplateItem(printing.Name, printing));
      }
    }

    private void print()
    {
      PrintOutputFormat outputFormat = getOutputFormat();
      // The worker gets the format, the output folder and the checked templates read here, on the UI thread.
      object[] argument = { outputFormat, textBoxOutputFolder.Text, new System.Collections.ArrayList(checkedListBoxTemplates.CheckedItems) };

      busyForm = new BackgroundBusyForm(this,
                                        Norrizo.Ralvivia.Internationalization.Properties.Resources.PrintingGeneratingDocumentsTitle,
                                        Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Print,
                                        printDoWork,
                                        argument);
      // The completion arguments are read only after this modal call returns.
      busyForm.ShowDialog(this);

      if (busyForm.RunWorkerCompletedEventArgs.Error != null)
      {
        Exception e = busyForm.RunWorkerCompletedEventArgs.Error;

        // COM failures are wrapped in an ApplicationErrorException built from resource keys and
        // given a suggestion. Any other exception is shown unchanged.
        if (e is COMException)
        {
          ApplicationErrorException aee = new ApplicationErrorException("PrintingGeneratingDocumentWordException", e);
          aee.AddSuggestion("PrintingGeneratingDocumentWordSuggestion");

          SimpleMessageForm.Show(this, aee);
        }
        else
        {
          SimpleMessageForm.Show(this, e);
        }
      }
      else
      {
        List<string> result = (List<string>) busyForm.RunWorkerCompletedEventArgs.Result;
        // A null or empty result shows no message.
        if (result != null && result.Count > 0)
        {
          showMessage(result);
        }
      }
    }

    /// <summary>
    /// Runs in the background. e.Argument carries the format, the output folder and the checked
    /// templates read on the UI thread, and e.Result receives the list of created file paths.
    /// </summary>
    private void printDoWork(object sender, DoWorkEventArgs e)
    {
      object[] argument = (object[]) e.Argument;
      PrintOutputFormat outputFormat = (PrintOutputFormat) argument[0];
      Dictionary<Node, List<Printing>> printingsPerNode = new Dictionary<Node, List<Printing>>();
      // Only the first entry of NodesToPrint gets a key, and every checked template is appended to
      // its list in checked order.
      printingsPerNode[printingManager.NodesToPrint[0]] = new List<Printing>();
      foreach (TemplateItem item in (System.Collections.ArrayList) argument[2])
      {
        printingsPerNode[printingManager.NodesToPrint[0]].Add(item.Printing);
      }

      // With 4 templates the successive FileGenerated events report 1*100/4=25, then 50, 75 and
      // 100.
      currentDocumentNumber = 1;
      numberOfDocumentsToGenerate = printingsPerNode[printingManager.NodesToPrint[0]].Count;

      // The transaction is created on the worker thread and disposed in the finally block. An
      // exception from Print therefore still propagates after the disposal.
      ReadableUsableTransaction transaction = new ReadableUsableTransaction(printingManager.RsKind.TypedRuleSet.WritableNodeSet.NodeSet);
      try
      {
        List<String> result = printingManager.Print((string) argument[1], printingsPerNode, outputFormat, transaction);
        e.Result = result;
      }
      finally
      {
        if (transaction != null)
          transaction.Dispose();
      }
    }

    /// <summary>
    /// Integer division gives the percentage from the current document number before it is
    /// incremented for the next file.
    /// </summary>
    private void printingManager_FileGenerated(string fileName)
    {
      busyForm.ProgressReporter.ReportProgress((currentDocumentNumber * 100) / numberOfDocumentsToGenerate,
                                               new ProgressionInformationsEventArgs(
                                                  ProgressionInformationsEventArgs.Level.Detail,
                                                  string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources
                                                               .TypedClassesGenerationFileAdded, fileName)));

      currentDocumentNumber++;
    }

    /// <summary>
    /// Builds one link per path, labelled with the file name only, each followed by a newline. The
    /// links are appended after the success message and a blank line.
    /// </summary>
    private void showMessage(List<string> createdFilePaths)
    {
      string links = "";

      foreach (string createdFilePath in createdFilePaths)
      {
        string label = Path.GetFileName(createdFilePath);
        links += Log.MakeLink(label, createdFilePath) + Environment.NewLine;
      }

      MessageForm.Show(this,
                       Norrizo.Ralvivia.Internationalization.Properties.Resources.PrintingCreatingDocumentsSuccessfulTitle,
                       Norrizo.Ralvivia.Internationalization.Properties.Resources.PrintingCreatingDocumentsSuccessfulMessage + Environment.NewLine + Environment.NewLine + links, MessageFormLevel.Information);
    }

    private PrintOutputFormat getOutputFormat()
    {
      // The index order PDF, DOC, HTML, RTF must match the order of the combo items loaded in
      // InitializeComponent and the switch in loadSettings. Any other index, including -1 when
      // nothing is selected, throws ArgumentException.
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

    private void loadSettings()
    {
      // An empty or null stored folder falls back to the user's Personal folder.
      if (string.IsNullOrEmpty(Settings.Default.PrintingOutputDirectory))
      {
        textBoxOutputFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      }
      else
      {
        textBoxOutputFolder.Text = Settings.Default.PrintingOutputDirectory;
      }

      try
      {
        // Enum.Parse throws on a null, empty or unknown name, and the catch then selects PDF. A
        // value parsed but not listed in the switch leaves the selection unchanged.
        switch ((PrintOutputFormat) Enum.Parse(typeof (PrintOutputFormat), Settings.Default.PrintOutputFormat))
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

      // Each remembered name checks every list item whose text equals it, so duplicate template
      // names are all checked.
      if (Settings.Default.LastUsedTemplates != null)
      {
        foreach (string lastUsedTemplate in
          Settings.Default.LastUsedTemplates)
        {
          for (int i = 0; i < checkedListBoxTemplates.Items.Count; i++)
          {
            string item = checkedListBoxTemplates.Items[i].ToString();
            if (item == lastUsedTemplate)
            {
              checkedListBoxTemplates.SetItemCheckState(i, CheckState.Checked);
            }
          }
        }
      }
    }

    private void saveSettings()
    {
      Settings.Default.PrintingOutputDirectory = textBoxOutputFolder.Text;
      Settings.Default.PrintOutputFormat = getOutputFormat().ToString();

      if (Settings.Default.LastUsedTemplates == null)
      {
        Settings.Default.LastUsedTemplates = new System.Collections.Specialized.StringCollection();
      }

      // Merges rather than replaces. Checked names are added if absent, unchecked names of listed
      // items are removed, and stored names not present in this list are kept.
      foreach (object item in checkedListBoxTemplates.Items)
      {
        Boolean addedBecauseItemIsChecked = false;
        foreach (object checkedItem in checkedListBoxTemplates.CheckedItems)
        {
          // Compares the object references held by Items and CheckedItems, which refer to the same
          // boxed TemplateItem.
          if (item == checkedItem)
          {
            if (!Settings.Default.LastUsedTemplates.Contains(checkedItem.ToString()))
            { 
              Settings.Default.LastUsedTemplates.Add(checkedItem.ToString());
            }
            addedBecauseItemIsChecked = true;
          }
        }
        if (!addedBecauseItemIsChecked)
        {
          if (Settings.Default.LastUsedTemplates.Contains(item.ToString()))
          {
            Settings.Default.LastUsedTemplates.Remove(item.ToString());
          }
        }
      }

      // Persists the merged values so the next dialog restores them in loadSettings.
      Settings.Default.Save();
    }
    
    #region event handlers
    /// <summary>
    /// Checks the folder first and the template selection second, showing one warning at a time.
    /// Errors from the worker are shown inside print(), which then returns normally, so the
    /// settings are still saved and the form closes. An exception thrown here is shown and logged,
    /// and the form stays open.
    /// </summary>
    private void buttonPrint_Click(object sender, EventArgs e)
    {
      try
      {
          if (!Directory.Exists(textBoxOutputFolder.Text))
          {
              SimpleMessageForm.Show(this,
                  Norrizo.Ralvivia.Internationalization.Properties.Resources.PrintingPrintOutputFolderDoesNotExistTitle,
                  Norrizo.Ralvivia.Internationalization.Properties.Resources.PrintingPrintOutputFolderDoesNotExistMessage,
                  MessageFormLevel.Warning);
          }
          else if (checkedListBoxTemplates.CheckedIndices.Count == 0)
          {
              SimpleMessageForm.Show(this,
                  Norrizo.Ralvivia.Internationalization.Properties.Resources.PrintingNoTemplateSelectedTitle,
                  Norrizo.Ralvivia.Internationalization.Properties.Resources.PrintingNoTemplateSelectedMessage,
                  MessageFormLevel.Warning);
          }
          else
          {
            print();
            saveSettings();
            Close();
          } 
      }
      catch (Exception ex)
      {
          SimpleMessageForm.Show(this, ex);
          Log.CodeError(ex.ToString());
      }
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The browser starts at the current folder text, and only an OK result replaces it.
    /// </summary>
    private void buttonChooseOutputFolder_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog fbd = new FolderBrowserDialog();
      fbd.SelectedPath = textBoxOutputFolder.Text;
      DialogResult result = fbd.ShowDialog(this);
      if (result == DialogResult.OK)
      {
        textBoxOutputFolder.Text = fbd.SelectedPath;
          
      }
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer component container when called from Dispose rather than a
      // finalizer.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Control text, positions and the four format entries come from the form's
    /// resources, and the Cancel button also sets DialogResult.Cancel.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof (PrintingForm));
      textBoxInformations = new TextBox();
      labelInformationsIcon = new Label();
      checkedListBoxTemplates = new CheckedListBox();
      labelOutputFolder = new Label();
      labelOutputExtension = new Label();
      textBoxOutputFolder = new TextBox();
      buttonChooseOutputFolder = new Button();
      comboBoxOutputExtensions = new ComboBox();
      buttonCancel = new Button();
      buttonPrint = new Button();
      SuspendLayout();
      // 
      // textBoxInformations
      // 
      resources.ApplyResources(textBoxInformations, "textBoxInformations");
      textBoxInformations.BorderStyle = BorderStyle.None;
      textBoxInformations.Name = "textBoxInformations";
      textBoxInformations.ReadOnly = true;
      textBoxInformations.TabStop = false;
      // 
      // labelInformationsIcon
      // 
      labelInformationsIcon.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Info;
      resources.ApplyResources(labelInformationsIcon, "labelInformationsIcon");
      labelInformationsIcon.Name = "labelInformationsIcon";
      // 
      // checkedListBoxTemplates
      // 
      resources.ApplyResources(checkedListBoxTemplates, "checkedListBoxTemplates");
      checkedListBoxTemplates.FormattingEnabled = true;
      checkedListBoxTemplates.Name = "checkedListBoxTemplates";
      // 
      // labelOutputFolder
      // 
      resources.ApplyResources(labelOutputFolder, "labelOutputFolder");
      labelOutputFolder.Name = "labelOutputFolder";
      // 
      // labelOutputExtension
      // 
      resources.ApplyResources(labelOutputExtension, "labelOutputExtension");
      labelOutputExtension.Name = "labelOutputExtension";
      // 
      // textBoxOutputFolder
      // 
      resources.ApplyResources(textBoxOutputFolder, "textBoxOutputFolder");
      textBoxOutputFolder.Name = "textBoxOutputFolder";
      // 
      // buttonChooseOutputFolder
      // 
      resources.ApplyResources(buttonChooseOutputFolder, "buttonChooseOutputFolder");
      buttonChooseOutputFolder.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Folder;
      buttonChooseOutputFolder.Name = "buttonChooseOutputFolder";
      buttonChooseOutputFolder.UseVisualStyleBackColor = true;
      buttonChooseOutputFolder.Click += buttonChooseOutputFolder_Click;
      // 
      // comboBoxOutputExtensions
      // 
      resources.ApplyResources(comboBoxOutputExtensions, "comboBoxOutputExtensions");
      comboBoxOutputExtensions.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBoxOutputExtensions.FormattingEnabled = true;
      comboBoxOutputExtensions.Items.AddRange(new object[]
                                                {
                                                  resources.GetString("comboBoxOutputExtensions.Items"),
                                                  resources.GetString("comboBoxOutputExtensions.Items1"),
                                                  resources.GetString("comboBoxOutputExtensions.Items2"),
                                                  resources.GetString("comboBoxOutputExtensions.Items3")
                                                });
      comboBoxOutputExtensions.Name = "comboBoxOutputExtensions";
      // 
      // buttonCancel
      // 
      resources.ApplyResources(buttonCancel, "buttonCancel");
      buttonCancel.DialogResult = DialogResult.Cancel;
      buttonCancel.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Exit;
      buttonCancel.Name = "buttonCancel";
      buttonCancel.UseVisualStyleBackColor = true;
      buttonCancel.Click += buttonCancel_Click;
      // 
      // buttonPrint
      // 
      resources.ApplyResources(buttonPrint, "buttonPrint");
      buttonPrint.Image = Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Print;
      buttonPrint.Name = "buttonPrint";
      buttonPrint.UseVisualStyleBackColor = true;
      buttonPrint.Click += buttonPrint_Click;
      // 
      // PrintingForm
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(buttonCancel);
      Controls.Add(buttonPrint);
      Controls.Add(comboBoxOutputExtensions);
      Controls.Add(buttonChooseOutputFolder);
      Controls.Add(textBoxOutputFolder);
      Controls.Add(labelOutputExtension);
      Controls.Add(labelOutputFolder);
      Controls.Add(checkedListBoxTemplates);
      Controls.Add(labelInformationsIcon);
      Controls.Add(textBoxInformations);
      Name = "PrintingForm";
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
