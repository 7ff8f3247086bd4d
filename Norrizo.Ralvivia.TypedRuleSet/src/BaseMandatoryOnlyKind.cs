/*
 * Wraps one rule-set tree node of the BaseMandatoryOnlyKind type in a typed object whose members
 * read and write that node's fields, follow its links and children, and evaluate rule-set
 * expressions against it. Plain fields go through the TreeNode indexer, reading with the field
 * alone and writing with the field plus typedRuleSet.RoleNode. Reference fields store the target
 * wrapper's Node, or null. Computed members open a ReadableUsableTransaction on the node set, run
 * an expression from typedRuleSet.Global.Kind on Node, and wrap each node it returns in a typed
 * object. Outside subclasses, instances come from the static New factory, which checks the node's
 * kind before the protected constructor runs.
 */
using System;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
namespace Norrizo.Ralvivia.TypedRuleSet
{
/// <summary>
/// Implements the whole listed interface chain directly, so one object serves callers that hold it
/// as a Kind, an OnlyKind, a MonoParentKind or a MandatoryOnlyKind. That is why Kind-level members
/// such as Name sit beside mono-parent ones such as ParentKind and CanBeFrozen, and why the
/// mandatory-only members filter child collections that the general members return whole.
/// </summary>
public class BaseMandatoryOnlyKind: __TypedRuleSetObject, BaseOnlyKind, BaseMonoParentKind, BaseKind, MandatoryOnlyKind, OnlyKind, MonoParentKind, Kind
	{
	//<CachedFields>
	internal readonly Norrizo.Ralvivia.WritableNodeSet.TreeNode TreeNode;
	//</CachedFields>
	protected BaseMandatoryOnlyKind(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode baseMandatoryOnlyKindTreeNode) : base (typedRuleSet, baseMandatoryOnlyKindTreeNode)
		{
		// Caches the constructor argument typed as TreeNode. The field indexer, Key, UpdateKey,
		// ParentHeapNode and Click calls below all go through this field, while child lookups,
		// inserts and expression evaluation go through Node, which the class gets from its base.
		TreeNode = baseMandatoryOnlyKindTreeNode;
		}
	/// <summary>
	/// Turns a raw tree node into this wrapper. Null in gives null out, a node that passes
	/// Is(Structure.BaseMandatoryOnlyKind) is wrapped, and any other node raises ArgumentException.
	/// Callers holding a lookup that may have found nothing can pass it straight in, but must
	/// expect null back.
	/// </summary>
	internal static BaseMandatoryOnlyKind New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode baseMandatoryOnlyKindTreeNode)
		{
		// A missing node is not an error here, so a lookup that found nothing maps to a null
		// wrapper rather than to an exception.
		if (baseMandatoryOnlyKindTreeNode == null)
			{
			return null;
			}
		else if (baseMandatoryOnlyKindTreeNode.Is(typedRuleSet.Structure.BaseMandatoryOnlyKind))
			{
			// This is the only branch that builds an object; because the constructor is protected,
			// outside subclasses this factory is the way to obtain an instance.
			return new BaseMandatoryOnlyKind(typedRuleSet, baseMandatoryOnlyKindTreeNode);
			}
		else
			{
			// A non-null node of another kind counts as a caller error, unlike the null case
			// above, so it throws instead of returning null.
			throw new System.ArgumentException("Unexpected type of TreeNode.");
			}
		}
	/// <summary>
	/// Finds the single inheritance link from this kind to the given layer: Node.Child is asked for
	/// the child under the ApplyingOfInheritance__BaseMonoParentKind field whose target is
	/// inheritanceLayer.Node, and that link goes to the MandatoryOnly factory. No kind test is made
	/// on the link here, unlike the collection property below. inheritanceLayer must not be null,
	/// since its Node is read first.
	/// </summary>
	public ApplyingOfInheritance_MandatoryOnly ApplyingOfInheritance_MandatoryOnly(InheritanceLayer inheritanceLayer)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(
			typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind
			, inheritanceLayer.Node);
		// From LinkNode for Relation
		ApplyingOfInheritance_MandatoryOnly ralviviaObject = 
			Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_MandatoryOnly.New(typedRuleSet, linkNode);
		return ralviviaObject;
		}
	/// <summary>
	/// Lists this kind's inheritance links that are of the MandatoryOnly link kind. It reads the
	/// same child field as ApplyingOfInheritances but keeps only the links that pass the Is test,
	/// so it returns a subset of that property's result, in the same order.
	/// </summary>
	public ApplyingOfInheritances_MandatoryOnly ApplyingOfInheritances_MandatoryOnly
		{
		get
			{
			// A fresh list is built on every read, so membership is fixed at call time and a link
			// inserted afterwards needs another read to appear.
			System.Collections.Generic.List<
				ApplyingOfInheritance_MandatoryOnly
			> resultList = new System.Collections.Generic.List<
				ApplyingOfInheritance_MandatoryOnly
			>();
			// Every child under this field must be a LinkNode, or the cast below throws
			// InvalidCastException.
			foreach (Node kindNode in Node.Children(
				typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind)
				)
				{
				// Sequence of LinkNode for Kind
				// Result may be null!
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode;
				// Worked example: with three links, two of kind
				// ApplyingOfInheritance_MandatoryOnly and one of another kind, only the two pass
				// this test and the result holds two entries.
				if (linkNode.Is(typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly))
					{
					resultList.Add(
						// From LinkNode for Relation
						Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_MandatoryOnly.New(typedRuleSet, linkNode)
						);
					}
				}
			// The typed collection is built over the filtered list; when no link passes, the list
			// is empty but the returned collection is still non-null.
			return new ApplyingOfInheritances_MandatoryOnly(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Flag stored in the BaseMonoParentKind__CanBeFrozen field; reads use the one-argument indexer
	/// and writes the two-argument one.
	/// </summary>
	public Boolean CanBeFrozen
		{
		get 
			{
			// The indexer result is returned as Boolean directly, with no null handling in this
			// getter.
			return TreeNode[
				typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen];
			}
		set 
			{
			// Every write passes typedRuleSet.RoleNode as the second index; all setters in this
			// class follow this pattern, and reads never pass it.
			TreeNode[
				typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen,
				typedRuleSet.RoleNode
				] = value;
			}
		}
	/// <summary>
	/// Reference to a LazyLoading node kept in BaseKind__LazyLoading. The getter wraps the stored
	/// node through LazyLoading.New, and the setter stores the node behind the given wrapper.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.LazyLoading LazyLoading
		{
		get
			{
			// Child State of type referring target Kind, non standard name
			// Result may be null!
			Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = TreeNode[
				typedRuleSet.Structure.BaseKind__LazyLoading];
			return Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(
				typedRuleSet, treeNode);
			}
		set
			{
			// A null wrapper writes null into the field rather than dereferencing value.Node,
			// which would throw NullReferenceException; this is how the reference is cleared.
			if (value == null)
				{
				TreeNode[
					typedRuleSet.Structure.BaseKind__LazyLoading,
					typedRuleSet.RoleNode
					] = null;
				}
			else
				{
				// Only the target's Node is stored, so the field holds a node reference and the
				// wrapper object passed in is not kept.
				TreeNode[
					typedRuleSet.Structure.BaseKind__LazyLoading,
					typedRuleSet.RoleNode
					] = value.Node;
				}
			}	
		}
	/// <summary>
	/// Same read and write pattern as LazyLoading, over the BaseKind__MigrationBehaviour field and
	/// the MigrationBehaviour wrapper; assigning null clears the field.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour MigrationBehaviour
		{
		get
			{
			// Child State of type referring target Kind, non standard name
			// Result may be null!
			Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = TreeNode[
				typedRuleSet.Structure.BaseKind__MigrationBehaviour];
			return Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(
				typedRuleSet, treeNode);
			}
		set
			{
			if (value == null)
				{
				TreeNode[
					typedRuleSet.Structure.BaseKind__MigrationBehaviour,
					typedRuleSet.RoleNode
					] = null;
				}
			else
				{
				TreeNode[
					typedRuleSet.Structure.BaseKind__MigrationBehaviour,
					typedRuleSet.RoleNode
					] = value.Node;
				}
			}	
		}
	/// <summary>
	/// Code is the node's Key, not a field value. Reads cast Key to String, and writes go through
	/// UpdateKey instead of the indexer, with no RoleNode argument.
	/// </summary>
	public System.String Code
		{
		get 
			{
			// The cast throws InvalidCastException if the key is not a string; a null key reads as
			// null.
			return (System.String)TreeNode.Key;
			}
		set 
			{
			// Unlike the field setters, the value goes to UpdateKey as given, with no role node.
			TreeNode.UpdateKey(value);
			}
		}
	/// <summary>
	/// The owning Config is found by going up the tree: the node's ParentHeapNode is wrapped
	/// through Config.New. There is no setter, so this property cannot move a kind to another
	/// Config.
	/// </summary>
	public Config Config
		{
		get
			{
			// From Order = -3 in Kind of type Kind
			HeapNode heapNode = TreeNode.ParentHeapNode;
			Config ralviviaObject = Norrizo.Ralvivia.TypedRuleSet.Config.New(typedRuleSet, heapNode);	
			return ralviviaObject;
			}
		}
	/// <summary>
	/// Flag stored in Kind__AreTypedConstantsGenerated, read and written the same way as
	/// CanBeFrozen.
	/// </summary>
	public Boolean AreTypedConstantsGenerated
		{
		get 
			{
			return TreeNode[
				typedRuleSet.Structure.Kind__AreTypedConstantsGenerated];
			}
		set 
			{
			TreeNode[
				typedRuleSet.Structure.Kind__AreTypedConstantsGenerated,
				typedRuleSet.RoleNode
				] = value;
			}
		}
	/// <summary>
	/// Fires the Kind__DeleteAllNodes action on this node through TreeNode.Click, forwarding the
	/// caller's string parameters unchanged together with the role node. Called with no arguments,
	/// params passes an empty array, not null.
	/// </summary>
	public void DeleteAllNodesClick(params System.String[] parameters)
		{
		// From Order = None in Kind of type Kind
		TreeNode.Click(
			typedRuleSet.Structure.Kind__DeleteAllNodes,
			parameters,
			typedRuleSet.RoleNode);
		}
	/// <summary>
	/// The String fields from Name down to GroupingNodeLabel share one shape: the getter casts the
	/// indexer result to String, and the setter writes through the indexer with RoleNode.
	/// </summary>
	public System.String Name
		{
		get 
			{
			// A stored value that is not a string makes this cast throw InvalidCastException.
			return (System.String)TreeNode[
				typedRuleSet.Structure.Kind__Name];
			}
		set 
			{
			TreeNode[
				typedRuleSet.Structure.Kind__Name,
				typedRuleSet.RoleNode
				] = value;
			}
		}
	/// <summary>
	/// Text stored in Kind__NodeNameFormula; this wrapper only stores and returns it, without
	/// parsing or evaluating it.
	/// </summary>
	public System.String NodeNameFormula
		{
		get 
			{
			return (System.String)TreeNode[
				typedRuleSet.Structure.Kind__NodeNameFormula];
			}
		set 
			{
			TreeNode[
				typedRuleSet.Structure.Kind__NodeNameFormula,
				typedRuleSet.RoleNode
				] = value;
			}
		}
	/// <summary>
	/// Header text in Kind__Header, using the same cast-and-store pattern as Name.
	/// </summary>
	public System.String Header
		{
		get 
			{
			return (System.String)TreeNode[
				typedRuleSet.Structure.Kind__Header];
			}
		set 
			{
			TreeNode[
				typedRuleSet.Structure.Kind__Header,
				typedRuleSet.RoleNode
				] = value;
			}
		}
	/// <summary>
	/// Description text in Kind__Description, using the same cast-and-store pattern.
	/// </summary>
	public System.String Description
		{
		get 
			{
			return (System.String)TreeNode[
				typedRuleSet.Structure.Kind__Description];
			}
		set 
			{
			TreeNode[
				typedRuleSet.Structure.Kind__Description,
				typedRuleSet.RoleNode
				] = value;
			}
		}
	/// <summary>
	/// Icon reference in Kind__NodeIcon, wrapped with Icon.New. GroupingNodeIcon uses the same
	/// wrapper type over a different field, so setting one leaves the other unchanged.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Icon NodeIcon
		{
		get
			{
			// Child State of type referring target Kind, non standard name
			// Result may be null!
			Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = TreeNode[
				typedRuleSet.Structure.Kind__NodeIcon];
			return Norrizo.Ralvivia.TypedRuleSet.Icon.New(
				typedRuleSet, treeNode);
			}
		set
			{
			// A null Icon clears the field; otherwise only icon.Node is stored.
			if (value == null)
				{
				TreeNode[
					typedRuleSet.Structure.Kind__NodeIcon,
					typedRuleSet.RoleNode
					] = null;
				}
			else
				{
				TreeNode[
					typedRuleSet.Structure.Kind__NodeIcon,
					typedRuleSet.RoleNode
					] = value.Node;
				}
			}	
		}
	/// <summary>
	/// Label formula text in Kind__NodeLabelFormula; like NodeNameFormula, it is stored and
	/// returned, not evaluated here.
	/// </summary>
	public System.String NodeLabelFormula
		{
		get 
			{
			return (System.String)TreeNode[
				typedRuleSet.Structure.Kind__NodeLabelFormula];
			}
		set 
			{
			TreeNode[
				typedRuleSet.Structure.Kind__NodeLabelFormula,
				typedRuleSet.RoleNode
				] = value;
			}
		}
	/// <summary>
	/// TextStyle reference in Kind__NodeLabelTextStyle. The getter wraps through TextStyle.New, and
	/// the setter stores value.Node, or null when value is null.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.TextStyle NodeLabelTextStyle
		{
		get
			{
			// Child State of type referring target Kind, non standard name
			// Result may be null!
			Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = TreeNode[
				typedRuleSet.Structure.Kind__NodeLabelTextStyle];
			return Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(
				typedRuleSet, treeNode);
			}
		set
			{
			if (value == null)
				{
				TreeNode[
					typedRuleSet.Structure.Kind__NodeLabelTextStyle,
					typedRuleSet.RoleNode
					] = null;
				}
			else
				{
				TreeNode[
					typedRuleSet.Structure.Kind__NodeLabelTextStyle,
					typedRuleSet.RoleNode
					] = value.Node;
				}
			}	
		}
	/// <summary>
	/// Tooltip text in Kind__NodeTooltip, using the same cast-and-store pattern.
	/// </summary>
	public System.String NodeTooltip
		{
		get 
			{
			return (System.String)TreeNode[
				typedRuleSet.Structure.Kind__NodeTooltip];
			}
		set 
			{
			TreeNode[
				typedRuleSet.Structure.Kind__NodeTooltip,
				typedRuleSet.RoleNode
				] = value;
			}
		}
	/// <summary>
	/// String in Kind__GroupingNodeCode, read by cast and written with RoleNode like the other text
	/// fields.
	/// </summary>
	public System.String GroupingNodeCode
		{
		get 
			{
			return (System.String)TreeNode[
				typedRuleSet.Structure.Kind__GroupingNodeCode];
			}
		set 
			{
			TreeNode[
				typedRuleSet.Structure.Kind__GroupingNodeCode,
				typedRuleSet.RoleNode
				] = value;
			}
		}
	/// <summary>
	/// String in Kind__GroupingNodeLabel, the last of the plain text fields.
	/// </summary>
	public System.String GroupingNodeLabel
		{
		get 
			{
			return (System.String)TreeNode[
				typedRuleSet.Structure.Kind__GroupingNodeLabel];
			}
		set 
			{
			TreeNode[
				typedRuleSet.Structure.Kind__GroupingNodeLabel,
				typedRuleSet.RoleNode
				] = value;
			}
		}
	/// <summary>
	/// Second Icon reference, in Kind__GroupingNodeIcon. It is independent of NodeIcon even though
	/// both use Icon.New.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Icon GroupingNodeIcon
		{
		get
			{
			// Child State of type referring target Kind, non standard name
			// Result may be null!
			Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = TreeNode[
				typedRuleSet.Structure.Kind__GroupingNodeIcon];
			return Norrizo.Ralvivia.TypedRuleSet.Icon.New(
				typedRuleSet, treeNode);
			}
		set
			{
			if (value == null)
				{
				TreeNode[
					typedRuleSet.Structure.Kind__GroupingNodeIcon,
					typedRuleSet.RoleNode
					] = null;
				}
			else
				{
				TreeNode[
					typedRuleSet.Structure.Kind__GroupingNodeIcon,
					typedRuleSet.RoleNode
					] = value.Node;
				}
			}	
		}
	/// <summary>
	/// TextStyle reference in Kind__GroupingNodeLabelTextStyle, separate from NodeLabelTextStyle;
	/// null clears it.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.TextStyle GroupingNodeLabelTextStyle
		{
		get
			{
			// Child State of type referring target Kind, non standard name
			// Result may be null!
			Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = TreeNode[
				typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle];
			return Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(
				typedRuleSet, treeNode);
			}
		set
			{
			if (value == null)
				{
				TreeNode[
					typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle,
					typedRuleSet.RoleNode
					] = null;
				}
			else
				{
				TreeNode[
					typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle,
					typedRuleSet.RoleNode
					] = value.Node;
				}
			}	
		}
	/// <summary>
	/// StorageMode reference in Kind__StorageMode, wrapped through StorageMode.New on read and
	/// stored as value.Node, or null, on write.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.StorageMode StorageMode
		{
		get
			{
			// Child State of type referring target Kind, non standard name
			// Result may be null!
			Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = TreeNode[
				typedRuleSet.Structure.Kind__StorageMode];
			return Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(
				typedRuleSet, treeNode);
			}
		set
			{
			if (value == null)
				{
				TreeNode[
					typedRuleSet.Structure.Kind__StorageMode,
					typedRuleSet.RoleNode
					] = null;
				}
			else
				{
				TreeNode[
					typedRuleSet.Structure.Kind__StorageMode,
					typedRuleSet.RoleNode
					] = value.Node;
				}
			}	
		}
	/// <summary>
	/// A stored flag with a setter, unlike the computed Is... properties below, which are read-only
	/// and evaluated on each read.
	/// </summary>
	public Boolean IsReferenceData
		{
		get 
			{
			return TreeNode[
				typedRuleSet.Structure.Kind__IsReferenceData];
			}
		set 
			{
			TreeNode[
				typedRuleSet.Structure.Kind__IsReferenceData,
				typedRuleSet.RoleNode
				] = value;
			}
		}
	/// <summary>
	/// Computed, read-only flag. Each read opens a ReadableUsableTransaction on the node set,
	/// evaluates IsRuleSetKindExpression from typedRuleSet.Global.Kind against Node, and closes the
	/// transaction before the result is inspected. Every Is... property down to IsRole follows this
	/// shape with its own expression.
	/// </summary>
	public Boolean IsRuleSetKind
		{
		get
			{
			// Nullable because Evaluate can yield no value; it is declared outside the using block
			// so the value is still in scope after the transaction is disposed.
			Boolean? result;
			// The using block disposes the transaction even if Evaluate throws, so a failed
			// evaluation does not leave it open.
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			// Worked example: Evaluate returning true gives true, false gives false, and null
			// skips to the exception below.
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				// A null result is treated as an application error rather than mapped to false, so
				// a missing answer is never read as a negative one.
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsRuleSetKind should not return null");
				}
			}
		}

	/// <summary>
	/// Computed like IsRuleSetKind through IsAccessingKindExpression; a null result throws
	/// ApplicationErrorException naming this property.
	/// </summary>
	public Boolean IsAccessingKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsAccessingKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsDualKindExpression on Node in its own read transaction; each read re-evaluates,
	/// and nothing is cached.
	/// </summary>
	public Boolean IsDualKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsDualKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationKindExpression the same way; the Is... properties each run their own
	/// expression, with no shared result between them.
	/// </summary>
	public Boolean IsApplicationKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsSupervisedExpression in a read transaction and throws on a null result, like
	/// IsRuleSetKind.
	/// </summary>
	public Boolean IsSupervised
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsSupervised should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationTreeKindExpression; same transaction and null rule as IsRuleSetKind.
	/// </summary>
	public Boolean IsApplicationTreeKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationTreeKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationLinkKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationLinkKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationLinkKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationOnlyKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationOnlyKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationOnlyKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationOptionalOnlyKindExpression; the answer comes from that expression and
	/// is not derived from this wrapper's class.
	/// </summary>
	public Boolean IsApplicationOptionalOnlyKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationOptionalOnlyKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationStringTreeKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationStringTreeKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationStringTreeKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationIntTreeKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationIntTreeKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationIntTreeKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationRankTreeKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationRankTreeKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationRankTreeKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationAutoIncrementTreeKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationAutoIncrementTreeKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationBaseMonoParentKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationBaseMonoParentKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseMonoParentKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationModeMonoParentKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationModeMonoParentKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeMonoParentKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationBaseLinkKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationBaseLinkKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseLinkKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationModeLinkKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationModeLinkKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeLinkKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationBaseStringTreeKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationBaseStringTreeKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseStringTreeKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationBaseIntTreeKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationBaseIntTreeKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseIntTreeKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationBaseRankTreeKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationBaseRankTreeKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseRankTreeKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationModeTreeKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationModeTreeKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeTreeKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationBaseMandatoryOnlyKindExpression. Although this class wraps a
	/// BaseMandatoryOnlyKind node, the value still comes only from the expression.
	/// </summary>
	public Boolean IsApplicationBaseMandatoryOnlyKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationBaseOptionalOnlyKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationBaseOptionalOnlyKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationModeMandatoryOnlyKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationModeMandatoryOnlyKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationModeOptionalOnlyKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationModeOptionalOnlyKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsApplicationBaseHeapKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsApplicationBaseHeapKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseHeapKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsBaseKindWithoutModesExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsBaseKindWithoutModes
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsBaseKindWithoutModes should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsModeKindExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsModeKind
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsModeKind should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsRootExpression; same transaction and null rule.
	/// </summary>
	public Boolean IsRoot
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsRootExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsRoot should not return null");
				}
			}
		}

	/// <summary>
	/// Evaluates IsRoleExpression, the last of the computed flags; a null result throws like the
	/// others.
	/// </summary>
	public Boolean IsRole
		{
		get
			{
			Boolean? result;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				result = typedRuleSet.Global.Kind.IsRoleExpression.Evaluate(Node, 
				usableTransaction);
				}
			if (result.HasValue)
				{
				return result.Value;
				}
			else
				{
				throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsRole should not return null");
				}
			}
		}

	/// <summary>
	/// Computed list. NeighborhoodKindsExpression is evaluated on Node inside a read transaction,
	/// and each node it yields is wrapped through _InterfaceManager.KindNew. The same
	/// evaluate-then-wrap pattern serves every Get... collection below; they differ only in
	/// expression, wrapper and cast.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Kinds NeighborhoodKinds
		{
		get
			{
			System.Collections.Generic.List<
				Kind
			> resultList = new System.Collections.Generic.List<
				Kind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate(Node, 
				usableTransaction);
				}
			// Each yielded node is cast to TreeNode, so a non-tree node in the result throws
			// InvalidCastException; an empty sequence gives an empty Kinds collection.
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				// The list is typed as Kind, so whatever Kind-typed object KindNew returns is
				// added without a further cast.
				resultList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				}
			return new Kinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Same evaluate-then-wrap pattern over GetAllPropertiesExpression, but each node is wrapped
	/// with Property.New directly rather than through _InterfaceManager, since the list holds
	/// Property.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Properties GetAllProperties
		{
		get
			{
			System.Collections.Generic.List<
				Property
			> resultList = new System.Collections.Generic.List<
				Property
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add(Property.New(this.TypedRuleSet, kindNode));
				}
			return new Properties(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Results of GetChildOnlyMandatoryKindsExpression are wrapped by KindNew and then cast to
	/// MandatoryOnlyKind. A wrapper that is not a MandatoryOnlyKind makes the cast throw
	/// InvalidCastException, so the expression must yield only such kinds.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.MandatoryOnlyKinds GetChildOnlyMandatoryKinds
		{
		get
			{
			System.Collections.Generic.List<
				MandatoryOnlyKind
			> resultList = new System.Collections.Generic.List<
				MandatoryOnlyKind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				}
			return new MandatoryOnlyKinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Like NeighborhoodKinds, over GetChildMandatoryKindsExpression; there is no narrowing cast,
	/// so any Kind is accepted.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Kinds GetChildMandatoryKinds
		{
		get
			{
			System.Collections.Generic.List<
				Kind
			> resultList = new System.Collections.Generic.List<
				Kind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				}
			return new Kinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Like NeighborhoodKinds, over GetMandatoryChildhoodExpression, with no narrowing cast.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Kinds GetMandatoryChildhood
		{
		get
			{
			System.Collections.Generic.List<
				Kind
			> resultList = new System.Collections.Generic.List<
				Kind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				}
			return new Kinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Over GetOnlyChildhoodExpression, with each wrapper cast to OnlyKind; a wrapper of another
	/// type throws InvalidCastException.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OnlyKinds GetOnlyChildhood
		{
		get
			{
			System.Collections.Generic.List<
				OnlyKind
			> resultList = new System.Collections.Generic.List<
				OnlyKind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add((OnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				}
			return new OnlyKinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Over GetHeapChildhoodExpression, with each wrapper cast to HeapKind; the same cast rule as
	/// GetOnlyChildhood applies.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.HeapKinds GetHeapChildhood
		{
		get
			{
			System.Collections.Generic.List<
				HeapKind
			> resultList = new System.Collections.Generic.List<
				HeapKind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add((HeapKind)_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				}
			return new HeapKinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Over GetCoreKindsExpression, returning plain Kinds with no narrowing cast.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Kinds GetCoreKinds
		{
		get
			{
			System.Collections.Generic.List<
				Kind
			> resultList = new System.Collections.Generic.List<
				Kind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				}
			return new Kinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Over GetAllCoreKindsExpression, returning plain Kinds with no narrowing cast.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Kinds GetAllCoreKinds
		{
		get
			{
			System.Collections.Generic.List<
				Kind
			> resultList = new System.Collections.Generic.List<
				Kind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				}
			return new Kinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Over GetChildHeapKindsExpression, but each node is wrapped with BaseHeapKind.New directly
	/// instead of KindNew plus a cast.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.BaseHeapKinds GetChildHeapKinds
		{
		get
			{
			System.Collections.Generic.List<
				BaseHeapKind
			> resultList = new System.Collections.Generic.List<
				BaseHeapKind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add(BaseHeapKind.New(this.TypedRuleSet, kindNode));
				}
			return new BaseHeapKinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Over GetModeKindsExpression, with each wrapper cast to ModeKind; GetAllModeKinds below
	/// returns plain Kinds with no cast.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.ModeKinds GetModeKinds
		{
		get
			{
			System.Collections.Generic.List<
				ModeKind
			> resultList = new System.Collections.Generic.List<
				ModeKind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add((ModeKind)_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				}
			return new ModeKinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Over GetAllModeKindsExpression, returning plain Kinds.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Kinds GetAllModeKinds
		{
		get
			{
			System.Collections.Generic.List<
				Kind
			> resultList = new System.Collections.Generic.List<
				Kind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				}
			return new Kinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Single-node variant. The expression result is cast to TreeNode, which a null passes, wrapped
	/// by KindNew, and then cast to BaseKind. A wrapper that is not a BaseKind throws
	/// InvalidCastException.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.BaseKind GetBaseKind
		{
		get
			{
			Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				kindNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate(Node, 
				usableTransaction);
				}
			return (BaseKind)_InterfaceManager.KindNew(this.TypedRuleSet, kindNode);
			}
		}

	/// <summary>
	/// Over GetOnlyAndHeapKindsExpression, returning plain Kinds with no narrowing cast.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Kinds GetOnlyAndHeapKinds
		{
		get
			{
			System.Collections.Generic.List<
				Kind
			> resultList = new System.Collections.Generic.List<
				Kind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				}
			return new Kinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Over GetOneToOneKindsExpression, returning plain Kinds with no narrowing cast.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Kinds GetOneToOneKinds
		{
		get
			{
			System.Collections.Generic.List<
				Kind
			> resultList = new System.Collections.Generic.List<
				Kind
			>();
			System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> nodes;
			using (ReadableUsableTransaction usableTransaction = 
				new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
				nodes = typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate(Node, 
				usableTransaction);
				}
			foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode kindNode in nodes)
				{
				resultList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, kindNode));
				}
			return new Kinds(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Parent reference of this mono-parent kind, stored in MonoParentKind__ParentKind. Reads wrap
	/// through _InterfaceManager.KindNew, so the result is typed only as Kind; writes store
	/// value.Node, or null. ChildMonoParentKinds below passes the same field to Node.Children.
	/// </summary>
	public Kind ParentKind
		{
		get
			{
			// Child State of type referring target Kind, standard name
			// Result may be null!
			Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = TreeNode[
				typedRuleSet.Structure.MonoParentKind__ParentKind];
			return _InterfaceManager.KindNew(typedRuleSet, treeNode);
			}
		set
			{
			if (value == null)
				{
				TreeNode[
					typedRuleSet.Structure.MonoParentKind__ParentKind,
					typedRuleSet.RoleNode
					] = null;
				}
			else
				{
				TreeNode[
					typedRuleSet.Structure.MonoParentKind__ParentKind,
					typedRuleSet.RoleNode
					] = value.Node;
				}
			}	
		}
	/// <summary>
	/// General form of ApplyingOfInheritance_MandatoryOnly: the same child lookup by field and
	/// layer node, wrapped with ApplyingOfInheritance.New instead.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance ApplyingOfInheritance(InheritanceLayer inheritanceLayer)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(
			typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind
			, inheritanceLayer.Node);
		// From LinkNode for Relation
		ApplyingOfInheritance ralviviaObject = 
			Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, linkNode);
		return ralviviaObject;
		}
	/// <summary>
	/// Returns every link under the inheritance field with no kind test. For a MandatoryOnly link A
	/// and a link B of another kind, both appear here, while ApplyingOfInheritances_MandatoryOnly
	/// returns only A.
	/// </summary>
	public ApplyingOfInheritances ApplyingOfInheritances
		{
		get
			{
			System.Collections.Generic.List<
				ApplyingOfInheritance
			> resultList = new System.Collections.Generic.List<
				ApplyingOfInheritance
			>();
			foreach (Node kindNode in Node.Children(
				typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind)
				)
				{
				// Sequence of LinkNode for Kind
				// Result may be null!
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode;
					// Each child must be a LinkNode, or the cast just above throws
					// InvalidCastException.
					resultList.Add(
						// From LinkNode for Relation
						Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, linkNode)
						);
				}
			return new ApplyingOfInheritances(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Creates the link rather than finding it. InsertChild takes the link kind to create, the
	/// field that ties it to this node, and the layer node it points at, the same field and node
	/// that ApplyingOfInheritance(layer) looks up.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance InsertApplyingOfInheritance(InheritanceLayer inheritanceLayer)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.InsertChild(
			typedRuleSet.Structure.ApplyingOfInheritance
			, typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind
			, inheritanceLayer.Node);
		// From LinkNode for Kind
		return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, linkNode);
		}
	/// <summary>
	/// Passes the ModeMonoParentKind__BaseMonoParentKind field to Node.Children, converts the nodes
	/// through ModeMonoParentKinds_Convert, and wraps the list in a new ModeMonoParentKinds
	/// collection on each read.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.ModeMonoParentKinds ModeMonoParentKinds
		{
		get 
			{
			return new ModeMonoParentKinds(
				typedRuleSet, ModeMonoParentKinds_Convert(this.Node.Children(
					typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind))
				);
			}
		}

	/// <summary>
	/// Each node is cast to TreeNode, wrapped by KindNew and cast to ModeMonoParentKind. Either
	/// cast throws InvalidCastException on a node or wrapper of another type, and input order is
	/// kept.
	/// </summary>
	private System.Collections.Generic.List<
		ModeMonoParentKind> ModeMonoParentKinds_Convert(System.Collections.Generic.IEnumerable<
			Norrizo.Ralvivia.WritableNodeSet.Node
		> kindNodes)
		{
		System.Collections.Generic.List<
			ModeMonoParentKind
		> list = new System.Collections.Generic.List<
			ModeMonoParentKind
		>();
		foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
			{
			list.Add((ModeMonoParentKind)_InterfaceManager.KindNew(
				typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
			}
		return list;
		}

	/// <summary>
	/// Looks up the child of kind Structure.DsetaClass by kind alone, held as a HeapNode, and wraps
	/// it through DsetaClass.New.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.DsetaClass DsetaClass
		{
		get
			{
			// From Order = -1 in Kind of type Kind
			HeapNode heapNode = this.Node.Child(typedRuleSet.Structure.DsetaClass);
			DsetaClass ralviviaObject = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(typedRuleSet, heapNode);	
			return ralviviaObject;
			}
		}
	/// <summary>
	/// Finds the link under LinkBetweenModeAndCore__CoreKind whose other end is modeKind.Node;
	/// modeKind must not be null.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(
			typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind
			, modeKind.Node);
		// From LinkNode for Relation
		LinkBetweenModeAndCore ralviviaObject = 
			Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, linkNode);
		return ralviviaObject;
		}
	/// <summary>
	/// All links under LinkBetweenModeAndCore__CoreKind in Children order, with no kind test; the
	/// MandatoryOnly variant near the end of the class filters the same children.
	/// </summary>
	public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind
		{
		get
			{
			System.Collections.Generic.List<
				LinkBetweenModeAndCore
			> resultList = new System.Collections.Generic.List<
				LinkBetweenModeAndCore
			>();
			foreach (Node kindNode in Node.Children(
				typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind)
				)
				{
				// Sequence of LinkNode for Kind
				// Result may be null!
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode;
					resultList.Add(
						// From LinkNode for Relation
						Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, linkNode)
						);
				}
			return new LinksBetweenModeAndCore(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Creates a LinkBetweenModeAndCore link from this node to modeKind.Node under the same field
	/// that the two lookups above read.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.InsertChild(
			typedRuleSet.Structure.LinkBetweenModeAndCore
			, typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind
			, modeKind.Node);
		// From LinkNode for Kind
		return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, linkNode);
		}
	/// <summary>
	/// Link lookup under PropertyGroup__Kind, keyed by the Config's node; config must not be null.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.PropertyGroup PropertyGroup(Config config)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(
			typedRuleSet.Structure.PropertyGroup__Kind
			, config.Node);
		// From LinkNode for Relation
		PropertyGroup ralviviaObject = 
			Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, linkNode);
		return ralviviaObject;
		}
	/// <summary>
	/// All PropertyGroup links under that field in Children order, with no kind test.
	/// </summary>
	public PropertyGroups PropertyGroups
		{
		get
			{
			System.Collections.Generic.List<
				PropertyGroup
			> resultList = new System.Collections.Generic.List<
				PropertyGroup
			>();
			foreach (Node kindNode in Node.Children(
				typedRuleSet.Structure.PropertyGroup__Kind)
				)
				{
				// Sequence of LinkNode for Kind
				// Result may be null!
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode;
					resultList.Add(
						// From LinkNode for Relation
						Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, linkNode)
						);
				}
			return new PropertyGroups(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Creates a PropertyGroup link to config.Node under PropertyGroup__Kind, the field
	/// PropertyGroup(config) reads.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.PropertyGroup InsertPropertyGroup(Config config)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.InsertChild(
			typedRuleSet.Structure.PropertyGroup
			, typedRuleSet.Structure.PropertyGroup__Kind
			, config.Node);
		// From LinkNode for Kind
		return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, linkNode);
		}
	/// <summary>
	/// Link lookup under ClientAddOnRoleKind__Kind, keyed by the add-on's node.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind ClientAddOnRoleKind(ClientAddOn clientAddOn)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(
			typedRuleSet.Structure.ClientAddOnRoleKind__Kind
			, clientAddOn.Node);
		// From LinkNode for Relation
		ClientAddOnRoleKind ralviviaObject = 
			Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, linkNode);
		return ralviviaObject;
		}
	/// <summary>
	/// All ClientAddOnRoleKind links under that field, unfiltered.
	/// </summary>
	public ClientAddOnRoleKinds ClientAddOnRoleKinds
		{
		get
			{
			System.Collections.Generic.List<
				ClientAddOnRoleKind
			> resultList = new System.Collections.Generic.List<
				ClientAddOnRoleKind
			>();
			foreach (Node kindNode in Node.Children(
				typedRuleSet.Structure.ClientAddOnRoleKind__Kind)
				)
				{
				// Sequence of LinkNode for Kind
				// Result may be null!
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode;
					resultList.Add(
						// From LinkNode for Relation
						Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, linkNode)
						);
				}
			return new ClientAddOnRoleKinds(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Creates a ClientAddOnRoleKind link to clientAddOn.Node under the field the lookup reads.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.InsertChild(
			typedRuleSet.Structure.ClientAddOnRoleKind
			, typedRuleSet.Structure.ClientAddOnRoleKind__Kind
			, clientAddOn.Node);
		// From LinkNode for Kind
		return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, linkNode);
		}
	/// <summary>
	/// Link lookup under PlugInRoleKind__Kind, keyed by the plug-in's node.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind PlugInRoleKind(PlugIn plugIn)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(
			typedRuleSet.Structure.PlugInRoleKind__Kind
			, plugIn.Node);
		// From LinkNode for Relation
		PlugInRoleKind ralviviaObject = 
			Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, linkNode);
		return ralviviaObject;
		}
	/// <summary>
	/// All PlugInRoleKind links under that field, unfiltered.
	/// </summary>
	public PlugInRoleKinds PlugInRoleKinds
		{
		get
			{
			System.Collections.Generic.List<
				PlugInRoleKind
			> resultList = new System.Collections.Generic.List<
				PlugInRoleKind
			>();
			foreach (Node kindNode in Node.Children(
				typedRuleSet.Structure.PlugInRoleKind__Kind)
				)
				{
				// Sequence of LinkNode for Kind
				// Result may be null!
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode;
					resultList.Add(
						// From LinkNode for Relation
						Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, linkNode)
						);
				}
			return new PlugInRoleKinds(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Creates a PlugInRoleKind link to plugIn.Node under the field the lookup reads.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.InsertChild(
			typedRuleSet.Structure.PlugInRoleKind
			, typedRuleSet.Structure.PlugInRoleKind__Kind
			, plugIn.Node);
		// From LinkNode for Kind
		return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, linkNode);
		}
	/// <summary>
	/// Link lookup under PublicRoleKind__Kind, keyed by the Root's node.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind PublicRoleKind(Root root)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(
			typedRuleSet.Structure.PublicRoleKind__Kind
			, root.Node);
		// From LinkNode for Relation
		PublicRoleKind ralviviaObject = 
			Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, linkNode);
		return ralviviaObject;
		}
	/// <summary>
	/// All PublicRoleKind links under that field, unfiltered.
	/// </summary>
	public PublicRoleKinds PublicRoleKinds
		{
		get
			{
			System.Collections.Generic.List<
				PublicRoleKind
			> resultList = new System.Collections.Generic.List<
				PublicRoleKind
			>();
			foreach (Node kindNode in Node.Children(
				typedRuleSet.Structure.PublicRoleKind__Kind)
				)
				{
				// Sequence of LinkNode for Kind
				// Result may be null!
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode;
					resultList.Add(
						// From LinkNode for Relation
						Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, linkNode)
						);
				}
			return new PublicRoleKinds(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Creates a PublicRoleKind link to root.Node under the field the lookup reads.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind InsertPublicRoleKind(Root root)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.InsertChild(
			typedRuleSet.Structure.PublicRoleKind
			, typedRuleSet.Structure.PublicRoleKind__Kind
			, root.Node);
		// From LinkNode for Kind
		return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, linkNode);
		}
	/// <summary>
	/// Child lookup by key: the integer evaluationOrder is passed as the key of a
	/// ConditionalNodeIcon child. With entries at orders 1 and 2, ConditionalNodeIcon(2) finds the
	/// second, and an unused order finds no child.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon ConditionalNodeIcon(System.Int32 evaluationOrder)
		{
		// Parent Kind of type ConditionalNodeIcon
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.Child(typedRuleSet.Structure.ConditionalNodeIcon
			,
			evaluationOrder
			);
		return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, child);
		}
	public Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcons ConditionalNodeIcons
		{
		get
			{
			System.Collections.Generic.List<
				ConditionalNodeIcon
			> resultList = new System.Collections.Generic.List<
				ConditionalNodeIcon
			>();
			// Each child is cast to TreeNode, and the result keeps the order Children yields.
			foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in Node.Children(
				typedRuleSet.Structure.ConditionalNodeIcon
				))
				{
				// Result of the foreach may be a Ralvivia null!
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode;
					resultList.Add(
						// Parent Order = 0 in Kind of type ConditionalNodeIcon
						Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, treeNode)
						);
				}
			return new ConditionalNodeIcons(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Creates a ConditionalNodeIcon child, passing null as the key argument and setting the
	/// ConditionalNodeIcon__Icon state in the same call. A null icon puts null in that state
	/// instead of dereferencing icon.Node.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon InsertConditionalNodeIcon(Norrizo.Ralvivia.TypedRuleSet.Icon icon)
		{
		// Parent Kind of type ConditionalNodeIcon
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.InsertChild(typedRuleSet.Structure.ConditionalNodeIcon, null
			// Property for child kind
			, new Norrizo.Ralvivia.WritableNodeSet.StateNode(typedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null ? null : icon.Node)
			);
		return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, child);
		}
	public Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle ConditionalNodeLabelStyle(System.Int32 evaluationOrder)
		{
		// Parent Kind of type ConditionalNodeLabelStyle
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.Child(typedRuleSet.Structure.ConditionalNodeLabelStyle
			,
			evaluationOrder
			);
		return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, child);
		}
	public Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
		get
			{
			System.Collections.Generic.List<
				ConditionalNodeLabelStyle
			> resultList = new System.Collections.Generic.List<
				ConditionalNodeLabelStyle
			>();
			foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in Node.Children(
				typedRuleSet.Structure.ConditionalNodeLabelStyle
				))
				{
				// Result of the foreach may be a Ralvivia null!
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode;
					resultList.Add(
						// Parent Order = 0 in Kind of type ConditionalNodeLabelStyle
						Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, treeNode)
						);
				}
			return new ConditionalNodeLabelStyles(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Like InsertConditionalNodeIcon but with no initial state, so nothing beyond the kind and a
	/// null key goes into InsertChild.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle()
		{
		// Parent Kind of type ConditionalNodeLabelStyle
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.InsertChild(typedRuleSet.Structure.ConditionalNodeLabelStyle, null
			// No property for child kind
			);
		return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, child);
		}
	/// <summary>
	/// Looks up a Vertex child by its string path and wraps it through _InterfaceManager.VertexNew,
	/// so the result is typed only as Vertex. The typed lookups below make the same Child call and
	/// then narrow by kind.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Vertex Vertex(System.String path)
		{
		// Parent Kind of type Vertex
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.Child(typedRuleSet.Structure.Vertex
			,
			path
			);
		return _InterfaceManager.VertexNew(typedRuleSet, child);
		}
	/// <summary>
	/// All Vertex children, unfiltered. WayVertices, GuiVertices and the other vertex collections
	/// read the same children and keep only those of their kind.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Vertices Vertices
		{
		get
			{
			System.Collections.Generic.List<
				Vertex
			> resultList = new System.Collections.Generic.List<
				Vertex
			>();
			foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in Node.Children(
				typedRuleSet.Structure.Vertex
				))
				{
				// Result of the foreach may be a Ralvivia null!
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode;
					resultList.Add(
						// Parent Order = 0 in Kind of type Vertex
						_InterfaceManager.VertexNew(typedRuleSet, treeNode)
						);
				}
			return new Vertices(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Delegates to InsertOnlyWayVertex, so the kind passed to InsertChild is OnlyWayVertex; the
	/// OnlyWayVertex result is returned as a WayVertex.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.WayVertex InsertWayVertex(System.String path)
		{
		return InsertOnlyWayVertex(path);
		}
	/// <summary>
	/// Delegates to InsertOnlyGuiVertex, so the child is created as an OnlyGuiVertex with its
	/// referenced way vertex set.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.GuiVertex InsertGuiVertex(System.String path, Norrizo.Ralvivia.TypedRuleSet.WayVertex referencedWayVertex)
		{
		return InsertOnlyGuiVertex(path, referencedWayVertex);
		}

	/// <summary>
	/// Shares the Vertex child namespace: the child at path is found whatever its vertex kind, then
	/// returned only if it Is WayVertex. Example: if path holds a vertex that is not a WayVertex,
	/// this returns null as if no child existed, while Vertex(path) would return it.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.WayVertex WayVertex(System.String path)
		{
		// Parent Kind of type WayVertex
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.Child(typedRuleSet.Structure.Vertex
			,
			path
			);
		// The null check must come first; calling Is on a missing child would throw
		// NullReferenceException, and && stops before it.
		if (child != null /* Is not an ExamineKind test */ && child.Is(typedRuleSet.Structure.WayVertex))
			{
			return 	(WayVertex)_InterfaceManager.VertexNew(typedRuleSet, child);
			}
		else
			{
			return null;
			}
		}
	/// <summary>
	/// Vertex children narrowed to WayVertex, each wrapped by VertexNew and cast.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.WayVertices WayVertices
		{
		get
			{
			System.Collections.Generic.List<
				WayVertex
			> resultList = new System.Collections.Generic.List<
				WayVertex
			>();
			foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in Node.Children(
				typedRuleSet.Structure.Vertex
				))
				{
				// Result of the foreach may be a Ralvivia null!
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode;
				// Filtering keeps the original child order: children [Way, Gui, Way] give two
				// entries, first and third.
				if (treeNode.Is(typedRuleSet.Structure.WayVertex))
					{
					resultList.Add(
					(WayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode)
						);
					}
				}
			return new WayVertices(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Same path lookup as WayVertex, narrowed to GuiVertex; a vertex of another kind at that path
	/// gives null.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.GuiVertex GuiVertex(System.String path)
		{
		// Parent Kind of type GuiVertex
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.Child(typedRuleSet.Structure.Vertex
			,
			path
			);
		if (child != null /* Is not an ExamineKind test */ && child.Is(typedRuleSet.Structure.GuiVertex))
			{
			return 	(GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, child);
			}
		else
			{
			return null;
			}
		}
	/// <summary>
	/// Vertex children narrowed to GuiVertex, in Children order.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.GuiVertices GuiVertices
		{
		get
			{
			System.Collections.Generic.List<
				GuiVertex
			> resultList = new System.Collections.Generic.List<
				GuiVertex
			>();
			foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in Node.Children(
				typedRuleSet.Structure.Vertex
				))
				{
				// Result of the foreach may be a Ralvivia null!
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode;
				if (treeNode.Is(typedRuleSet.Structure.GuiVertex))
					{
					resultList.Add(
					(GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode)
						);
					}
				}
			return new GuiVertices(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Link lookup under View__Kind keyed by the way vertex's node; OnlyView below reads the same
	/// field with an OnlyWayVertex.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.View View(Norrizo.Ralvivia.TypedRuleSet.WayVertex wayVertex)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(
			typedRuleSet.Structure.View__Kind
			, wayVertex.Node);
		// From LinkNode for Relation
		View ralviviaObject = 
			Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, linkNode);
		return ralviviaObject;
		}
	/// <summary>
	/// All links under View__Kind, unfiltered; OnlyViews keeps only those that pass Is(OnlyView).
	/// </summary>
	public Views Views
		{
		get
			{
			System.Collections.Generic.List<
				View
			> resultList = new System.Collections.Generic.List<
				View
			>();
			foreach (Node kindNode in Node.Children(
				typedRuleSet.Structure.View__Kind)
				)
				{
				// Sequence of LinkNode for Kind
				// Result may be null!
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode;
					resultList.Add(
						// From LinkNode for Relation
						Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, linkNode)
						);
				}
			return new Views(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Creates a View link to wayVertex.Node under View__Kind, the field View(wayVertex) reads.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.View InsertView(Norrizo.Ralvivia.TypedRuleSet.WayVertex wayVertex)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.InsertChild(
			typedRuleSet.Structure.View
			, typedRuleSet.Structure.View__Kind
			, wayVertex.Node);
		// From LinkNode for Kind
		return Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, linkNode);
		}
	/// <summary>
	/// The event is a single child of kind Structure.InsertingIncomingEvent, found by kind alone
	/// with no key; InsertInsertingIncomingEvent creates it.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent InsertingIncomingEvent
		{
		get
			{
			// From Order = 2 in Kind of type Kind
			OnlyNode onlyNode = this.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
			InsertingIncomingEvent ralviviaObject = Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, onlyNode);	
			return ralviviaObject;
			}
		}
	/// <summary>
	/// InsertChild with only the kind creates the child with no key and no initial state.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent InsertInsertingIncomingEvent()
		{
		// Value kind of type Kind
		// Result may be null!
		OnlyNode onlyNode = this.Node.InsertChild(typedRuleSet.Structure.InsertingIncomingEvent);
		return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, onlyNode);
		}
	/// <summary>
	/// Single child of kind DeletingIncomingEvent, found by kind alone like InsertingIncomingEvent.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent DeletingIncomingEvent
		{
		get
			{
			// From Order = 3 in Kind of type Kind
			OnlyNode onlyNode = this.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
			DeletingIncomingEvent ralviviaObject = Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, onlyNode);	
			return ralviviaObject;
			}
		}
	/// <summary>
	/// Creates the DeletingIncomingEvent child from its kind alone.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent InsertDeletingIncomingEvent()
		{
		// Value kind of type Kind
		// Result may be null!
		OnlyNode onlyNode = this.Node.InsertChild(typedRuleSet.Structure.DeletingIncomingEvent);
		return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, onlyNode);
		}
	/// <summary>
	/// Single child of kind UpdatingIncomingEvent, found by kind alone.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent UpdatingIncomingEvent
		{
		get
			{
			// From Order = 1 in Kind of type Kind
			OnlyNode onlyNode = this.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
			UpdatingIncomingEvent ralviviaObject = Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, onlyNode);	
			return ralviviaObject;
			}
		}
	/// <summary>
	/// Creates the UpdatingIncomingEvent child from its kind alone.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent InsertUpdatingIncomingEvent()
		{
		// Value kind of type Kind
		// Result may be null!
		OnlyNode onlyNode = this.Node.InsertChild(typedRuleSet.Structure.UpdatingIncomingEvent);
		return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, onlyNode);
		}
	/// <summary>
	/// Link lookup under OneToOneEvaluator__Kind keyed by the action's node; OnlyEvaluator below
	/// uses the same field.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator OneToOneEvaluator(Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(
			typedRuleSet.Structure.OneToOneEvaluator__Kind
			, insertingUpdatingOutgoingNodeAction.Node);
		// From LinkNode for Relation
		OneToOneEvaluator ralviviaObject = 
			Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, linkNode);
		return ralviviaObject;
		}
	/// <summary>
	/// All OneToOneEvaluator links under that field, unfiltered.
	/// </summary>
	public OneToOneEvaluators OneToOneEvaluators
		{
		get
			{
			System.Collections.Generic.List<
				OneToOneEvaluator
			> resultList = new System.Collections.Generic.List<
				OneToOneEvaluator
			>();
			foreach (Node kindNode in Node.Children(
				typedRuleSet.Structure.OneToOneEvaluator__Kind)
				)
				{
				// Sequence of LinkNode for Kind
				// Result may be null!
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode;
					resultList.Add(
						// From LinkNode for Relation
						Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, linkNode)
						);
				}
			return new OneToOneEvaluators(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Creates a OneToOneEvaluator link to the action's node under OneToOneEvaluator__Kind.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator InsertOneToOneEvaluator(Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.InsertChild(
			typedRuleSet.Structure.OneToOneEvaluator
			, typedRuleSet.Structure.OneToOneEvaluator__Kind
			, insertingUpdatingOutgoingNodeAction.Node);
		// From LinkNode for Kind
		return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, linkNode);
		}
	/// <summary>
	/// Printing children are keyed by name, so this returns the child whose key equals name.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Printing Printing(System.String name)
		{
		// Destination Kind of type Printing and child direct Kind
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.Child(typedRuleSet.Structure.Printing
			,
			name
			);
		return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, child);
		}
	public Norrizo.Ralvivia.TypedRuleSet.Printings Printings
		{
		get
			{
			System.Collections.Generic.List<
				Printing
			> resultList = new System.Collections.Generic.List<
				Printing
			>();
			foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in Node.Children(
				typedRuleSet.Structure.Printing
				))
				{
				// Result of the foreach may be a Ralvivia null!
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode;
					resultList.Add(
						Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, treeNode)
						);
				}
			return new Printings(typedRuleSet, resultList);
			}
		}
	/// <summary>
	/// Creates a Printing child keyed by name, with GeneratedFileSuffix and FileName passed as
	/// FieldValue entries in the same InsertChild call instead of by later setter calls.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.Printing InsertPrinting(System.String name, System.String generatedFileSuffix, System.String fileName)
		{
		// Destination Kind Printing and child direct Kind
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.InsertChild(typedRuleSet.Structure.Printing, name
			// Property for child kind
			, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix)
			// Property for child kind
			, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Printing__FileName, fileName)
			);
		return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, child);
		}
	/// <summary>
	/// Passes the KeyKind__KeyParentKind field to Node.Children and wraps each node with
	/// KeyKind.New through ChildKeyKinds_Convert.
	/// </summary>
	public KeyKinds ChildKeyKinds
		{
		get 
			{
			return new KeyKinds(
				typedRuleSet, ChildKeyKinds_Convert(this.Node.Children(
					typedRuleSet.Structure.KeyKind__KeyParentKind))
				);
			}
		}

	/// <summary>
	/// Each node is cast to TreeNode before KeyKind.New; order is kept, and an empty input gives an
	/// empty list.
	/// </summary>
	private System.Collections.Generic.List<
		KeyKind> ChildKeyKinds_Convert(System.Collections.Generic.IEnumerable<
			Norrizo.Ralvivia.WritableNodeSet.Node
		> kindNodes)
		{
		System.Collections.Generic.List<
			KeyKind
		> list = new System.Collections.Generic.List<
			KeyKind
		>();
		foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
			{
			list.Add(KeyKind.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
			}
		return list;
		}

	/// <summary>
	/// Passes MonoParentKind__ParentKind, the field ParentKind stores, to Node.Children and
	/// converts the nodes through ChildMonoParentKinds_Convert.
	/// </summary>
	public MonoParentKinds ChildMonoParentKinds
		{
		get 
			{
			return new MonoParentKinds(
				typedRuleSet, ChildMonoParentKinds_Convert(this.Node.Children(
					typedRuleSet.Structure.MonoParentKind__ParentKind))
				);
			}
		}

	/// <summary>
	/// Each node is wrapped by KindNew and cast to MonoParentKind; a wrapper of another type throws
	/// InvalidCastException.
	/// </summary>
	private System.Collections.Generic.List<
		MonoParentKind> ChildMonoParentKinds_Convert(System.Collections.Generic.IEnumerable<
			Norrizo.Ralvivia.WritableNodeSet.Node
		> kindNodes)
		{
		System.Collections.Generic.List<
			MonoParentKind
		> list = new System.Collections.Generic.List<
			MonoParentKind
		>();
		foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
			{
			list.Add((MonoParentKind)_InterfaceManager.KindNew(
				typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
			}
		return list;
		}

	/// <summary>
	/// Passes State__StateParentKind to Node.Children and wraps each node with State.New.
	/// </summary>
	public States ReferringChildStates
		{
		get 
			{
			return new States(
				typedRuleSet, ReferringChildStates_Convert(this.Node.Children(
					typedRuleSet.Structure.State__StateParentKind))
				);
			}
		}

	/// <summary>
	/// Each node is cast to TreeNode and wrapped with State.New, in input order.
	/// </summary>
	private System.Collections.Generic.List<
		State> ReferringChildStates_Convert(System.Collections.Generic.IEnumerable<
			Norrizo.Ralvivia.WritableNodeSet.Node
		> kindNodes)
		{
		System.Collections.Generic.List<
			State
		> list = new System.Collections.Generic.List<
			State
		>();
		foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
			{
			list.Add(State.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
			}
		return list;
		}

	/// <summary>
	/// Passes NodeGetter__ReturnedKind to Node.Children and wraps each node with NodeGetter.New.
	/// </summary>
	public NodeGetters NodeGetters_By_Returned
		{
		get 
			{
			return new NodeGetters(
				typedRuleSet, NodeGetters_By_Returned_Convert(this.Node.Children(
					typedRuleSet.Structure.NodeGetter__ReturnedKind))
				);
			}
		}

	/// <summary>
	/// Each node is cast to TreeNode before NodeGetter.New; a node of another type throws
	/// InvalidCastException.
	/// </summary>
	private System.Collections.Generic.List<
		NodeGetter> NodeGetters_By_Returned_Convert(System.Collections.Generic.IEnumerable<
			Norrizo.Ralvivia.WritableNodeSet.Node
		> kindNodes)
		{
		System.Collections.Generic.List<
			NodeGetter
		> list = new System.Collections.Generic.List<
			NodeGetter
		>();
		foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
			{
			list.Add(NodeGetter.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
			}
		return list;
		}

	/// <summary>
	/// Passes SqlFunction__SourceKind to Node.Children and wraps each node with SqlFunction.New.
	/// </summary>
	public SqlFunctions SqlFunctions_By_Source
		{
		get 
			{
			return new SqlFunctions(
				typedRuleSet, SqlFunctions_By_Source_Convert(this.Node.Children(
					typedRuleSet.Structure.SqlFunction__SourceKind))
				);
			}
		}

	private System.Collections.Generic.List<
		SqlFunction> SqlFunctions_By_Source_Convert(System.Collections.Generic.IEnumerable<
			Norrizo.Ralvivia.WritableNodeSet.Node
		> kindNodes)
		{
		System.Collections.Generic.List<
			SqlFunction
		> list = new System.Collections.Generic.List<
			SqlFunction
		>();
		foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
			{
			list.Add(SqlFunction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
			}
		return list;
		}

	/// <summary>
	/// Passes OutgoingNodeAction__TargetKind to Node.Children and wraps each node with
	/// OutgoingNodeAction.New.
	/// </summary>
	public OutgoingNodeActions OutgoingNodeActions_By_Target
		{
		get 
			{
			return new OutgoingNodeActions(
				typedRuleSet, OutgoingNodeActions_By_Target_Convert(this.Node.Children(
					typedRuleSet.Structure.OutgoingNodeAction__TargetKind))
				);
			}
		}

	private System.Collections.Generic.List<
		OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert(System.Collections.Generic.IEnumerable<
			Norrizo.Ralvivia.WritableNodeSet.Node
		> kindNodes)
		{
		System.Collections.Generic.List<
			OutgoingNodeAction
		> list = new System.Collections.Generic.List<
			OutgoingNodeAction
		>();
		foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
			{
			list.Add(OutgoingNodeAction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
			}
		return list;
		}

	/// <summary>
	/// Passes WayBuilder__ParameterKind to Node.Children and wraps each node with WayBuilder.New.
	/// </summary>
	public WayBuilders WayBuilders_By_Parameter
		{
		get 
			{
			return new WayBuilders(
				typedRuleSet, WayBuilders_By_Parameter_Convert(this.Node.Children(
					typedRuleSet.Structure.WayBuilder__ParameterKind))
				);
			}
		}

	private System.Collections.Generic.List<
		WayBuilder> WayBuilders_By_Parameter_Convert(System.Collections.Generic.IEnumerable<
			Norrizo.Ralvivia.WritableNodeSet.Node
		> kindNodes)
		{
		System.Collections.Generic.List<
			WayBuilder
		> list = new System.Collections.Generic.List<
			WayBuilder
		>();
		foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
			{
			// Unlike the other converters, nodes here are cast to OnlyNode rather than TreeNode,
			// so every node returned must be an OnlyNode.
			list.Add(WayBuilder.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)kindNode));
			}
		return list;
		}

	/// <summary>
	/// Passes GuiWayBuilder__ParameterKind to Node.Children; nodes are also cast to OnlyNode before
	/// GuiWayBuilder.New.
	/// </summary>
	public GuiWayBuilders GuiWayBuilders_By_Parameter
		{
		get 
			{
			return new GuiWayBuilders(
				typedRuleSet, GuiWayBuilders_By_Parameter_Convert(this.Node.Children(
					typedRuleSet.Structure.GuiWayBuilder__ParameterKind))
				);
			}
		}

	private System.Collections.Generic.List<
		GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert(System.Collections.Generic.IEnumerable<
			Norrizo.Ralvivia.WritableNodeSet.Node
		> kindNodes)
		{
		System.Collections.Generic.List<
			GuiWayBuilder
		> list = new System.Collections.Generic.List<
			GuiWayBuilder
		>();
		foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
			{
			list.Add(GuiWayBuilder.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)kindNode));
			}
		return list;
		}

	/// <summary>
	/// Passes KeyKindConstraint__KeyParentKind to Node.Children and wraps each node with
	/// KeyKindConstraint.New.
	/// </summary>
	public KeyKindConstraints ChildKeyKindConstraints
		{
		get 
			{
			return new KeyKindConstraints(
				typedRuleSet, ChildKeyKindConstraints_Convert(this.Node.Children(
					typedRuleSet.Structure.KeyKindConstraint__KeyParentKind))
				);
			}
		}

	private System.Collections.Generic.List<
		KeyKindConstraint> ChildKeyKindConstraints_Convert(System.Collections.Generic.IEnumerable<
			Norrizo.Ralvivia.WritableNodeSet.Node
		> kindNodes)
		{
		System.Collections.Generic.List<
			KeyKindConstraint
		> list = new System.Collections.Generic.List<
			KeyKindConstraint
		>();
		foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
			{
			// Nodes here are cast to LinkNode, so each node returned under this field must be a
			// LinkNode or the cast throws.
			list.Add(KeyKindConstraint.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode));
			}
		return list;
		}

	/// <summary>
	/// Same path lookup as Vertex(path), narrowed to MonoParentWayVertex; a vertex of another kind
	/// at that path gives null.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.MonoParentWayVertex MonoParentWayVertex(System.String path)
		{
		// Parent Kind of type MonoParentWayVertex
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.Child(typedRuleSet.Structure.Vertex
			,
			path
			);
		if (child != null /* Is not an ExamineKind test */ && child.Is(typedRuleSet.Structure.MonoParentWayVertex))
			{
			return 	(MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, child);
			}
		else
			{
			return null;
			}
		}
	/// <summary>
	/// Vertex children narrowed to MonoParentWayVertex, in Children order.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.MonoParentWayVertices MonoParentWayVertices
		{
		get
			{
			System.Collections.Generic.List<
				MonoParentWayVertex
			> resultList = new System.Collections.Generic.List<
				MonoParentWayVertex
			>();
			foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in Node.Children(
				typedRuleSet.Structure.Vertex
				))
				{
				// Result of the foreach may be a Ralvivia null!
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode;
				if (treeNode.Is(typedRuleSet.Structure.MonoParentWayVertex))
					{
					resultList.Add(
					(MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode)
						);
					}
				}
			return new MonoParentWayVertices(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Also delegates to InsertOnlyWayVertex, so it and InsertWayVertex pass the same kind to
	/// InsertChild; the result is returned as a MonoParentWayVertex.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.MonoParentWayVertex InsertMonoParentWayVertex(System.String path)
		{
		return InsertOnlyWayVertex(path);
		}
	/// <summary>
	/// Same path lookup, narrowed to MonoParentGuiVertex.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.MonoParentGuiVertex MonoParentGuiVertex(System.String path)
		{
		// Parent Kind of type MonoParentGuiVertex
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.Child(typedRuleSet.Structure.Vertex
			,
			path
			);
		if (child != null /* Is not an ExamineKind test */ && child.Is(typedRuleSet.Structure.MonoParentGuiVertex))
			{
			return 	(MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, child);
			}
		else
			{
			return null;
			}
		}
	/// <summary>
	/// Vertex children narrowed to MonoParentGuiVertex, in Children order.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.MonoParentGuiVertices MonoParentGuiVertices
		{
		get
			{
			System.Collections.Generic.List<
				MonoParentGuiVertex
			> resultList = new System.Collections.Generic.List<
				MonoParentGuiVertex
			>();
			foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in Node.Children(
				typedRuleSet.Structure.Vertex
				))
				{
				// Result of the foreach may be a Ralvivia null!
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode;
				if (treeNode.Is(typedRuleSet.Structure.MonoParentGuiVertex))
					{
					resultList.Add(
					(MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode)
						);
					}
				}
			return new MonoParentGuiVertices(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Delegates to InsertOnlyGuiVertex with the same path and referenced way vertex.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.MonoParentGuiVertex InsertMonoParentGuiVertex(System.String path, Norrizo.Ralvivia.TypedRuleSet.WayVertex referencedWayVertex)
		{
		return InsertOnlyGuiVertex(path, referencedWayVertex);
		}
	/// <summary>
	/// Same path lookup, narrowed to MonoParentVertex.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.MonoParentVertex MonoParentVertex(System.String path)
		{
		// Parent Kind of type MonoParentVertex
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.Child(typedRuleSet.Structure.Vertex
			,
			path
			);
		if (child != null /* Is not an ExamineKind test */ && child.Is(typedRuleSet.Structure.MonoParentVertex))
			{
			return 	(MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, child);
			}
		else
			{
			return null;
			}
		}
	/// <summary>
	/// Vertex children narrowed to MonoParentVertex, in Children order.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.MonoParentVertices MonoParentVertices
		{
		get
			{
			System.Collections.Generic.List<
				MonoParentVertex
			> resultList = new System.Collections.Generic.List<
				MonoParentVertex
			>();
			foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in Node.Children(
				typedRuleSet.Structure.Vertex
				))
				{
				// Result of the foreach may be a Ralvivia null!
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode;
				if (treeNode.Is(typedRuleSet.Structure.MonoParentVertex))
					{
					resultList.Add(
					(MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode)
						);
					}
				}
			return new MonoParentVertices(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Unlike the interface-typed lookups, a match is wrapped with OnlyWayVertex.New directly
	/// rather than through VertexNew and a cast.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex OnlyWayVertex(System.String path)
		{
		// Parent Kind of type OnlyWayVertex
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.Child(typedRuleSet.Structure.Vertex
			,
			path
			);
		if (child != null /* Is not an ExamineKind test */ && child.Is(typedRuleSet.Structure.OnlyWayVertex))
			{
			return 	Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New(typedRuleSet, child);
			}
		else
			{
			return null;
			}
		}
	/// <summary>
	/// Vertex children narrowed to OnlyWayVertex and wrapped with OnlyWayVertex.New.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertices OnlyWayVertices
		{
		get
			{
			System.Collections.Generic.List<
				OnlyWayVertex
			> resultList = new System.Collections.Generic.List<
				OnlyWayVertex
			>();
			foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in Node.Children(
				typedRuleSet.Structure.Vertex
				))
				{
				// Result of the foreach may be a Ralvivia null!
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode;
				if (treeNode.Is(typedRuleSet.Structure.OnlyWayVertex))
					{
					resultList.Add(
					Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New(typedRuleSet, treeNode)
						);
					}
				}
			return new OnlyWayVertices(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Every way-vertex insert in this class ends here. InsertChild makes an OnlyWayVertex child
	/// keyed by path, the key that the Vertex lookups use.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex InsertOnlyWayVertex(System.String path)
		{
		// Value kind of type OnlyWayVertex
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.InsertChild(typedRuleSet.Structure.OnlyWayVertex, path);
		return Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex.New(typedRuleSet, child);
		}
	/// <summary>
	/// Same path lookup, narrowed to OnlyGuiVertex and wrapped with OnlyGuiVertex.New.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex OnlyGuiVertex(System.String path)
		{
		// Parent Kind of type OnlyGuiVertex
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.Child(typedRuleSet.Structure.Vertex
			,
			path
			);
		if (child != null /* Is not an ExamineKind test */ && child.Is(typedRuleSet.Structure.OnlyGuiVertex))
			{
			return 	Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New(typedRuleSet, child);
			}
		else
			{
			return null;
			}
		}
	/// <summary>
	/// Vertex children narrowed to OnlyGuiVertex, in Children order.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertices OnlyGuiVertices
		{
		get
			{
			System.Collections.Generic.List<
				OnlyGuiVertex
			> resultList = new System.Collections.Generic.List<
				OnlyGuiVertex
			>();
			foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in Node.Children(
				typedRuleSet.Structure.Vertex
				))
				{
				// Result of the foreach may be a Ralvivia null!
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode;
				if (treeNode.Is(typedRuleSet.Structure.OnlyGuiVertex))
					{
					resultList.Add(
					Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New(typedRuleSet, treeNode)
						);
					}
				}
			return new OnlyGuiVertices(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Creates an OnlyGuiVertex child keyed by path, with its GuiVertex__ReferencedWayVertex state
	/// set in the same call. A null referencedWayVertex stores null rather than being dereferenced.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex InsertOnlyGuiVertex(System.String path, Norrizo.Ralvivia.TypedRuleSet.WayVertex referencedWayVertex)
		{
		// Value kind of type OnlyGuiVertex
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.InsertChild(typedRuleSet.Structure.OnlyGuiVertex, path
			// Property for child kind
			, new Norrizo.Ralvivia.WritableNodeSet.StateNode(typedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null ? null : referencedWayVertex.Node)
			);
		return Norrizo.Ralvivia.TypedRuleSet.OnlyGuiVertex.New(typedRuleSet, child);
		}
	/// <summary>
	/// Same path lookup, narrowed to OnlyVertex and cast from the VertexNew result.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OnlyVertex OnlyVertex(System.String path)
		{
		// Parent Kind of type OnlyVertex
		// Result may be null!
		Norrizo.Ralvivia.WritableNodeSet.TreeNode child = this.Node.Child(typedRuleSet.Structure.Vertex
			,
			path
			);
		if (child != null /* Is not an ExamineKind test */ && child.Is(typedRuleSet.Structure.OnlyVertex))
			{
			return 	(OnlyVertex)_InterfaceManager.VertexNew(typedRuleSet, child);
			}
		else
			{
			return null;
			}
		}
	/// <summary>
	/// Vertex children narrowed to OnlyVertex, in Children order.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OnlyVertices OnlyVertices
		{
		get
			{
			System.Collections.Generic.List<
				OnlyVertex
			> resultList = new System.Collections.Generic.List<
				OnlyVertex
			>();
			foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in Node.Children(
				typedRuleSet.Structure.Vertex
				))
				{
				// Result of the foreach may be a Ralvivia null!
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode;
				if (treeNode.Is(typedRuleSet.Structure.OnlyVertex))
					{
					resultList.Add(
					(OnlyVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode)
						);
					}
				}
			return new OnlyVertices(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Same View__Kind lookup as View(wayVertex), keyed by an OnlyWayVertex node and wrapped with
	/// OnlyView.New without a kind test on the link.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OnlyView OnlyView(Norrizo.Ralvivia.TypedRuleSet.OnlyWayVertex onlyWayVertex)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(
			typedRuleSet.Structure.View__Kind
			, onlyWayVertex.Node);
		// From LinkNode for Relation
		OnlyView ralviviaObject = 
			Norrizo.Ralvivia.TypedRuleSet.OnlyView.New(typedRuleSet, linkNode);
		return ralviviaObject;
		}
	/// <summary>
	/// Links under View__Kind, keeping only those that pass Is(OnlyView); a subset of Views in the
	/// same order.
	/// </summary>
	public OnlyViews OnlyViews
		{
		get
			{
			System.Collections.Generic.List<
				OnlyView
			> resultList = new System.Collections.Generic.List<
				OnlyView
			>();
			foreach (Node kindNode in Node.Children(
				typedRuleSet.Structure.View__Kind)
				)
				{
				// Sequence of LinkNode for Kind
				// Result may be null!
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode;
				// Worked example: with links [OnlyView, other, OnlyView], two entries result.
				if (linkNode.Is(typedRuleSet.Structure.OnlyView))
					{
					resultList.Add(
						// From LinkNode for Relation
						Norrizo.Ralvivia.TypedRuleSet.OnlyView.New(typedRuleSet, linkNode)
						);
					}
				}
			return new OnlyViews(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Same OneToOneEvaluator__Kind lookup as OneToOneEvaluator(action), wrapped with
	/// OnlyEvaluator.New.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator OnlyEvaluator(Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(
			typedRuleSet.Structure.OneToOneEvaluator__Kind
			, insertingUpdatingOutgoingNodeAction.Node);
		// From LinkNode for Relation
		OnlyEvaluator ralviviaObject = 
			Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator.New(typedRuleSet, linkNode);
		return ralviviaObject;
		}
	/// <summary>
	/// Links under OneToOneEvaluator__Kind narrowed to OnlyEvaluator; a subset of
	/// OneToOneEvaluators.
	/// </summary>
	public OnlyEvaluators OnlyEvaluators
		{
		get
			{
			System.Collections.Generic.List<
				OnlyEvaluator
			> resultList = new System.Collections.Generic.List<
				OnlyEvaluator
			>();
			foreach (Node kindNode in Node.Children(
				typedRuleSet.Structure.OneToOneEvaluator__Kind)
				)
				{
				// Sequence of LinkNode for Kind
				// Result may be null!
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode;
				// Only links passing Is(OnlyEvaluator) are wrapped; the others are skipped without
				// error.
				if (linkNode.Is(typedRuleSet.Structure.OnlyEvaluator))
					{
					resultList.Add(
						// From LinkNode for Relation
						Norrizo.Ralvivia.TypedRuleSet.OnlyEvaluator.New(typedRuleSet, linkNode)
						);
					}
				}
			return new OnlyEvaluators(typedRuleSet, resultList);
			}
		}

	/// <summary>
	/// Same LinkBetweenModeAndCore__CoreKind lookup as LinkBetweenModeAndCoreBeingCoreKind, keyed
	/// by a ModeMandatoryOnlyKind node and wrapped with the MandatoryOnly_MandatoryOnly factory.
	/// </summary>
	public Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnlyBeingCoreMandatoryOnlyKind(Norrizo.Ralvivia.TypedRuleSet.ModeMandatoryOnlyKind modeMandatoryOnlyKind)
		{
		// From LinkNode for Kind
		Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = this.Node.Child(
			typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind
			, modeMandatoryOnlyKind.Node);
		// From LinkNode for Relation
		LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly ralviviaObject = 
			Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.New(typedRuleSet, linkNode);
		return ralviviaObject;
		}
	/// <summary>
	/// Links under LinkBetweenModeAndCore__CoreKind narrowed to the MandatoryOnly_MandatoryOnly
	/// link kind, a subset of LinksBetweenModeAndCoreBeingCoreKind.
	/// </summary>
	public LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnlyBeingCoreMandatoryOnlyKind
		{
		get
			{
			System.Collections.Generic.List<
				LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly
			> resultList = new System.Collections.Generic.List<
				LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly
			>();
			foreach (Node kindNode in Node.Children(
				typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind)
				)
				{
				// Sequence of LinkNode for Kind
				// Result may be null!
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode;
				// A link of another kind under the same field is skipped here but still appears in
				// the general collection.
				if (linkNode.Is(typedRuleSet.Structure.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly))
					{
					resultList.Add(
						// From LinkNode for Relation
						Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.New(typedRuleSet, linkNode)
						);
					}
				}
			return new LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly(typedRuleSet, resultList);
			}
		}
}
}
