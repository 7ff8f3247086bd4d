/*
 * Implements a string key for tree kinds with a length range and, when the tree kind generates
 * typed constants, a rule on the key's format. Node checks run both when a key value is set and
 * after a transaction, and each calls the base checks first. The kind-level check only verifies
 * that the length range itself is consistent. The limits live in transactional content, so the
 * setters go through editable content.
 */
namespace Norrizo.Ralvivia.Data
{
    using System;
    using System.Data;
    using ConstraintException = Norrizo.Ralvivia.ConstraintException;
    using Norrizo.Ralvivia;
    using Norrizo.Ralvivia.Multithreading;
    using Norrizo.Tools.Common;

    public class StringKey : Key
    {
        #region Properties

        public int GetMinLength(BaseTransaction transaction) => this.getReadableContent(transaction).stringKey_minLength;
        public void SetMinLength(int value, BaseTransaction transaction) => this.getEditableContent(transaction).stringKey_minLength = value;

        public int GetMaxLength(BaseTransaction transaction) => this.getReadableContent(transaction).stringKey_maxLength;
        public void SetMaxLength(int value, BaseTransaction transaction) => this.getEditableContent(transaction).stringKey_maxLength = value;

        /// <summary>
        /// This flag is not stored on the key; it follows the owning tree kind's typed-constant
        /// generation setting.
        /// </summary>
        public bool GetIsAlphaNumeric(BaseTransaction transaction) => this.GetTreeKind(transaction).GetAreTypedConstantsGenerated(transaction);

        #endregion Properties

        #region Constructors

        /// <summary>
        /// New keys start with the code "Code" and accept from 0 to 32 characters.
        /// </summary>
        public StringKey(TreeKind ownerKind, BaseTransaction transaction) : base(ownerKind, typeof(string), transaction)
        {
            this.SetCode("Code", transaction);
            this.SetMaxLength(32, transaction);
            this.SetMinLength(0, transaction);
        }

        #endregion

        #region Methods

        public override void CheckConstraintsAfterTransaction(TreeNode node, BaseTransaction transaction)
        {
            base.CheckConstraintsAfterTransaction(node, transaction);
            // The key is turned into text with ToString, so a non-string key object is checked by
            // its printed form.
            string stringKeyValue = node.GetKey(transaction).ToString();
            this.CheckKeyLength(node, transaction, stringKeyValue);
            this.checkIsConstantCompliant(node, stringKeyValue, transaction);
        }

        public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
        {
            // Only min greater than max fails; equal limits such as 5 and 5 allow exactly five
            // characters.
            if (this.GetMinLength(transaction) > this.GetMaxLength(transaction)) throw new ApplicationErrorException("ConstraintMinValueLowerMaxValue"); 
        }

        public override void CheckConstraintsOnSet(NodeGuid parentNodeGuid, TreeNode node, object newValue, BaseTransaction transaction)
        {
            base.CheckConstraintsOnSet(parentNodeGuid, node, newValue, transaction);
            this.checkIsConstantCompliant(node, newValue, transaction);
            // The cast assumes newValue is a string, and here the format check runs before the
            // length check.
            this.CheckKeyLength(node, transaction, (string)newValue);
        }

        /// <summary>
        /// Both bounds are inclusive: with min 2 and max 4, "ab" and "abcd" pass while "a" and
        /// "abcde" throw. A null node is reported as "&lt;new node&gt;".
        /// </summary>
        public void CheckKeyLength(TreeNode node, BaseTransaction transaction, string stringKeyValue)
        {
            if (stringKeyValue.Length > this.GetMaxLength(transaction)) { throw new StringTooLongConstraintException(this.GetMaxLength(transaction), "ConstraintKeyMaxLength", stringKeyValue, (node == null) ? "<new node>" : node.ToString(transaction), this.GetMaxLength(transaction)); }
            if (stringKeyValue.Length < this.GetMinLength(transaction)) { throw new StringTooShortConstraintException(this.GetMinLength(transaction), "ConstraintKeyMinLength", stringKeyValue, (node == null) ? "<new node>" : node.ToString(transaction), this.GetMinLength(transaction)); }
        }

        /// <summary>
        /// Skipped for null values or when the tree kind generates no typed constants. An
        /// ApplicationException from the format check is rethrown as a ConstraintException that
        /// carries its message.
        /// </summary>
        private void checkIsConstantCompliant(TreeNode node, Object keyValue, BaseTransaction transaction)
        {
            if (this.GetIsAlphaNumeric(transaction) && (keyValue != null))
            {
                try
                {
                    StringTools.CheckIsConstantCompliant(keyValue.ToString());
                }
                catch (ApplicationException e)
                {
                    throw new ConstraintException("ConstraintKeyNotValid", keyValue.ToString(), node, e.Message);
                }
            }
        }

        /// <summary>
        /// Builds the text from the tree kind's parameterless ToString, not from the transactional
        /// overload.
        /// </summary>
        public override string ToString(BaseTransaction transaction)
        {
            return this.GetTreeKind(transaction) + ".StringKey";
        }

        #endregion
    }
}
