/*
 * Defines an integer field that is never mandatory and need not be unique across its kind, but
 * must be unique among nodes under the same parent. The after-transaction constraint check is left
 * entirely to the base Field.
 */
namespace Norrizo.Ralvivia.Data
{
    using Norrizo.Ralvivia.Multithreading;

    public class RankField : Field
    {
        #region Constructors

        public RankField(Kind ownerKind, BaseTransaction transaction, string name) : base(ownerKind, transaction, name, typeof(int)) { }

        #endregion Constructors

        #region Methods

        public override void CheckConstraintsAfterTransaction(Node node, BaseTransaction transaction)
        {
            base.CheckConstraintsAfterTransaction(node, transaction);
        }

        public override bool GetIsMandatory(BaseTransaction transaction)
            => false;

        public override bool GetUniqueInKind(BaseTransaction transaction)
            => false;

        public override bool GetUniqueInParent(BaseTransaction transaction)
            => true;

        #endregion Methods
    }
}
