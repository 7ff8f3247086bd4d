/*
 * Wraps a Data.Attribute for use inside a WritableNodeSet and hands default values and text
 * rendering to the wrapped attribute. NewAttribute picks the wrapper by runtime type: Data.State
 * goes to State.NewState, Data.Field goes to Field.NewField, null gives null, and any other type
 * throws NotImplementedException.
 */
using System;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet {
	
	public abstract class Attribute: Property {
		
		/// <summary>
		/// The cast holds because the only constructor takes a Data.Attribute and passes it to the
		/// base as Property_.
		/// </summary>
		public Data.Attribute Attribute_ { get { return (Data.Attribute)Property_; } }
		
		public string DefaultValue(BaseTransaction transaction) {
			return Attribute_.GetDefaultValue(transaction);
		}
		
		protected Attribute(Data.Attribute attribute_, WritableNodeSet writableNodeSet): base(attribute_, writableNodeSet) {}
		
		/// <summary>
		/// A null wrapper converts to null instead of throwing, so wrappers can be passed straight
		/// to Data APIs.
		/// </summary>
		public static implicit operator Data.Attribute(Attribute attribute) {
			if(attribute == null)
				return null;
			else
				return attribute.Attribute_;
		}
		
		public static Attribute NewAttribute(Data.Attribute attribute_, WritableNodeSet writableNodeSet, BaseTransaction transaction) {
			if(attribute_ == null) return null;
			if(attribute_ is Data.State) return State.NewState((Data.State)attribute_, writableNodeSet, transaction);
			if(attribute_ is Data.Field) return Field.NewField((Data.Field)attribute_, writableNodeSet, transaction);
			throw new NotImplementedException("Attribute " + attribute_.ToString(transaction) + " has an unhandled type " + attribute_.GetType());
		}
		
		public override string ToString() {
			return Attribute_.ToString();
		}
		
		public string ToString(BaseTransaction transaction) {
			return Attribute_.ToString(transaction);
		}
	}
}
