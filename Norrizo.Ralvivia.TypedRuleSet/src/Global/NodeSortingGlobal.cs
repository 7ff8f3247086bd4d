/*
 * Exposes the node-set notifications for NodeSorting nodes as events whose handlers receive a
 * NodeSorting wrapper instead of a raw node. Each add accessor wraps the caller's handler and the
 * stored TypedRuleSet in an _EventConvertor and attaches that convertor's Perform method to the
 * matching event on typedRuleSet.Structure.NodeSorting. Each remove accessor builds a new
 * convertor from the same pair and passes it to the matching -= on that event. When the node set
 * raises an event, Perform casts the node, wraps it through NodeSorting.New and calls the handler
 * with an EventContextArgs built from the raw args.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class NodeSortingGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Every accessor reads this rule set's Structure to find the event source, and it is
		/// copied into each convertor for wrapping nodes and building context args.
		/// </summary>
		TypedRuleSet typedRuleSet;

		/// <summary>
		/// The rule set is not checked for null here; a null one only fails with a
		/// NullReferenceException on the first add or remove, when Structure is read.
		/// </summary>
		public NodeSortingGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		#region Delegates

		/// <summary>
		/// Handler shape for every event in this class; advancedDetails is built from the raw
		/// NodeSetEventArgs together with the rule set.
		/// </summary>
		public delegate void EventDelegate(NodeSorting nodeSorting, EventContextArgs advancedDetails);

		/// <summary>
		/// Variant that also receives the event's Parameters array; in this class only
		/// _EventWithParametersConvertor makes calls of this shape.
		/// </summary>
		public delegate void EventWithParametersDelegate(NodeSorting nodeSorting, String[] parameters, EventContextArgs advancedDetails);

		#endregion

		#region Events

		 /// <summary>
		 /// Change, insert and delete events go through a checked cast to WritableNodeSet.Kind,
		 /// which throws InvalidCastException if Structure.NodeSorting is another type; Structure
		 /// is read on every add and remove, so the handler binds to whatever object it returns at
		 /// that moment.
		 /// </summary>
		 public event EventDelegate BeforeChange
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate BeforeDelete
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate BeforeUpdateName
		 {
			 add
			 {
		     	// Name events subscribe to the key-change events of Structure.NodeSorting
		     	// directly, without the Kind cast.
		     	typedRuleSet.Structure.NodeSorting.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	typedRuleSet.Structure.NodeSorting.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate AfterChange
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate AfterInsert
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate AfterDelete
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate AfterUpdateName
		 {
			 add
			 {
		     	// The After stage of the name event is wired to OnKeyChange, not to an event named
		     	// AfterKeyChange.
		     	typedRuleSet.Structure.NodeSorting.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	typedRuleSet.Structure.NodeSorting.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate JustAfterChange
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate JustAfterInsert
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate JustAfterDelete
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.NodeSorting).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate JustAfterUpdateName
		 {
			 add
			 {
		     	typedRuleSet.Structure.NodeSorting.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	typedRuleSet.Structure.NodeSorting.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }
		#endregion
		#region EventConvertor

		/// <summary>
		/// Adapter from the node set's (Node, NodeSetEventArgs) callback to EventDelegate; every
		/// add and every remove creates a fresh one holding the rule set and the handler.
		/// </summary>
		private struct _EventConvertor {
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
				// If updatedNode is not a TreeNode, the cast throws InvalidCastException. A new
				// EventContextArgs is built on each call, and a null handler throws
				// NullReferenceException only here, when the event is raised, not when it is
				// added.
				function(NodeSorting.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
			TypedRuleSet typedRuleSet;
			EventDelegate function;
		}

		/// <summary>
		/// Same adaptation for EventWithParametersDelegate, which additionally forwards
		/// args.Parameters unchanged as the handler's string array.
		/// </summary>
		private struct _EventWithParametersConvertor {
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
				function(NodeSorting.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;
		}
		#endregion

	}
}
