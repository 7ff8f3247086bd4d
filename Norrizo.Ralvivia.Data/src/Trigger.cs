/*
 * A Property of a Kind that registers itself with its owner kind when built and takes an initial
 * rank. Deleting marks it deleted with a change level that invalidates the kind and all its nodes,
 * then removes it from the kind. It is never mandatory and prints as "Trigger
 * kindCode.triggerCode".
 */
namespace Norrizo.Ralvivia.Data {
	using System;
	using Norrizo.Ralvivia.Multithreading;
	using Norrizo.Tools.Common;

	public class Trigger : Property, IKindFeature {
		public Trigger(Kind ownerKind, BaseTransaction transaction, String name) 
			: base(ownerKind, transaction, name) {
			this.ownerKind.addTrigger(this, transaction);
			SetRank(getInitialRank(transaction), transaction);
		}

		public override void Delete(BaseTransaction transaction) {
			getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).isDeleted = true;
			Kind.deleteTrigger(this, transaction);
		}

		public override void CheckConstraintsAfterTransaction(Node node, BaseTransaction transaction) {
			base.CheckConstraintsAfterTransaction(node, transaction);
		}

		public override String ToString() {
			// Opens its own readable transaction over the kind's NodeSet and disposes it when the
			// using block ends.
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(Kind.NodeSet)) {
				return ToString(t);
			}
		}

		public override string ToString(BaseTransaction transaction) {
			return ToString(Kind.GetCode(transaction), this.GetCode(transaction));
		}

		public static string ToString(String kindCode, String triggerCode) {
			return "Trigger " + kindCode + "." + triggerCode;
		}

		public override bool GetIsMandatory(BaseTransaction transaction) {
			return false;
		}
	}
}
