/*
 * Edits one key of a link node through a node selector, treating the column's property node as a
 * link node. The selected node is written as that link's key node for one key kind. After a
 * change, the link's kind is recomputed from all of its key nodes through the parent constraints,
 * so picking a new parent can switch the link to another kind. Values are read from the buffer,
 * from the data layer after conversion, or from the column's formula, and
 * shouldEvaluateDefaultValue always answers false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization.Properties;
using KeyKind = Norrizo.Ralvivia.Data.KeyKind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using LinkNode = Norrizo.Ralvivia.WritableNodeSet.LinkNode;
using LinkKind = Norrizo.Ralvivia.Data.LinkKind;


namespace Norrizo.Ralvivia.ClientControls {

internal class EditableKeyKindManager : RelationColumnManager {

    private readonly KeyKind keyKind;

    private readonly Norrizo.Ralvivia.WritableNodeSet.KeyKind wKeyKind;

	private Node ParentNode 
	{
		get
		{
			return ((LinkNode)column.GetPropertyNode()).KeyNode(wKeyKind);
		}
	}

	#region Constructeur et initialisation

	public EditableKeyKindManager(Column column, KeyKind keyKind, INodeSelectorControl nodeSelectorControl, BaseTransaction transaction) : base(column, true, nodeSelectorControl, transaction)
	{
		this.keyKind = keyKind;
		// The data-layer key kind is converted once here; ParentNode, initialization and
		// setValueInBuffer work with this writable-set kind, while evaluateNodeValueInBuffer and
		// evaluateValueInNodeSet pass the data-layer kind.
		wKeyKind = column.WritableNodeSet.Convert(keyKind);
	}

	protected override void initNodeSelectorControl(BaseTransaction transaction)
	{
		// A baptizer is passed only when the column opts in to its own; otherwise the selector
		// gets null.
		Norrizo.Ralvivia.WritableNodeSet.IWritableNodeBaptizer baptizer = column.UseColumnNodeBaptizer ? column.NodeBaptizer : null;
		nodeSelectorControl.Init(wKeyKind.ParenthoodKind, column.WrappingWayVertices, iconManager, viewNodeBaptizer, baptizer, column.ColumnContainer.NodeDisplayer, column.ExpressionParser, column.ComboBoxBehavior, column.DataTypeGetterSorter, column.ColumnContainer.RoleNode, allowNull, column.AlphabeticalSorting);
	}

	public override string NameIndexer(BaseTransaction transaction)
	{
		// For example, parenthood kind code "Owner" and version 2 give "OwnerBy2".
		return keyKind.ParenthoodKind.GetCode(transaction) + "By" + keyKind.GetVersion(transaction);
	}

	private void updateKindAfterChangeParent(LinkNode linkNode, BaseTransaction transaction) 
	{
		List<LinkKeyKindNode> keyKindValues = new List<LinkKeyKindNode>();

		foreach (KeyKind key in linkNode.LinkKind_.KeyKinds[transaction]) 
		{
			// If any key kind of the link has no node yet, the method returns before building
			// constraints, leaving the kind unchanged.
			if (linkNode.KeyNode(key) == null) return;
			LinkKeyKindNode linkKeyKindNode = new LinkKeyKindNode(key, linkNode.KeyNode(key).Node_, transaction);
			keyKindValues.Add(linkKeyKindNode);
		}
		try 
		{
			LinkKind modeLinkKind = linkNode.LinkKind_.LinkParentConstraints.FindModeLinkKind(keyKindValues, transaction);
			// The kind is changed only when the constraints name a kind and it differs from the
			// current one.
			if (modeLinkKind != null && ! modeLinkKind.Equals(linkNode.LinkKind_)) 
			{
				linkNode.ChangeKind(modeLinkKind, transaction);
				Log.DsetaDebug(String.Format(Resources.LinkNodeNewKind, modeLinkKind.GetCode(transaction)));
			}
		}
		catch (ArgumentException e) 
		{
			// An ArgumentException from the constraint lookup is logged and swallowed, so the
			// parent change itself stays in place.
			Log.DsetaDebug(Resources.LinkNodeWithoutKind);
			Log.DsetaDebug(e.ToString());
		}
	}

	#endregion

	#region Implementation des méthodes abstraites

	protected override void setValueInBuffer(BaseTransaction transaction)
	{
		LinkNode lNode = (LinkNode)column.GetPropertyNode();
		// The key node is written, and the kind recomputed, only when the selection differs from
		// the current key node.
		if (lNode.KeyNode(wKeyKind) != (DisplayedValue as Node)) {
			lNode.SetKeyNode(wKeyKind, DisplayedValue as Node , transaction);
			updateKindAfterChangeParent(lNode, transaction);
		}
	}

	protected override Node evaluateNodeValueInBuffer()
	{
		return ((LinkNode)column.GetPropertyNode()).KeyNode(keyKind);
	}

	protected override bool evaluateIsMandatory(BaseTransaction transaction)
	{
		// Mandatory whenever nothing is buffered, whatever the field settings say.
		return BufferedValue == null;
	}	

	protected override object evaluateValueInNodeSet(BaseTransaction transaction)
	{
		return column.WritableNodeSet.Convert(((Norrizo.Ralvivia.Data.LinkNode)column.GetPropertyNode().Node_).GetNode(keyKind, transaction));
	}

	protected override bool shouldEvaluateDefaultValue(BaseTransaction transaction)
	{
		return false;
	}

	protected override bool shouldEvaluateExpression(BaseTransaction transaction)
	{
		// The base rule is consulted only when the column has a parsed formula.
		return column.ParsedFormula != null && base.shouldEvaluateExpression(transaction);
	}

	protected override Node evaluateNodeDefaultValue(BaseTransaction transaction)
	{
		throw new Exception("The method or operation is not implemented.");
	}
	
	protected override Node evaluateNodeExpression(BaseTransaction transaction)
	{
		// Returns null when there is no formula.
		return column.ParsedFormula != null ? ((NodeRoleSourceExpression)column.ParsedFormula).Evaluate(column.ColumnContainer.RoleNode, column.GetPropertyNode(), transaction) : null;
	}

	#endregion
}

}
