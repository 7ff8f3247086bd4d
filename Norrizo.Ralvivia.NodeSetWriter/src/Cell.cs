/*
 * Pairs a node identity with one column object, which must be a Field, State, Key or Trigger, and
 * reads that column's value or a readable description through a caller-supplied transaction. The
 * node is looked up again from its NodeGuid on every call.
 */
namespace Norrizo.Ralvivia.NodeSetWriter
{
    using Norrizo.Ralvivia.Data;
    using Norrizo.Ralvivia.Multithreading;
    using System;

    /// <summary>Represents a node column identifier.</summary>
    public class Cell
    {
        /// <summary>The node of the Cell.</summary>
        public Node GetNode(BaseTransaction transaction) { return nodeGuid.GetNode(transaction); }

        /// <summary>The column of the Cell.</summary>
        public object Column { get { return column; } }

        /// <summary>The column of the Cell as Field.</summary>
        public Field Field { get { return (Field)column; } }

        /// <summary>The column of the Cell as State.</summary>
        public State State { get { return (State)column; } }

        /// <summary>The column of the Cell as Key.</summary>
        public Key Key { get { return (Key)column; } }

        /// <summary>The value that has the node for this column.</summary>
        public object GetValue(BaseTransaction transaction)
        {
            // The column's type picks how the value is read: a Field yields the node's field
            // value, a State yields the node reached through that state, and a Key casts the node
            // to TreeNode and returns its key.
            if (column is Field) {
                return GetNode(transaction).GetValue((Field)column, transaction);
            } else if (column is State) {
                return GetNode(transaction).GetNode((State)column, transaction);
            } else if (column is Key) {
                return ((TreeNode)GetNode(transaction)).GetKey(transaction);
            }
            // A Trigger column passes the constructor check but matches no branch, so it reads as
            // null.
            return null;
        }

        /// <summary>Constructor with a column identifier.</summary>
        public Cell(NodeGuid nodeGuid, object column)
        {
            this.nodeGuid = nodeGuid;
            // Any column that is not one of the four accepted types is rejected here, so the
            // casting properties above can only fail when the caller asks for the wrong type.
            if (   !(   (column as Field) != null
                     || (column as State) != null
                     || (column as Key) != null
                     || (column as Trigger) != null)) {
                throw new ArgumentException("A Cell column must be {Field,State,Trigger,Key}, not "
                                            + column.GetType().ToString());
            }
            this.column = column;
        }

        /// <summary>Equals.</summary>
        public override bool Equals(object obj)
        {
            Cell cell = obj as Cell;
            if (cell == null) return false;
            // Columns are compared as object references, so two distinct but equivalent column
            // objects make the cells unequal.
            if (!(this.Column == cell.Column && nodeGuid == cell.nodeGuid)) return false;
            return true;
        }

        /// <summary>GetHashCode.</summary>
        public override int GetHashCode()
        {
            // XOR of the two hashes, matching the two parts that Equals compares.
            return nodeGuid.GetHashCode() ^ Column.GetHashCode();
        }

        /// <summary>String.</summary>
        public override string ToString()
        {
            // Opens and disposes a read transaction on the node's own node set, so it can be
            // called without an existing transaction.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(nodeGuid.Kind.NodeSet)) {
                return ToString(transaction);
            }
        }

        /// <summary>String.</summary>
        public string ToString(BaseTransaction transaction)
        {
            string result = "Cell(Node=" + nodeGuid.GetStringIdentifier(transaction);
            result += ";Column=";
            // Only Key and Attribute columns contribute a code; any other column leaves the text
            // after "Column=" empty, as in "Cell(Node=...;Column=)".
            if (Column is Key) {
                result += ((Key)Column).GetCode(transaction);
            } else if (Column is Norrizo.Ralvivia.Data.Attribute) {
                result += ((Norrizo.Ralvivia.Data.Attribute)Column).GetCode(transaction);
            }
            result += ")";
            return result;
        }

        /// <summary>
        /// Stored instead of a Node so that the node is resolved inside whichever transaction the
        /// caller passes.
        /// </summary>
        private NodeGuid nodeGuid;

        private object column;
    }
}
