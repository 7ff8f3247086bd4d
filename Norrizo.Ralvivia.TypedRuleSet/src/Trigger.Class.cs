/*
 * Wraps a TreeNode of the Trigger type and exposes its data as typed members on top of Property.
 * Single references such as the editor and the icon are read through the node's indexer and
 * wrapped with the target type's New. Writes pass the rule set's RoleNode as a second index and
 * store the raw TreeNode or null. Column and evaluator links are found among the node's LinkNode
 * children under a role shared with Property and filtered down to the trigger kinds.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region Trigger
	public class Trigger : Property
	{
		#region Constructor
		protected Trigger(TypedRuleSet typedRuleSet, TreeNode triggerTreeNode) : base(typedRuleSet, triggerTreeNode)
		{
		}

		/// <summary>Returns the type specified instance wrapping the TreeNode.
		/// </summary>
		internal static new Trigger New(TypedRuleSet typedRuleSet, TreeNode triggerTreeNode)
		{
			if (triggerTreeNode == null)
				return null;
			else if (triggerTreeNode.Is(typedRuleSet.Structure.Trigger))
				return new Trigger(typedRuleSet, triggerTreeNode);
			else
				throw new System.ArgumentException("Unexpected type of TreeNode.");
		}
		#endregion

		#region Relationship Methods
		/// <summary>
		/// Typed instance for the Child (as selected the role NodeTriggerEditor) with the Parent.
		/// </summary>
		public @TriggerEditor NodeTriggerEditor
		{
			get
			{
				// The editor sits under the role shared with Property, so TriggerEditor.New
				// returns null when none is set and throws if the stored node is an editor of
				// another type.
				TreeNode node = (TreeNode)TreeNode[typedRuleSet.Structure.Property__NodeEditor];
				return TriggerEditor.New(typedRuleSet, node);
			}
			set
			{
				// A null value clears the reference; otherwise the wrapped TreeNode is stored, not
				// the typed wrapper.
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = null;
				}
				else
				{
					TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = value.TreeNode;
				}
			}
		}

		/// <summary>
		/// Typed instance for the Child (as selected the role Icon) with the Trigger.
		/// </summary>
		public @Icon Icon
		{
			get
			{
				TreeNode node = (TreeNode)TreeNode[typedRuleSet.Structure.Trigger__Icon];
				return Icon.New(typedRuleSet, node);
			}
			set
			{
				if (value == null)
				{
					TreeNode[typedRuleSet.Structure.Trigger__Icon, typedRuleSet.RoleNode] = null;
				}
				else
				{
					TreeNode[typedRuleSet.Structure.Trigger__Icon, typedRuleSet.RoleNode] = value.TreeNode;
				}
			}
		}

		/// <summary>
		/// Looks up the one link child joining this trigger to the given view; view.Node is read
		/// directly, so a null view throws NullReferenceException.
		/// </summary>
		public TriggerColumn TriggerColumn(View view)
		{
			LinkNode node = this.Node.Child(typedRuleSet.Structure.PropertyColumn__Property, view.Node);
			return Norrizo.Ralvivia.TypedRuleSet.TriggerColumn.New(typedRuleSet, node);
		}

		public TriggerColumns TriggerColumns
		{
			get
			{
				List<TriggerColumn> resultList = new List<TriggerColumn>();

				// Every link under the shared PropertyColumn role is scanned and only
				// TriggerColumn links are kept, so columns of other kinds are skipped rather than
				// making New throw.
				foreach(LinkNode linkNode in this.Node.Children(typedRuleSet.Structure.PropertyColumn__Property))
				{
					if(linkNode.Is(typedRuleSet.Structure.TriggerColumn))
					{
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.TriggerColumn.New(typedRuleSet, linkNode));
					}
				}
				return new TriggerColumns(typedRuleSet, resultList);
			}
		}

		/// <summary>
		/// Same lookup as TriggerColumn, keyed by the node action instead of a view.
		/// </summary>
		public TriggerEvaluator TriggerEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
		{
			LinkNode node = this.Node.Child(typedRuleSet.Structure.PropertyEvaluator__Property, insertingUpdatingOutgoingNodeAction.Node);
			return Norrizo.Ralvivia.TypedRuleSet.TriggerEvaluator.New(typedRuleSet, node);
		}

		public TriggerEvaluators TriggerEvaluators
		{
			get
			{
				List<TriggerEvaluator> resultList = new List<TriggerEvaluator>();

				foreach(LinkNode linkNode in this.Node.Children(typedRuleSet.Structure.PropertyEvaluator__Property))
				{
					if(linkNode.Is(typedRuleSet.Structure.TriggerEvaluator))
					{
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.TriggerEvaluator.New(typedRuleSet, linkNode));
					}
				}
				return new TriggerEvaluators(typedRuleSet, resultList);
			}
		}
		#endregion

		#region Propery Methods
		/// <summary>
		/// The name to be displayed on the button.
		/// </summary>
		public string Confirmation
		{
			get
			{
				return (string)TreeNode[typedRuleSet.Structure.Trigger__Confirmation];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Trigger__Confirmation, typedRuleSet.RoleNode] = value;
			}
		}

		/// <summary>
		/// Boolean that flags whether this trigger is shown in a View. If the Trigger is TriggerAsEditor, this option is disregarded.
		/// </summary>
		public bool ShowInViews
		{
			get
			{
				// The stored object is unboxed straight to bool, so a null value makes the cast
				// throw rather than read as false.
				return (bool)TreeNode[typedRuleSet.Structure.Trigger__ShowInViews];
			}
			set
			{
				TreeNode[typedRuleSet.Structure.Trigger__ShowInViews, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion
	}
	#endregion
}
