/*
 * Exposes node-set notifications for Printing nodes and for four of their properties
 * (GeneratedFileSuffix, FileName, FilteringCondition, FileVersioning) as events whose handlers
 * receive a Printing wrapper. Each add accessor wraps the caller's handler and the stored
 * TypedRuleSet in an _EventConvertor and attaches its Perform method to an event found on
 * typedRuleSet.Structure. The Printing kind supplies change, insert and delete, its key-change
 * events cover the name, and the Printing__ property objects cover property updates. Each remove
 * accessor builds a new convertor from the same pair and passes it to the matching -=. Perform
 * turns the raw node into a Printing through Printing.New and passes an EventContextArgs built
 * from the raw args.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Events come in Before, After and JustAfter stages. The After stage maps to AfterChange,
	/// AfterInsert and AfterDelete on the kind, but to OnKeyChange for the name and to OnChange for
	/// each property.
	/// </summary>
	public class PrintingGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Every accessor reads this rule set for its Structure, and it is copied into each
		/// convertor.
		/// </summary>
		TypedRuleSet typedRuleSet;

		/// <summary>
		/// The rule set is stored without checks; a null one fails only when an event is first
		/// added or removed.
		/// </summary>
		public PrintingGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		#region Delegates

		/// <summary>
		/// Common handler shape: the wrapped Printing plus the context built from the raw event
		/// args and the rule set.
		/// </summary>
		public delegate void EventDelegate(Printing printing, EventContextArgs advancedDetails);

		/// <summary>
		/// Shape used by _EventWithParametersConvertor, which adds the event's Parameters array.
		/// </summary>
		public delegate void EventWithParametersDelegate(Printing printing, String[] parameters, EventContextArgs advancedDetails);

		#endregion

		#region Events

		 /// <summary>
		 /// Kind events cast Structure.Printing to WritableNodeSet.Kind; the checked cast throws
		 /// InvalidCastException for any other type. Because Structure is read on every add and
		 /// remove, the handler binds to the object that is current at that time.
		 /// </summary>
		 public event EventDelegate BeforeChange
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate BeforeDelete
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 /// <summary>
		 /// Name events subscribe to the key-change events of Structure.Printing directly, with no
		 /// cast.
		 /// </summary>
		 public event EventDelegate BeforeUpdateName
		 {
			 add
			 {
		     	typedRuleSet.Structure.Printing.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	typedRuleSet.Structure.Printing.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 /// <summary>
		 /// Each property has its own Structure member, which is cast to WritableNodeSet.Property.
		 /// The handler still receives a Printing, built by casting whatever node the property
		 /// event reports to TreeNode.
		 /// </summary>
		 public event EventDelegate BeforeUpdateGeneratedFileSuffix
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__GeneratedFileSuffix).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__GeneratedFileSuffix).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate BeforeUpdateFileName
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FileName).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FileName).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate BeforeUpdateFilteringCondition
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FilteringCondition).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FilteringCondition).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate BeforeUpdateFileVersioning
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FileVersioning).BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FileVersioning).BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 /// <summary>
		 /// Kind After events use the same-named AfterChange, AfterInsert and AfterDelete, unlike
		 /// the name and property After events further down.
		 /// </summary>
		 public event EventDelegate AfterChange
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate AfterInsert
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate AfterDelete
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate AfterUpdateName
		 {
			 add
			 {
		     	// The After stage of the name event is OnKeyChange.
		     	typedRuleSet.Structure.Printing.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	typedRuleSet.Structure.Printing.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 /// <summary>
		 /// For a property, the After stage maps to the Property object's OnChange event.
		 /// </summary>
		 public event EventDelegate AfterUpdateGeneratedFileSuffix
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__GeneratedFileSuffix).OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__GeneratedFileSuffix).OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate AfterUpdateFileName
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FileName).OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FileName).OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate AfterUpdateFilteringCondition
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FilteringCondition).OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FilteringCondition).OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 /// <summary>
		 /// Last of the After property events; the FileVersioning member goes through the same
		 /// checked Property cast and fails the same way if Structure returns another type.
		 /// </summary>
		 public event EventDelegate AfterUpdateFileVersioning
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FileVersioning).OnChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FileVersioning).OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 /// <summary>
		 /// JustAfter events on the kind use its same-named JustAfterChange, JustAfterInsert and
		 /// JustAfterDelete.
		 /// </summary>
		 public event EventDelegate JustAfterChange
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate JustAfterInsert
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate JustAfterDelete
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Kind)typedRuleSet.Structure.Printing).JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate JustAfterUpdateName
		 {
			 add
			 {
		     	// The JustAfter stage of the name event maps to JustAfterKeyChange.
		     	typedRuleSet.Structure.Printing.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	typedRuleSet.Structure.Printing.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 /// <summary>
		 /// Property JustAfter events use the Property object's JustAfterChange, so an event with
		 /// the same name is reached on both Kind and Property objects.
		 /// </summary>
		 public event EventDelegate JustAfterUpdateGeneratedFileSuffix
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__GeneratedFileSuffix).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__GeneratedFileSuffix).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate JustAfterUpdateFileName
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FileName).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FileName).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate JustAfterUpdateFilteringCondition
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FilteringCondition).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FilteringCondition).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }

		 public event EventDelegate JustAfterUpdateFileVersioning
		 {
			 add
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FileVersioning).JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			 }
 
			 remove
			 {
		     	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.Printing__FileVersioning).JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			 }
		 }
		#endregion
		#region EventConvertor

		/// <summary>
		/// Struct adapter from the node set's (Node, NodeSetEventArgs) callback to EventDelegate.
		/// Creating the Perform delegate boxes a copy of the struct, so the rule set and handler it
		/// calls are fixed at the moment of add.
		/// </summary>
		private struct _EventConvertor {
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
				// A node that is not a TreeNode makes the cast throw InvalidCastException. A null
				// handler throws NullReferenceException only here, when the event is raised, and
				// EventContextArgs is rebuilt on every call.
				function(Printing.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
			TypedRuleSet typedRuleSet;
			EventDelegate function;
		}

		/// <summary>
		/// Adapter for handlers that take parameters; it forwards args.Parameters as-is alongside
		/// the wrapped Printing.
		/// </summary>
		private struct _EventWithParametersConvertor {
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args) {
				// Same cast and context rules as _EventConvertor.Perform, with args.Parameters
				// passed as the middle argument.
				function(Printing.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;
		}
		#endregion

	}
}
