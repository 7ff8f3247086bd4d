/*
 * Moves nodes between a tree view, the node set and the clipboard as text: Copy and Export write
 * text to the clipboard, while Paste and Import read it back into the node set. Each of the four
 * public entry points first gathers its input on the calling thread and offers to cancel when the
 * item count is large. It then opens a modal busy form whose DoWork handler receives a small
 * argument object and calls either the paste/import tools or the copy/export tools. While that
 * work runs, the tools raise question events; this class answers them by showing dialogs,
 * marshalled onto the owner form's thread when needed. Each new busy form's progress reporter is
 * pushed into both tools before ShowDialog, so progress reports reach the dialog that is currently
 * open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Data;
using ExternalFunctions;
using Norrizo.Ralvivia.Multithreading;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using GuiVertex = Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiVertex;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using OnlyNode = Norrizo.Ralvivia.Data.OnlyNode;


namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
  public class ImportExportManager : IDisposable
  {
    /// <summary>
    /// Built once in the constructor and reused for every insert, update or duplicate question
    /// raised during any operation; disposed in Dispose.
    /// </summary>
    ChooseUpdateOrDuplicateForm chooseUpdateDuplicateForm;
    ChooseCancelOrContinueForm chooseCancelOrContinueForm;
    Form ownerForm;
    /// <summary>
    /// Replaced by each Copy, Export, Paste or Import call. The question handlers use it as the
    /// dialog owner when it is set, so questions appear above the busy form rather than the main
    /// window.
    /// </summary>
    BackgroundBusyForm backgroundBusyForm = null;

    IProgressReporter _progressReporter = null;
    /// <summary>
    /// The setter also hands the reporter to both tool objects, so reports made inside the tools
    /// and by findGuiVertex go to the same busy form. It must be set after the busy form is created
    /// and before ShowDialog starts the work.
    /// </summary>
    IProgressReporter progressReporter
    {
      get { return _progressReporter; }
      set 
      {
        _progressReporter = value;
        copyExportTools.ProgressReporter = value;
        pasteImportTools.ProgressReporter = value;
      }
    }

    /// <summary>
    /// Shared threshold for HeavyOperationToBeCancelled: with the value 100, a count of 100 passes
    /// silently and 101 triggers the confirmation dialog.
    /// </summary>
    public static readonly int HeavyOperationNumberOfNodesLimit = 100;

    /// <summary>
    /// LevelOnly copies only the chosen nodes, while SubTree also follows each chosen node down to
    /// its descendants.
    /// </summary>
    public enum CopyMode
    {
      LevelOnly = 0,
      SubTree = 1,
    }

    PasteImportTools pasteImportTools;
    CopyExportTools copyExportTools;
    TypedRuleSet.TypedRuleSet ruleSet;
    GuiWayExplorer guiWayExplorer;
    Role role;
    /// <summary>
    /// Read through the rule set on every access, so it follows whatever node set the rule set
    /// currently holds.
    /// </summary>
    WritableNodeSet.WritableNodeSet writableNodeSet
    {
      get { return ruleSet.WritableNodeSet; }
    }
    /// <summary>
    /// Casts the role's node on every access. getGuiSubTree and
    /// fillParentListFromVertexTreeViewNode pass it to edge queries, which therefore depend on the
    /// role node being a HeapNode.
    /// </summary>
    HeapNode wRole
    {
      get { return (HeapNode)role.Node; }
    }
    ActiveConnection connection;

    /// <summary>
    /// Takes the rule set, role and vertex explorer from the connection, and builds both tool
    /// objects against that same connection. Each question event of both tools is wired to one
    /// shared handler, so paste and copy ask the user in the same way. Only the paste tool gets the
    /// cancel-or-continue question.
    /// </summary>
    public ImportExportManager(Form ownerForm, ActiveConnection connection)
    {
      this.connection = connection;
      this.ownerForm = ownerForm;
      this.ruleSet = connection.RuleSet;
      this.role = connection.RsRole;
      this.guiWayExplorer = connection.GuiWayExplorer;

      pasteImportTools = new PasteImportTools(this.connection);
      copyExportTools = new CopyExportTools(this.connection);

      pasteImportTools.EventAskUserForInsertOrUpdate += new ExternalFunctionTools.AskUserForInsertUpdateModeHandler(importExportTools_EventAskUserForInsertOrUpdate);
      copyExportTools.EventAskUserForInsertOrUpdate += new ExternalFunctionTools.AskUserForInsertUpdateModeHandler(importExportTools_EventAskUserForInsertOrUpdate);

      pasteImportTools.EventAskUserForCancelOrContinue += new ExternalFunctionTools.AskUserForCancelOrContinueHandler(pasteImportTools_EventAskUserForCancelOrContinue);

      pasteImportTools.EventAskUserForUpdateWithInsertAllMode += new ExternalFunctionTools.AskUserForUpdateInInsertAllModeHandler(importExportTools_EventAskUserForUpdateWithInsertAllMode);
      copyExportTools.EventAskUserForUpdateWithInsertAllMode += new ExternalFunctionTools.AskUserForUpdateInInsertAllModeHandler(importExportTools_EventAskUserForUpdateWithInsertAllMode);

      pasteImportTools.EventAskIfCancelProcessWithErrors += new ExternalFunctionTools.AskIfCancelProcessWithErrorHandler(importExportTools_EventAskIfCancelProcessWithErrors);
      copyExportTools.EventAskIfCancelProcessWithErrors += new ExternalFunctionTools.AskIfCancelProcessWithErrorHandler(importExportTools_EventAskIfCancelProcessWithErrors);

      pasteImportTools.EventAskUserForUseCompatibleVertex += new ExternalFunctionTools.AskUserForUseCompatibleVertexHandler(pasteImportTools_EventAskUserForUseCompatibleVertex);
      copyExportTools.EventAskUserForUseCompatibleVertex += new ExternalFunctionTools.AskUserForUseCompatibleVertexHandler(pasteImportTools_EventAskUserForUseCompatibleVertex);
      // When the connection has no role, the choice form receives a null node instead of the role
      // node.
      chooseUpdateDuplicateForm = new ChooseUpdateOrDuplicateForm(role == null ? null : (HeapNode)role.Node, guiWayExplorer);

      chooseCancelOrContinueForm = new ChooseCancelOrContinueForm(writableNodeSet);
    }


    #region Import
    /// <summary>
    /// The clipboard text is validated first; GetValidClipboardText throws an
    /// ApplicationErrorException when the text lacks the format id prefix. The split on that id is
    /// used only to count entries for the heavy-operation check, and the full text is handed to the
    /// worker unchanged.
    /// </summary>
    public void Import()
    {
      PropertyGridColumnsGenerator propertyGridColumnGenerator = new PropertyGridColumnsGenerator(connection);
      string clipText = GetValidClipboardText();
      string[] separator = new string[] { ExternalFunctionTools.DsetaFormatId };
      // RemoveEmptyEntries drops the empty piece before the leading id, so text shaped like
      // "<id>a<id>b" counts as 2 entries, not 3.
      string[] linesOfTree = clipText.Split(separator, StringSplitOptions.RemoveEmptyEntries);

      // Returns before any busy form is created, so a cancelled import leaves no trace.
      if (HeavyOperationToBeCancelled(ownerForm, linesOfTree.Length))
      {
        return;
      }

      // The column generator is built on the calling thread before the worker starts and travels
      // to import_DoWork inside the importArgument.
      backgroundBusyForm = new BackgroundBusyForm(
        ownerForm,
        Internationalization.Properties.Resources.ImportText,
        Ralvivia.ClientMainForm.Properties.Resources.Copy,
        new DoWorkEventHandler(import_DoWork),
        new importArgument(clipText, propertyGridColumnGenerator),
        new RunWorkerCompletedEventHandler(import_WorkCompleted),
        true,
        false,
        true,
        true,
        ConfirmOnExit.onCancellationAsked);
      // The busy form's reporter must be in place before ShowDialog, because the worker starts
      // reporting as soon as the dialog runs it.
      progressReporter = backgroundBusyForm.ProgressReporter;
      // doesn't return until the thread has worker
      backgroundBusyForm.ShowDialog(ownerForm);
    }

    /// <summary>
    /// Runs the import on the worker thread. It reports nothing itself: failures surface through
    /// the completion arguments' Error, and progress and questions go through the tools' reporter
    /// and events.
    /// </summary>
    void import_DoWork(object sender, DoWorkEventArgs doWorkEventArgs)
    {
      importArgument importArgs = (importArgument)doWorkEventArgs.Argument;
      pasteImportTools.Import(importArgs.clipboardText, importArgs.propertyGridColumnGenerator);
    }

    /// <summary>
    /// Only a failure is reported. A successful or cancelled import shows nothing here; the failure
    /// message carries the connection text and the client assembly version.
    /// </summary>
    void import_WorkCompleted(object sender, RunWorkerCompletedEventArgs completeEventArgs)
    {
      if (completeEventArgs.Error != null)
      {
        MessageForm.Show(ownerForm, Internationalization.Properties.Resources.ImportFailed,completeEventArgs.Error , connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}");
      }
    }

    /// <summary>
    /// Looks up the vertices for the kind inside a short read transaction that is closed before the
    /// reporting below. With no vertex the result is null; with one it is that vertex. With three
    /// vertices, for example, the first is returned and an AffectedObjects message lists all three
    /// paths and names the chosen one.
    /// </summary>
    GuiVertex findGuiVertex(Kind kind)
    {
      List<GuiVertex> vertices;
      using (UsableTransaction transaction = new ReadableUsableTransaction(kind.WritableNodeSet.NodeSet))
      {
        vertices = guiWayExplorer.GetVertices(kind, transaction);

      }
      GuiVertex ret = (vertices.Count >= 1) ? vertices[0] : null;
      if (vertices.Count > 1)
      {
        string infos = "";
        foreach (GuiVertex vertex in vertices)
        {
          infos += Environment.NewLine + vertex.VertexPath;
        }
        // Uses progressReporter, so this lookup only works while an operation has set a reporter.
        progressReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.AffectedObjects, string.Format(Internationalization.Properties.Resources.CopyPasteMultipleVerticesFound, kind.ToString(), infos, vertices[0].VertexPath)));
      }
      return ret;
    }
    #endregion Import

    #region Export
    /// <summary>
    /// Counts every node of the kind in a read transaction purely for the heavy-operation prompt,
    /// then runs the export on the busy form. The catch covers failures while counting or opening
    /// the dialog; errors thrown inside the worker go instead to export_WorkCompleted.
    /// </summary>
    public void Export(CopyMode copyMode, Kind kind)
    {
      try
      {
        // The transaction is disposed before the busy form opens, so no read transaction stays
        // open while the dialog is shown.
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(kind.WritableNodeSet.NodeSet))
        {
          if (HeavyOperationToBeCancelled(ownerForm, kind.GetAllNodes(transaction).Count))
          {
            return;
          }
        }

        backgroundBusyForm = new BackgroundBusyForm(
          ownerForm,
          Internationalization.Properties.Resources.ExportText,
          Ralvivia.ClientMainForm.Properties.Resources.Export,
          new DoWorkEventHandler(export_DoWork),
          new ExportArgs(copyMode, kind),
          new RunWorkerCompletedEventHandler(export_WorkCompleted),
          true,
          false,
          true,
          true,
          ConfirmOnExit.onCancellationAsked);
        progressReporter = backgroundBusyForm.ProgressReporter;
        // doesn't return until the thread has worked
        backgroundBusyForm.ShowDialog(ownerForm);
      }
      catch (Exception e)
      {
        MessageForm.Show(ownerForm, Internationalization.Properties.Resources.ExportFailed, e, connection.ToString());
      }
    }

    /// <summary>
    /// Carries the copy mode and kind to export_DoWork through DoWorkEventArgs.Argument, which
    /// boxes the struct.
    /// </summary>
    struct ExportArgs
    {
      public CopyMode CopyMode;
      public Kind Kind;

      public ExportArgs(CopyMode copyMode, Kind kind)
      {
        this.CopyMode = copyMode;
        this.Kind = kind;
      }
    }

    /// <summary>
    /// Takes the node list inside a read transaction and closes it before walking the nodes. Vertex
    /// lookups are cached per kind, so findGuiVertex and its multiple-vertex report run once per
    /// distinct kind. The collected NodesCopyList is turned into text by ExportToCSV.
    /// </summary>
    void export_DoWork(object sender, DoWorkEventArgs doWorkEventArgs)
    {
      ExportArgs exportArgs = (ExportArgs)doWorkEventArgs.Argument;
      List<WritableNodeSet.Node> nodes = null;
      NodesCopyList nodeCopyList = new NodesCopyList();
      using (UsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
      {
        nodes = new List<WritableNodeSet.Node>(exportArgs.Kind.GetAllNodes(transaction));
      }
      Dictionary<Kind, GuiVertex> kind2GuiVertex = new Dictionary<Kind, GuiVertex>();
      foreach (WritableNodeSet.Node node in nodes)
      {
        // A heap node is matched by the kind of its Contributor rather than its own kind, so its
        // vertex is the one of the node it comes from.
        WritableNodeSet.Node countedNode = (node is WritableNodeSet.HeapNode) ? ((WritableNodeSet.HeapNode)node).Contributor : node;
        if (!kind2GuiVertex.ContainsKey(countedNode.Kind))
        {
          kind2GuiVertex[countedNode.Kind] = findGuiVertex(countedNode.Kind);
        }

        GuiVertex guiVertex = kind2GuiVertex[countedNode.Kind];

        // With no vertex for the kind, a heap-kind export only skips this node and reports it. Any
        // other kind aborts the whole export with an error report.
        if (guiVertex == null)
        {
          if (exportArgs.Kind is HeapKind)
          {
            progressReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.AffectedObjects, string.Format(Internationalization.Properties.Resources.ExportHeapNodeFailed, node)));
            continue;
          }
          else
          {
            progressReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.ExportFailedNoVisibility, exportArgs.Kind.PluralNotNull)));
            // Leaves Result unset (null), so export_WorkCompleted passes null to FillClipboard,
            // which writes nothing, and the previous clipboard content stays.
            return;
          }
        }

        if (exportArgs.CopyMode == CopyMode.LevelOnly)
        {
          nodeCopyList.Add(node, guiVertex);
        }
        else if (exportArgs.CopyMode == CopyMode.SubTree)
        {
          // Seeds the walk with the node alone, and getSubTree fills subTree with the node and
          // every descendant that has a vertex. A fresh read transaction is opened and closed for
          // each exported node.
          Dictionary<WritableNodeSet.Node, GuiVertex> subTree = new Dictionary<WritableNodeSet.Node, GuiVertex>();
          Dictionary<WritableNodeSet.Node, GuiVertex> firstTwig = new Dictionary<WritableNodeSet.Node, GuiVertex>();
          firstTwig.Add(node, guiVertex);
          using (UsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
          {
            getSubTree(firstTwig, ref subTree, transaction);
          }
          nodeCopyList.AddSafe(subTree);
        }
      }

      doWorkEventArgs.Result = copyExportTools.ExportToCSV(nodeCopyList);
    }

    /// <summary>
    /// The result string goes to the clipboard only when the work neither failed nor was cancelled.
    /// A failure is shown with the connection text and the client assembly version.
    /// </summary>
    void export_WorkCompleted(object sender, RunWorkerCompletedEventArgs completeEventArgs)
    {
        if (completeEventArgs.Error == null && !completeEventArgs.Cancelled)
        {
          string stringToPutInClipBoard = (string)completeEventArgs.Result;
          FillClipboard(stringToPutInClipBoard);
        }
        if (completeEventArgs.Error != null)
        {
          MessageForm.Show(ownerForm, Internationalization.Properties.Resources.ExportFailed, completeEventArgs.Error, connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}");
        }
    }
    #endregion Export

    #region Copy
    /// <summary>
    /// For a single selection only, records a tree path for the copy tools. With a virtual parent
    /// that is itself at the root, the path is just the node text; otherwise it is the virtual
    /// parent's FullPath, a backslash, then the text. For example, "A\B" and "C" give "A\B\C". A
    /// failure here is logged and the copy continues.
    /// </summary>
    public string Copy(CopyMode copyMode, List<System.Windows.Forms.TreeNode> selectedNodes)
    {
      if ((selectedNodes != null) && (selectedNodes.Count == 1))
      {
        TreeViewNode firstNode = (TreeViewNode)selectedNodes[0];
        try
        {
          string path;
          if (firstNode.VirtualParent != null)
          {
            if (firstNode.VirtualParent.Parent == null)
              path = firstNode.Text;
            else
              path = firstNode.VirtualParent.FullPath + "\\" + firstNode.Text;
          }
          else
          {
            path = firstNode.FullPath;
          }
          copyExportTools.SetPath(path);
        }
        catch (Exception e)
        {
          Log.CodeError(e.Message, e, connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}");
        }
      }
      // The count given to the heavy-operation check is the number of collected nodes after any
      // subtree expansion, not the number of selected tree items.
      NodesCopyList copyList = new NodesCopyList();
      Dictionary<Node, GuiVertex> parentNodes = getNodesToCopy(copyMode, selectedNodes);
      foreach (Node node in parentNodes.Keys)
      {
        copyList.Add(node, parentNodes[node]);
      }
      
      // Returns null when the user declines, the same value returned when the copy fails.
      if (HeavyOperationToBeCancelled(ownerForm, parentNodes.Count))
      {
        return null;
      }

      // Unlike Export, the outcome is read from the busy form after ShowDialog returns, not in the
      // completion handler. This lets Copy return the text to its caller.
      backgroundBusyForm = new BackgroundBusyForm(
        ownerForm,
        Internationalization.Properties.Resources.CopyText,
        Ralvivia.ClientMainForm.Properties.Resources.Copy,
        new DoWorkEventHandler(copy_DoWork),
        copyList,
        new RunWorkerCompletedEventHandler(copy_WorkCompleted),
        true,
        false,
        true,
        true,
        ConfirmOnExit.onCancellationAsked);
        progressReporter = backgroundBusyForm.ProgressReporter;
        // doesn't return until the thread has worker
        backgroundBusyForm.ShowDialog(ownerForm);

        string stringToPutInClipBoard = null;
        // The clipboard is filled only on success without cancellation. On failure or cancel the
        // method returns null.
        if (backgroundBusyForm.RunWorkerCompletedEventArgs.Error == null && !backgroundBusyForm.RunWorkerCompletedEventArgs.Cancelled)
        {
          stringToPutInClipBoard = (string)backgroundBusyForm.RunWorkerCompletedEventArgs.Result;
          FillClipboard(stringToPutInClipBoard);
        }

        if (backgroundBusyForm.RunWorkerCompletedEventArgs.Error != null)
        {
          MessageForm.Show(ownerForm, Internationalization.Properties.Resources.CopyFailed, backgroundBusyForm.RunWorkerCompletedEventArgs.Error, connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}");
        }
        return stringToPutInClipBoard;
    }

    /// <summary>
    /// Runs on the worker thread; the CSV text built by CopyToCSV becomes the Result read back in
    /// Copy.
    /// </summary>
    void copy_DoWork(object sender, DoWorkEventArgs doWorkEventArgs)
    {
      NodesCopyList nodesToCopy = (NodesCopyList)doWorkEventArgs.Argument;
      doWorkEventArgs.Result = copyExportTools.CopyToCSV(nodesToCopy);
    }

    void copy_WorkCompleted(object sender, RunWorkerCompletedEventArgs completeEventArgs)
    {
    }

    #endregion Copy

    /// <summary>
    /// Null and empty strings are skipped, so a failed or empty copy or export leaves the clipboard
    /// unchanged instead of clearing it. The text is stored as Unicode text, the same format
    /// GetClipboardText reads.
    /// </summary>
    public static void FillClipboard(string textToPutInClipBoard)
    {
      if ((textToPutInClipBoard != null) && (textToPutInClipBoard != ""))
      {
        Clipboard.SetText(textToPutInClipBoard, TextDataFormat.UnicodeText);
      }
    }

    /// <summary>
    /// Resolves the selection to nodes and their vertices inside one read transaction. An edge
    /// item, or a vertex item that acts as a fake edge, contributes each vertex child. A real
    /// vertex item contributes its core node. When the same node is reached twice, the first vertex
    /// is kept. LevelOnly returns that set, while SubTree expands each node through getGuiSubTree.
    /// </summary>
    Dictionary<Node, GuiVertex> getNodesToCopy(CopyMode copyMode, List<System.Windows.Forms.TreeNode> selectedNodes)
    {
      Dictionary<Node, GuiVertex> selectedWNodes = new Dictionary<Node, GuiVertex>();
      Dictionary<Node, GuiVertex> nodesToCopy = new Dictionary<Node, GuiVertex>();
      using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
      {
        foreach (System.Windows.Forms.TreeNode selectedNode in selectedNodes)
        {
          if ((selectedNode is EdgeTreeViewNode) || ((selectedNode is VertexTreeViewNode) && ((VertexTreeViewNode)selectedNode).IsFakeEdgeTreeViewNode(transaction)))
          {
            // Children are built in ExtraLight mode only to read their nodes and vertices;
            // non-vertex children are ignored.
            List<TreeViewNode> children = ((TreeViewNode)selectedNode).GetChildren(BuildMode.ExtraLight, true, transaction);
            foreach (TreeViewNode child in children)
            {
              if (child is VertexTreeViewNode)
              {
                VertexTreeViewNode childVertexTreeViewNode = (VertexTreeViewNode)child;
                if (!selectedWNodes.ContainsKey(childVertexTreeViewNode.Node))
                {
                  selectedWNodes.Add(childVertexTreeViewNode.Node, childVertexTreeViewNode.Vertex);
                }
              }
            }
          }
          else if ((selectedNode is VertexTreeViewNode) && !((VertexTreeViewNode)selectedNode).IsFakeEdgeTreeViewNode(transaction))
          {
            VertexTreeViewNode vertexTreeViewNode = (VertexTreeViewNode)selectedNode;
            // Maps the displayed node to the node of the core vertex of its sub vertex, so the
            // copy works on the underlying node rather than the displayed one.
            Node coreNode = vertexTreeViewNode.Vertex.SubVertex.GetCoreVertex().GetNode(vertexTreeViewNode.Node, false, transaction);
            if ((coreNode is OnlyNode) || (coreNode is HeapNode))
            {
              // One Only or Heap core node aborts the whole copy. Copy does not catch this
              // exception, so it reaches Copy's caller before any busy form is shown.
              throw new ApplicationErrorException("CopyFailedOnHeapOrOnly", new object[] { coreNode.ToString(transaction) });
            }
            if (!selectedWNodes.ContainsKey(coreNode))
            {
              selectedWNodes.Add(coreNode, vertexTreeViewNode.Vertex);
            }
          }
        }

        if (copyMode == CopyMode.LevelOnly)
        {
          nodesToCopy = selectedWNodes;
        }
        else if (copyMode == CopyMode.SubTree)
        {
          foreach (Node node in selectedWNodes.Keys)
          {
            // Skips nodes already collected by an earlier selection's subtree walk, so overlapping
            // selections are not walked twice.
            if (!nodesToCopy.ContainsKey(node))
            {
              getGuiSubTree(node, selectedWNodes[node], ref nodesToCopy, transaction);
            }
          }
        }
      }
      return nodesToCopy;
    }

    /// <summary>
    /// Depth-first walk along the GUI edges out of each vertex, fetching next nodes for the role in
    /// the given transaction. Only TreeNode and LinkNode instances are recorded, but the walk
    /// passes through other node types to reach their successors. A successor already in the
    /// dictionary is not visited again.
    /// </summary>
    private void getGuiSubTree(Node node, GuiVertex guiVertex, ref Dictionary<Node, GuiVertex> guiSubTree, BaseTransaction transaction)
    {
      if ((node is WritableNodeSet.TreeNode) || (node is WritableNodeSet.LinkNode))
      {
        guiSubTree.Add(node, guiVertex);
      }
      foreach (GuiEdge guiEdge in guiVertex.NextEdges)
      {
        foreach (Data.Node nextNode in guiEdge.GetNextNodes(node.Node_, wRole, transaction))
        {
          Node nextWNode = writableNodeSet.Convert(nextNode);
          if (!guiSubTree.ContainsKey(nextWNode))
          {
            getGuiSubTree(nextWNode, guiEdge.NextVertex, ref guiSubTree, transaction);
          }
        }
      }
    }

    /// <summary>
    /// Carries the clipboard text and the column generator from Import to import_DoWork.
    /// </summary>
    struct importArgument
    {
      public string clipboardText;
      public PropertyGridColumnsGenerator propertyGridColumnGenerator;

      public importArgument(string clipboardText, PropertyGridColumnsGenerator propertyGridColumnGenerator)
      {
        this.clipboardText = clipboardText;
        this.propertyGridColumnGenerator = propertyGridColumnGenerator;
      }
    }

    /// <summary>
    /// Bundles everything paste_DoWork hands to the paste tools, including the parent map computed
    /// on the UI thread and the nodes to delete.
    /// </summary>
    struct pasteArgument
    {
      public string clipboardText;
      public Dictionary<GuiEdge, Node> potentialParents;
      public PropertyGridColumnsGenerator propertyGridColumnGenerator;
      public Kind kindOfNodeToPaste;
      public List<List<Data.Node>> NodesToDelete;

      public pasteArgument(string clipboardText, Dictionary<GuiEdge, Node> potentialParents, PropertyGridColumnsGenerator propertyGridColumnGenerator, Kind kindOfNodeToPaste, List<List<Data.Node>> nodesToDelete)
      {
        this.clipboardText = clipboardText;
        this.potentialParents = potentialParents;
        this.propertyGridColumnGenerator = propertyGridColumnGenerator;
        this.kindOfNodeToPaste = kindOfNodeToPaste;
        this.NodesToDelete = nodesToDelete;
      }
    }

    #region paste

    /// <summary>
    /// The clipboard text is passed in rather than read here, and its entries are counted for the
    /// heavy-operation prompt. Potential parents are resolved from the selected tree item before
    /// the worker starts. Returns true only when the worker finished without error or cancellation
    /// and the paste tools returned true.
    /// </summary>
    public bool Paste(System.Windows.Forms.TreeNode selectedNode, List<List<Data.Node>> nodesToDelete, string clipboardText)
    {
      string[] separator = new string[] { ExternalFunctionTools.DsetaFormatId };
      string[] linesOfTree = clipboardText.Split(separator, StringSplitOptions.RemoveEmptyEntries);
      if (HeavyOperationToBeCancelled(ownerForm, linesOfTree.Length))
      {
        return false;
      }

      // Can throw an ApplicationException when two different parent nodes resolve for one GUI
      // edge. That happens before the busy form opens and is not caught here.
      Dictionary<GuiEdge, Node> potentialParents = getPotentialParents(selectedNode);

      PropertyGridColumnsGenerator propertyGridColumnGenerator = new PropertyGridColumnsGenerator(connection);
      // Passed to the worker as null.
      Kind kindOfNodeToPaste = null;

      backgroundBusyForm = new BackgroundBusyForm(
        ownerForm,
        Internationalization.Properties.Resources.PasteText,
        Ralvivia.ClientMainForm.Properties.Resources.Copy,
        new DoWorkEventHandler(paste_DoWork),
        new pasteArgument(clipboardText, potentialParents, propertyGridColumnGenerator, kindOfNodeToPaste, nodesToDelete),
        new RunWorkerCompletedEventHandler(paste_WorkCompleted),
        true,
        false,
        true,
        true,
        ConfirmOnExit.onCancellationAsked);
        progressReporter = backgroundBusyForm.ProgressReporter;

        // doesn't return until the thread has worker
        backgroundBusyForm.ShowDialog(ownerForm);

        // Each early false also covers failures: a worker error is shown separately by
        // paste_WorkCompleted, so the caller only sees false.
        if (backgroundBusyForm.RunWorkerCompletedEventArgs == null)
        {
          return false;
        }
        if (backgroundBusyForm.RunWorkerCompletedEventArgs.Error != null)
        {
          return false;
        }
        if (backgroundBusyForm.RunWorkerCompletedEventArgs.Cancelled)
        {
          return false;
        }
        return (bool)backgroundBusyForm.RunWorkerCompletedEventArgs.Result;
    }

    /// <summary>
    /// Runs on the worker thread, and the boolean returned by the paste tools becomes the Result
    /// that Paste unboxes.
    /// </summary>
    void paste_DoWork(object sender, DoWorkEventArgs doWorkEventArgs)
    {
      pasteArgument propertyGridColumnGenerators = (pasteArgument)doWorkEventArgs.Argument;
      doWorkEventArgs.Result = pasteImportTools.Paste(propertyGridColumnGenerators.clipboardText, propertyGridColumnGenerators.potentialParents, propertyGridColumnGenerators.propertyGridColumnGenerator, propertyGridColumnGenerators.kindOfNodeToPaste, propertyGridColumnGenerators.NodesToDelete);
    }

    /// <summary>
    /// Reports only a failure, with the connection text and the client assembly version.
    /// </summary>
    void paste_WorkCompleted(object sender, RunWorkerCompletedEventArgs completeEventArgs)
    {
      if (completeEventArgs.Error != null)
      {
        MessageForm.Show(ownerForm, Internationalization.Properties.Resources.PasteFailed,completeEventArgs.Error , connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}");
      }
    }

    #endregion paste

    #region Potential parents

    /// <summary>
    /// Builds the map from each GUI edge where pasted nodes may be attached to the parent node to
    /// use for it. The map is empty when nothing is selected or the selected item is not a vertex,
    /// edge or ellipsis item. The read transaction spans all of the fill helpers.
    /// </summary>
    Dictionary<GuiEdge, Node> getPotentialParents(System.Windows.Forms.TreeNode selectedNode)
    {
      using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(connection.RuleSet.WritableNodeSet.NodeSet))
      {
        Dictionary<GuiEdge, Node> parentNodes = new Dictionary<GuiEdge, Node>();
        if (selectedNode != null)
        {
          if (selectedNode is VertexTreeViewNode)
          {
            VertexTreeViewNode vertexTreeViewNode = (VertexTreeViewNode)selectedNode;
            fillParentListFromVertexTreeViewNode(vertexTreeViewNode, parentNodes, transaction);
          }
          else if (selectedNode is EdgeTreeViewNode)
          {
            EdgeTreeViewNode edgeTreeViewNode = (EdgeTreeViewNode)selectedNode;
            fillParentListFromEdgeTreeViewNode(edgeTreeViewNode, parentNodes, transaction);
          }
          else if (selectedNode is EllipsisTreeViewNode)
          {
            EllipsisTreeViewNode ellipsisTreeViewNode = (EllipsisTreeViewNode)selectedNode;
            fillParentListFromEllipsisTreeViewNode(ellipsisTreeViewNode, parentNodes, transaction);
          }
        }
        return parentNodes;
      }
    }

    /// <summary>
    /// Combines two sources. First, when the node's children form a unique grouping node through a
    /// super edge, the node is the parent for the super edge's first GUI edge and the last insert
    /// parent is used for its last edge. Second, the parent comes from the virtual parent item: a
    /// vertex parent yields the previous edge's last insert parent, and an edge parent is
    /// delegated. A second, different node for the same edge throws.
    /// </summary>
    void fillParentListFromVertexTreeViewNode(VertexTreeViewNode vertexTreeViewNode, Dictionary<GuiEdge, Node> potentialParents, BaseTransaction transaction)
    {
      SuperEdge superEdge;
      if (vertexTreeViewNode.Vertex.IsChildrenAreAUniqueGroupingNode(vertexTreeViewNode.Node, wRole, out superEdge, transaction))
      {
        potentialParents.Add(superEdge.FirstGuiEdge, vertexTreeViewNode.Node);
        Data.Node node = superEdge.GetTheLastParentNodeForInsert(vertexTreeViewNode.Node, transaction);
        if (potentialParents.ContainsKey(superEdge.LastGuiEdge))
        {
          // Compares the data node with the stored entry's Node_, so the same underlying node
          // reached twice is accepted without error.
          if (node != potentialParents[superEdge.LastGuiEdge].Node_)
          {
            throw new System.ApplicationException("2 potential parent nodes were found for the same guiVertex");
          }
        }
        else
        {
          potentialParents.Add(superEdge.LastGuiEdge, writableNodeSet.Convert(node));
        }
      }

      TreeViewNode parentTreeViewNode = vertexTreeViewNode.VirtualParent;
      // A root item has no virtual parent and adds nothing beyond the grouping case above.
      if (parentTreeViewNode == null)
      {
      }
      else if (parentTreeViewNode is VertexTreeViewNode)
      {
        VertexTreeViewNode parentVertexTreeViewNode = (VertexTreeViewNode)parentTreeViewNode;
        Node parentNode = parentVertexTreeViewNode.Node;
        GuiEdge potentialLastGuiEdge = null;
        // The edge used as the key comes back through the out parameter, together with the node
        // found under the parent vertex item's node.
        Data.Node node = vertexTreeViewNode.PreviousEdge.GetTheLastParentNodeForInsert(parentNode.Node_, out potentialLastGuiEdge, transaction);
        if (node == null)
        {
          // No insert parent on this edge means the parent item contributes nothing; the grouping
          // entries already added stay.
          return;
        }
        Node lastNode = writableNodeSet.Convert(node);
        if (potentialParents.ContainsKey(potentialLastGuiEdge))
        {
          // Unlike the grouping case, this compares the converted node with the stored node rather
          // than their Node_ values.
          if (lastNode != potentialParents[potentialLastGuiEdge])
          {
            throw new System.ApplicationException("2 potential parent nodes were found for the same guiVertex");
          }
        }
        else
        {
          potentialParents.Add(potentialLastGuiEdge, lastNode);
        }
      }
      else if (parentTreeViewNode is EdgeTreeViewNode)
      {
        fillParentListFromEdgeTreeViewNode((EdgeTreeViewNode)parentTreeViewNode, potentialParents, transaction);
      }
    }

    /// <summary>
    /// Looks up the last insert parent for the edge item under its parent node and keys it by the
    /// edge's last GUI edge. A null result adds nothing. The same node found twice is accepted,
    /// while a different node for the same key throws.
    /// </summary>
    void fillParentListFromEdgeTreeViewNode(EdgeTreeViewNode edgeTreeViewNode, Dictionary<GuiEdge, Node> parentNodesToFill, BaseTransaction transaction)
    {
      Data.Node node = edgeTreeViewNode.Edge.GetTheLastParentNodeForInsert(edgeTreeViewNode.ParentWNode, transaction);
      if (node == null)
      {
        return;
      }
      else if (parentNodesToFill.ContainsKey(edgeTreeViewNode.Edge.LastGuiEdge))
      {
        if (node != parentNodesToFill[edgeTreeViewNode.Edge.LastGuiEdge].Node_)
        {
          throw new System.ApplicationException("2 potential parent nodes were found for the same guiVertex");
        }
      }
      else
      {
        parentNodesToFill.Add(edgeTreeViewNode.Edge.LastGuiEdge, writableNodeSet.Convert(node));
      }
    }

    /// <summary>
    /// Only an ellipsis item that sits under an edge item contributes parents, through that edge
    /// item. Under any other parent, nothing is added.
    /// </summary>
    void fillParentListFromEllipsisTreeViewNode(EllipsisTreeViewNode ellipsisTreeViewNode, Dictionary<GuiEdge, Node> parentNodesToFill, BaseTransaction transaction)
    {
      TreeViewNode parentTreeViewNode = ellipsisTreeViewNode.VirtualParent;
      if (parentTreeViewNode is EdgeTreeViewNode)
      {
        fillParentListFromEdgeTreeViewNode((EdgeTreeViewNode)parentTreeViewNode, parentNodesToFill, transaction);
      }
      else
      {
      }
    }



    /// <summary>
    /// Follows sub edges recursively from the given sub vertex, resolving the node each next sub
    /// vertex holds for the core node. That node is mapped as the parent for every sub edge leaving
    /// the next vertex. The first null node ends the whole call, skipping any remaining sibling
    /// edges. Add throws if a GUI edge key is met twice.
    /// </summary>
    void fillParentListWithOneToOneNodes(WritableNodeSet.Node coreNode, SubVertex subVertex, Dictionary<GuiEdge, Node> listToFill, BaseTransaction transaction)
    {
      foreach(ISubEdge subEdge in subVertex.NextEdges)
      {
        SubVertex nextSubVertex = (SubVertex)subEdge.NextVertex;
        Node nextNode = nextSubVertex.GetNode(coreNode, false, transaction);
        if (nextNode == null)
        {
          return;
        }
        foreach (ISubEdge nextSubEdge in subEdge.NextVertex.NextEdges)
        {
          listToFill.Add(nextSubEdge.GuiEdge, nextNode);
        }

        fillParentListWithOneToOneNodes(coreNode, nextSubVertex, listToFill, transaction);
      }
    }

    #endregion potential parents

    /// <summary>
    /// Delegate types used with Control.Invoke so the matching dialogs run on the owner form's
    /// thread.
    /// </summary>
    delegate bool delegateHeavyTaskCanceled(int numberOfLinesOfNodes);
    delegate ExternalFunctionTools.MultipleErrorsBehavior delegateAskIfCancelProcessWithErrors();
    delegate bool delegateAskUserForUseCompatibleVertex(Kind kind, string replacementVertex);


    /// <summary>
    /// When called off the UI thread, blocks on Invoke until isHeavyTaskCanceled has shown its
    /// dialog on the owner form's thread. Otherwise it calls it directly.
    /// </summary>
    bool importExportTools_eventHeavyTaskCanceled(int numberOfLinesOfNodes)
    {
      if (ownerForm != null && ownerForm.InvokeRequired)
      {
        delegateHeavyTaskCanceled delegateHeavyTaskCanceled = new delegateHeavyTaskCanceled(isHeavyTaskCanceled);
        return (bool)ownerForm.Invoke(delegateHeavyTaskCanceled, numberOfLinesOfNodes);
      }
      else
      {
        return isHeavyTaskCanceled(numberOfLinesOfNodes);
      }
    }

    /// <summary>
    /// A private method allowing to ask if a heavy operation should be cancelled.
    /// </summary>
    /// <param name="numberOfLinesOfNodes">The number of node lines to copy</param>
    /// <returns>True if the operation should be cancelled, else false.</returns>
    bool isHeavyTaskCanceled(int numberOfLinesOfNodes)
    {
      // The comparison is strict: 1000 lines pass silently, while 1001 show the Continue/Cancel
      // dialog. Any answer other than Continue counts as cancel.
      if (numberOfLinesOfNodes > 1000)
      {
        MessageFormDialogResult answer = MessageForm.Show(ownerForm, Internationalization.Properties.Resources.CopyPasteHeavyOperation, string.Format(Internationalization.Properties.Resources.CopyPasteHeavyOperationInfo, numberOfLinesOfNodes), Internationalization.Properties.Resources.CopyPasteHeavyOperationQuestion, MessageFormLevel.Information, MessageFormButtons.Continue_Cancel);
        if (answer == MessageFormDialogResult.Continue)
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Called from the tools during a paste or copy. Off the UI thread, the worker blocks on Invoke
    /// until the choice form returns an answer. The busy form is the owner when one exists, so the
    /// dialog stays above it.
    /// </summary>
    PasteImportTools.InsertUpdateMode importExportTools_EventAskUserForInsertOrUpdate(Node node, bool forbidInsert)
    {
      PasteImportTools.InsertUpdateMode answer;
      if (ownerForm.InvokeRequired)
      {
        answer = (PasteImportTools.InsertUpdateMode)ownerForm.Invoke(chooseUpdateDuplicateForm.DisplayDelegate, backgroundBusyForm ?? ownerForm, node, forbidInsert);
      }
      else
      {
        answer = chooseUpdateDuplicateForm.Display(backgroundBusyForm ?? ownerForm, node, forbidInsert);
      }
      return answer;
    }

    /// <summary>
    /// Same marshalling as the insert-or-update question, but shows the cancel-or-continue form
    /// with the failing storage tree and the exception.
    /// </summary>
    PasteImportTools.CancelContinueMode pasteImportTools_EventAskUserForCancelOrContinue(StorageTree tree, InsertUpdateFailedException exception)
    {
      PasteImportTools.CancelContinueMode answer;
      if (ownerForm.InvokeRequired)
      {
        answer = (PasteImportTools.CancelContinueMode)ownerForm.Invoke(this.chooseCancelOrContinueForm.DisplayDelegate, backgroundBusyForm ?? ownerForm, tree, exception);
      }
      else
      {
        answer = chooseCancelOrContinueForm.Display(backgroundBusyForm ?? ownerForm, tree, exception);
      }
      return answer;
    }

    /// <summary>
    /// Same marshalling as the insert-or-update question, using the choice form's insert-all
    /// variant, which takes no forbid-insert flag.
    /// </summary>
    PasteImportTools.InsertUpdateMode importExportTools_EventAskUserForUpdateWithInsertAllMode(Node node)
    {
      PasteImportTools.InsertUpdateMode answer;
      if (ownerForm.InvokeRequired)
      {
        answer = (PasteImportTools.InsertUpdateMode)ownerForm.Invoke(this.chooseUpdateDuplicateForm.DisplayInInsertModeDelegate, backgroundBusyForm ?? ownerForm, node);
      }
      else
      {
        answer = chooseUpdateDuplicateForm.DisplayInInsertMode(backgroundBusyForm ?? ownerForm, node);
      }
      return answer;
    }

    /// <summary>
    /// Before the blocking Invoke, the assert checks that no transaction on the node set is open on
    /// this thread. On the UI thread the dialog is shown directly.
    /// </summary>
    ExternalFunctionTools.MultipleErrorsBehavior importExportTools_EventAskIfCancelProcessWithErrors()
    {
      if (ownerForm != null && ownerForm.InvokeRequired)
      {
        delegateAskIfCancelProcessWithErrors delegateMethod = new delegateAskIfCancelProcessWithErrors(getMultipleErrorsBehavior);
        Data.NodeSet.AssertOutOfTransaction(ruleSet.WritableNodeSet.NodeSet);
        // Mind this synchrone call could cause a deadlock if called whithin a transaction. 
        return (ExternalFunctionTools.MultipleErrorsBehavior)ownerForm.Invoke(delegateMethod);
      }
      else
      {
        return getMultipleErrorsBehavior();
      }
    }

    /// <summary>
    /// Only a Continue answer maps to Continue; every other answer maps to Break.
    /// </summary>
    private ExternalFunctionTools.MultipleErrorsBehavior getMultipleErrorsBehavior()
    {
      MessageFormDialogResult answer = MessageForm.Show(ownerForm, Internationalization.Properties.Resources.ImportExportMultipleErrorsTitle, Internationalization.Properties.Resources.ImportExportMultipleErrorsBody, Internationalization.Properties.Resources.ImportExportMultipleErrorsQuestion, MessageFormLevel.Information, MessageFormButtons.ExitNoExit);
      if (answer == MessageFormDialogResult.Continue)
      {
        return ExternalFunctionTools.MultipleErrorsBehavior.Continue;
      }
      else
      {
        return ExternalFunctionTools.MultipleErrorsBehavior.Break; ;
      }
    }

    /// <summary>
    /// Marshals to the owner form's thread when required and returns the answer from
    /// useACompatibleReplacementVertex.
    /// </summary>
    bool pasteImportTools_EventAskUserForUseCompatibleVertex(Kind kind, string replacementVertex)
    {
      if ((ownerForm != null) && ownerForm.InvokeRequired)
      {
        delegateAskUserForUseCompatibleVertex delegateMethod = new delegateAskUserForUseCompatibleVertex(useACompatibleReplacementVertex);
        return (bool)ownerForm.Invoke(delegateMethod, kind, replacementVertex);
      }
      else
      {
        return useACompatibleReplacementVertex(kind, replacementVertex);
      }
    }

    bool useACompatibleReplacementVertex(Kind kind, string replacementVertex)
    {
      // The message shows the kind's Code; the replacementVertex argument is not used in the text.
      // Only Continue returns true, so any other answer rejects the replacement vertex.
      MessageFormDialogResult answer = MessageForm.Show(ownerForm, Internationalization.Properties.Resources.ImportExportReplacementVertexTitle, string.Format(Internationalization.Properties.Resources.ImportExportReplacementVertexBody, kind.Code), Internationalization.Properties.Resources.ImportExportReplacementVertexQuestion, MessageFormLevel.Information, MessageFormButtons.ExitNoExit);
      if (answer == MessageFormDialogResult.Continue)
      {
        return true;
      }
      else
      {
        return false;
      }
    }


    /// <summary>
    /// A method allowing to ask if a heavy operation (i.e. import or export) should be cancelled.
    /// </summary>
    /// <param name="ownerForm">The owner form of the import or export.</param>
    /// <param name="numberOfNodesToHandle">The number of node lines to copy.</param>
    /// <returns>True if the operation should be cancelled, else false.</returns>
    public static bool HeavyOperationToBeCancelled(Form ownerForm, int numberOfNodesToHandle)
    {
      // The comparison is strict: with the limit of 100, 100 nodes pass silently and 101 show the
      // dialog. Any answer other than Continue counts as cancel.
      if (numberOfNodesToHandle > HeavyOperationNumberOfNodesLimit)
      {
        MessageFormDialogResult answer = MessageForm.Show(ownerForm, Internationalization.Properties.Resources.CopyPasteHeavyOperation, string.Format(Internationalization.Properties.Resources.CopyPasteHeavyOperationInfo, numberOfNodesToHandle), Internationalization.Properties.Resources.CopyPasteHeavyOperationQuestion, MessageFormLevel.Information, MessageFormButtons.Continue_Cancel);
        if (answer == MessageFormDialogResult.Continue)
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Throws an ApplicationErrorException for text without the format id prefix and also when
    /// reading failed. In the failed case, the read error has already been shown to the user by
    /// IsClipBoardDataValid.
    /// </summary>
    public static string GetValidClipboardText()
    {
      string clipboardText = null;
      if (IsClipBoardDataValid(out clipboardText))
      {
        return clipboardText;
      }
      throw new ApplicationErrorException("ErrorClipBoardTextFormatIncorrect");
    }

    /// <summary>
    /// A convenience overload for callers that only need the yes/no answer, for example to enable a
    /// paste command.
    /// </summary>
    public static bool IsClipBoardDataValid()
    {
      string clipboardText;
      return IsClipBoardDataValid(out clipboardText);
    }

    /// <summary>
    /// Valid means Unicode text is present and begins with the format id. On false, clipboardText
    /// may still hold text that lacks the prefix. A failure while reading is shown in an unowned
    /// message and reported as invalid, not rethrown.
    /// </summary>
    public static bool IsClipBoardDataValid(out string clipboardText)
    {
      clipboardText = null;
      try
      {
        clipboardText = GetClipboardText();
        if (clipboardText == null)
        {
          return false;
        }
        else if (clipboardText.StartsWith(ExternalFunctionTools.DsetaFormatId))
        {
          return true;
        }
        return false;
      }
      catch (Exception e)
      {
        MessageForm.Show(null, Internationalization.Properties.Resources.ErrorGettingClipboardData, e);
        return false;
      }
    }

    /// <summary>
    /// Returns null when the clipboard is empty or holds no Unicode text. Clipboard access needs an
    /// STA thread such as the UI thread; callers reach it through IsClipBoardDataValid, which
    /// catches failures.
    /// </summary>
    public static string GetClipboardText()
    {
      string text = null;
      IDataObject dataObject = Clipboard.GetDataObject();


      if (dataObject != null && dataObject.GetDataPresent(DataFormats.UnicodeText))
        text = (string)dataObject.GetData(DataFormats.UnicodeText);
      return text;
    }

    /// <summary>
    /// Recursively collects each parent and its descendants through child tree kinds and child link
    /// kinds. Each child gets a vertex from FindAVertex starting at its parent's vertex; a child
    /// with no vertex is dropped with its whole branch. For example, if P has children C1 (vertex
    /// found) and C2 (none), subTree receives P, C1 and C1's descendants, but nothing under C2.
    /// </summary>
    private void getSubTree(Dictionary<WritableNodeSet.Node, GuiVertex> parents, ref Dictionary<WritableNodeSet.Node, GuiVertex> subTree, BaseTransaction transaction)
    {
      foreach (WritableNodeSet.Node node in parents.Keys)
      {
        // Nodes already collected are not re-added or re-walked, so a node reached by two paths
        // keeps the vertex of the first path.
        if (!subTree.ContainsKey(node))
        {
          GuiVertex guiVertex = parents[node];
          subTree.Add(node, guiVertex);
          List<WritableNodeSet.Node> nodes = new List<WritableNodeSet.Node>();

          foreach (WritableNodeSet.TreeKind subKind in node.Kind.ChildTreeKinds(transaction))
          {
            foreach (WritableNodeSet.Node child in node.Children(subKind))
            {
              nodes.Add(child);
            }
          }
          foreach (WritableNodeSet.KeyKind subKind in node.Kind.ChildLinkKinds(transaction))
          {
            foreach (WritableNodeSet.Node child in node.Children(subKind))
            {
              nodes.Add(child);
            }
          }
          Dictionary<WritableNodeSet.Node, GuiVertex> twig = new Dictionary<WritableNodeSet.Node, GuiVertex>();
          foreach (WritableNodeSet.Node child in nodes)
          {
            GuiVertex childGuiVertex = copyExportTools.FindAVertex(child.Kind, guiVertex);
            if (childGuiVertex != null)
            {
              twig.Add(child, childGuiVertex);
            }
          }

          getSubTree(twig, ref subTree, transaction);
        }
      }
    }

    /// <summary>
    /// Releases the handlers and the owned objects, then suppresses finalization.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// One of the Dispose methods under IDisposable
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      // Removing handlers with new delegate instances works because delegate equality compares
      // target and method. The tools are disposed after the handlers are removed, then they and
      // the choice form are set to null so a repeated Dispose skips the inner disposals.
      if (disposing)
      {
        pasteImportTools.EventAskUserForInsertOrUpdate -= new ExternalFunctionTools.AskUserForInsertUpdateModeHandler(importExportTools_EventAskUserForInsertOrUpdate);
        copyExportTools.EventAskUserForInsertOrUpdate -= new ExternalFunctionTools.AskUserForInsertUpdateModeHandler(importExportTools_EventAskUserForInsertOrUpdate);

        pasteImportTools.EventAskUserForUpdateWithInsertAllMode -= new ExternalFunctionTools.AskUserForUpdateInInsertAllModeHandler(importExportTools_EventAskUserForUpdateWithInsertAllMode);
        copyExportTools.EventAskUserForUpdateWithInsertAllMode -= new ExternalFunctionTools.AskUserForUpdateInInsertAllModeHandler(importExportTools_EventAskUserForUpdateWithInsertAllMode);

        pasteImportTools.EventAskIfCancelProcessWithErrors -= new ExternalFunctionTools.AskIfCancelProcessWithErrorHandler(importExportTools_EventAskIfCancelProcessWithErrors);
        copyExportTools.EventAskIfCancelProcessWithErrors -= new ExternalFunctionTools.AskIfCancelProcessWithErrorHandler(importExportTools_EventAskIfCancelProcessWithErrors);

        pasteImportTools.EventAskUserForUseCompatibleVertex -= new ExternalFunctionTools.AskUserForUseCompatibleVertexHandler(pasteImportTools_EventAskUserForUseCompatibleVertex);
        copyExportTools.EventAskUserForUseCompatibleVertex -= new ExternalFunctionTools.AskUserForUseCompatibleVertexHandler(pasteImportTools_EventAskUserForUseCompatibleVertex);

        if (pasteImportTools != null)
        {
          pasteImportTools.Dispose();
          pasteImportTools = null;
        }
        if (copyExportTools != null)
        {
          copyExportTools.Dispose();
          copyExportTools = null;
        }

        if (chooseUpdateDuplicateForm != null)
        {
          chooseUpdateDuplicateForm.Dispose();
          chooseUpdateDuplicateForm = null;
        }
      }
    }
    
  }
}
