/*
 * Pairs a node with one column, which must be a Field, State, Key or Trigger, and reads that
 * column's value for the node inside a transaction. Equality and hashing combine the node and the
 * column, so a cell can serve as a dictionary or set key. ToString renders the node and the
 * column's code for display.
 */
using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet {
	public class Cell {
		#region Variables
		private Node node;
		private object column;
		#endregion Variables

		#region Properties
		public Node Node {
			get { return node; }
		}

		public object Column {
			get { return column; }
		}

		/// <summary>
		/// The typed properties below cast the column directly, so reading the wrong one throws
		/// InvalidCastException.
		/// </summary>
		public Field Field {
			get { return (Field)column; }
		}

		public State State {
			get { return (State)column; }
		}
		public Key Key {
			get { return (Key)column; }
		}

		public Trigger Trigger {
			get { return (Trigger)column; }
		}

		#endregion Properties

		#region Constructors
		public Cell(Node node, object column) {
			this.node = node;
			// Any other column type is rejected here, so GetValue only ever sees one of these four
			// types.
			if (!(column is Field || column is State || column is Key || column is Trigger)) throw new ArgumentException("A Cell column must be {Field,State,Key,Trigger}, not " + column.GetType().ToString());
			this.column = column;
		}
		#endregion Constructors

		#region Methods
		#region Public Methods
		public object GetValue(BaseTransaction transaction) {
			// A Trigger column has no stored value and yields null. A Key column assumes the
			// node's data node is a Ralvivia.Data.TreeNode, otherwise the cast throws.
			if (column is Field)
				return node.Node_.GetValue(((Field)column).Field_, transaction);
			else if (column is State)
				return node.Node_.GetNode(((State)column).State_, transaction);
			else if (column is Key)
				return ((Ralvivia.Data.TreeNode)node.Node_).GetKey(transaction);
			else
				return null;
		}

		public override bool Equals(object obj) {
			Cell cell = obj as Cell;
			if (cell == null) return false;

			// Columns are compared as object references, while nodes go through Node's ==
			// operator.
			if (Column != cell.Column || !(this.Node == cell.Node)) return false;
			return true;
		}

		public override int GetHashCode() {
			if (this.Node == null)
				return Column.GetHashCode();
			else
				return this.Node.GetHashCode() ^ Column.GetHashCode();
		}

		public string ToString(BaseTransaction transaction) {
			String res = "Cell(Node=";
			if (this.Node == null) res += "<null>"; else res += this.Node.ToString(transaction);
			res += ";Column=";

			// A column that is neither a Key nor an Attribute adds nothing after "Column=".
			if (Column is Key)
				res += ((Key)Column).Code;
			else if (Column is Ralvivia.Data.Attribute)
				res += ((Ralvivia.Data.Property)(Ralvivia.Data.Attribute)Column).GetCode(transaction);

			res += ")";
			return res;
		}
		#endregion Public Methods
		#endregion Methods
	}
}
