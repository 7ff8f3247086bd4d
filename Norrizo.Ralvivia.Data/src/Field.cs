using System;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    /// <summary>
    /// the fields of a database are columns in a node table. They can be primary key (the table's id) 
    /// and/or parent key and/or unique. They are deletable, renameable. they can be lookups.
    /// They are contained by the kind at the imagePosition given by the kindPosition field. 
    /// Ex : kind.fields.Add(newField); kind.fields.Position=5; //then record is performed by the update method via the kindPosition ... as explained in the database integration document.
    /// </summary>
    public abstract class Field : Attribute
    {
        protected Field(Kind ownerKind, BaseTransaction transaction, String name, Type dataType)
            : base(ownerKind, transaction, name)
        {
            // Changing the data type invalidates the kind and all of its nodes.
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).dataType = dataType;
            this.ownerKind.addField(this, transaction);
            // The rank is set after addField, so the initial rank can take the just-added field
            // into account.
            SetRank(getInitialRank(transaction), transaction);
        }

        public Type GetDataType(BaseTransaction transaction)
        {
            return getReadableContent(transaction).dataType;
        }

        public override void Delete(BaseTransaction transaction)
        {
            // The field is flagged as deleted before the kind removes it.
            this.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).isDeleted = true;
            Kind.deleteField(this, transaction);
        }

        protected internal virtual void checkConstraintsOnSet(Node node, Object newValue, BaseTransaction transaction)
        {
            // A node of a kind that does not include this field gets a bare ArgumentException.
            if (!node.Is(Kind, transaction)) throw new ArgumentException();
            if (node.GetIsDeleted(transaction))
                throw new ConstraintException("DeletedNodeFieldAccess", ToString(transaction), node);
            if (newValue == null && !GetAllowNull(transaction))
                throw new ConstraintException("ConstraintCanSetNull", this.ToString(transaction), node); //warning! cannot do newValue.GetType.name
            if (newValue != null && newValue.GetType() != GetDataType(transaction))
                throw new ConstraintException("ConstraintWrongDataType", newValue.GetType().Name, GetDataType(transaction).Name, node);
            // Uniqueness is checked here always in Full mode, and in SQL mode only for only kinds
            // and heap kinds.
            if (Kind.NodeSet.ConstraintsMode == ConstraintsMode.Full || (Kind.NodeSet.ConstraintsMode == ConstraintsMode.SQL && (Kind is OnlyKind || Kind is HeapKind)))
                checkUniqueConstraints(node, newValue, transaction);
        }

        public override Object GetValue(Node node, BaseTransaction transaction)
        {
            return node.GetValue(this, transaction);
        }

        public override string ToString()
        {
            // A temporary read transaction is opened so the parameterless ToString can read
            // transactional state.
            using (ReadableUsableTransaction t = new ReadableUsableTransaction(Kind.NodeSet))
            {
                return this.ToString((BaseTransaction)t);
            }
        }

        public override string ToString(BaseTransaction transaction)
        {
            return "Field( " + GetDataType(transaction).Name + ")" + Kind.GetCode(transaction) + "." + GetCode(transaction);
        }

        public static string ToString(string kindCode, string fieldCode)
        {
            return "Field " + kindCode + "." + fieldCode;
        }

    }
}
