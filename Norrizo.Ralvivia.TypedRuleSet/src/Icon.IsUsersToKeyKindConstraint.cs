/*
 * Gives an Icon a set of read-only boolean checks, each telling whether the key string of the
 * icon's node equals one fixed name. Every property opens a ReadableUsableTransaction over the
 * NodeSet of the rule set's WritableNodeSet, reads the node's string from its keys inside that
 * transaction, and compares the result with its own literal. The comparison uses C# string
 * equality, which is ordinal and case-sensitive, so a key matches only if it is identical
 * character for character. No property stores or changes state. Each read happens while its
 * transaction is open, and the using block disposes the transaction before the getter returns.
 */
using System.Xml.Serialization;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
namespace Norrizo.Ralvivia.TypedRuleSet {
	public partial class Icon:__TypedRuleSetObject {
		/// <summary>
		/// True only when the key string is exactly "Users_5". The underscore and digit must match,
		/// so a key of "Users5" or "users_5" gives false.
		/// </summary>
		public bool IsUsers_5 {
			get {
				// Opens a read transaction on the rule set's node set for the single read below.
				// The using block disposes it when the getter returns, and also when the read
				// throws, in which case the exception leaves the getter and no value is returned.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					// The key string is read and compared before disposal runs, because the return
					// value is computed inside the using block. If the read returns null, the ==
					// comparison yields false instead of throwing.
					return this.Node.GetStringFromKeys(transaction) == "Users_5";
				}
			}
		}
		/// <summary>
		/// Shares the "Users_" prefix with IsUsers_5, but the whole string is compared, so a node
		/// keyed "Users_Fav" makes only this property true.
		/// </summary>
		public bool IsUsers_Fav {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "Users_Fav";
				}
			}
		}
		/// <summary>
		/// Equality is exact, not a prefix test. A key of "Users06Fav" makes IsUsers06 false and
		/// IsUsers06Fav true.
		/// </summary>
		public bool IsUsers06 {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "Users06";
				}
			}
		}
		/// <summary>
		/// True only for "Users06Fav". Neither "Users06" nor "Users_Fav" matches, even though each
		/// shares part of the text.
		/// </summary>
		public bool IsUsers06Fav {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "Users06Fav";
				}
			}
		}
		/// <summary>
		/// "Users2" has no zero and no underscore, so it is distinct from "Users06" and "Users_5",
		/// and at most one of these checks holds for a given key.
		/// </summary>
		public bool IsUsers2 {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "Users2";
				}
			}
		}
		/// <summary>
		/// Every getter is independent and opens its own transaction. Testing several of these
		/// flags in a row opens and disposes one transaction per flag.
		/// </summary>
		public bool IsWebcam {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "Webcam";
				}
			}
		}
		/// <summary>
		/// IsWindow and IsWindows differ only by a trailing letter. Exact equality keeps them
		/// apart, so a key of "Windows" makes IsWindow false.
		/// </summary>
		public bool IsWindow {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "Window";
				}
			}
		}
		/// <summary>
		/// True only for the plural "Windows". A key of "Window" makes this false and IsWindow
		/// true.
		/// </summary>
		public bool IsWindows {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "Windows";
				}
			}
		}
		/// <summary>
		/// Matches "Workstation" exactly. A different letter case, such as "workstation", gives
		/// false.
		/// </summary>
		public bool IsWorkstation {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "Workstation";
				}
			}
		}
		public bool IsWorld {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "World";
				}
			}
		}
		/// <summary>
		/// Closes the run of names from "Users_5" to "Zoom". The getters after this one follow the
		/// same transaction-and-compare pattern with other literals.
		/// </summary>
		public bool IsZoom {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "Zoom";
				}
			}
		}
		/// <summary>
		/// True only for "DeletingIncomingEvent". A node keyed "IncomingEvent" sets IsIncomingEvent
		/// instead, because a shared suffix does not count as a match.
		/// </summary>
		public bool IsDeletingIncomingEvent {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "DeletingIncomingEvent";
				}
			}
		}
		/// <summary>
		/// "DeletingInDse" and "DeletingOutDse" differ only in "In" versus "Out". Each getter tests
		/// its own complete string.
		/// </summary>
		public bool IsDeletingInDse {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "DeletingInDse";
				}
			}
		}
		public bool IsDeletingOutDse {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "DeletingOutDse";
				}
			}
		}
		/// <summary>
		/// Compares against "DeletingOutgoingNodeAction". "InsertingOutgoingNodeAction" and
		/// "DeletingOutDse" are different keys and leave this false.
		/// </summary>
		public bool IsDeletingOutgoingNodeAction {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "DeletingOutgoingNodeAction";
				}
			}
		}
		/// <summary>
		/// The literal starts with a lowercase "d" and the comparison is case-sensitive. A key of
		/// "DoubleField" gives false, while "doubleField" gives true.
		/// </summary>
		public bool IsdoubleField {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "doubleField";
				}
			}
		}
		public bool IsEditor {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "Editor";
				}
			}
		}
		/// <summary>
		/// "ErrorMessage" and "InfoMessage" are separate keys, so a node can satisfy at most one of
		/// the two message checks.
		/// </summary>
		public bool IsErrorMessage {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "ErrorMessage";
				}
			}
		}
		public bool IsErrorOutDse {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "ErrorOutDse";
				}
			}
		}
		/// <summary>
		/// True only for "ExpressionGetterColumn". The similar "GetterExpression" and "FieldColumn"
		/// are tested by their own getters and do not match here.
		/// </summary>
		public bool IsExpressionGetterColumn {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "ExpressionGetterColumn";
				}
			}
		}
		public bool IsExternalService {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "ExternalService";
				}
			}
		}
		/// <summary>
		/// Matches "Field" alone. Keys such as "FieldColumn", "IntField" or "ImageField" contain
		/// the word but are not equal to it, so they give false.
		/// </summary>
		public bool IsField {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "Field";
				}
			}
		}
		public bool IsFieldColumn {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "FieldColumn";
				}
			}
		}
		public bool IsFieldEvaluator {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "FieldEvaluator";
				}
			}
		}
		public bool IsFontFamily {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "FontFamily";
				}
			}
		}
		/// <summary>
		/// "FontStyle" is also a prefix of four longer keys. Only the bare "FontStyle" makes this
		/// true.
		/// </summary>
		public bool IsFontStyle {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "FontStyle";
				}
			}
		}
		/// <summary>
		/// Worked case: for a key of "FontStyleBoldItalic", this getter, IsFontStyle and
		/// IsFontStyleItalic all return false, and only IsFontStyleBoldItalic returns true.
		/// </summary>
		public bool IsFontStyleBold {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "FontStyleBold";
				}
			}
		}
		/// <summary>
		/// True only for the full "FontStyleBoldItalic". Its parts "FontStyleBold" and
		/// "FontStyleItalic" do not match.
		/// </summary>
		public bool IsFontStyleBoldItalic {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "FontStyleBoldItalic";
				}
			}
		}
		public bool IsFontStyleItalic {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "FontStyleItalic";
				}
			}
		}
		public bool IsFontStyleRegular {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "FontStyleRegular";
				}
			}
		}
		/// <summary>
		/// Compares against "ForbiddenIp", spelled with a lowercase "p". A key of "ForbiddenIP"
		/// would give false.
		/// </summary>
		public bool IsForbiddenIp {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "ForbiddenIp";
				}
			}
		}
		/// <summary>
		/// Matches only the bare "ForwardEdge". The Heap, Link, Only, State and Tree variants that
		/// follow are separate keys, and each has its own getter.
		/// </summary>
		public bool IsForwardEdge {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "ForwardEdge";
				}
			}
		}
		public bool IsForwardHeapEdge {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "ForwardHeapEdge";
				}
			}
		}
		public bool IsForwardLinkEdge {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "ForwardLinkEdge";
				}
			}
		}
		public bool IsForwardOnlyEdge {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "ForwardOnlyEdge";
				}
			}
		}
		public bool IsForwardStateEdge {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "ForwardStateEdge";
				}
			}
		}
		public bool IsForwardTreeEdge {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "ForwardTreeEdge";
				}
			}
		}
		/// <summary>
		/// "GetterExpression" reverses the word order of "ExpressionGetterColumn" and is compared
		/// as a separate, exact key.
		/// </summary>
		public bool IsGetterExpression {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "GetterExpression";
				}
			}
		}
		public bool IsHeapGuiVertex {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "HeapGuiVertex";
				}
			}
		}
		public bool IsHeapInsertingOutDse {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "HeapInsertingOutDse";
				}
			}
		}
		/// <summary>
		/// True only for "HeapKind". A node keyed "HeapKind_Contributor" makes this false and
		/// IsHeapKind_Contributor true.
		/// </summary>
		public bool IsHeapKind {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "HeapKind";
				}
			}
		}
		/// <summary>
		/// The underscore is part of the key, so "HeapKindContributor" without it matches neither
		/// HeapKind getter.
		/// </summary>
		public bool IsHeapKind_Contributor {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "HeapKind_Contributor";
				}
			}
		}
		public bool IsHeapOutDse {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "HeapOutDse";
				}
			}
		}
		public bool IsHeapUpdatingOutDse {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "HeapUpdatingOutDse";
				}
			}
		}
		public bool IsHeapView {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "HeapView";
				}
			}
		}
		public bool IsHeapWayVertex {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "HeapWayVertex";
				}
			}
		}
		/// <summary>
		/// Tests the node's key string against "Icon". The type this property belongs to does not
		/// affect the result; only the stored key does.
		/// </summary>
		public bool IsIcon {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "Icon";
				}
			}
		}
		/// <summary>
		/// "IconSize" is compared whole, so a node keyed "IconSize" leaves IsIcon false.
		/// </summary>
		public bool IsIconSize {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "IconSize";
				}
			}
		}
		public bool IsImageField {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "ImageField";
				}
			}
		}
		public bool IsIncomingEvent {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "IncomingEvent";
				}
			}
		}
		/// <summary>
		/// The three "IncomingEvent..." variants and the bare "IncomingEvent" are four distinct
		/// keys, and at most one of these checks holds for a key.
		/// </summary>
		public bool IsIncomingEventCyclical {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "IncomingEventCyclical";
				}
			}
		}
		public bool IsIncomingEventInserting {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "IncomingEventInserting";
				}
			}
		}
		public bool IsIncomingEventTimeBased {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "IncomingEventTimeBased";
				}
			}
		}
		public bool IsInfoMessage {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "InfoMessage";
				}
			}
		}
		public bool IsInheritanceLayer {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "InheritanceLayer";
				}
			}
		}
		public bool IsInsertingOutDse {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "InsertingOutDse";
				}
			}
		}
		/// <summary>
		/// The literal has an underscore after "Outgoing", unlike "InsertingOutgoingNodeAction".
		/// The two getters match different keys and are never true together.
		/// </summary>
		public bool IsInsertingOutgoing_NodeAction {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "InsertingOutgoing_NodeAction";
				}
			}
		}
		public bool IsInsertingOutgoingHeapNodeAction {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "InsertingOutgoingHeapNodeAction";
				}
			}
		}
		public bool IsInsertingOutgoingLinkNodeAction {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "InsertingOutgoingLinkNodeAction";
				}
			}
		}
		/// <summary>
		/// True only for "InsertingOutgoingNodeAction", with no underscore. The Heap, Link, Only,
		/// Tree and Updating variants do not match.
		/// </summary>
		public bool IsInsertingOutgoingNodeAction {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "InsertingOutgoingNodeAction";
				}
			}
		}
		public bool IsInsertingOutgoingOnlyNodeAction {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "InsertingOutgoingOnlyNodeAction";
				}
			}
		}
		public bool IsInsertingOutgoingTreeNodeAction {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "InsertingOutgoingTreeNodeAction";
				}
			}
		}
		/// <summary>
		/// Matches "InsertingUpdatingOutDse". A key of "InsertingOutDse" or "HeapUpdatingOutDse"
		/// leaves this false.
		/// </summary>
		public bool IsInsertingUpdatingOutDse {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "InsertingUpdatingOutDse";
				}
			}
		}
		public bool IsInsertingUpdatingOutgoingNodeAction {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "InsertingUpdatingOutgoingNodeAction";
				}
			}
		}
		/// <summary>
		/// Compares against "IntField". The lowercase-initial "doubleField" shows that the case of
		/// field keys varies, so each literal must be matched exactly as written.
		/// </summary>
		public bool IsIntField {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "IntField";
				}
			}
		}
		/// <summary>
		/// The literal is the uppercase "IP". Because the comparison is case-sensitive, a key of
		/// "Ip" gives false, and the "IpSpecification_" keys never match here.
		/// </summary>
		public bool IsIP {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "IP";
				}
			}
		}
		/// <summary>
		/// True only for "IpSpecification_Allow". Its counterpart "IpSpecification_Deny" differs in
		/// the suffix, so a node can satisfy at most one of the two.
		/// </summary>
		public bool IsIpSpecification_Allow {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "IpSpecification_Allow";
				}
			}
		}
		public bool IsIpSpecification_Deny {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "IpSpecification_Deny";
				}
			}
		}
		/// <summary>
		/// Matches the exact key "KeyKindConstraint". As in every getter above, a read that returns
		/// null or any other string makes the result false.
		/// </summary>
		public bool IsKeyKindConstraint {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
					return this.Node.GetStringFromKeys(transaction) == "KeyKindConstraint";
				}
			}
		}
	}
}
