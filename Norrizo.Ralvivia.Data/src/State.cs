/*
 * Models a state: an attribute on an owner kind whose node value is the NodeGuid of a node of
 * another kind, the state kind, which lets it also act as a parent relation through IKindRelation.
 * The constructor validates the version against the owner's parent, key or contributor kinds,
 * stores the state kind and version, registers the state with the owner kind and then assigns its
 * rank. Setters write through getEditableContent with an invalidation level. checkConstraintsOnSet
 * validates a node's new value before it is stored. The reverse-code methods derive names for the
 * reverse side from the reverse version, the version and the owner's codes.
 */
using System;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Data {

	/// <summary>
	/// A state is a special kind of attributes that mixes
	/// attribute and relation features.
	/// </summary>
	public class State : Attribute, IKindRelation, IKindFeature {

		#region IRelation implementation

		/// <summary>
		/// As a relation, the parent kind is the state kind, so nodes of the owner kind point to
		/// nodes of that kind.
		/// </summary>
		Kind IKindRelation.GetParentKind(Multithreading.BaseTransaction transaction) {
			return GetStateKind(transaction);
		}

		#endregion IRelation implementation

		#region Properties

		public Kind GetStateKind(Multithreading.BaseTransaction transaction) {
			return this.getReadableContent(transaction).stateKind;
		}

		/// <summary>
		/// Is this state unique per state kind ?
		/// (i.e. one node B can be permanently linked to
		///   one per one node A only using this state)
		/// </summary>
		public bool GetOneToOne(Multithreading.BaseTransaction transaction) {
			// Delegates to the attribute's unique-in-kind flag, and no separate field backs it.
			return this.GetUniqueInKind(transaction);
		}

		public string GetVersion(Multithreading.BaseTransaction transaction) {
			return this.getReadableContent(transaction).version;
		}

		/// <summary>
		/// this method is mainly usefull to modify a generated model
		/// (only when code generation is followed by some manual changes) 
		/// </summary>
		public void SetVersion(string newVersion, Multithreading.BaseTransaction transaction) {
			// Writes only when the value changes, which avoids a needless KindInvalidated change.
			// An empty string clears the version and skips the identifier check.
			if (newVersion != this.GetVersion(transaction)) {
				if (newVersion != "") {
					try {
						StringTools.CheckIsIdentifierCompliant(newVersion);
					} catch (ApplicationException) {
						// Identifier failures are rethrown as ApplicationErrorException carrying
						// the rejected version and this state's text.
						throw new ApplicationErrorException("NotValidVersionState", newVersion, this.ToString());
					}
				}
				this.getEditableContent(transaction, ChangesLevel.KindInvalidated).version = newVersion;
			}
		}

		public string GetReverseVersion(Multithreading.BaseTransaction transaction) {
			return this.getReadableContent(transaction).reverseVersion;
		}

		/// <summary>
		/// Allows to set the ReverseVersion from the model
		/// </summary>
		public void SetReverseVersion(string newReverseVersion, Multithreading.BaseTransaction transaction) {
			if (newReverseVersion != this.GetReverseVersion(transaction)) {
				// Unlike SetVersion, both null and empty skip the identifier check here.
				if (!String.IsNullOrEmpty(newReverseVersion)) {
					try {
						StringTools.CheckIsIdentifierCompliant(newReverseVersion);
					} catch (ApplicationException) {
						throw new ApplicationErrorException("NotValidReverseVersionState", newReverseVersion, this.ToString());
					}
				}
				this.getEditableContent(transaction, ChangesLevel.KindInvalidated).reverseVersion = newReverseVersion;
			}
		}

		public bool GetConstrainedByInheritance(Multithreading.BaseTransaction transaction) {
			return this.getReadableContent(transaction).constrainedByInheritance;
		}

		public void SetConstrainedByInheritance(bool isConstrainedByInheritance, Multithreading.BaseTransaction transaction) {
			// Written unconditionally and at KindAndAllNodesInvalidated level. This flag gates the
			// inheritance check in checkConstraintsOnSet.
			this.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).constrainedByInheritance = isConstrainedByInheritance;
		}

		public bool GetDeleteCascade(Multithreading.BaseTransaction transaction) {
			return this.getReadableContent(transaction).deleteCascade;
		}

		public void SetDeleteCascade(bool isDeleteCascade, Multithreading.BaseTransaction transaction) {
			// Uses the same change guard as SetVersion.
			if (isDeleteCascade != this.GetDeleteCascade(transaction)) {
				this.getEditableContent(transaction, ChangesLevel.KindInvalidated).deleteCascade = isDeleteCascade;
			}
		}

		/// <summary>
		/// Ambiguous when any other state of the owner kind targets a kind sharing a mode kind with
		/// this state's kind. The unversioned reverse codes then append the state kind code.
		/// </summary>
		private bool getIsAmbigous(Multithreading.BaseTransaction transaction) {
			Kind parent = this.GetStateKind(transaction);
			foreach (State state in this.ownerKind.States[transaction]) {
				if (state != this) {
					if (state.GetStateKind(transaction).HasCommonModeKindWith(parent, transaction)) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Precedence is reverse version first, then version, then ambiguity. With plural "Orders"
		/// and state kind code "Customer": reverse version "Old" gives "OldOrders"; version
		/// "Billing" gives "OrdersBeingBillingCustomer"; neither, but ambiguous, gives
		/// "OrdersBeingCustomer"; otherwise the result is "Orders".
		/// </summary>
		public string GetReverseGroupingNodeCodeNotNull(Multithreading.BaseTransaction transaction) {
			string reverseVersion = this.GetReverseVersion(transaction);
			string plural = ownerKind.GetPluralNotNull(transaction);
			if (!String.IsNullOrEmpty(reverseVersion)) {
				return reverseVersion + plural;
			} else {
				string version = GetVersion(transaction);
				if (!String.IsNullOrEmpty(version)) {
					return plural + "Being" + version + GetStateKind(transaction).GetCode(transaction);
				} else {
					if (this.getIsAmbigous(transaction)) {
						return plural + "Being" + GetStateKind(transaction).GetCode(transaction);
					}
					return plural;
				}
			}
		}

		/// <summary>
		/// Same precedence as the grouping code, but built on the owner's code instead of its
		/// plural, e.g. "OrderBeingBillingCustomer".
		/// </summary>
		public string GetReverseCodeNotNull(Multithreading.BaseTransaction transaction) {
			string reverseVersion = this.GetReverseVersion(transaction);
			string code = ownerKind.GetCode(transaction);
			if (!String.IsNullOrEmpty(reverseVersion)) {
				return reverseVersion + code;
			} else {
				string version = GetVersion(transaction);
				if (!String.IsNullOrEmpty(version)) {
					return code + "Being" + version + GetStateKind(transaction).GetCode(transaction);
				} else {
					if (this.getIsAmbigous(transaction)) {
						return code + "Being" + GetStateKind(transaction).GetCode(transaction);
					}
					return code;
				}
			}
		}

		#endregion Properties

		#region Constructor

		/// <summary>
		/// State constructor
		/// </summary>
		/// <param name="ownerKind">Owner kind</param>
		/// <param name="stateKind">Target kind</param>
		/// <param name="version">Version : "" if none, "Null" if the version should not be considered when retrieving a proper state</param>
		public State(Kind ownerKind, Kind stateKind, string version, Multithreading.BaseTransaction transaction)
			: base(ownerKind, transaction, version + stateKind.GetCode(transaction)) {
			// The base name was already built as version plus the state kind code, where a null
			// version concatenates as empty. Normalizing here makes null and "" behave alike from
			// this point on.
			version = version ?? "";
			// An unversioned state may not target a kind already used as the owner's tree or only
			// parent, as a link key parenthood kind, or as a heap contributor. Each case throws
			// ConstraintException naming the state kind.
			if (version == "") {
				if (ownerKind is TreeKind && ((TreeKind)ownerKind).GetParentKind(transaction) == stateKind) {
					throw new ConstraintException("VersionMissingStateToParentKind", stateKind.GetCode(transaction));
				}
				if (ownerKind is OnlyKind && ((OnlyKind)ownerKind).GetParentKind(transaction) == stateKind) {
					throw new ConstraintException("VersionMissingStateToParentKind", stateKind.GetCode(transaction));
				}

				if (ownerKind is LinkKind) {
					foreach (KeyKind constraint in ((LinkKind)ownerKind).KeyKinds[transaction]) {
						if (constraint.ParenthoodKind == stateKind) {
							throw new ConstraintException("VersionMissingStateToKeyParentKind", stateKind.GetCode(transaction));
						}
					}
				}

				if (ownerKind is HeapKind) {
					foreach (Kind constraintParentKind in ((HeapKind)ownerKind).GetContributorKinds(transaction)[transaction]) {
						if (constraintParentKind == stateKind) {
							throw new ConstraintException("VersionMissingStateToContributorKind", stateKind.GetCode(transaction));
						}
					}
				}
			} else {
				try {
					StringTools.CheckIsIdentifierCompliant(version);
				} catch (ApplicationException) {
					throw new ApplicationErrorException("NotValidVersionState", version, this.ToString());
				}
			}

			// Both fields are written before addState registers the state with its owner, and the
			// rank is assigned only after registration.
			this.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).stateKind = stateKind;
			this.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).version = version;
			this.ownerKind.addState(this, transaction);
			this.SetRank(this.getInitialRank(transaction), transaction);
		}

		#endregion Constructor

		#region delete

		public override void Delete(Multithreading.BaseTransaction transaction) {
			// Marks the content deleted first, then removes the state from the owner kind.
			this.getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).isDeleted = true;
			this.ownerKind.deleteState(this, transaction);
		}

		#endregion delete

		#region updated value

		#region attribute value methods redefinition

		/// <summary>
		/// Check constraints on state value: linkedNode should be a node of that state kind or a null value is allowed. 
		/// Pre-check before the actual SetValue is performed. 
		/// This method should throw an exception if SetValue call is likely to fail.
		/// </summary>
		/// <param name="node"></param>
		/// <param name="newValue"></param>
		protected internal void checkConstraintsOnSet(Node node, NodeGuid newValue, Multithreading.BaseTransaction transaction) {
			// Checks run in a fixed order: ownership, deleted node, value kind or null permission,
			// then uniqueness and inheritance for non-null values. The first failure throws.
			if (!node.Is(this.ownerKind, transaction)) {
				// A node outside the owner kind gets a bare ArgumentException with no message.
				throw new ArgumentException();
			}
			if (node.GetIsDeleted(transaction)) {
				throw new ConstraintException("DeletedNodeStateAccess", this.ToString(transaction), node);
			}
			if (!newValue.IsNull) { // not null
				if (!newValue.Kind.Is(this.GetStateKind(transaction), transaction)) {
					throw new ConstraintException("StateParentNodeInvalid", newValue, node, this.ToString(transaction));
				}
			} else { // null
				if (!this.GetAllowNull(transaction)) {
					throw new ConstraintException("NullValueNotAllowed", this.ToString(transaction), node);
				}
			}
			if (!newValue.IsNull) {
				// Unique constraints are checked only in ConstraintsMode.Full and are skipped here
				// in any other mode.
				if (this.Kind.NodeSet.ConstraintsMode == ConstraintsMode.Full) {
					this.checkUniqueConstraints(node, newValue, transaction);
				}
				// check for inheritance constraints
				if (this.GetConstrainedByInheritance(transaction) && !node.GetKind(transaction).ParentConstraints.Allow(this, newValue.Kind, transaction)) {
					// The exception carries one suggestion for each kind that the node's parent
					// constraints allow for this state, listing valid targets to the caller.
					var exception = new ConstraintException("StateParentNodeInvalidInheritance", newValue, node, this.ToString(transaction));
					foreach (Kind allowedKind in node.GetKind(transaction).ParentConstraints.GetStateParentKinds(this, transaction)) {
						exception.AddSuggestion("SuggestionUseStateNodeOfAKind", allowedKind.GetCode(transaction));
					}
					throw exception;
				}
			}
		}

		public override object GetValue(Node node, Multithreading.BaseTransaction transaction) {
			// The value is the stored NodeGuid, not the resolved Node; IKindRelation.GetParent is
			// the one that resolves the node.
			return node.GetNodeGuid(this, transaction);
		}

		#endregion

		#endregion attribute value methods redefinition

		#region Nodes Access

		Node IKindRelation.GetParent(Node node, Multithreading.BaseTransaction transaction) {
			return node.GetNode(this, transaction);
		}

		NodeGuid IKindRelation.GetParentNodeGuid(Node node, Multithreading.BaseTransaction transaction) {
			return node.GetNodeGuid(this, transaction);
		}

		System.Collections.Generic.List<Node> IKindRelation.GetChildren(Node parent, Multithreading.BaseTransaction transaction) {
			// Each children method copies the node's enumeration into a new list on every call.
			var children = new System.Collections.Generic.List<Node>();
			foreach (var child in parent.Children(this, transaction)) {
				children.Add(child);
			}
			return children;
		}

		System.Collections.Generic.List<NodeGuid> IKindRelation.GetChildrenNodeGuids(Node parent, Multithreading.BaseTransaction transaction) {
			var children = new System.Collections.Generic.List<NodeGuid>();
			foreach (var child in parent.ChildrenNodeGuids(this, transaction)) {
				children.Add(child);
			}
			return children;
		}

		System.Collections.Generic.List<Node> IKindRelation.GetChildrenSorted(Node parent, Multithreading.BaseTransaction transaction) {
			var children = new System.Collections.Generic.List<Node>();
			foreach (var child in parent.ChildrenSorted(this, transaction)) {
				children.Add(child);
			}
			return children;
		}

		#endregion Nodes Access

		public override string ToString() {
			// Opens a readable transaction on the node set for the duration of the call and
			// disposes it afterwards.
			using (var rt = new ReadableUsableTransaction(this.Kind.NodeSet)) {
				return this.ToString(rt);
			}
		}

		public override string ToString(Multithreading.BaseTransaction transaction) {
			return State.ToString(this.Kind.GetCode(transaction), this.GetStateKind(transaction).GetCode(transaction), this.GetVersion(transaction));
		}

		public static string ToString(string childKindCode, string parentKindCode, string version) {
			// For example, childKindCode "Order", parentKindCode "Customer" and version "Billing"
			// give "State Order -- > Customer [Billing]"; an empty version yields "[]".
			return "State " + childKindCode + " --" + " > " + parentKindCode + " [" + version + "]";
		}

	}

}
