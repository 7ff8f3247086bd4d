/*
 * Describes a view column that merges in the unique child reached from a core node through a
 * sub-vertex, provided the child's kind passes a kind test. Columns form a chain through
 * PreviousMergedViewColumn: a column yields a node only if its predecessor does, and the first
 * column in the chain is the source. Clone identity compares the vertex, the kind and the
 * predecessor. The display name joins the merged kind's code with UsableKind's code.
 */
using System;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Tools.Common;
using System.Windows.Forms;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using BaseTransaction = Norrizo.Ralvivia.Multithreading.BaseTransaction;
using Vertex = Norrizo.Ralvivia.RuleSetProcessor.ISubVertex;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using UsableTransaction = Norrizo.Ralvivia.Data.UsableTransaction;
using Norrizo.Ralvivia.Expression;
using Kind = Norrizo.Ralvivia.Data.Kind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.ClientControls
{
  public class UniqueChildMergedViewColumn : IColumn
  {
    /// <summary>
    /// These public fields are set by the creator after the parameterless constructor. GetViewNode,
    /// NameIndexer and ToString dereference VertexToMerge, KindToMerge and UsableKind without null
    /// checks.
    /// </summary>
    public ISubVertex VertexToMerge;
    public Kind KindToMerge;
    public UniqueChildMergedViewColumn PreviousMergedViewColumn;
    private Kind usableKind;

    public string UniqueColumnKey
    {
      get { return null; }
    }

    public bool IsDisplayed;
    public int CloneNumber=0;


    #region Implementation of IColumn

    public UniqueChildMergedViewColumn()
    {
    }

    public Node GetViewNode(Node coreNode, BaseTransaction transaction)
    {
      // The predecessor only acts as a gate: its result is not reused, and the vertex is always
      // followed from coreNode itself, so each call resolves the whole chain back to its source
      // again.
      if (PreviousMergedViewColumn == null || PreviousMergedViewColumn.GetViewNode(coreNode, transaction) != null)
      {// /!\ Note that this hack relies on the fact that a missing end will return a non null node !
        Node nodeToMerge = VertexToMerge.GetNode(coreNode, false, transaction);
        // The child's kind is tested with Is against KindToMerge; a child failing that test is
        // treated like a missing one.
        if (nodeToMerge != null && nodeToMerge.Kind.Kind_.Is(KindToMerge, transaction))
          return nodeToMerge;
        else
          return null;
      }
      else
        return null;
    }

    public Kind UsableKind
    {
      get { return usableKind; }
      set { usableKind = value; }
    }

    public UniqueChildMergedViewColumn GetSourceUniqueChildMergeViewColumn()
    {
      // Follows predecessors recursively to the column that starts the chain.
      if (PreviousMergedViewColumn == null)
        return this;
      else
        return PreviousMergedViewColumn.GetSourceUniqueChildMergeViewColumn();
    }

    public void InitNodeSelector()
    {
      throw new NotImplementedException();
    }

    public void Init(IColumnContainer columnContainer, Node currentNode, BaseTransaction transaction)
    {
      throw new NotImplementedException();
    }

    public void InvalidateColumnNode(Node currentNode, BaseTransaction transaction)
    {
      throw new NotImplementedException();
    }

    public void OnTransactionCommitted(BaseTransaction transaction)
    {
      throw new NotImplementedException();
    }

    public void OnAnyDisplayedValueChanged(BaseTransaction transaction)
    {
      throw new NotImplementedException();
    }

    public void OnColumnControlValidated(BaseTransaction transaction)
    {
      throw new NotImplementedException();
    }

    public object DisplayedValue
    {
      get { throw new NotImplementedException(); }
    }

    public IColumnContainer ColumnContainer
    {
      get { throw new NotImplementedException(); }
    }

    public ColumnState ColumnState
    {
      get { throw new NotImplementedException(); }
      set { }
    }

    public event EventHandler DisplayedValueChanged;

    public event EventHandler ColumnStateChanged;

    public event EventHandler ColumnContentsInvalidated;

    /// <summary>
    /// Each helper raises its event with this column as sender, and only when a handler is
    /// attached.
    /// </summary>
    private void onFiltersInvalidated()
    {
      if (ColumnContentsInvalidated != null)
        ColumnContentsInvalidated(this, EventArgs.Empty);
    }

    private void onDisplayedValueChanged()
    {
      if (DisplayedValueChanged != null)
        DisplayedValueChanged(this, EventArgs.Empty);
    }

    private void onColumnStateChanged()
    {
      if (ColumnStateChanged != null)
        ColumnStateChanged(this, EventArgs.Empty);
    }

    public string Error
    {
      get { throw new NotImplementedException(); }
    }

    public bool IsMandatory(BaseTransaction transaction)
    {
      throw new NotImplementedException();
    }

    public bool IsCollapsable(BaseTransaction transaction)
    {
      return false;
    }

	  public bool HasChanged(BaseTransaction transaction)
	  {
	    return false;
	  }

    public string NameIndexer(BaseTransaction transaction)
    {
      // The readable name is made identifier-compliant so it can serve as a key.
      return (KindToMerge.GetCode(transaction) + " merged into " + UsableKind.GetCode(transaction)+" \t[UniqueChildMergedViewColumn]").ToIdentifierCompliant();
    }

    public void ResetStyles(BaseTransaction transaction)
    {
    }
    #endregion

    /// <summary>
    /// Returns a string represeting this column.
    /// This string is used for displaying in browser and cannot be parsed
    /// in return.
    /// To send a column string through the net, see IColumn.UniqueColumnKey.
    /// </summary>
    /// <returns>string</returns>
    public override string ToString()
    {
      // Opens its own readable transaction on KindToMerge's node set, since ToString receives
      // none.
      using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(KindToMerge.NodeSet))
      {
        return KindToMerge.GetCode(transaction) + " merged into " + UsableKind.GetCode(transaction);
      }
    }
    
    public bool IsACloneOf(IColumn anotherColumn)
    {
      if(anotherColumn is UniqueChildMergedViewColumn)
      {
        UniqueChildMergedViewColumn u=(UniqueChildMergedViewColumn)anotherColumn;
        // Predecessors are compared with object.Equals, and this class does not override Equals.
        // Two columns are therefore clones only when they share the same predecessor instance, or
        // both have none.
        return VertexToMerge.Equals(u.VertexToMerge) && KindToMerge.Equals(u.KindToMerge) && object.Equals(PreviousMergedViewColumn, u.PreviousMergedViewColumn);
      }
      else
        return false;
    }

    #region Implementation of IDisposable

    public void Dispose()
    {
    }

    #endregion

  }
}
