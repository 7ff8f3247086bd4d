/*
 * Compares two structures read in separate transactions and reports the differences through
 * sendProgressionInformations instead of throwing. Kinds, states, fields and key kinds are paired
 * across the two sides by code, and by version where the lookup takes one, using FindKind.
 * parentKinds gathers a kind's parents according to its concrete subtype. sameKindsList decides
 * whether two kind collections hold the same codes, and compareConstraints and compareNodes use it
 * or direct comparisons, skipping any member whose counterpart lookup raises ArgumentException.
 * checkStructure works on the single nodeSet and transaction, checks each Kind and
 * InheritanceLayer node against the loaded kinds, and returns false if any check flagged a
 * problem.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization.Properties;

namespace Norrizo.Ralvivia.NodeSetChecker
{

  /// <summary>
  /// Provides method to check the compliance of two structures.
  /// </summary>
  public partial class NodeSetChecker
  {
    #region Comparison methods

    /// <summary>
    /// Gets the parent kinds of the specified kind.
    /// </summary>
    /// <param name="kind">The kind</param>
    /// <param name="transaction">The transaction in which to read data.</param>
    /// <returns>The parents of the kind.</returns>
    private List<Kind> parentKinds(Kind kind, BaseTransaction transaction)
    {
      // Root kinds have no parents, so they return this list empty. A kind matching none of the
      // four subtype tests below also returns it empty.
      List<Kind> parentKinds = new List<Kind>();
      if (kind.IsRoot)
      {
        return parentKinds;
      }

      // Tree and Only kinds add exactly one parent. A Link kind adds the ParenthoodKind of each of
      // its key kinds, and a Heap kind adds each of its contributor kinds.
      if (kind is TreeKind)
      {
        parentKinds.Add(((TreeKind)kind).GetParentKind(transaction));
      }
      else if (kind is OnlyKind)
      {
        parentKinds.Add(((OnlyKind)kind).GetParentKind(transaction));
      }
      else if (kind is LinkKind)
      {
        foreach (KeyKind keyKind in ((LinkKind)kind).KeyKinds[transaction])
        {
          parentKinds.Add(keyKind.ParenthoodKind);
        }
      }
      else if (kind is HeapKind)
      {
        // GetContributorKinds returns a collection that is itself indexed by the transaction to
        // get the enumerable of kinds.
        foreach (Kind heapContributor in ((HeapKind)kind).GetContributorKinds(transaction)[transaction])
        {
          parentKinds.Add(heapContributor);
        }
      }
      return parentKinds;
    }

    /// <summary>
    /// Compares two kinds lists.
    /// </summary>
    /// <param name="kindsList1">The first kinds list.</param>
    /// <param name="kindsList2">The second kinds list.</param>
    /// <param name="transaction1">The transaction in which to read data for first list.</param>
    /// <param name="transaction2">The transaction in which to read data for second list.</param>
    /// <returns>true if the kinds lists are the same, false otherwise.</returns>
    private bool sameKindsList(IEnumerable<Kind> kindsList1, IEnumerable<Kind> kindsList2,
      BaseTransaction transaction1, BaseTransaction transaction2)
    {
      // Containment is tested in both directions by code, so this checks set equality of codes and
      // ignores order and repeats. For example, codes {A, A, B} against {B, A} give true, {A}
      // against {A, C} give false, and two empty inputs give true. Each pass calls GetCode inside
      // a nested loop, so the cost grows with the product of the two sizes.
      foreach (Kind kind1 in kindsList1)
      {
        bool contains = false;
        foreach (Kind kind2 in kindsList2)
        {
          if (kind1.GetCode(transaction1) == kind2.GetCode(transaction2))
          {
            contains = true;
            break;
          }
        }
        if (!contains)
        {
          return false;
        }
      }
      // This second pass catches kinds present only in the second list, which the first pass
      // cannot see.
      foreach (Kind kind2 in kindsList2)
      {
        bool contains = false;
        foreach (Kind kind1 in kindsList1)
        {
          if (kind1.GetCode(transaction1) == kind2.GetCode(transaction2))
          {
            contains = true;
            break;
          }
        }
        if (!contains)
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Compares constraints of two kinds.
    /// </summary>
    /// <param name="sourceKind">The first kind.</param>
    /// <param name="targetKind">The second kind.</param>
    /// <param name="sourceTransaction">The transaction in which to read data from first kind.</param>
    /// <param name="targetTransaction">The transaction in which to read data from second kind.</param>
    private void compareConstraints(Kind sourceKind, Kind targetKind, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
    {
      //compare states constraints
      foreach (State state in sourceKind.States[sourceTransaction])
      {
        // Any ArgumentException from the lookups or reads in this block skips the state silently,
        // with no report.
        try
        {
          // The target state is found by the code of the source state's state kind, resolved in
          // the target node set, together with the source state's version.
          State targetState = targetKind.States[targetKind.NodeSet.FindKind(state.GetStateKind(sourceTransaction).GetCode(sourceTransaction), targetTransaction), state.GetVersion(sourceTransaction), targetTransaction];
          IEnumerable<Kind> sourceKinds = sourceKind.ParentConstraints.GetStateParentKinds(state, sourceTransaction);
          IEnumerable<Kind> targetKinds = targetKind.ParentConstraints.GetStateParentKinds(targetState, targetTransaction);
          // A difference is reported once per state, listing both kind lists and the state.
          if (!sameKindsList(sourceKinds, targetKinds, sourceTransaction, targetTransaction))
          {
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(
              Resources.CheckerStateConstrainedKindsDifferents, new object[] { sourceKind.ToString(sourceTransaction), toString(sourceKinds, sourceTransaction), toString(targetKinds, targetTransaction), state.ToString(sourceTransaction) }));
          }
        }
        catch (ArgumentException)
        {
        }
      }
      // compare tree parent kinds
      if ((sourceKind is TreeKind) && (targetKind is TreeKind))
      {
        // This runs only when both kinds are TreeKind. A mismatch in subtype between source and
        // target is not reported here.
        IEnumerable<Kind> sourceKinds = ((TreeKind)sourceKind).TreeParentConstraints.GetParentKinds(sourceTransaction);
        IEnumerable<Kind> targetKinds = ((TreeKind)targetKind).TreeParentConstraints.GetParentKinds(targetTransaction);
        if (!sameKindsList(sourceKinds, targetKinds, sourceTransaction, targetTransaction))
        {
          sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Resources.CheckerTreeConstrainedParentKindsDifferents,
            sourceKind.ToString(sourceTransaction), toString(sourceKinds, sourceTransaction), toString(targetKinds, targetTransaction)));
        }
      }
      // compare only parent constraints
      if ((sourceKind is OnlyKind) && (targetKind is OnlyKind))
      {
        IEnumerable<Kind> sourceKinds = ((OnlyKind)sourceKind).OnlyParentConstraints.GetParentKinds(sourceTransaction);
        IEnumerable<Kind> targetKinds = ((OnlyKind)targetKind).OnlyParentConstraints.GetParentKinds(targetTransaction);
        if (!sameKindsList(sourceKinds, targetKinds, sourceTransaction, targetTransaction))
        {
          sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(Resources.CheckerOnlyConstrainedParentKindsDifferents,
            sourceKind.ToString(sourceTransaction), toString(sourceKinds, sourceTransaction), toString(targetKinds, targetTransaction)));
        }
      }
      // compare key kind parent constraints
      if ((sourceKind is LinkKind) && (targetKind is LinkKind))
      {
        // Each source key kind is paired with the target key kind whose parenthood kind has the
        // same code and whose version is the same.
        foreach (KeyKind keyKind in ((LinkKind)sourceKind).KeyKinds[sourceTransaction])
        {
          // This catch takes every exception type, so any failure while pairing or reading a key
          // kind skips it without a report.
          try
          {
            KeyKind targetKeyKind = ((LinkKind)targetKind).KeyKinds[targetKind.NodeSet.FindKind(keyKind.ParenthoodKind.GetCode(sourceTransaction), targetTransaction),
              keyKind.GetVersion(sourceTransaction), targetTransaction];
            Kind sourceKeyKind = ((LinkKind)sourceKind).LinkParentConstraints.KeyKindConstraints[keyKind, sourceTransaction];
            Kind targetKeyKindN = ((LinkKind)targetKind).LinkParentConstraints.KeyKindConstraints[targetKeyKind, targetTransaction];
            // Each key kind constrains a single kind, so the comparison is one code against one
            // code rather than a list comparison.
            if (sourceKeyKind.GetCode(sourceTransaction) != targetKeyKindN.GetCode(targetTransaction))
            {
              sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(
                Resources.CheckerKeykindConstrainedKindsDifferents, new object[] { sourceKind.ToString(sourceTransaction), sourceKeyKind.ToString(sourceTransaction), targetKeyKindN.ToString(targetTransaction), keyKind.ToString(sourceTransaction) }));
            }
          }
          catch (Exception)
          {
          }
        }
      }
      // compare child only kinds constraints
      foreach (OnlyKind childOnlyKind in sourceKind.ChildOnlyKinds[sourceTransaction])
      {
        try
        {
          // The children are copied into lists so that sameKindsList's nested loops walk fixed
          // collections and the report can print them.
          List<Kind> sourceChildrenKinds = new List<Kind>();
          List<Kind> targetChildrenKinds = new List<Kind>();
          foreach (OnlyKind sourceChildren in sourceKind.ChildConstraints.GetOnlyChildren(childOnlyKind.GetParentRelation(sourceTransaction), sourceTransaction))
          {
            sourceChildrenKinds.Add(sourceChildren);
          }
          // The target child is located by the source child's code and cast to OnlyKind, and its
          // parent relation selects the target's Only children.
          foreach (OnlyKind targetChildren in targetKind.ChildConstraints.GetOnlyChildren(((OnlyKind)targetKind.NodeSet.FindKind(childOnlyKind.GetCode(sourceTransaction), targetTransaction)).GetParentRelation(targetTransaction), targetTransaction))
          {
            targetChildrenKinds.Add(targetChildren);
          }
          if (!sameKindsList(sourceChildrenKinds, targetChildrenKinds, sourceTransaction, targetTransaction))
          {
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(
              Resources.CheckerOnlyConstrainedChildrenKindsDifferents, new object[] { sourceKind.ToString(sourceTransaction), toString(sourceChildrenKinds, sourceTransaction), toString(targetChildrenKinds, targetTransaction) }));
          }
        }
        catch (ArgumentException)
        {
        }
      }
      // compare child tree kinds constraints
      foreach (TreeKind childTreeKind in sourceKind.ChildTreeKinds[sourceTransaction])
      {
        try
        {
          List<Kind> sourceChildrenKinds = new List<Kind>();
          List<Kind> targetChildrenKinds = new List<Kind>();
          foreach (TreeKind sourceChildren in sourceKind.ChildConstraints.GetTreeChildren(childTreeKind.GetParentRelation(sourceTransaction), sourceTransaction))
          {
            sourceChildrenKinds.Add(sourceChildren);
          }
          // This mirrors the Only case for Tree children, resolving the target child by code and
          // using its parent relation.
          foreach (TreeKind targetChildren in targetKind.ChildConstraints.GetTreeChildren(((TreeKind)targetKind.NodeSet.FindKind(childTreeKind.GetCode(sourceTransaction), targetTransaction)).GetParentRelation(targetTransaction), targetTransaction))
          {
            targetChildrenKinds.Add(targetChildren);
          }
          if (!sameKindsList(sourceChildrenKinds, targetChildrenKinds, sourceTransaction, targetTransaction))
          {
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(
              Resources.CheckerTreeConstrainedChildrenKindsDifferents, new object[] { sourceKind.ToString(sourceTransaction), toString(sourceChildrenKinds, sourceTransaction), toString(targetChildrenKinds, targetTransaction) }));
          }
        }
        catch (ArgumentException)
        {
        }
      }
      // compare child key kind constraints
      foreach (KeyKind childKeyKind in sourceKind.ChildKeyKinds[sourceTransaction])
      {
        try
        {
          // The target key kind is found in two steps. First the link kind with the same code is
          // located, then its key kind matching the parenthood kind's code and the version is
          // taken.
          KeyKind targetChildKeyKind = ((LinkKind)targetKind.NodeSet.FindKind(childKeyKind.LinkKind.GetCode(sourceTransaction), targetTransaction)).KeyKinds[targetKind.NodeSet.FindKind(childKeyKind.ParenthoodKind.GetCode(sourceTransaction), targetTransaction),
            childKeyKind.GetVersion(sourceTransaction), targetTransaction];
          List<Kind> sourceChildrenKinds = new List<Kind>();
          List<Kind> targetChildrenKinds = new List<Kind>();
          foreach (LinkKind sourceChildren in sourceKind.ChildConstraints.GetLinkChildren(childKeyKind, sourceTransaction))
          {
            sourceChildrenKinds.Add(sourceChildren);
          }
          foreach (LinkKind targetChildren in targetKind.ChildConstraints.GetLinkChildren(targetChildKeyKind, targetTransaction))
          {
            targetChildrenKinds.Add(targetChildren);
          }
          if (!sameKindsList(sourceChildrenKinds, targetChildrenKinds, sourceTransaction, targetTransaction))
          {
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(
              Resources.CheckerLinkConstrainedChildrenKindsDifferents, new object[] { sourceKind.ToString(sourceTransaction), toString(sourceChildrenKinds, sourceTransaction), toString(targetChildrenKinds, targetTransaction) }));
          }
        }
        catch (ArgumentException)
        {
        }
      }
      // compare child state constraints
      foreach (State childState in sourceKind.ChildStates[sourceTransaction])
      {
        try
        {
          // The target state belongs to the target kind whose code matches the state's owning
          // kind. That state is then indexed by the state kind's code and the version.
          State targetChildState = targetKind.NodeSet.FindKind(childState.Kind.GetCode(sourceTransaction), targetTransaction).States[targetKind.NodeSet.FindKind(childState.GetStateKind(sourceTransaction).GetCode(sourceTransaction), targetTransaction), childState.GetVersion(sourceTransaction), targetTransaction];
          List<Kind> sourceChildrenKinds = new List<Kind>();
          List<Kind> targetChildrenKinds = new List<Kind>();
          foreach (Kind sourceChildren in sourceKind.ChildConstraints.GetStateChildren(childState, sourceTransaction))
          {
            sourceChildrenKinds.Add(sourceChildren);
          }
          foreach (Kind targetChildren in targetKind.ChildConstraints.GetStateChildren(targetChildState, targetTransaction))
          {
            targetChildrenKinds.Add(targetChildren);
          }
          if (!sameKindsList(sourceChildrenKinds, targetChildrenKinds, sourceTransaction, targetTransaction))
          {
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(
              Resources.CheckerStateConstrainedChildrenKindsDifferents, new object[] { sourceKind.ToString(sourceTransaction), toString(sourceChildrenKinds, sourceTransaction), toString(targetChildrenKinds, targetTransaction) }));
          }
        }
        catch (ArgumentException)
        {
        }
      }
    }

    /// <summary>
    /// Compares two nodes.
    /// </summary>
    /// <param name="sourceNode">The first node.</param>
    /// <param name="targetNode">The second node.</param>
    /// <param name="sourceTransaction">The transaction in which to read data from first node.</param>
    /// <param name="targetTransaction">The transaction in which to read data from second node.</param>
    private void compareNodes(Node sourceNode, Node targetNode, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
    {
      // Fields are walked from the target side and matched to source fields by code. Source fields
      // with no target counterpart are never visited.
      foreach (Field field in targetNode.GetKind(targetTransaction).Fields[targetTransaction])
      {
        try
        {
          Field sourceField = sourceNode.GetKind(sourceTransaction).Fields[field.GetCode(targetTransaction), sourceTransaction];
          // A missing source field is skipped here, and so is an ArgumentException from the
          // indexer.
          if (sourceField != null)
          {
            object value1 = sourceNode.GetValue(sourceField, sourceTransaction);
            object value2 = targetNode.GetValue(field, targetTransaction);
            // When exactly one value is null, the raw values are reported. When both are null, no
            // report is made.
            if ((value1 == null && value2 != null) || (value1 != null && value2 == null))
            {
              sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(
                Resources.CheckerNodeFieldValuesDifferents, new object[] { sourceNode.ToString(sourceTransaction), value1, value2, sourceField.ToString(sourceTransaction) }));
            }
            else if (value2 != null && value1 != null)
            {
              string value1String = null;
              string value2String = null;
              // The date-only format is used only when both fields are DateTimeField with
              // date-only set. Values that differ only in time of day then print the same and
              // count as equal.
              if ((sourceField is DateTimeField && ((DateTimeField)sourceField).GetDateOnly(sourceTransaction)) && (field is DateTimeField && ((DateTimeField)field).GetDateOnly(targetTransaction)))
              {
                value1String = ((DateTime)value1).ToString("MM/dd/yyyy");
                value2String = ((DateTime)value2).ToString("MM/dd/yyyy");
              }
              else if ((sourceField is DateTimeField && ((DateTimeField)sourceField).GetHourOnly(sourceTransaction)) && (field is DateTimeField && ((DateTimeField)field).GetHourOnly(targetTransaction)))
              {
                value1String = ((DateTime)value1).ToString("HH:mm:ss");
                value2String = ((DateTime)value2).ToString("HH:mm:ss");
              }
              else
              {
                // In every other case the two values are compared by their ToString text, so
                // values of different types that print alike count as equal.
                value1String = value1.ToString();
                value2String = value2.ToString();
              }
              if (value1String != value2String)
              {
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(
                  Resources.CheckerNodeFieldValuesDifferents, new object[] { sourceNode.ToString(sourceTransaction), value1String, value2String, sourceField.ToString(sourceTransaction) }));
              }
            }
          }
        }
        catch (ArgumentException)
        {
        }
      }
      // States are also walked from the target side. Each one is matched to the source kind's
      // state through the state kind's code, resolved in the source node set, and the version.
      foreach (State targetState in targetNode.GetKind(targetTransaction).States[targetTransaction])
      {
        try
        {
          State sourceState = sourceNode.GetKind(sourceTransaction).States[sourceNode.GetKind(sourceTransaction).NodeSet.FindKind(targetState.GetStateKind(targetTransaction).GetCode(targetTransaction), sourceTransaction), targetState.GetVersion(targetTransaction), sourceTransaction];
          if (sourceState != null)
          {
            // These are the nodes linked through the state on each side. They are compared by
            // primary-key string rather than by reference, because they come from different
            // transactions.
            Node owner1 = sourceNode.GetNode(sourceState, sourceTransaction);
            Node owner2 = targetNode.GetNode(targetState, targetTransaction);
            // When exactly one side has no linked node, the literal "null" stands in for that side
            // in the report.
            if ((owner1 == null && owner2 != null) || (owner1 != null && owner2 == null))
            {
              sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(
                Resources.CheckerNodeStateNodesDifferents, new object[] { sourceNode.ToString(sourceTransaction), (owner1 == null ? "null" : owner1.ToString(sourceTransaction)), (owner2 == null ? "null" : owner2.ToString(targetTransaction)), sourceState.ToString(sourceTransaction) }));
            }
            else if (owner2 != null && owner1 != null)
            {
              if (owner1.GetPKString(sourceTransaction) != owner2.GetPKString(targetTransaction))
              {
                // The report identifies the mismatched nodes by GetStringIdentifier with a null
                // first argument.
                sendProgressionInformations(ProgressionInformationsEventArgs.Level.Error, string.Format(
                  Resources.CheckerNodeStateNodesDifferents, new object[] { sourceNode.ToString(sourceTransaction), owner1.GetStringIdentifier(null, sourceTransaction), owner2.GetStringIdentifier(null, targetTransaction), sourceState.ToString(sourceTransaction) }));
              }
            }
          }
        }
        catch (ArgumentException)
        {
        }
      }
    }

    #endregion

    #region Nodeset object methods

    /// <summary>
    /// Checks the consistency of the loaded structures.
    /// </summary>
    /// <returns>"true" if the check succeeded, otherwise "false".</returns>
    private bool checkStructure()
    {
      // Here result means a problem was found. It is inverted at the return so the method gives
      // true only when nothing was flagged.
      bool result = false;
      // These lookups sit outside any try block, so an exception from them leaves the method.
      Kind modeKind = nodeSet.FindKind("ModeKind", transaction);
      Kind modeMonoParentKind = nodeSet.FindKind("ModeMonoParentKind", transaction);
      Field implementedField = modeKind.Fields["Implemented", transaction];

      // The lazy-loading check runs first, and its outcome does not change the value this method
      // returns.
      checkLazyLoadingBadValues();

      // Each node of kind "Kind" describes one kind, and its key is the code that FindKind
      // resolves below.
      foreach (TreeNode kind in nodeSet.FindKind("Kind", transaction).GetAllNodes(transaction))
      {
        // The condition reduces to this: either the node is not a mode kind, or it is a mode kind
        // whose Implemented field is true. Unimplemented mode kinds are therefore not checked
        // against the structure.
        if (!kind.GetKind(transaction).Is(modeKind, transaction) ||
          (kind.GetKind(transaction).Is(modeKind, transaction) &&
          (bool)kind.GetValue(implementedField, transaction)))
        {
          Kind kindKind = null;
          try
          {
            // A node whose key has no matching kind in the structure makes FindKind raise
            // ArgumentException. The catch below reports that case as Critical.
            kindKind = nodeSet.FindKind((string)kind.GetKey(transaction), transaction);
            if (!checkKindConsistency(kindKind, kind))
            {
              result = true;
            }
          }
          catch (ArgumentException)
          {
            sendProgressionInformations(ProgressionInformationsEventArgs.Level.Critical, string.Format(
              Resources.CheckerKindExistsAsNodeButNotInStructure, kind.ToString(transaction)));
            result = true;
          }
        }
        // The genesis integrity check applies only to implemented mode kinds that are also
        // ModeMonoParentKind.
        if (kind.GetKind(transaction).Is(modeKind, transaction) && (bool)kind.GetValue(implementedField, transaction))
        {
          if (kind.GetKind(transaction).Is(modeMonoParentKind, transaction))
          {
            if (!checkModeGenesisIntegrity(kind))
            {
              result = true;
            }
          }
        }
      }

      foreach (TreeNode il in nodeSet.FindKind("InheritanceLayer", transaction).GetAllNodes(transaction))
      {
        // The node with key "iRoot" is skipped and never checked against a kind.
        if ((string)il.GetKey(transaction) == "iRoot")
        {
          continue;
        }
        TreeKind ilKind = null;
        try
        {
          // Unlike the Kind loop, this catch is for ApplicationErrorException. When it fires,
          // ilKind stays null and the consistency check below still runs with null.
          ilKind = (TreeKind)nodeSet.FindKind((string)il.GetKey(transaction), transaction);
        }
        catch (Data.ApplicationErrorException)
        {
          sendProgressionInformations(ProgressionInformationsEventArgs.Level.Critical, string.Format(
            Resources.CheckerInheritanceLayerExistsAsNodeButNotInStructure, il.ToString(transaction)));
          result = true;
        }
        if (!checkInheritanceLayerConsistency(il, ilKind))
        {
          result = true;
        }
      }

      // For example, if one kind fails its check and nothing else does, result becomes true and
      // the method returns false.
      return !result;
    }

    #endregion

  }

}
