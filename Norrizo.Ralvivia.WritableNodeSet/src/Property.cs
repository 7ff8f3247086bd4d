/*
 * Pairs a Data.Property with the WritableNodeSet it belongs to. Equality and hashing go through
 * the wrapped Data.Property, so two wrapper instances for the same data property compare equal.
 * The three change events keep no handler list of their own. Each add or remove builds a new
 * subscriber object and registers or unregisters it with the node set's NodeChangeEvents. Removal
 * finds the earlier subscriber because subscriber equality compares property, handler method and
 * target, not object identity. NewProperty chooses the subclass: Data.Attribute goes to
 * Attribute.NewAttribute and Data.Trigger goes to Trigger.NewTrigger.
 */
using System;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet {
	
	/// <summary>
	/// Immutable pair of a key kind and a node; both fields can be set only through the
	/// constructor.
	/// </summary>
	public struct NodeKeyKind {
		
		public readonly KeyKind KeyKind;
		public readonly Node Node;
		
		public NodeKeyKind(KeyKind keyKind, Node node) {
			this.KeyKind = keyKind;
			this.Node = node;
		}
	}
	
	public abstract class Property {
		
		public readonly Data.Property Property_;
		protected readonly WritableNodeSet writableNodeSet;
		
		public event BeforeNodeActionDelegate BeforeChange {
			// Remove builds a new _BeforeChange that matches the one added earlier only through
			// _PropertyEventSubscriber.Equals, so that method must keep comparing by value.
			add { writableNodeSet.NodeChangeEvents.AddBeforeEvent(new _BeforeChange(writableNodeSet, this, value)); }
			remove { writableNodeSet.NodeChangeEvents.RemoveBeforeEvent(new _BeforeChange(writableNodeSet, this, value)); }
		}
		
		public event AfterNodeActionDelegate OnChange {
			add { writableNodeSet.NodeChangeEvents.AddAfterEvent(new _OnChange(writableNodeSet, this, value)); }
			remove { writableNodeSet.NodeChangeEvents.RemoveAfterEvent(new _OnChange(writableNodeSet, this, value)); }
		}
		
		public event JustAfterNodeActionDelegate JustAfterChange {
			add { writableNodeSet.NodeChangeEvents.AddJustAfterEvent(new _JustAfterChange(writableNodeSet, this, value)); }
			remove { writableNodeSet.NodeChangeEvents.RemoveJustAfterEvent(new _JustAfterChange(writableNodeSet, this, value)); }
		}
		
		public static implicit operator Data.Property(Property property) {
			if(property == null)
				return null;
			else
				return property.Property_;
		}
		
		public static bool operator ==(Property property1, Property property2) {
			// Object.Equals deals with nulls before it calls the overridden Equals, so comparing
			// against null does not throw; the subscriber Equals also relies on this operator.
			return Object.Equals(property1, property2);
		}
		
		public static bool operator !=(Property property1, Property property2) {
			return !Object.Equals(property1, property2);
		}
		
		public string Code(BaseTransaction transaction) {
			return Property_.GetCode(transaction);
		}
		
		/// <summary>
		/// The fields are assigned first, and then a plain Exception is thrown if either argument
		/// is null, so no instance is left without a data property or node set.
		/// </summary>
		protected Property(Data.Property property_, WritableNodeSet writableNodeSet) {
			this.Property_ = property_;
			this.writableNodeSet = writableNodeSet;
			if(property_ == null || writableNodeSet == null) throw new Exception();
		}
		
		public Kind Kind {
			// A new Kind wrapper is built on every read; nothing is cached.
			get { return Kind.NewKind(Property_.Kind, writableNodeSet); }
		}
		
		public static Property NewProperty(Data.Property property_, WritableNodeSet writableNodeSet, BaseTransaction transaction) {
			if(property_ == null) return null;
			if(property_ is Data.Attribute) return Attribute.NewAttribute((Data.Attribute)property_, writableNodeSet, transaction);
			// Triggers are built without a transaction, unlike attributes, whose factory needs one
			// to read the state kind.
			if(property_ is Data.Trigger) return Trigger.NewTrigger((Data.Trigger)property_, writableNodeSet);
			throw new NotImplementedException("Property " + property_.ToString(transaction) + " has an unhandled type " + property_.GetType());
		}
		
		public override string ToString() {
			return Property_.ToString();
		}
		
		public override bool Equals(object property) {
			// Any object that is not a Property, null included, compares unequal. GetHashCode uses
			// the same Property_, so the two stay consistent.
			if(property is Property) return Property_.Equals(((Property)property).Property_);
			else return false;
		}
		
		public override int GetHashCode() {
			return Property_.GetHashCode();
		}
		
		
		
		/// <summary>
		/// Base class for the adapters that NodeChangeEvents calls. Each one holds the Property,
		/// the user delegate and an EventKey built by the concrete subclass.
		/// </summary>
		private abstract class _PropertyEventSubscriber: INodeActionEventSubscriber {
			
			protected WritableNodeSet writableNodeSet;
			protected Delegate function;
			protected Property property;
			
			protected EventKey key;
			public EventKey Key { get { return key; } }
			
			protected Int32 subscriptionRank;
			public Int32 SubscriptionRank { get { return subscriptionRank; } }
			
			public _PropertyEventSubscriber(WritableNodeSet writableNodeSet, Property property, Delegate function) {
				this.writableNodeSet = writableNodeSet;
				this.function = function;
				this.property = property;
				// The rank is read from the static NodeChangeEvents.LastSubscriptionRank when the
				// object is created. Equals ignores it, so the temporary object built for a remove
				// still matches.
				subscriptionRank = NodeChangeEvents.LastSubscriptionRank;
			}
			
			public abstract void Perform(Node node, NodeSetEventArgs args);
			
			public override bool Equals(object obj) {
				if(obj == null || !(obj is _PropertyEventSubscriber)) return false;
				_PropertyEventSubscriber actionEvent = (_PropertyEventSubscriber)obj;
				bool equals1 = property == actionEvent.property;
				// Method and Target are compared separately, so two delegate instances built from
				// the same handler on the same object count as equal.
				bool equals2 = function.Method == actionEvent.function.Method;
				bool equals3 = Object.Equals(function.Target, actionEvent.function.Target);
				return equals1 && equals2 && equals3;
			}
			
			public override int GetHashCode() {
				return property.GetHashCode() + function.GetHashCode();
			}
		}
		
		private class _BeforeChange: _PropertyEventSubscriber {
			
			public _BeforeChange(WritableNodeSet writableNodeSet, Property property, BeforeNodeActionDelegate function): base(writableNodeSet, property, function) {
				// All three subscriber kinds use the same key (this property with
				// EventType.Update); they differ only in the delegate type they call.
				key = new EventKey(this.property.Property_, EventType.Update);
			}
			
			/// <summary>
			/// The cast cannot fail, because the constructor accepts only a
			/// BeforeNodeActionDelegate.
			/// </summary>
			public override void Perform(Node node, NodeSetEventArgs args) {
				((BeforeNodeActionDelegate)function)(node, args);
			}
		}
		
		private class _OnChange: _PropertyEventSubscriber {
			
			public _OnChange(WritableNodeSet writableNodeSet, Property property, AfterNodeActionDelegate function): base(writableNodeSet, property, function) {
				key = new EventKey(this.property.Property_, EventType.Update);
			}
			
			public override void Perform(Node node, NodeSetEventArgs args) {
				((AfterNodeActionDelegate)function)(node, args);
			}
		}
		
		private class _JustAfterChange: _PropertyEventSubscriber {
			
			public _JustAfterChange(WritableNodeSet writableNodeSet, Property property, JustAfterNodeActionDelegate function): base(writableNodeSet, property, function) {
				key = new EventKey(this.property.Property_, EventType.Update);
			}
			
			public override void Perform(Node node, NodeSetEventArgs args) {
				((JustAfterNodeActionDelegate)function)(node, args);
			}
		}
	}
}
