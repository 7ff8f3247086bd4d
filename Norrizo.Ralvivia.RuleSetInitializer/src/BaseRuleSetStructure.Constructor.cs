/*
 * Builds the base rule set that every node set starts from, all inside the transaction passed in.
 * It defines the root key holders, the Config and Role heaps, the authorization kinds and the
 * style constants. It also defines the meta-model (Kind, Property, inheritance layers, links) in
 * which later rules are written. The constructor is one long ordered script: each newXxx helper
 * receives kinds or nodes assigned earlier in the body, so anything named as a parent, base label
 * node, core kind or key kind must already be assigned. The shared description field is scratch
 * text, overwritten just before each call that takes it. Layer label trees are built under
 * iRootNode before the mode kinds bound to them. After all definitions, fillRuleSetFromStructure
 * and addMissingHeapNodes run, and chosen kinds are linked to DsetaClass filters.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Tools.Common;
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.RuleSetInitializer
{
	public partial class BaseRuleSetStructure
	{
		/// <summary>
		/// Created empty with each instance and keyed by Kind, holding one Node per key.
		/// Dictionary.Add throws ArgumentException on a second entry for the same Kind, so
		/// replacing an entry needs the indexer instead.
		/// </summary>
		private Dictionary<Kind, Node> inheritanceLayerNodes = new Dictionary<Kind, Node>();
		/// <summary>
		/// Keyed by Property with one Node per key, and empty when the object is built. As with the
		/// map above, adding the same Property twice through Add throws rather than overwriting.
		/// </summary>
		private Dictionary<Property, Node> editorNodes = new Dictionary<Property, Node>();
		/// <summary>
		/// Holds one bool per Kind and starts empty. Reading a Kind that was never stored through
		/// the indexer throws KeyNotFoundException, so callers that may meet unknown kinds need
		/// TryGetValue.
		/// </summary>
		private Dictionary<Kind, bool> breaksOnSuccessfulCombinationCheckings = new Dictionary<Kind, bool>();

		/// <summary>
		/// The two stored fields come first because everything after depends on them. The newXxx
		/// helpers receive no transaction argument, while the direct setter calls such as
		/// SetUniqueInKind pass transaction explicitly. The body then runs in four phases: the
		/// writer and parser chain, the structural definitions in dependency order, the two
		/// completion passes, and the filter links for selected kinds.
		/// </summary>
		public BaseRuleSetStructure(NodeSet nodeSet, BaseTransaction transaction)
		{
			this.nodeSet = nodeSet;
			this.transaction = transaction;

			// GetType returns the runtime type. A subclass built through this constructor
			// therefore logs its own class name, not BaseRuleSetStructure.
			Log.AdminInfo("Create a " + this.GetType().Name);
			// The writer stack wraps the incoming node set in two layers. LocalWriter sits
			// directly on nodeSet, and WritableNodeSet sits on top of that LocalWriter.
			Norrizo.Ralvivia.NodeSetWriter.LocalWriter localWriter = new Norrizo.Ralvivia.NodeSetWriter.LocalWriter(this.nodeSet);
			Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet writer = new Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet(localWriter);
			// The parser is constructed over the writer and kept in the parser field. It cannot be
			// given to the writer until it exists, which forces the next statement to come after
			// this one.
			parser = new ExpressionParser(writer);
			// Closes the two-way link between writer and parser. The parser needed the writer in
			// its constructor, so this back-reference can only be set afterwards; swapping the two
			// statements would hand the writer a null parser.
			writer.ExpressionParser = parser;

            // RootKind is used here before any kind is defined, so it must already be non-null
            // when the body starts. The same holds for RootNode, first used as a parent node for
            // RootPrivateNode. Marking the root as reference data uses the same flag that Kind
            // later exposes as its IsReferenceData field.
            RootKind.SetIsReferenceData(true, transaction);

            // One SecurityProvider instance feeds both key steps below. CreatePublicPrivateKey
            // supplies the private key default, and later CreatePublicKey supplies the value
            // written into RsaPublicKeyNode. The private call comes first in the body.
            SecurityProvider securityProvider = new SecurityProvider();

			//Root & RootPrivate
			description = "The unbroadcasted root parameters.";
			// The private key gets its own only kind directly under RootKind, apart from
			// RsaPublicKey. The private key text and the public key text therefore sit on two
			// different nodes under RootNode.
			RootPrivate = newOnlyKind(
				/*codeName		*/"RootPrivate",
				/*parent 			*/RootKind,
				/*hasInstance		*/true,
				/*nodeListName		*/"RootPrivates",
				/*description		*/ description);

			description = "The Server Private Rsa Key of the service. It is used by all the Password Fields of the service.";
			// The generated key text is wrapped in double quotes to form a quoted string literal.
			// That is the same shape as the quoted empty-string defaults used for other string
			// fields. The text is produced once, while this constructor runs, and becomes part of
			// the field definition. The field is capped at 1024 characters and gets no editor.
			RootPrivate_RsaPrivateKeyXml = newStringField(
				/*kind 			*/RootPrivate,
				/*codeName		*/"RsaPrivateKeyXml",
				/*defaultValue	*/"\"" + securityProvider.CreatePublicPrivateKey() + "\"",
				/*description  	*/description,
				/*maxLength  	*/1024,
				/*editorNode	*/StringFieldEditorNodes.None);

			// Unlike RsaPublicKeyNode below, no SetValue call follows this node's creation. The
			// private key text is supplied only through the field default built above.
			RootPrivateNode = newOnlyNode(
				/*onlyKind		*/RootPrivate,
				/*parentNode	*/RootNode);

			//The singleton which stores public RSA keys
			description = "The public RsaPublicKey used in encrypted password fields";
			// A second only kind under RootKind, for the public side. It carries the key text and
			// a trigger that asks for a fresh key pair.
			RsaPublicKey = newOnlyKind(
				/*codeName		*/"RsaPublicKey",
				/*parent 			*/RootKind,
				/*hasInstance		*/true,
				/*nodeListName		*/"RsaPublicKeys",
				/*description		*/ description);

			description = "The xml representing the public RsaPublicKey";
			// The default is a real null reference, not the text null used for many other string
			// fields. The actual key text is written onto the node a few statements later.
			RsaPublicKey_Xml = newStringField(
				/*kind 			*/RsaPublicKey,
				/*codeName		*/"RsaPublicKeyXml",
				/*defaultValue	*/null,
				/*description  	*/description,
				/*maxLength  	*/1024,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "Create new RSA keys for this service. Will replace old values.";
			// The description text is passed in the confirmation slot, so it becomes the prompt
			// shown before the trigger fires.
			RsaPublicKey_GenerateNew = newTrigger(
				/*kind  		*/ RsaPublicKey,
				/*codeName		*/ "GenerateNew",
				/*confirmation	*/ description);

			// The node must exist before SetValue can write to it. That is why its creation sits
			// between the field definitions and the value assignment.
			RsaPublicKeyNode = newOnlyNode(
				/*onlyKind		*/RsaPublicKey,
				/*parentNode	*/RootNode);

			// CreatePublicKey is called on the same provider instance after
			// CreatePublicPrivateKey. The result is stored through the transaction, like every
			// other value written in this constructor.
			RsaPublicKeyNode.SetValue(
				/*field			*/RsaPublicKey_Xml,
				/*value			*/securityProvider.CreatePublicKey(),
				/*transaction	*/transaction);

			//Config
			description = "A uniform clone of an application Node for which the system stores a given configuration of the GUI. A GUI configuration allows to define specific Column ranking and formatting (default or conditional). For instance, the Root Node has such a Config clone: it is used to store the default configuration of any user accessing the application (default setting). Remark: Adding a contributor Kind to the Config Heap Kind generates as many configuration storages as there are Nodes in this Kind (for instance, your Kinds: 'User', 'Entity', etc.).";
			// Config is a heap kind. Its contributor list is built in three places: RootKind right
			// below, then Administrator and DataSupervisor further down. Theme, Kind,
			// InheritanceLayer and DsetaClassFilter all use Config as their parent kind, so much
			// of the later structure hangs from Config entries.
			Config = newHeapKind(
				/*kindCode		*/	"Config",
				/*kindNodeListName*/	"Configs",
				/*description	*/	description
				);

			// RootKind becomes a contributor before ConfigRootNode is built from RootNode a few
			// statements later. Later definitions that name ConfigRootNode as a parent node
			// therefore follow both steps.
			addContributorKinds(Config, RootKind);

			description = "The name of the user that has contributed to the creating of this Config. Remark: Each Kind that contributes into the HeapKind 'Config' must have a Key or a  Field named: 'Name' that is used to populate the current Field that is unique-in-Kind (64-char max).";
			// The default is passed as the text null rather than a null reference, and the name is
			// limited to 64 characters. The uniqueness rule comes in a separate call right after.
			Config_Name = newStringField(
				/*kind 			*/Config,
				/*codeName		*/"Name",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/64,
				/*editorNode	*/StringFieldEditorNodes.None);
			// Uniqueness is set on the whole Config kind, not per parent. It therefore spans
			// entries coming from every contributor kind at once: two entries with the same Name
			// clash even if one comes from Administrator and the other from DataSupervisor.
			Config_Name.SetUniqueInKind(true, transaction);

			// Built directly with the HeapNode constructor from RootNode rather than through a
			// helper. ConfigRootNode is later the parent node of the four DsetaClassFilter
			// constant nodes.
			ConfigRootNode = new HeapNode(Config, RootNode, transaction);

			//ModePrefixes
			description = "The gathering in an uniform manner of all the existing 'prefixes of modes' that are entered into all the Inheritance Tree Layers'.";
			// A second heap kind. In this constructor its only contributor is iRoot, which is
			// added through the contributor collection rather than through addContributorKinds.
			ModePrefix = newHeapKind(
				/*kindCode			*/	"ModePrefix",
				/*kindNodeListName	*/	"ModePrefixes",
				/*description		*/	description);

			description = "This value equals to the 'ModePrefix' Key of the contributing InheritanceLayer Node.";
			// The default is a quoted empty literal, so a new entry starts as an empty string
			// rather than null. The value may hold up to 64 characters.
			ModePrefix_Value = newStringField(
				/*kind 			*/ModePrefix,
				/*codeName		*/"Value",
				/*defaultValue	*/"\"\"",
				/*description  	*/description,
				/*maxLength  	*/64,
				/*editorNode	*/StringFieldEditorNodes.None);

			// iRoot
			description = "the top-most-parent Inheritance Tree Layer that includes only one Node.";
			// The code comes from the iRootKindCode constant, and the list name appends s to it: a
			// code X yields a list named Xs. hasInstance is true, and a single node is created
			// right after.
			iRoot = newOnlyKind(
				/*codeName		*/	iRootKindCode,
				/*parent		*/	RootKind,
				/*hasInstance	*/	true,
				/*nodeListName	*/	iRootKindCode + "s",
				/*description	*/	description);
			// Typed constants are switched on for iRoot. The same call reappears on the
			// constant-holding kinds further down, such as TextAlignment, FontStyle and DataType.
			iRoot.SetAreTypedConstantsGenerated(true, transaction);

			// GetContributorKinds returns a collection that takes Add with the transaction.
			// DsetaClass uses this same route later for Kind and InheritanceLayer, while Config
			// and Role use addContributorKinds instead.
			ModePrefix.GetContributorKinds(transaction).Add(iRoot, transaction);
			// iRootNode is the one node under which the first-layer labels of every inheritance
			// layer are created, for Property, Ip and Kind alike. It must exist before any of
			// those labels.
			iRootNode = newOnlyNode(iRoot, RootNode);


			//Editors
			description = "A specialized GUI feature used to edit/display Properties of a given type. For instance, date or time pickers, image file capture, etc.";
			// Editor is a root-level tree kind. Its mode kinds below mirror the Property label
			// tree, and its code key is capitalized.
			Editor = newTreeKind(
				/*codeName		*/"Editor",
				/*parent		*/RootKind,
				/*nodeListName	*/"Editors",
				/*description	*/description
				 );
			Editor.SetAreTypedConstantsGenerated(true, transaction);

			description = "The Code of this Editor (1-to-32-alphanumeric characters).";
			// The key is capitalized and 1 to InheritanceLayerKeyMaxLength characters long.
			// InheritanceLayer_Code uses the same cap later.
			Editor_Code=	newStringKey(
				/*parent	*/Editor,
				/*codeName	*/"Code",
				/*description		*/description,
				/*minLength			*/1,
				/*maxLength			*/InheritanceLayerKeyMaxLength,
				/*isCapitalized		*/true);

			//First Level inheritance
			iProperty_1=newInheritanceLayer(
				/*codeName*/"iProperty_1",
				/*parent*/iRoot,
				/*description	*/"the 1st level of inheritance of the  Kind 'Property' (Attribute, Trigger).");

			// First-layer labels of Property hang from iRootNode. The three keys Attribute,
			// Trigger and GetterExpression become the branches that the second layer refines. Each
			// label node is later passed as the base node of a mode kind, so all three must exist
			// before Attribute, Trigger and GetterExpression are defined.
			iProperty_1_Attribute= newTreeNode(
				/*parent*/iProperty_1,
				/*parentNode*/iRootNode,
				/*keyValue:iRootKind.Version*/"Attribute");
			// Trigger is a first-layer label with no child labels in any deeper layer, so its
			// branch ends here.
			iProperty_1_Trigger= newTreeNode(
				/*parent*/iProperty_1,
				/*parentNode*/iRootNode,
				/*keyValue:iRootKind.Version*/"Trigger");
			// GetterExpression gets two child labels in the second layer and, through NodeGetter,
			// two more in the third.
			iProperty_1_GetterExpression= newTreeNode(
				/*parent*/iProperty_1,
				/*parentNode*/iRootNode,
				/*keyValue:iRootKind.Version*/"GetterExpression");

			//Second Level inheritance
			iProperty_2=newInheritanceLayer(
				/*codeName*/"iProperty_2",
				/*parent*/iProperty_1,
				/*description	*/"the 2nd level of inheritance of the Kind 'Property': about the ModeKinds 'Attribute' (Field, State) and 'GetterExpression' (NodeGetter, IntGetter, DoubleGetter, StringGetter, BoolGetter, DateTimeGetter)");

			// Second-layer labels name a first-layer label as their parent node. Field and State
			// refine Attribute. NodeGetter and DataTypeGetter refine GetterExpression.
			iProperty_2_Field = newTreeNode(
				/*parent*/iProperty_2,
				/*parentNode*/iProperty_1_Attribute,
				/*keyValue:iRootKind.Version*/"Field");
			iProperty_2_State = newTreeNode(
				/*parent*/iProperty_2,
				/*parentNode*/iProperty_1_Attribute,
				/*keyValue:iRootKind.Version*/"State");
			// The parent node switches from Attribute to GetterExpression while the layer stays
			// iProperty_2. One layer can therefore hold labels coming from several branches of the
			// layer above.
			iProperty_2_NodeGetter = newTreeNode(
				/*parent*/iProperty_2,
				/*parentNode*/iProperty_1_GetterExpression,
				/*keyValue:iRootKind.Version*/"NodeGetter");
			// DataTypeGetter is a single label. It has no third-layer children, unlike its sibling
			// NodeGetter.
			iProperty_2_DataTypeGetter = newTreeNode(
				/*parent*/iProperty_2,
				/*parentNode*/iProperty_1_GetterExpression,
				/*keyValue:iRootKind.Version*/"DataTypeGetter");

			//Third Level inheritance of iProperty_Field
			iProperty_3 = newInheritanceLayer(
				/*codeName*/"ItokProperty_Field",
				/*parent*/iProperty_2,
				/*description	*/"the 3rd level of inheritance of the Kind 'Property' about the ModeKinds 'Field'(String, Bool, Int, Double, DateTime, Rank, Image) and 'NodeGetter' (SingleNodeGetter, NodeListGetter).");

			// Third-layer labels: nine refine Field (String, Bool, Int, Double, Decimal, DateTime,
			// Rank, Icon, Image) and two refine NodeGetter. One branch traced end to end gives
			// String under Field under Attribute under iRootNode. The StringField kind and the
			// StringFieldEditor kind later bind to this String label.
			iProperty_3_String = newTreeNode(
				/*parent*/iProperty_3,
				/*parentNode*/iProperty_2_Field,
				/*keyValue:iRootKind.Version*/"String");
			iProperty_3_Bool = newTreeNode(
				/*parent*/iProperty_3,
				/*parentNode*/iProperty_2_Field,
				/*keyValue:iRootKind.Version*/"Bool");
			iProperty_3_Int = newTreeNode(
				/*parent*/iProperty_3,
				/*parentNode*/iProperty_2_Field,
				/*keyValue:iRootKind.Version*/"Int");
			iProperty_3_Double = newTreeNode(
				/*parent*/iProperty_3,
				/*parentNode*/iProperty_2_Field,
				/*keyValue:iRootKind.Version*/"Double");
			// Decimal sits between Double and DateTime among the Field children. DecimalField and
			// DecimalFieldEditor both bind to it further down.
			iProperty_3_Decimal = newTreeNode(
                        /*parent*/iProperty_3,
                        /*parentNode*/iProperty_2_Field,
                        /*keyValue:iRootKind.Version*/"Decimal");
			iProperty_3_DateTime = newTreeNode(
				/*parent*/iProperty_3,
				/*parentNode*/iProperty_2_Field,
				/*keyValue:iRootKind.Version*/"DateTime");
			iProperty_3_Rank = newTreeNode(
				/*parent*/iProperty_3,
				/*parentNode*/iProperty_2_Field,
				/*keyValue:iRootKind.Version*/"Rank");
			iProperty_3_Icon = newTreeNode(
				/*parent*/iProperty_3,
				/*parentNode*/iProperty_2_Field,
				/*keyValue:iRootKind.Version*/"Icon");
			iProperty_3_Image = newTreeNode(
				/*parent*/iProperty_3,
				/*parentNode*/iProperty_2_Field,
				/*keyValue:iRootKind.Version*/"Image");
			// Still layer iProperty_3, but the parent node is NodeGetter. SingleNodeGetter and
			// NodeListGetter therefore share the layer with the nine field types.
			iProperty_3_SingleNodeGetter = newTreeNode(
				/*parent*/iProperty_3,
				/*parentNode*/iProperty_2_NodeGetter,
				/*keyValue:iRootKind.Version*/"SingleNodeGetter");
			iProperty_3_NodeListGetter = newTreeNode(
				/*parent*/iProperty_3,
				/*parentNode*/iProperty_2_NodeGetter,
				/*keyValue:iRootKind.Version*/"NodeListGetter");

			//Mode Editors
			AttributeEditor = newModeTreeKind(
				/*parent 			*/Editor,
				/*codeName 			*/"AttributeEditor",
				/*nodeListName 		*/"AttributeEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_1_Attribute
				);

			// Editor mode kinds follow the label tree one-to-one. Each one takes as parent the
			// editor kind bound to its label's parent label. TriggerEditor binds to the Trigger
			// label and sits beside AttributeEditor directly under Editor. All of them pass an
			// empty description.
			TriggerEditor = newModeTreeKind(
				/*parent 			*/Editor,
				/*codeName 			*/"TriggerEditor",
				/*nodeListName 		*/"TriggerEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_1_Trigger
				);

			// StateEditor and FieldEditor both take AttributeEditor as their parent, because their
			// labels State and Field were created under the Attribute label.
			StateEditor = newModeTreeKind(
				/*parent 			*/AttributeEditor,
				/*codeName 			*/"StateEditor",
				/*nodeListName 		*/"StateEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_2_State
				);

			FieldEditor = newModeTreeKind(
				/*parent 			*/AttributeEditor,
				/*codeName 			*/"FieldEditor",
				/*nodeListName 		*/"FieldEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_2_Field
				);

			// Each typed field editor takes FieldEditor as parent and one Field-branch label as
			// base. For example, StringFieldEditor binds to the String label, whose parent label
			// Field is FieldEditor's base. No editor kind binds to any label of the
			// GetterExpression branch.
			StringFieldEditor = newModeTreeKind(
				/*parent 			*/FieldEditor,
				/*codeName 			*/"StringFieldEditor",
				/*nodeListName 		*/"StringFieldEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_3_String
				);

			BoolFieldEditor = newModeTreeKind(
				/*parent 			*/FieldEditor,
				/*codeName 			*/"BoolFieldEditor",
				/*nodeListName 		*/"BoolFieldEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_3_Bool
				);

			IntFieldEditor = newModeTreeKind(
				/*parent 			*/FieldEditor,
				/*codeName 			*/"IntFieldEditor",
				/*nodeListName 		*/"IntFieldEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_3_Int
				);

			DoubleFieldEditor = newModeTreeKind(
				/*parent 			*/FieldEditor,
				/*codeName 			*/"DoubleFieldEditor",
				/*nodeListName 		*/"DoubleFieldEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_3_Double
				);

			// DecimalFieldEditor follows the same shape as its neighbours and binds to the Decimal
			// label.
			DecimalFieldEditor = newModeTreeKind(
				/*parent 			*/FieldEditor,
				/*codeName 			*/"DecimalFieldEditor",
				/*nodeListName 		*/"DecimalFieldEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_3_Decimal
				);


			DateTimeFieldEditor = newModeTreeKind(
				/*parent 			*/FieldEditor,
				/*codeName 			*/"DateTimeFieldEditor",
				/*nodeListName 		*/"DateTimeFieldEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_3_DateTime
				);

			RankFieldEditor = newModeTreeKind(
				/*parent 			*/FieldEditor,
				/*codeName 			*/"RankFieldEditor",
				/*nodeListName 		*/"RankFieldEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_3_Rank
				);

			// With IconFieldEditor and ImageFieldEditor, each of the nine Field-branch labels has
			// exactly one editor kind bound to it.
			IconFieldEditor = newModeTreeKind(
				/*parent 			*/FieldEditor,
				/*codeName 			*/"IconFieldEditor",
				/*nodeListName 		*/"IconFieldEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_3_Icon
				);

			ImageFieldEditor = newModeTreeKind(
				/*parent 			*/FieldEditor,
				/*codeName 			*/"ImageFieldEditor",
				/*nodeListName 		*/"ImageFieldEditors",
				/*description 		*/"",
				/*baseNode			*/iProperty_3_Image
				);

			//Node editors
			ExpressionEditorNode = addStringFieldEditor("Expression");

			// These editor nodes are created only after StringFieldEditor and every other editor
			// kind exist. Each call takes nothing but a code string, and the returned node is kept
			// in its own field.
			PasswordEditorNode = addStringFieldEditor("Password");
			EncryptedPasswordEditorNode = addStringFieldEditor("EncryptedPassword");
			FileChooserEditorNode = addStringFieldEditor("FileChooser");
			DirectoryChooserEditorNode = addStringFieldEditor("DirectoryChooser");

			//Hyperlink
			HyperlinkEditorNode = addStringFieldEditor("Hyperlink");

			#region Authorization
			//===========================================================================================================
			//                                          Authorization

			//IpFiltering
			description = "A set of IP addresses, ranges, subnets to describe authorized values for an Access";
			// A named set of IP rules at root level. An Access refers to one set through
			// Access_IpFiltering, so several Access nodes can point at the same set.
			IpFiltering = newTreeKind(
				/*codeName		*/"IpFiltering",
				/*parent		*/RootKind,
				/*nodeListName	*/"IpFilterings",
				/*description	*/description);

			description = "The code of IP filtering";
			// Only kind, code and description are passed. Length limits and capitalization for
			// this key therefore come from the helper's defaults rather than from arguments.
			IpFiltering_Code = newStringKey(
				/*parent		*/IpFiltering,
				/*codeName		*/"Code",
				/*description	*/description);

			description = "The authorizing of IP addresses, ranges of addresses or subnets used by the current Access.";
			// Ip nodes are children of an IpFiltering node. Ip is the base that the three IP mode
			// kinds below specialize.
			Ip = newTreeKind(
				/*codeName		*/"Ip",
				/*parent		*/IpFiltering,
				/*nodeListName	*/"Ips",
				/*description	*/description);

			description = "The rank of IP address checking.";
			// A rank key orders the Ip entries inside one IpFiltering set. The description ties
			// that order to the order in which entries are checked.
			Ip_Rank = newRankKey(
				/*parent		*/Ip,
				/*codeName		*/"Rank",
				/*description	*/description);

			description = "When set to true, the IP address is granted to connect (else it is forbidden).";
			// Defaults to false, so a freshly inserted Ip entry forbids its address until someone
			// sets the flag to true.
			Ip_Authorized = newBoolField(
				/*kind 			*/Ip,
				/*codeName		*/"Authorized",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"true",
				/*description  	*/description);

			description = "IP inheritance: AddressBased, Range, Subnet (1st layer).";
			// A separate layer parented on iRoot, beside iProperty_1. Its three labels sit
			// directly under iRootNode, so Ip rules get only one level of modes.
			iIp_1 = newInheritanceLayer(
				/*codeName*/"iIp_1",
				/*parent*/iRoot,
				/*description	*/description);

			iIp_1_Address= newTreeNode(
				/*parent*/iIp_1,
				/*parentNode*/iRootNode,
				/*keyValue:iRootKind.Version*/"Address");
			iIp_1_Range= newTreeNode(
				/*parent*/iIp_1,
				/*parentNode*/iRootNode,
				/*keyValue:iRootKind.Version*/"Range");
			iIp_1_Subnet= newTreeNode(
				/*parent*/iIp_1,
				/*parentNode*/iRootNode,
				/*keyValue:iRootKind.Version*/"Subnet");


			//AddressBased
			description = "An IP address filtering based on an unique IP address.";
			// IpAddress specializes Ip through the Address label. As with the editors, the label
			// node already exists and is passed as the base node.
			IpAddress = newModeTreeKind(
				/*parent 			*/Ip,
				/*codeName 			*/"IpAddress",
				/*nodeListName 		*/"IpAddresses",
				/*description 		*/description,
                /*baseNode			*/iIp_1_Address
				);
			description = "The value of the Ip address.";
			// 15 characters is exactly the longest dotted-quad address: four groups of three
			// digits plus three dots, 4 × 3 + 3 = 15. The range bounds, the subnet network and the
			// subnet mask use the same cap.
			IpAddress_Value = newStringField(
				/*kind 			*/IpAddress,
				/*codeName		*/"Value",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/15,
				/*editorNode	*/StringFieldEditorNodes.None);

			//Range
			description = "An IP address filtering based on a range of allowed IP addresses.";
			// IpRange carries two bounds, First and Last, instead of the single Value of
			// IpAddress.
			IpRange = newModeTreeKind(
				/*parent 			*/Ip,
				/*codeName 			*/"IpRange",
				/*nodeListName 		*/"IpRanges",
				/*description 		*/description,
                /*baseNode			*/iIp_1_Range
				);

			description = "The first IP address of the range.";
			IpRange_First = newStringField(
				/*kind 			*/IpRange,
				/*codeName		*/"First",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/15,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The last IP address of the range.";
			IpRange_Last = newStringField(
				/*kind 			*/IpRange,
				/*codeName		*/"Last",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/15,
				/*editorNode	*/StringFieldEditorNodes.None);

			//Subnet
			description = "An IP address filtering based on a network address and an IP address mask.";
			// IpSubnet pairs a network address with a mask, both capped at 15 characters like the
			// other IP rule strings.
			IpSubnet = newModeTreeKind(
				/*parent 			*/Ip,
				/*codeName 			*/"IpSubnet",
				/*nodeListName 		*/"IpSubnets",
				/*description 		*/description,
                /*baseNode			*/iIp_1_Subnet
				);
			description = "The IP address of the subnet.";
			IpSubnet_Network = newStringField(
				/*kind 			*/IpSubnet,
				/*codeName		*/"Network",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/15,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The IP address of the mask.";
			IpSubnet_Mask = newStringField(
				/*kind 			*/IpSubnet,
				/*codeName		*/"Mask",
				/*defaultValue	*/"\"255.255.255.0\"",
				/*description  	*/"",
				/*maxLength  	*/15,
				/*editorNode	*/StringFieldEditorNodes.None);

			//Access
			description = "An secure entry-point into the graphical user interface based on a login and a password.";
			// Access is a root-level tree kind. Its states and flags below carry the login, the
			// password, the authorization flag and the last session data.
			Access = newTreeKind(
				/*codeName		*/"Access",
				/*parent		*/RootKind,
				/*nodeListName	*/"Accesses",
				/*description	*/description);
			description = "The code to be provided when a user wants to enter in the application (64-char).";
			// Login is the key of Access. Its length limits come from the helper's defaults, since
			// only three arguments are passed.
			Access_Login = newStringKey(
				/*parent		*/Access,
				/*codeName		*/"Login",
				/*description	*/description);

			description = "The password to be provided in addition to the code when a user wants to enter in the application (16-char but store SHA encrypted password).";
			// The password length runs from 6 up to kindKeyMaxLength. The default is a null
			// reference rather than the text null.
			Access_Password = newPasswordField(
				/*kind 			*/Access,
				/*codeName		*/"Password",
				/*defaultValue	*/null,
				/*minLength		*/6,
				/*maxLength		*/kindKeyMaxLength,
				/*description  	*/description);

			description = "The login upper case. This field is used to perform case insensitivechecked attribute connection time";
			// If this field is filled with the upper-cased login, as its description says, logins
			// admin and Admin both become ADMIN. The unique-in-kind rule on the next call then
			// makes the second of them clash.
			Access_UpperCaseLogin = newStringField(
				/*kind 			*/Access,
				/*codeName		*/"UpperCaseLogin",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/64,
				/*editorNode	*/StringFieldEditorNodes.None);
			// The uniqueness applies across all Access nodes in the kind, not only among siblings
			// under one parent.
			Access_UpperCaseLogin.SetUniqueInKind(true, transaction);

			description = "If true, then the password has to be changed.";
			// Defaults to false, so a new Access does not start out flagged as needing a password
			// change.
			Access_InvalidPassword = newBoolField(
				/*kind 			*/Access,
				/*codeName		*/"InvalidPassword",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"true",
				/*description  	*/description);

			description = "Becomes true if a user is logged in the system.";
			Access_Logged = newBoolField(
				/*kind 			*/Access,
				/*codeName		*/"Logged",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"false",
				/*description  	*/description);

			description = "When set to false, this Access can not be used anymore to enter into the system. Remark: Even at true this Field does not necessarily grant any access into the system: Check the child IPs attached below this Access.";
			// Defaults to false, so a new Access cannot be used to enter until it is set to true.
			// By the description, the IP rules of the referenced IpFiltering still apply even when
			// it is true.
			Access_Authorized = newBoolField(
				/*kind 			*/Access,
				/*codeName		*/"Authorized",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"true",
				/*description  	*/description);

			description = "If Authorized is set to false, this information message that will appear on the GUI of the unauthorized user trying unsuccessfully to access the system (the reason of his access denying).";
			// Up to 256 characters of text meant for a denied user. The default is the text null.
			Access_DenyingReason = newStringField(
				/*kind 			*/Access,
				/*codeName		*/"DenyingReason",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/256,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The date on which this login has or will become authorized.";
			// GrantedOn is read-only, with the text null as its default.
			Access_GrantedOn = newDateTimeField(
			/*kind 			*/Access,
			/*codeName		*/"GrantedOn",
		    /*defaultValue	*/"null",
		    /*readOnly		*/ true,
			/*description  	*/description);

			description = "The version Id of the GUI used by this login on its last entry into the system by this login.";
			// Capped at InheritanceLayerKeyMaxLength and defaulting to the text null.
			Access_GuiVersion = newStringField(
				/*kind 			*/Access,
				/*codeName		*/"GuiVersion",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/InheritanceLayerKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The last IP address that has been used during the last entry into the system by this login.";
			// Capped at InheritanceLayerKeyMaxLength, not at the 15 characters used for the Ip
			// rule strings above.
			Access_LastUsedIP = newStringField(
				/*kind 			*/Access,
				/*codeName		*/"LastUsedIP",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/InheritanceLayerKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The Port that has been used during the last entry into the system by this login.";
			// An int field whose default is the text null. It is read-only, like the session
			// timestamps that follow.
			Access_LastUsedPort = newIntField(
			/*kind 			*/Access,
			/*codeName		*/"LastUsedPort",
		    /*defaultValue	*/"null",
		    /*readOnly		*/ true,
			/*description  	*/description);

			description = "The Date & Time of the last entry into the system for this login.";
			// LastSessionIn and LastSessionOut are both read-only date-times that start as the
			// text null.
			Access_LastSessionIn = newDateTimeField(
			/*kind 			*/Access,
			/*codeName		*/"LastSessionIn",
		    /*defaultValue	*/"null",
		    /*readOnly		*/ true,
			/*description  	*/description);

			description = "The Date & Time of the last logout from the system for this login.";
			Access_LastSessionOut = newDateTimeField(
			/*kind 			*/Access,
			/*codeName		*/"LastSessionOut",
		    /*defaultValue	*/"null",
		    /*readOnly		*/ true,
			/*description  	*/description);

			description = "The Date & Time stamping the creation of this login.";
			// The only Access date whose default is not null. It is the text DateTime.Now, an
			// expression rather than a fixed value.
			Access_CreationDate = newDateTimeField(
			/*kind 			*/Access,
			/*codeName		*/"CreationDate",
		    /*defaultValue	*/"DateTime.Now",
		    /*readOnly		*/ true,
			/*description  	*/description);

			description = "If true, this access can login as any other application role.";
			// Defaults to false, so an Access starts without the right to log in as any other
			// role.
			Access_AccessAllAppliRoles = newBoolField(
				/*kind 			*/Access,
				/*codeName		*/"AccessAllAppliRoles",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"false",
				/*description  	*/description);

			description = "IP addresses authorized for this Access to connect from";
			// Each Access points to at most one IpFiltering set. deleteCascade is false here,
			// while ConfigPriority_Config below passes true. The version is empty because Access
			// has no other state on IpFiltering that it would need to be told apart from.
			Access_IpFiltering = newState(
				                    /*kind 			*/Access,
		/*parent		*/IpFiltering,
		/*version		*/"",
		/*constrainedByInheritance*/true,
		/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null"
				);
			
			description = "If true, this access can be used to perform an anonymous connection (aka guest account).";
			// Defaults to false, so no Access is usable as an anonymous guest entry unless it is
			// set explicitly.
			Access_Anonymous = newBoolField(
				/*kind 			*/Access,
				/*codeName		*/"Anonymous",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"false",
				/*description  	*/description);
				
			#endregion
			//Authorization
			//===========================================================================================================


			#region Style

			//TextAlignment
			description = "The alignment of a text inside its text box (Left, Right, Centered).";
			// A constant kind at root level. Four nodes are created under RootNode right after:
			// Default, Left, Right and Center.
			TextAlignment = newTreeKind(
				/*codeName		*/"TextAlignment",
				/*parent		*/RootKind,
				/*nodeListName	*/"TextAlignments",
				/*description	*/description);
			// Typed constants are on, and every key created for this kind is a plain word. That
			// fits the letters-and-figures-only rule stated in the description of
			// Kind_AreTypedConstantsGenerated.
			TextAlignment.SetAreTypedConstantsGenerated(true, transaction);

			description = "The name identifying the alignment among the other ones.";
			// Code is the key the four constant nodes are created with. The C# field
			// TextAlignment_Centered holds the node keyed Center.
			TextAlignment_Code = newStringKey(
				/*parent		*/TextAlignment,
				/*codeName		*/"Code",
				/*description	*/description);

			//TextAlignmentNode
			TextAlignment_Default = newTreeNode(
				/*parent		*/TextAlignment,
				/*parentNode	*/RootNode,
				/*keyValue		*/ "Default");

			//TextAlignmentNode
			TextAlignment_Left = newTreeNode(
				/*parent*/TextAlignment,
				/*parentNode*/RootNode,
				/*keyValue*/ "Left");
			//TextAlignmentNode
			TextAlignment_Right = newTreeNode(
				/*parent*/TextAlignment,
				/*parentNode*/RootNode,
				/*keyValue*/ "Right");
			//TextAlignmentNode
			TextAlignment_Centered = newTreeNode(
				/*parent*/TextAlignment,
				/*parentNode*/RootNode,
				/*keyValue*/ "Center");

			//FontStyle
			description = "A font style qualifier proposing the 4 following choices: Regular, Bold, Italic, BoldItalic";
			// FontStyle holds four constant nodes under RootNode: Regular, Bold, Italic and
			// BoldItalic.
			FontStyle = newTreeKind(
				/*codeName		*/"FontStyle",
				/*parent		*/RootKind,
				/*nodeListName	*/"FontStyles",
				/*description	*/description);
			FontStyle.SetAreTypedConstantsGenerated(true, transaction);

			description = "The code of the font style.";
			FontStyle_Code = newStringKey(
				/*parent		*/FontStyle,
				/*codeName		*/"Code",
				/*description	*/description);

			//FontStyleNodes
			FontStyle_Regular = newTreeNode(
				/*parent		*/FontStyle,
				/*parentNode	*/RootNode,
				/*keyValue		*/"Regular");
			// BoldItalic is its own constant, not a combination of Bold and Italic. A font style
			// state therefore names exactly one of the four nodes.
			FontStyle_Bold = newTreeNode(
				/*parent*/FontStyle,
				/*parentNode*/RootNode,
				 /*keyValue*/"Bold");
			FontStyle_Italic = newTreeNode(
				/*parent*/FontStyle,
				/*parentNode*/RootNode,
				/*keyValue*/"Italic");
			FontStyle_BoldItalic = newTreeNode(
				/*parent*/FontStyle,
				/*parentNode*/RootNode,
				/*keyValue*/"BoldItalic");

			//FontFamily
			description = "A font family such as: Arial, Courier, etc.";
			// FontFamily has typed constants switched on, but this constructor creates no
			// FontFamily nodes, unlike TextAlignment or FontStyle.
			FontFamily = newTreeKind(
				/*codeName		*/"FontFamily",
				/*parent		*/RootKind,
				/*nodeListName	*/"FontFamilies",
				/*description	*/description);
			FontFamily.SetAreTypedConstantsGenerated(true, transaction);

			description = "The code identifying the font family (alphanumeric characters only).";
			FontFamily_Code = newStringKey(
				/*parent		*/FontFamily,
				/*codeName		*/"Code",
				/*description	*/description);

			//ColorRK
			description = "A predefined color that can be used as a foreground or background color for the style of a text, but also for any other purpose in the application in which a color definition is required.";
			// Color is a root-level tree kind with a Code key. No color nodes are created in this
			// constructor.
			Color = newTreeKind(
				/*codeName		*/"Color",
				/*parent		*/RootKind,
				/*nodeListName	*/"Colors",
				/*description	*/description);
			Color.SetAreTypedConstantsGenerated(true, transaction);

			description = "The name identifying the color such Black, White, Red, Green, Blue,...";
			Color_Code = newStringKey(
				/*parent		*/Color,
				/*codeName		*/"Code",
				/*description	*/description);

			description = "The 'Red' level of the color (an integer from 0 to 255).";
			// Red, Green and Blue share one range. The minimum is 0 and the upper limit of 256 is
			// itself rejected, which leaves the values 0 through 255. Their defaults are null
			// references.
			Color_R = newIntField(
				/*kind 				*/Color,
					/*codeName			*/"Red",
				/*defaultValue		*/null,
				/*readOnly			*/false,
					/*minValue			*/0,
					/*maxValue			*/256, //exluded limit
				/*description  		*/description);

			description = "The 'Green' level of the color (an integer from 0 to 255).";
			Color_G = newIntField(
				/*kind 				*/Color,
					/*codeName			*/"Green",
				/*defaultValue		*/null,
				/*readOnly			*/false,
					/*minValue			*/0,
					/*maxValue			*/256, //exluded limit
				/*description  		*/description);

			description = "The 'Blue' level of the color (an integer from 0 to 255).";
			Color_B = newIntField(
				/*kind 				*/Color,
					/*codeName			*/"Blue",
				/*defaultValue		*/null,
				/*readOnly			*/false,
					/*minValue			*/0,
					/*maxValue			*/256, //exluded limit
				/*description  		*/description);

			description = "A square-shaped icon displaying the color defined by its Red, Green, and Blue levels.";
			// Read-only and starting as the text null. Its description says it shows the color
			// formed by the three levels above.
			Color_Icon = newIconField(
				/*kind 				*/ Color,
				/*codeName			*/ "Icon",
				/*defaultValue		*/ "null",
				/*readOnly			*/ true,
				/*description  		*/ description);

			description = "Used to prevent the deleting of the colors provided by default with the system.";
			// Defaults to false. The name and description tie it to keeping the colors shipped
			// with the system from being deleted.
			Color_CanBeDeleted = newBoolField(
				/*kind 				*/Color,
				/*codeName			*/"CanBeDeleted",
				/*defaultValue		*/false,
				/*valueWhenTrue		*/"true",
				/*description  		*/description);

			//ImageLayout
			description = "A Kind containing the constants that can be selected for image layout";
			// ImageLayout holds five constant nodes under RootNode: Center, None, Stretch, Tile
			// and Zoom.
			ImageLayout = newTreeKind(
					/*codeName		*/"ImageLayout",
					/*parent		*/RootKind,
					/*nodeListName	*/"ImageLayouts",
					/*description	*/description);
			ImageLayout.SetAreTypedConstantsGenerated(true, transaction);

			description = "The name identifying the ImageLayout";
			// The key is named Name here, not Code as in TextAlignment and FontStyle. The five
			// constants below are created with it.
			ImageLayout_Name = newStringKey(
					/*parent		*/ImageLayout,
					/*codeName		*/"Name",
					/*description	*/description);
			//ImageLayout nodes
			ImageLayout_Center = newTreeNode(
					/*parent		*/	ImageLayout,
					/*parentNode	*/	RootNode,
					/*keyValue		*/ 	"Center");
			ImageLayout_None = newTreeNode(
					/*parent		*/	ImageLayout,
					/*parentNode	*/	RootNode,
					/*keyValue		*/ 	"None");
			ImageLayout_Stretch = newTreeNode(
					/*parent		*/	ImageLayout,
					/*parentNode	*/	RootNode,
					/*keyValue		*/ 	"Stretch");
			// Tile is the node that the Theme_GridBackgroundImageLayout default names later on.
			ImageLayout_Tile = newTreeNode(
					/*parent		*/	ImageLayout,
					/*parentNode	*/	RootNode,
					/*keyValue		*/ 	"Tile");
			ImageLayout_Zoom = newTreeNode(
					/*parent		*/	ImageLayout,
					/*parentNode	*/	RootNode,
					/*keyValue		*/ 	"Zoom");

			//IconSizes
			description = "A Kind containing the constants (Tiny, Small, Medium, Large) that can be selected for the size of an icon.";
			// IconSize holds four named presets under RootNode. Each preset stores its pixel size
			// in the Size field.
			IconSize = newTreeKind(
				/*codeName		*/		"IconSize",
				/*parent		*/		RootKind,
				/*nodeListName	*/		"IconSizes",
				/*description	*/		description);
			IconSize.SetAreTypedConstantsGenerated(true, transaction);

			description = "The name identifying the icon size";
			IconSize_Name = newStringKey(
				/*parent		*/IconSize,
				/*codeName		*/"Name",
				/*description	*/description);
			description = "The icon size for the graphical control";
			// Size must lie between 8 and 256 and has a null reference as default. The four
			// presets written below all fall inside that range.
			IconSize_Size = newIntField(
				/*kind 				*/		IconSize,
				/*codeName			*/		"Size",
				/*defaultValue		*/		null,
				/*readOnly			*/		false,
				/*minValue			*/		8,
				/*maxValue			*/		256,
				/*description  		*/		description);
			//IconSizeNodes
			IconSize_Tiny = newTreeNode(
				/*parent		*/ IconSize,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "Tiny");
				// The preset sizes are 16, 24, 32 and 48.
				IconSize_Tiny.SetValue(IconSize_Size, 16, transaction);
			// Each preset gets its size through SetValue right after its node is created, because
			// the key alone carries no size.
			IconSize_Small = newTreeNode(
				/*parent		*/ IconSize,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "Small");
				IconSize_Small.SetValue(IconSize_Size, 24, transaction);
			IconSize_Medium = newTreeNode(
				/*parent		*/ IconSize,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "Medium");
				IconSize_Medium.SetValue(IconSize_Size, 32, transaction);
			IconSize_Large = newTreeNode(
				/*parent		*/ IconSize,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "Large");
				IconSize_Large.SetValue(IconSize_Size, 48, transaction);

			//Icon
			description = "The icon representing an application concept or one of its states (conditional icons).";
			// Icon is a root-level tree kind. Kind, Theme and Trigger states later point at its
			// nodes.
			Icon = newTreeKind(
				/*codeName		*/		"Icon",
				/*parent		*/		RootKind,
				/*nodeListName	*/		"Icons",
				/*description	*/		description);
			Icon.SetAreTypedConstantsGenerated(true, transaction);

			description = "The name identifying the icon among all the other ones (alphanumeric characters are only permitted).";
			Icon_Code = newStringKey(
				/*parent		*/Icon,
				/*codeName		*/"Code",
				/*description	*/description);

			description = "The storage of the icon itself in a binary format.";
			// The C# field is Icon_Icon, but the code name passed is Image, so the data is exposed
			// under the name Image. The default is a null reference.
			Icon_Icon = newIconField(
				/*kind 				*/		Icon,
				/*codeName			*/		"Image",
				/*defaultValue		*/		null,
				/*readOnly			*/		false,
				/*description  		*/		description);
			// SetMaxSize caps the stored icon at 132000. The grid background image below gets its
			// cap through a maxSize argument instead.
			Icon_Icon.SetMaxSize(132000, transaction);
			
			//Theme
			description = "A theme used to customize an application (colors, fonts, sizes, etc ...)";
			 // Theme is a tree kind whose parent kind is Config, not RootKind, so themes are
			 // created as children of a Config node.
			 Theme = newTreeKind(
				/*codeName		*/"Theme",
				/*parent		*/Config,
				/*nodeListName	*/"Themes",
				/*description	*/description);

			description = "The name identifying the Theme";
			// Name is the key that tells themes apart within one Config.
			Theme_Name = newStringKey(
				/*parent		*/ Theme,
				/*codeName		*/"Name",
				/*description	*/description);

			description = "To know which Theme is to be used at first";
			// A rank field, not a key. Name identifies a theme, and Rank only orders the themes
			// under one Config.
			Theme_Rank = newRankField(
				/*kind 				*/ Theme,
				/*codeName			*/ "Rank",
				/*description  		*/ description);
			
			description = "This Expression is used to set the window title (you can use role here)";
			// An expression field constrained by inheritance. TabPageTitle below uses the same
			// setup.
			Theme_WindowTitle = newExpressionField(
				/*kind 			*/ Theme,
				/*codeName		*/ "WindowTitle",
				/*constrainedByInheritance		*/true,
				/*description  	*/ description);
			
			description = "The icon used for the main window";
			// The third argument fills the slot that other newState calls label version. Window
			// tells this Icon state apart from any other Theme state that points at Icon.
			Theme_WindowIcon = newState(
				/*kind 			*/Theme,
				/*parent		*/Icon,
				/*guiAlias		*/"Window",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			
			description = "This Expression is used to set the tab page title (you can use role here)";
			Theme_TabPageTitle = newExpressionField(
				/*kind 			*/ Theme,
				/*codeName		*/ "TabPageTitle",
				/*constrainedByInheritance		*/true,
				/*description  	*/ description);
			
			description = "The icon size in the TreeView";
			// TreeView and PropertyGrid each receive the same six settings: icon size, font size,
			// font family, background color, default foreground color and default font style.
			Theme_TreeViewIconSize = newState(
				/*kind 			*/Theme,
				/*parent		*/IconSize,
				/*guiAlias		*/"TreeView",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			
			description = "The font size in the TreeView";
			// A read-only int between 8 and 32 with default text null. PropertyGridFontSize uses
			// the same range.
			Theme_TreeViewFontSize = newIntField(
				/*kind 				*/ Theme,
				/*codeName			*/"TreeViewFontSize",
				/*defaultValue		*/"null",
				/*readOnly			*/ true,
				/*minValue			*/ 8,
				/*maxValue			*/ 32,
				/*description  		*/ description);
			
			description = "The font family in the TreeView";
			Theme_TreeViewFontFamily = newState(
				/*kind 			*/Theme,
				/*parent		*/FontFamily,
				/*guiAlias		*/"TreeView",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			
			description = "The background color in the TreeView";
			// Two Theme states point at Color for the TreeView. The aliases TreeViewBackground and
			// TreeViewDefaultForeground keep them apart.
			Theme_TreeViewBackgroundColor = newState(
				/*kind 			*/Theme,
				/*parent		*/Color,
				/*guiAlias		*/"TreeViewBackground",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");

			description = "The default foreground color in the TreeView";
			Theme_TreeViewDefaultForegroundColor = newState(
				/*kind 			*/Theme,
				/*parent		*/Color,
				/*guiAlias		*/"TreeViewDefaultForeground",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			
			description = "The default font style in the TreeView";
			Theme_TreeViewDefaultFontStyle = newState(
				/*kind 			*/Theme,
				/*parent		*/FontStyle,
				/*guiAlias		*/"TreeViewDefault",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			
			description = "The image to use as background in the grid area (tiled)";
			// An image field with a maxSize argument of 512000. It is read-only and starts as the
			// text null.
			Theme_GridBackgroundImage = newImageField(
				/*kind 			*/ Theme,
				/*codeName		*/ "GridBackgroundImage",
				/*defaultValue	*/ "null",
				/*readOnly		*/ true,
				/*maxSize		*/ 512000,
				/*description  	*/ description);
			
			description = "The image layout for the grid backgroung image";
			// The only Theme state that is not constrained by inheritance and the only one with a
			// real default. The default is the expression text ImageLayout.Tile, which names the
			// Tile constant created above.
			Theme_GridBackgroundImageLayout = newState(
				/*kind 			*/Theme,
				/*parent		*/ImageLayout,
				/*guiAlias		*/"GridBackground",
				/*constrainedByInheritance*/false,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"ImageLayout.Tile");
			
			description = "The icon size in the property grid";
			Theme_PropertyGridIconSize = newState(
				/*kind 			*/Theme,
				/*parent		*/IconSize,
				/*guiAlias		*/"PropertyGrid",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			
			description = "The font size in the property grid";
			// Same read-only range of 8 to 32 as the tree view font size.
			Theme_PropertyGridFontSize = newIntField(
				/*kind 				*/ Theme,
				/*codeName			*/"PropertyGridFontSize",
				/*defaultValue		*/"null",
				/*readOnly			*/ true,
				/*minValue			*/ 8,
				/*maxValue			*/ 32,
				/*description  		*/ description);
			
			description = "The font family in the property grid";
			Theme_PropertyGridFontFamily = newState(
				/*kind 			*/Theme,
				/*parent		*/FontFamily,
				/*guiAlias		*/"PropertyGrid",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			
			description = "The background color in the property grid";
			// The property grid repeats the tree view color pair. It has its own alias strings so
			// that the two Color states stay distinct.
			Theme_PropertyGridBackgroundColor = newState(
				/*kind 			*/Theme,
				/*parent		*/Color,
				/*guiAlias		*/"PropertyGridBackground",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");

			description = "The default foreground color in the property grid";
			Theme_PropertyGridDefaultForegroundColor = newState(
				/*kind 			*/Theme,
				/*parent		*/Color,
				/*guiAlias		*/"PropertyGridDefaultForeground",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			
			description = "The default font style in the property grid";
			Theme_PropertyGridDefaultFontStyle = newState(
				/*kind 			*/Theme,
				/*parent		*/FontStyle,
				/*guiAlias		*/"PropertyGridDefault",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			
			description = "Choose this theme for all existing Roles";
			// Both Theme triggers pass the description as their third argument, the slot that
			// other newTrigger calls label confirmation.
			Theme_ApplyToAll = newTrigger(Theme, "ApplyToAll", description);

			description = "Choose this theme for all Roles with no chosen theme";
			Theme_ApplyToAllNotDefined = newTrigger(Theme, "ApplyToAllNotDefined", description);

			#endregion

			#region Role
			//Role
			description = "A uniform clone of any user accessing to the application. Roles are used as entry-points inside the application in order to grant specific rights about data visibility and modification capabilities. They define the user roles of the application. Therefore a Role defines the application user role to which the correponding user is belonging: it is the first-known Node by a user, knowing that all the others known Nodes are linked directly or indirectly to this one by data-discovery Ways.";
			 // Role is a heap kind. Its contributors are Administrator, AppliArchitect,
			 // DataSupervisor and WebServer, each added where that kind is defined further down.
			 Role = newHeapKind(
				/*kindCode		*/	"Role",
				/*kindNodeListName*/	"Roles",
				/*description	*/	description);

			description = "The name of the user entering into the application. Remark: Each Kind that contributes into the HeapKind 'Role' must have a Key or a Field named: 'Name' that is used to populate the current Field that must be unique-in-Kind (64-char max).";
			// Up to 64 characters, with the text null as default.
			Role_Name = newStringField(
				/*kind 			*/Role,
				/*codeName		*/"Name",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/64,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "Becomes true as soon as any logged user is accessing the application through this entry-point (the 'contributing' user, but also any Data Supervisor, etc.).";
			// Defaults to false. LinkBetweenAccessAndRole has a Logged flag with the same default.
			Role_Logged = newBoolField(
				/*kind 			*/Role,
				/*codeName		*/"Logged",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"false",
				/*description  	*/description);

			description = "Currently selected Theme for this User.";
			// The default is the expression root.Config.Themes.First, which walks from the root
			// through its Config entry to the Themes list. Since Theme's parent kind is Config,
			// that list holds themes created under a Config node.
			Role_Theme = newState(
				/*kind 		*/Role,
				/*parent	*/Theme,
				/*version	*/"",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"root.Config.Themes.First");
			
			description = "Create the default access for this role.";
			Role_CreateDefaultAccess=newTrigger(Role,"CreateDefaultAccess",description);
			#endregion

			//Administrators
			description = "An administrator of the service who can see all the structure and the visibilitiy of nodes for each role.";
			 // Administrator is a root-level tree kind. It is added below as a contributor to both
			 // the Role and the Config heaps.
			 Administrator = newTreeKind(
				/*codeName		*/"Administrator",
				/*parent		*/RootKind,
				/*nodeListName	*/"Administrators",
				/*description	*/description);

			description = "The name of the Administrator";
			// The name is 1 to 64 characters and not capitalized. AppliArchitect and
			// DataSupervisor names get the same limits.
			Administrator_Name=newStringKey(
				/*parent		*/Administrator,
				/*codeName		*/"Name",
				/*description	*/description,
					/*min kay legth	*/1,
					/*max kay legth	*/64,
					/*is capitalized*/false);

			// Administrator joins both heaps: Role on this line and Config on the next.
			addContributorKinds(Role, Administrator);
			addContributorKinds(Config,Administrator);

			//Application Architects
			description = "An architect of the application that defines the structure and the behaviour of the application by the editing of rules.";
			AppliArchitect = newTreeKind(
				/*codeName		*/"AppliArchitect",
				/*parent		*/RootKind,
				/*nodeListName	*/"AppliArchitects",
				/*description	*/description);

			description = "The name of the Application Architect";
			// Same key limits as the Administrator name: 1 to 64 characters, not capitalized.
			AppliArchitect_Name=newStringKey(
				/*parent		*/AppliArchitect,
				/*codeName		*/"Name",
				/*description	*/description,
					/*min kay legth	*/1,
					/*max kay legth	*/64,
					/*is capitalized*/false);
				
			description = "Witch config this architect manages";
			// Points an architect at one Config. The resulting State is kept in a local variable
			// rather than in a field.
			State architectConfig=newState(
				/*kind 			*/AppliArchitect,
				/*parent		*/Config,
				/*version		*/"",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
				
			// AppliArchitect is added to Role only, not to Config. Its tie to a Config is the
			// state just above.
			addContributorKinds(Role, AppliArchitect);

			//Data Supervisors
			description = "A supervisor of the application data who has all administrative rights on them. As the users,  their logins, their accesses, their configurations are stored as application data, a data supervisor is also able to manage the access rights of all the users.";
			 DataSupervisor = newTreeKind(
				/*codeName		*/"DataSupervisor",
				/*parent		*/RootKind,
				/*nodeListName	*/"DataSupervisors",
				/*description	*/description);

			description = "The name of the Data Supervisor";
			DataSupervisor_Name=newStringKey(
				/*parent		*/DataSupervisor,
				/*codeName		*/"Name",
				/*description	*/description,
					/*min kay legth	*/1,
					/*max kay legth	*/64,
					/*is capitalized*/false);

			// DataSupervisor joins both Role and Config, like Administrator.
			addContributorKinds(Role, DataSupervisor);
			addContributorKinds(Config,DataSupervisor);

			//Config&Role Linkage
			description = "For a Way Root, the pointing of a Config that can be used to define the resulting configuration of this Way Root. By default, all the Way Roots point to the Root Config at least with the Rank equals to 1. If several Configs are pointed for a given Way Root, then the 'Column configuring information' is firstly searched in the lower-rank Config. If nothing is found, the searching is bubbling step by step to the higher rank (Root Config) where the default Column configuring information is always present by construction.";
			 // ConfigPriority is a tree kind under Role, so each Role entry holds its own ranked
			 // list of Config pointers.
			 ConfigPriority = newTreeKind(
				/*codeName		*/"ConfigPriority",
				/*parent		*/Role,
				/*nodeListName	*/"ConfigPriorities",
				/*description	*/description);

			description = "The Rank of this config pointing (the rank of the pointing of the Root Config is '1')";
			// The rank key orders the pointers within one Role. Per the description, the root
			// Config sits at rank 1.
			ConfigPriority_Rank = newRankKey(
				/*parent		*/ConfigPriority,
				/*codeName		*/"Rank",
				/*description	*/description);

			description = "The pointed Config.";
			// Unlike most states here, deleteCascade is true and the default is a null reference.
			// constrainedByInheritance is false.
			ConfigPriority_Config = newState(
				/*kind 			*/ConfigPriority,
				/*parent		*/Config,
				/*version		*/"",
				/*constraint	*/false,
				/*deleteCascade	*/true,
				/*description  	*/description,
				/*defaultValue	*/null);
			// Unique in parent means one Role cannot point at the same Config twice. For example,
			// with the root Config at rank 1, a second entry at rank 2 must name a different
			// Config.
			ConfigPriority_Config.SetUniqueInParent(true, transaction);

			description = "If true, the Role grants write access to the pointed Config";
			// Defaults to false, so a pointer grants read-only use of its Config until the flag is
			// set.
			ConfigPriority_AllowUpdate = newBoolField(
				/*kind 			*/ConfigPriority,
				/*codeName		*/"AllowUpdate",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"false",
				/*description  	*/description);

			//Way's application entry points
description = "For a Login, the capability of accessing the application as a given user playing a particular application user role.";
					 // A link kind whose nodes are keyed by one Access and one Role. The final
					 // argument, true, is the delete-children flag.
					 LinkBetweenAccessAndRole = newLinkKind(
						    /*codeName			*/"LinkBetweenAccessAndRole",
						    /*nodeListName		*/"LinksBetweenAccessAndRole",
						    /*description		*/ description,
						    /*delete children	*/ true);

			description = "The parent Login to which this capability of accessing the application is referring.";
			// Key order is Access first and Role second. Both key kinds pass an empty version
			// because each parent kind appears only once.
			LinkBetweenAccessAndRole_Access = newKeyKind(
				/*parent		*/ LinkBetweenAccessAndRole,
				/*parenthood	*/	Access,
				/*version		*/	"",
				/*description	*/	description);

			description = "The parent Access to which this materialization of accessing the application is referring.";
			LinkBetweenAccessAndRole_Role = newKeyKind(
				/*parent		*/ LinkBetweenAccessAndRole,
				/*parenthood	*/	 Role,
				/*version		*/ "",
				/*description	*/	description);

			description = "Becomes true as soon as any logged user is accessing the application through this entry-point (the 'contributing' user, but also any Data Supervisor, etc.).";
			// Defaults to false, like Role_Logged and Access_Logged.
			LinkBetweenAccessAndRole_Logged = newBoolField(
				/*kind 			*/ LinkBetweenAccessAndRole,
				/*codeName		*/ "Logged",
				/*defaultValue	*/ false,
				/*valueWhenTrue	*/ "false",
				/*description  	*/ description);


			#region Text

			//TextStyle
			 description = "The definition of the text style : its font family, its font style, its alignment, and its foreground/background colors.";
			// A root-level tree kind that bundles colors, font style and font family. Kind,
			// Property, KeyKind and ContributionLink states point at it.
			TextStyle = newTreeKind(
				/*codeName		*/"TextStyle",
				/*parent		*/RootKind,
				/*nodeListName	*/"TextStyles",
				/*description	*/description);

			description = "The name identifying the text style among all the other ones.";
			TextStyle_Name = newStringKey(
				/*parent		*/TextStyle,
				/*codeName		*/"Name",
				/*description	*/description);

			description = "Point to the foreground color of the font (the choice: '(undefined)' means Black)";
			// Two states point at Color here, so they need distinct versions, Foreground and
			// Background, to be told apart.
			TextStyle_ForegroundColor = newState(
				/*kind 			*/TextStyle,
				/*parent		*/Color,
				/*version		*/"Foreground",
				/*constraint	*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");

			description = "Point to the foreground color of the font (the choice: '(undefined)' means White)";
			TextStyle_BackgroundColor = newState(
				/*kind 			*/TextStyle,
				/*parent		*/Color,
				/*version		*/ "Background",
				/*constraint	*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");

			description = "Point to a font style (Regular, Bold, Italic, BoldItalic).";
			// FontStyle and FontFamily states pass an empty version, because TextStyle has only
			// one state on each of those kinds.
			TextStyle_FontStyle = newState(
				/*kind 			*/TextStyle,
				/*parent		*/FontStyle,
				/*version		*/"",
				/*constraint	*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");

			description = "Point to a font family (Arial, Courier, ...).";
			TextStyle_FontFamily = newState(
				/*kind 			*/TextStyle,
				/*parent		*/FontFamily,
				/*version		*/"",
				/*constraint	*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");

			//IconFilter
			description = "A group of Icons that belong to a common filtering result somewhere in the system level.";
			// IconFilter holds three constant groups: RuleSet, Application and Default.
			IconFilter = newTreeKind(
					/*codeName		*/"IconFilter",
					/*parent		*/RootKind,
					/*nodeListName	*/"IconFilters",
					/*description	*/description);
			IconFilter.SetAreTypedConstantsGenerated(true, transaction);

			description = "The code of the group of icons.";
			IconFilter_Code = newStringKey(
				/*parent		*/IconFilter,
				/*codeName		*/"Code",
				/*description	*/description);

			description = "The description of the group of icons.";
			// Starts as a quoted empty literal. Each constant group gets its own text written
			// right after its node is created.
			IconFilter_Description = newStringField(
				/*kind 			*/ IconFilter,
				/*codeName		*/ "Description",
				/*defaultValue	*/ "\"\"",
				/*description  	*/ description,
				/*maxLength  	*/ 256,
				/*editorNode	*/ StringFieldEditorNodes.None);

			//Icon Filters
			IconFilter_RuleSet = newTreeNode(
				/*parent*/IconFilter,
				/*parentNode*/RootNode,
				/*keyValue*/ "RuleSet");
			// The description is set on the node right after creation, because newTreeNode
			// receives only the key value.
			IconFilter_RuleSet.SetValue(
				/*field*/IconFilter_Description,
				/*value*/"Icons relating to the Kinds of the RuleSet.",
				/*transaction*/ transaction);

			IconFilter_Application = newTreeNode(
				/*parent*/IconFilter,
				/*parentNode*/RootNode,
				/*keyValue*/ "Application");
			IconFilter_Application.SetValue(
				/*field*/IconFilter_Description,
				/*value*/"Icons entered by the Application Architect.",
				/*transaction*/ transaction);

			IconFilter_Default = newTreeNode(
				/*parent*/IconFilter,
				/*parentNode*/RootNode,
				/*keyValue*/ "Default");
			IconFilter_Default.SetValue(
				/*field*/IconFilter_Description,
				/*value*/"DefaultIcons provided for Application Architect.",
				/*transaction*/ transaction);


			//IconFiltering
			description = "The membership of an Icon to an Icon Group.";
			 // IconFiltering links one Icon to one IconFilter. The true flag in the
			 // delete-children slot matches the other membership links here.
			 IconFiltering = newLinkKind(
				    /*codeName			*/"IconFiltering",
				    /*nodeListName		*/ "IconFilterings",
				    /*description		*/ description,
				    /*delete children	*/ true);

			description = "The Icon to which this Icon Filtering refers.";
			IconFiltering_Icon = newKeyKind(
				/*parent		*/ IconFiltering,
				/*parenthood	*/	Icon,
				/*version		*/	"",
				/*description	*/	description);

			description = "The Icon Group to which this Icon Filtering refers.";
			IconFiltering_IconFilter = newKeyKind(
				/*parent		*/ IconFiltering,
				/*parenthood	*/	IconFilter,
				/*version		*/	"",
				/*description	*/	description);

			//Lazy-Loading modes
			description = "A way of managing the Nodes of a given Kind: 1) the Nodes are sent up-front to the (client or server) application, 2) the Nodes are only sent to the application when they are effectively required.";
			// LazyLoading holds four constant modes. BaseKind later points at them through a
			// state.
			LazyLoading = newTreeKind(
				/*codeName			*/"LazyLoading",
				/*parent			*/RootKind,
				/*nodeListName		*/"LazyLoadings",
				/*description		*/description);
			LazyLoading.SetAreTypedConstantsGenerated(true, transaction);

			description = "The mode of Lazy Loading (how Nodes will be loaded/unloaded in memory";
			// Mode is the key the four constant nodes are created with.
			LazyLoading_Mode = newStringKey(
				/*parent			*/LazyLoading,
				/*codeName			*/"Mode",
				/*description		*/description);

			description = "The description of Lazy Loading mode.";
			LazyLoading_Description = newStringField(
				/*kind 				*/	LazyLoading,
				/*codeName			*/	"Description",
				/*defaultValue		*/	"\"\"",
				/*description  		*/	description,
				/*maxLength  		*/	256,
				/*editorNode		*/	StringFieldEditorNodes.None);
			//lazyLoading Nodes

			LazyLoading_AlwaysPresent = newTreeNode(
				/*parent		*/ LazyLoading,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "AlwaysPresent");
				// The four modes cross two choices, when nodes load and whether they unload.
				// AlwaysPresent loads at start-up and never unloads. LazyLoaded loads on demand
				// and unloads. LateLoaded loads on demand and stays. LoadedAtStartUp loads at
				// start-up and unloads.
				LazyLoading_AlwaysPresent.SetValue(LazyLoading_Description, "Nodes of this kind will be loaded at start-up and won't be unloaded", transaction);

			LazyLoading_LazyLoaded = newTreeNode(
				/*parent		*/ LazyLoading,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "LazyLoaded");
				LazyLoading_LazyLoaded.SetValue(LazyLoading_Description, "Nodes of this kind will be loaded on demand and unloaded if no more used", transaction);

			LazyLoading_LateLoaded = newTreeNode(
				/*parent		*/ LazyLoading,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "LateLoaded");
				LazyLoading_LateLoaded.SetValue(LazyLoading_Description, "Nodes of this kind will be loaded on demand but won't be unloaded then", transaction);

			LazyLoading_LoadedAtStartUp = newTreeNode(
				/*parent		*/ LazyLoading,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "LoadedAtStartUp");
				LazyLoading_LoadedAtStartUp.SetValue(LazyLoading_Description, "Nodes of this kind will be loaded at start-up and unloaded if no more used", transaction);

			//StorageModes
			description = "The way of Nodes of this kind are stored. Default value is Server.";
			// StorageMode holds two constants, Server and None.
			StorageMode = newTreeKind(
				/*codeName			*/"StorageMode",
				/*parent			*/RootKind,
				/*nodeListName		*/"StorageModes",
				/*description		*/description);
			StorageMode.SetAreTypedConstantsGenerated(true,transaction);
			
			description = "The name of a Storage Mode";
			StorageMode_Name = newStringKey(
				/*parent			*/StorageMode,
				/*codeName			*/"Name",
				/*description		*/description);

			description = "The description of the Storage Mode.";
			StorageMode_Description = newStringField(
				/*kind 				*/	StorageMode,
				/*codeName			*/	"Description",
				/*defaultValue		*/	"\"\"",
				/*description  		*/	description,
				/*maxLength  		*/	512,
				/*editorNode		*/	StringFieldEditorNodes.None);

			StorageMode_Server = newTreeNode(
				/*parent		*/ StorageMode,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "Server");
			// Server is the node that Kind_StorageMode names as its default further down.
			StorageMode_Server.SetValue(StorageMode_Description, "All objects of this kind will be stored on Server.", transaction);

			StorageMode_None = newTreeNode(
				/*parent		*/ StorageMode,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "None");
			StorageMode_None.SetValue(StorageMode_Description, "All objects of this kind will only be valids during a client session (no sharing with others) then dropped.", transaction);
			
			
			//MigrationBehaviours
			description = "The way of Nodes of this kind are handled when migration occurs. Default value is merging all data.";
			// MigrationBehaviour holds three constants. Of the four keep/remove pairings of data
			// and structure, removing both has no node.
			MigrationBehaviour = newTreeKind(
				/*codeName			*/"MigrationBehaviour",
				/*parent			*/RootKind,
				/*nodeListName		*/"MigrationBehaviours",
				/*description		*/description);
			MigrationBehaviour.SetAreTypedConstantsGenerated(true,transaction);
			
			description = "The name of a Migration behaviour";
			MigrationBehaviour_Name = newStringKey(
				/*parent			*/MigrationBehaviour,
				/*codeName			*/"Name",
				/*description		*/description);

			description = "The description of the Migration behaviour.";
			MigrationBehaviour_Description = newStringField(
				/*kind 				*/	MigrationBehaviour,
				/*codeName			*/	"Description",
				/*defaultValue		*/	"\"\"",
				/*description  		*/	description,
				/*maxLength  		*/	512,
				/*editorNode		*/	StringFieldEditorNodes.None);

			MigrationBehaviour_KeepDataAndKeepStructure = newTreeNode(
				/*parent		*/ MigrationBehaviour,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "KeepDataAndKeepStructure");
			// KeepDataAndKeepStructure is also the default named by BaseKind_MigrationBehaviour
			// later.
			MigrationBehaviour_KeepDataAndKeepStructure.SetValue(MigrationBehaviour_Description, "This kind data will be keep from Data and from structure.", transaction);

			MigrationBehaviour_KeepDataAndRemoveStructure = newTreeNode(
				/*parent		*/ MigrationBehaviour,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "KeepDataAndRemoveStructure");
			MigrationBehaviour_KeepDataAndRemoveStructure.SetValue(MigrationBehaviour_Description, "this kind data will be keep from data nodeSet and remove from structure one.", transaction);
			
			MigrationBehaviour_RemoveDataAndKeepStructure = newTreeNode(
				/*parent		*/ MigrationBehaviour,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "RemoveDataAndKeepStructure");
			MigrationBehaviour_RemoveDataAndKeepStructure.SetValue(MigrationBehaviour_Description, "this kind data will be removed from data nodeSet and keep in structure one.", transaction);
			
			//DateTimeTreeKindAccuracies
			description = "The precision of keys for a DateTime tree kind. All other fields of dateTime are meaningless and zero-set.";
			// Six constant accuracies, Year through Second. Each has a description and a rank.
			DateTimeTreeKindAccuracy = newTreeKind(
				/*codeName			*/"DateTimeTreeKindAccuracy",
				/*parent			*/RootKind,
				/*nodeListName		*/"DateTimeTreeKindAccuracies",
				/*description		*/description);
			DateTimeTreeKindAccuracy.SetAreTypedConstantsGenerated(true,transaction);
			
			description = "The name of a accuracy (can be all fields of the DateTime structure).";
			DateTimeTreeKindAccuracy_Name = newStringKey(
				/*parent			*/DateTimeTreeKindAccuracy,
				/*codeName			*/"Name",
				/*description		*/description);

			description = "The description of the accuracy.";
			DateTimeTreeKindAccuracy_Description = newStringField(
				/*kind 				*/	DateTimeTreeKindAccuracy,
				/*codeName			*/	"Description",
				/*defaultValue		*/	"\"\"",
				/*description  		*/	description,
				/*maxLength  		*/	512,
				/*editorNode		*/	StringFieldEditorNodes.None);

			description = "The rank of the accuracy. To get them from least precise (year) to most precise (millisecond).";
			// A rank field, not a key. The Name key identifies each accuracy and Rank orders them.
			DateTimeTreeKindAccuracy_Rank = newRankField(
				/*kind 				*/ DateTimeTreeKindAccuracy,
				/*codeName			*/ "Rank",
				/*description  		*/ description);
				
			DateTimeTreeKindAccuracy_Year = newTreeNode(
				/*parent		*/ DateTimeTreeKindAccuracy,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "Year");
			DateTimeTreeKindAccuracy_Year.SetValue(DateTimeTreeKindAccuracy_Description, "Accuracy is the year. There will be one node for each year at most.", transaction);
			// Ranks run from 1 to 6, Year through Second, so sorting by rank goes from least to
			// most precise. Second is the default accuracy of BaseDateTimeTreeKind.
			DateTimeTreeKindAccuracy_Year.SetValue(DateTimeTreeKindAccuracy_Rank, 1, transaction);

			DateTimeTreeKindAccuracy_Month = newTreeNode(
				/*parent		*/ DateTimeTreeKindAccuracy,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "Month");
			DateTimeTreeKindAccuracy_Month.SetValue(DateTimeTreeKindAccuracy_Description, "Accuracy is the month. There will be one node for each month at most.", transaction);
			DateTimeTreeKindAccuracy_Month.SetValue(DateTimeTreeKindAccuracy_Rank, 2, transaction);

			DateTimeTreeKindAccuracy_Day = newTreeNode(
				/*parent		*/ DateTimeTreeKindAccuracy,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "Day");
			DateTimeTreeKindAccuracy_Day.SetValue(DateTimeTreeKindAccuracy_Description, "Accuracy is the day. There will be one node for each day at most.", transaction);
			DateTimeTreeKindAccuracy_Day.SetValue(DateTimeTreeKindAccuracy_Rank, 3, transaction);

			DateTimeTreeKindAccuracy_Hour = newTreeNode(
				/*parent		*/ DateTimeTreeKindAccuracy,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "Hour");
			DateTimeTreeKindAccuracy_Hour.SetValue(DateTimeTreeKindAccuracy_Description, "Accuracy is the hour. There will be one node for each hour at most.", transaction);
			DateTimeTreeKindAccuracy_Hour.SetValue(DateTimeTreeKindAccuracy_Rank, 4, transaction);

			DateTimeTreeKindAccuracy_Minute = newTreeNode(
				/*parent		*/ DateTimeTreeKindAccuracy,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "Minute");
			DateTimeTreeKindAccuracy_Minute.SetValue(DateTimeTreeKindAccuracy_Description, "Accuracy is the minute. There will be one node for each minute at most.", transaction);
			DateTimeTreeKindAccuracy_Minute.SetValue(DateTimeTreeKindAccuracy_Rank, 5, transaction);

			DateTimeTreeKindAccuracy_Second = newTreeNode(
				/*parent		*/ DateTimeTreeKindAccuracy,
				/*parentNode	*/ RootNode,
				/*keyValue		*/ "Second");
			DateTimeTreeKindAccuracy_Second.SetValue(DateTimeTreeKindAccuracy_Description, "Accuracy is the second. There will be one node for each second at most.", transaction);
			DateTimeTreeKindAccuracy_Second.SetValue(DateTimeTreeKindAccuracy_Rank, 6, transaction);
			#endregion Text

			#region Kind
			//Kind
			 description = "The definition of a given application concept in the Dseta framework (similar to a 'Class' in programming and similar to a 'Table' in a database system).";
			// Kind is a tree kind whose parent kind is Config, so each Config node owns its own
			// Kind definitions. Theme, InheritanceLayer and DsetaClassFilter use the same parent.
			Kind = newTreeKind(
				/*codeName		*/"Kind",
				/*parent		*/Config,
				/*nodeListName	*/"Kinds",
				/*description	*/description);
			Kind.SetAreTypedConstantsGenerated(true,transaction);

			description = "The code identifying this application concept among all the other ones. This code must only include alphanumeric characters, and so blank space. Indeed, this code is used as being the name of the Class representing the application concept while programming.";
			// The key helper gets no limits here. SetMinLength and SetMaxLength right after narrow
			// the code to 1 through kindCodeMaxLength characters.
			Kind_Code = newStringKey(
				/*parent			*/Kind,
				/*codeName			*/"Code",
				/*description		*/description);
			Kind_Code.SetMinLength(1, transaction);
			Kind_Code.SetMaxLength(kindCodeMaxLength, transaction);

			description = "If true, the key of the strings of the Kind's PK must include letters and figures only: no blank space or symbol. In such a case the systems of generated C# Classes will contain variables pointing to each Node of the Kind. This option must be only selected for Kinds having a few Nodes.";
			// Defaults to false. Its description says typed constants suit only kinds with few
			// nodes.
			Kind_AreTypedConstantsGenerated = newBoolField(
				/*kind 			*/Kind,
				/*codeName		*/"AreTypedConstantsGenerated",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"false",
				/*description  	*/description);

			description = "Delete all the Nodes of the Kind.";
			// The description is passed as the confirmation text shown before all nodes of the
			// kind are deleted.
			Kind_DeleteAllNodes=newTrigger(
				/*parent		*/Kind,
				/*codeName		*/"DeleteAllNodes",
				/*confirmation	*/description);

			description = "The name of this application concept as it appears in the label column of any PropertyView in the GUI: this name is the regular one since there is generally no space issue in the wide label column of a PropertyView.";
			// Up to 124 characters, with the text null as default.
			Kind_Name = newStringField(
				/*kind 			*/Kind,
				/*codeName		*/"Name",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/124,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The name of a Node of the concept not relative to parents.It is used for error messages and for all context-free situations";
			// This call passes five arguments, including the default text null, while the other
			// expression fields here pass four.
			Kind_NodeNameFormula = newExpressionField(
				/*kind 			*/Kind,
				/*codeName		*/"NodeNameFormula",
				/*defaultValue	*/ "null",
				/*constrainedByInheritance*/true,
				/*description  	*/description);

			description = "The name of this application concept as it appears in the header row of any GridView in the GUI: this version of the name is generally schrinked because the Columns of a GridView are generally too narrow compared to display the regular version of the Kind name.";
			// Capped at kindKeyMaxLength, the shorter header form used in grid columns.
			Kind_Header = newStringField(
				/*kind 			*/Kind,
				/*codeName		*/"Header",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The description of the application concept. It is used as a default tooltip for its instances in the GUI. (Default value: \"\")";
			// Up to 2048 characters, with the text null as default.
			Kind_Description = newStringField(
				/*kind 			*/Kind,
				/*codeName		*/"Description",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/2048,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The icon that is used by default to represent the Nodes of this Kind (it is also possible to set icons representing the different 'states' of Nodes thanks to the Conditional Icons).";
			// Version Node names the Kind side of this link. SetReverseVersion then names the Icon
			// side, WithNodeIcon.
			Kind_Icon = newState(
				/*kind 			*/Kind,
				/*parent		*/Icon,
				/*version		*/"Node",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			Kind_Icon.SetReverseVersion("WithNodeIcon", transaction);

			description = "This Expression generates a label specific to each Node of this Kind in real-time. Such a label appears in the GUI on the right-hand side of any icon representing a Node of this Kind, and in combo-boxes.";
			Kind_NodeLabelFormula = newExpressionField(
				/*kind 			*/Kind,
				/*codeName		*/"NodeLabelFormula",
				/*constrainedByInheritance*/true,
				/*description  	*/description);

			description = "The text style that is used by default for the label on the right-hand side of any icon representing this Kind. Such a default text style can be override by conditional text styles depending on the different 'states' of Nodes.";
			Kind_NodeLabelTextStyle =newState(
				/*kind 			*/Kind,
				/*parent		*/TextStyle,
				/*version		*/"NodeLabel",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			// WithLabelTextStyle is the reverse name, seen from the TextStyle side.
			Kind_NodeLabelTextStyle.SetReverseVersion("WithLabelTextStyle", transaction);

			description = "This Expression generates a tooltip specific to each Node of this Kind. Such a tooltip appears in the GUI when the mouse pointer flies over the icon representing a Node of this Kind.";
			Kind_NodeTooltip= newExpressionField(
				/*kind 			*/Kind,
				/*codeName		*/"NodeTooltip",
				/*constrainedByInheritance*/true,
				/*description  	*/description);

			description = "The plural of the code of this Kind (it must also be unique among all the Kinds).";
			// The plural code may hold 1080 characters, far above the 124 allowed for Name.
			Kind_GroupingNodeCode= newStringField(
				/*kind 			*/Kind,
				/*codeName		*/"GroupingNodeCode",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/1080,
				/*editorNode	*/StringFieldEditorNodes.None);
			// Unique in parent means two Kinds under the same Config node cannot share a plural
			// code.
			Kind_GroupingNodeCode.SetUniqueInParent(true,transaction);

			description = "The label that is used by default on the left-hand side of the GUI Node that groups the Nodes of this Kind in the GUI. Such a GUI Node is named a Grouping Node: it appears each time that a parent Node displays several types of child Nodes (means Nodes belonging to several child Kinds).";
			Kind_GroupingNodeLabel= newStringField(
				/*kind 			*/Kind,
				/*codeName		*/"GroupingNodeLabel",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The icon this is used by default to represent the GUI Node that groups the Nodes of this Kind. Such a GUI Node is named a Grouping Node: it appears each time that a parent Node displays several types of child Nodes (means Nodes belonging to several child Kinds).";
			// A second Icon state on Kind, told apart from the node icon by the version
			// GroupingNode. Its reverse name is WithGroupingNodeIcon.
			Kind_GroupingNodeIcon = newState(
				/*kind 			*/Kind,
				/*parent		*/Icon,
				/*version		*/"GroupingNode",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			Kind_GroupingNodeIcon.SetReverseVersion("WithGroupingNodeIcon", transaction);

			description = "The default text style used for the labels of the Grouping Nodes of this Kind.";
			Kind_GroupingNodeLabelTextStyle= newState(
				/*kind 			*/Kind,
				/*parent		*/TextStyle,
				/*version		*/"GroupingNodeLabel",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			Kind_GroupingNodeLabelTextStyle.SetReverseVersion("WithGroupingNodeLabelTextStyle",transaction);

			//Storage Mode
			description = "Storage mode";
			// Not constrained by inheritance. The default is the expression
			// root.StorageMode("Server"), which looks up the Server constant created above by its
			// key.
			Kind_StorageMode=newState(
				/*kind 			*/Kind,
				/*parent		*/StorageMode,
				/*version		*/"",
				/*constrainedByInheritance*/false,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"root.StorageMode(\"Server\")");

			//Reference data
			description = "Indicate data that change not very often. Used to speed-up login process by sending changes on reference data instead of reference data themselves.";
			// The same flag that RootKind received through SetIsReferenceData at the start of the
			// body, defined here as a field of Kind.
			Kind_IsReferenceData = newBoolField(
				 /*kind 			*/Kind,
				 /*codeName		*/"IsReferenceData",
				 /*defaultValue	*/false,
				 /*valueWhenTrue	*/"false",
				 /*description  	*/description);

			//InheritanceTreeLayer1
			description = "the 1st-dimension and 1st-level Inheritance Tree Layer of 'Kind' Kind (MonoParent, Link, Heap)";
			// First dimension of Kind inheritance, parented on iRoot. Its labels MonoParent, Link
			// and Heap sit under iRootNode.
			iKind_1_1= newInheritanceLayer(
				/*codeName*/"iKind_1_1",
				/*parent*/iRoot,
				/*description	*/description);

			iKind_1_1_MonoParent= newTreeNode(
				/*parent*/iKind_1_1,
				/*parentNode*/iRootNode,
				/*keyValue:iRootKind.Version*/"MonoParent");
			iKind_1_1_Link= newTreeNode(
				/*parent*/iKind_1_1,
				/*parentNode*/iRootNode,
				/*keyValue:iRootKind.Version*/"Link");
			iKind_1_1_Heap= newTreeNode(
				/*parent*/iKind_1_1,
				/*parentNode*/iRootNode,
				/*keyValue:iRootKind.Version*/"Heap");

			//InheritanceTreeLayer2 on MonoParent
			description = "the 1st-dimension and 2nd-level Inheritance Tree Layer of 'Kind' Kind (Tree, Only)";
			// The second level refines only MonoParent, into Tree and Only. Link and Heap get no
			// further labels.
			iKind_1_2= newInheritanceLayer(
				/*codeName*/"iKind_1_2",
				/*parent*/iKind_1_1,
				/*description	*/description);

			iKind_1_2_Tree= newTreeNode(
				/*parent*/iKind_1_2,
				/*parentNode*/iKind_1_1_MonoParent,
				/*keyValue:iRootKind.Version*/"Tree");
			iKind_1_2_Only= newTreeNode(
				/*parent*/iKind_1_2,
				/*parentNode*/iKind_1_1_MonoParent,
				/*keyValue:iRootKind.Version*/"Only");

			//InheritanceTreeLayer3 on Tree (AutoIncrementTree, StringTree, IntTree, RankTree, DateTimeTree) 
			//and Only (OptionalOnly, MandatoryOnly)
			description = "the 1st-dimension and 3rd-level Inheritance Tree Layer of 'Kind' Kind (String, Int, Rank, Mandatory, Optional)";
			// The third level holds six tree variants under Tree (String, Int, Rank,
			// AutoIncrement, Decimal and DateTime) and two variants under Only (Mandatory and
			// Optional). These keys carry a suffix, as in StringTree, unlike the Property labels.
			iKind_1_3= newInheritanceLayer(
				/*codeName*/"iKind_1_3",
				/*parent*/iKind_1_2,
				/*description	*/description);

			iKind_1_3_String= newTreeNode(
				/*parent*/iKind_1_3,
				/*parentNode*/iKind_1_2_Tree,
				/*keyValue:iRootKind.Version*/"StringTree");
			iKind_1_3_Int= newTreeNode(
				/*parent*/iKind_1_3,
				/*parentNode*/iKind_1_2_Tree,
				/*keyValue:iRootKind.Version*/"IntTree");
			iKind_1_3_Rank= newTreeNode(
				/*parent*/iKind_1_3,
				/*parentNode*/iKind_1_2_Tree,
				/*keyValue:iRootKind.Version*/"RankTree");
			iKind_1_3_AutoIncrement= newTreeNode(
				/*parent*/iKind_1_3,
				/*parentNode*/iKind_1_2_Tree,
				/*keyValue:iRootKind.Version*/"AutoIncrementTree");
			iKind_1_3_Decimal= newTreeNode(
				/*parent*/iKind_1_3,
				/*parentNode*/iKind_1_2_Tree,
				/*keyValue:iRootKind.Version*/"DecimalTree");
			iKind_1_3_DateTime= newTreeNode(
				/*parent*/iKind_1_3,
				/*parentNode*/iKind_1_2_Tree,
				/*keyValue:iRootKind.Version*/"DateTimeTree");
			iKind_1_3_Mandatory= newTreeNode(
				/*parent*/iKind_1_3,
				/*parentNode*/iKind_1_2_Only,
				/*keyValue:iRootKind.Version*/"MandatoryOnly");
			iKind_1_3_Optional= newTreeNode(
				/*parent*/iKind_1_3,
				/*parentNode*/iKind_1_2_Only,
				/*keyValue:iRootKind.Version*/"OptionalOnly");

			//InheritanceTreeLayer1 
			description = "the 2nd-dimension and 1st-level Inheritance Tree Layer of 'Kind' Kind (Base, Mode)";
			// A second, independent dimension, also parented on iRoot, with the labels Base and
			// Mode. The crossed kinds below combine one kind from each dimension.
			iKind_2_1= newInheritanceLayer(
				/*codeName*/"iKind_2_1",
				/*parent*/iRoot,
				/*description	*/description);
			iKind_2_1_Base= newTreeNode(
				/*parent*/iKind_2_1,
				/*parentNode*/iRootNode,
				/*keyValue:iRootKind.Version*/"Base");
			iKind_2_1_Mode= newTreeNode(
				/*parent*/iKind_2_1,
				/*parentNode*/iRootNode,
				/*keyValue:iRootKind.Version*/"Mode");
			#endregion Kind

			#region MonoParentKind

			//iMPK_Tree1
			MonoParentKind = newModeTreeKind(
				/*parent*/Kind,
				/*codeName*/"MonoParentKind",
				/*nodeListName*/"MonoParentKinds",
				/*description*/"abstract mono-inheritance mode of Kind (MonoParent).",
				/*iRootNode*/iKind_1_1_MonoParent);
				
			//iMPK_Link1
			LinkKind = newModeTreeKind(
				/*parent*/Kind,
				/*codeName*/"LinkKind",
				/*nodeListName*/"LinkKinds",
				/*description*/"abstract mono-inheritance mode of Kind (Link).",
				/*iRootNode*/iKind_1_1_Link);

			//iMPK_Heap1
			HeapKind = newModeTreeKind(
				/*parent*/Kind,
				/*codeName*/"HeapKind",
				/*nodeListName*/"HeapKinds",
				/*description*/"abstract mono-inheritance mode of Kind (Heap).",
				/*iRootNode*/iKind_1_1_Heap);

			//iMPK_Tree2
			TreeKind = newModeTreeKind(
				/*parent*/MonoParentKind,
				/*codeName*/"TreeKind",
				/*nodeListName*/"TreeKinds",
				/*description*/"abstract mono-inheritance mode of Kind (Tree).",
				/*iRootNode*/iKind_1_2_Tree);

			//iMPK_Only2
			OnlyKind = newModeTreeKind(
				/*parent*/MonoParentKind,
				/*codeName*/"OnlyKind",
				/*nodeListName*/"OnlyKinds",
				/*description*/"abstract mono-inheritance mode of Kind (Only).",
				/*iRootNode*/iKind_1_2_Only);

			//iMPK_Tree3_1
			StringTreeKind = newModeTreeKind(
				/*parent*/TreeKind,
				/*codeName*/"StringTreeKind",
				/*nodeListName*/"StringTreeKinds",
				/*description*/"abstract mono-inheritance mode of TreeKind	(StringTree).",
				/*iRootNode*/iKind_1_3_String);

			//iMPK_Tree3_2
			IntTreeKind = newModeTreeKind(
				/*parent*/TreeKind,
				/*codeName*/"IntTreeKind",
				/*nodeListName*/"IntTreeKinds",
				/*description*/"abstract mono-inheritance mode of TreeKind (IntTree).",
				/*iRootNode*/iKind_1_3_Int);

			//iMPK_Tree3_3
			RankTreeKind = newModeTreeKind(
				/*parent*/TreeKind,
				/*codeName*/"RankTreeKind",
				/*nodeListName*/"RankTreeKinds",
				/*description*/"abstract mono-inheritance mode of TreeKind (RankTree).",
				/*iRootNode*/iKind_1_3_Rank);
				
			//iMPK_Tree3_4
			AutoIncrementTreeKind = newModeTreeKind(
				/*parent*/TreeKind,
				/*codeName*/"AutoIncrementTreeKind",
				/*nodeListName*/"AutoIncrementTreeKinds",
				/*description*/"abstract mono-inheritance mode of TreeKind (AutoIncrementTree).",
				/*iRootNode*/iKind_1_3_AutoIncrement);

			//iMPK_Tree3_5
			DecimalTreeKind = newModeTreeKind(
				/*parent*/TreeKind,
				/*codeName*/"DecimalTreeKind",
				/*nodeListName*/"DecimalTreeKinds",
				/*description*/"abstract mono-inheritance mode of TreeKind (DecimalTree).",
				/*iRootNode*/iKind_1_3_Decimal);

			//iMPK_Tree3_6
			DateTimeTreeKind = newModeTreeKind(
				/*parent*/TreeKind,
				/*codeName*/"DateTimeTreeKind",
				/*nodeListName*/"DateTimeTreeKinds",
				/*description*/"abstract mono-inheritance mode of TreeKind (DateTimeTree).",
				/*iRootNode*/iKind_1_3_DateTime);
				
			//iMPK_Only3_1
			MandatoryOnlyKind = newModeTreeKind(
				/*parent*/OnlyKind,
				/*codeName*/"MandatoryOnlyKind",
				/*nodeListName*/"MandatoryOnlyKinds",
				/*description*/"abstract mono-inheritance mode of OnlyKind	(MandatoryOnly).",
				/*iRootNode*/iKind_1_3_Mandatory);
				
			//iMPK_Only3_2
			OptionalOnlyKind = newModeTreeKind(
				/*parent*/OnlyKind,
				/*codeName*/"OptionalOnlyKind",
				/*nodeListName*/"OptionalOnlyKinds",
				/*description*/"abstract mono-inheritance mode of OnlyKind	(OptionalOnly).",
				/*iRootNode*/iKind_1_3_Optional);
			#endregion

			#region BaseKind

			//iBK_MPK
			BaseKind = newModeTreeKind(
				/*parent*/Kind,
				/*codeName*/"BaseKind",
				/*nodeListName*/"BaseKinds",
				/*description*/"abstract mono-inheritance mode of Kind (Base).",
				/*iRootNode*/iKind_2_1_Base);

			//iMK
			ModeKind = newModeTreeKind(
				/*parent*/Kind,
				/*codeName*/"ModeKind",
				/*nodeListName*/"ModeKinds",
				/*description*/"abstract mono-inheritance mode of Kind (Mode).",
				/*iRootNode*/iKind_2_1_Mode);

			//iMPK_M_MPK
			 description = "The definition of a base application concept that has a unique parent application concept used for the unique identification of its instances. The Base Mono-Parent Kinds are the Base Tree Kinds and the Base Only Kinds.";
			// The first crossed kind. Its parent BaseKind comes from the second dimension and its
			// core MonoParentKind from the first. This five-argument overload takes a core kind
			// where the others take a base label node.
			BaseMonoParentKind = newModeTreeKind(
				/*parent*/BaseKind,
				/*coreKind*/MonoParentKind,
				/*codeName*/"BaseMonoParentKind",
				/*nodeListName*/"BaseMonoParentKinds",
				/*description*/description);

			//iBK_L
			 description = "The definition of a base application concept that has several key-parent application concepts that are jointly used for the unique identification of its instances: Each Link Node is defined by a unique combination of Key Parent Nodes belonging to its Key Parent Kinds (a Link Node materializes a relationship between its Key Parent Nodes). Remark: The Nodes of a Base Link Kind can be instantiated even if Link Mode Kinds have been attached to it: this is the opposite behaviour of the one of Mono-Parent Kinds.";
			// BaseLinkKind crosses BaseKind with LinkKind. KeyKind, the Link triggers and
			// ModeLinkKind_BaseLinkKind later refer to it.
			BaseLinkKind = newModeTreeKind(
				/*parent*/BaseKind,
				/*coreKind*/LinkKind,
				/*codeName*/"BaseLinkKind",
				/*nodeListName*/"BaseLinkKinds",
				/*description*/description);

			//iBK_H
			 description = "The definition of a base application concept that has several parent application concepts, each of them contributing as many instances in the Heap Kind as they have instances inside themselves. A Heap Kind is so gathering a 'uniform clone' of all the Nodes that are inserted in its miscellaneous contributors. Remark: A Heap Kind can NOT be inherited because its essence is 'to make uniform' miscellaneous application concepts, which is exactly the opposite of the inheritance process.";
			// BaseHeapKind crosses BaseKind with HeapKind. ContributionLink uses it as a key.
			BaseHeapKind = newModeTreeKind(
				/*parent*/BaseKind,
				/*coreKind*/HeapKind,
				/*codeName*/"BaseHeapKind",
				/*nodeListName*/"BaseHeapKinds",
				/*description*/description);

			//iBK_T
			 description = "The definition of a base child application concept that has a 1-to-N relationship with its unique parent application concept. The latter participates to the unique identification of its instances. An instance of it (a Base Tree Node) is so identified by its unique parent Node, plus a Key (string, integer or rank) that is used to distinguish it among its sibling Nodes";
			// The crossings nest. BaseTreeKind takes BaseMonoParentKind as parent and TreeKind as
			// core, one step lower than the pair above in both dimensions.
			BaseTreeKind = newModeTreeKind(
				/*parent*/BaseMonoParentKind,
				/*coreKind*/TreeKind,
				/*codeName*/"BaseTreeKind",
				/*nodeListName*/"BaseTreeKinds",
				/*description*/description);

			//iBK_MPK_Only
			 description = "The definition of a base child application concept that has a 1-to-(1-or-0) relationship with its unique parent application concept. The latter participates to the unique identification of its instances.An instance of it (a Base Only Node) is only identified by its unique parent Node.";
			BaseOnlyKind = newModeTreeKind(
				/*parent*/BaseMonoParentKind,
				/*coreKind*/OnlyKind,
				/*codeName*/"BaseOnlyKind",
				/*nodeListName*/"BaseOnlyKinds",
				/*description*/description);

			//BaseKind.Tree.String
			description = "The definition of a base child application concept that has a 1-to-N relationship with its unique parent application concept. The latter participates to the unique identification of its instances, knowing that the sibling instances of the same parent instance can be identified (or distinguised) thanks to a string-type Key.";
			// Tracing one chain by parent: BaseStringTreeKind, then BaseTreeKind,
			// BaseMonoParentKind, BaseKind and Kind. The cores at the matching steps are
			// StringTreeKind, TreeKind and MonoParentKind.
			BaseStringTreeKind = newModeTreeKind(
				/*parent*/BaseTreeKind,
				/*coreKind*/StringTreeKind,
				/*codeName*/"BaseStringTreeKind",
				/*nodeListName*/"BaseStringTreeKinds",
				/*description*/description);

			//BaseKind.Tree.Int
			description = "The definition of a base child application concept that has a 1-to-N relationship with its unique parent application concept. The latter participates to the unique identification of its instances, knowing that the sibling instances of the same parent instance can be identified (or distinguised) thanks to a integer-type Key.";
			BaseIntTreeKind = newModeTreeKind(
				/*parent*/BaseTreeKind,
				/*coreKind*/IntTreeKind,
				/*codeName*/"BaseIntTreeKind",
				/*nodeListName*/"BaseIntTreeKinds",
				/*description*/description);

			//BaseKind.Tree.Rank
			description = "The definition of a base child application concept that has a 1-to-N relationship with its unique parent application concept. The latter participates to the unique identification of its instances, knowing that the sibling instances of the same parent instance can be identified (or distinguised) thanks to a rank-type Key.";
			BaseRankTreeKind = newModeTreeKind(
				/*parent*/BaseTreeKind,
				/*coreKind*/RankTreeKind,
				/*codeName*/"BaseRankTreeKind",
				/*nodeListName*/"BaseRankTreeKinds",
				/*description*/description);

			//BaseKind.Tree.AutoIncrement
description = "The definition of a base child application concept that has a 1-to-N relationship with its unique parent application concept. The latter participates to the unique identification of its instances, knowing that the sibling instances of the same parent instance can be identified (or distinguised) thanks to an auto incremented Key (i.e. this key is not application useful).";
			BaseAutoIncrementTreeKind = newModeTreeKind(
				/*parent*/BaseTreeKind,
				/*coreKind*/AutoIncrementTreeKind,
				/*codeName*/"BaseAutoIncrementTreeKind",
				/*nodeListName*/ "BaseAutoIncrementTreeKinds",
				/*description*/description);

			//BaseKind.Tree.Decimal
description = "The definition of a base child application concept that has a 1-to-N relationship with its unique parent application concept. The latter participates to the unique identification of its instances, knowing that the sibling instances of the same parent instance can be identified (or distinguised) thanks to a decimal-type Key.";
			BaseDecimalTreeKind = newModeTreeKind(
				/*parent*/BaseTreeKind,
				/*coreKind*/DecimalTreeKind,
				/*codeName*/"BaseDecimalTreeKind",
				/*nodeListName*/ "BaseDecimalTreeKinds",
				/*description*/description);

			//BaseKind.Tree.DateTime
description = "The definition of a base child application concept that has a 1-to-N relationship with its unique parent application concept. The latter participates to the unique identification of its instances, knowing that the sibling instances of the same parent instance can be identified (or distinguised) thanks to a dateTime-type Key.";
			BaseDateTimeTreeKind = newModeTreeKind(
				/*parent*/BaseTreeKind,
				/*coreKind*/DateTimeTreeKind,
				/*codeName*/"BaseDateTimeTreeKind",
				/*nodeListName*/"BaseDateTimeTreeKinds",
				/*description*/description);

			//BaseKind.Only.Mandatory
description = "The definition of a base child application concept that has a 1-to-1 relationship with its unique parent application concept. The latter participates to the unique identification of its instances, knowing that a child instance (a Mandatory Only Node) is always added to each parent instance on the inserting of the latter one (nevertheless this child instance is not necessarily seen by all the users : Mandatory Link Kinds are so useful to 'detach' private information from an application concept that must stay public). Remark: A Base Mandatory Only Kind can only inherit with the same Inheritance Tree as the one of its parent Kind (or a sub-tree of it): indeed the Only Node creator would not have the opportunity to choose a Mode.";
			// Both Only variants take BaseOnlyKind as parent, with MandatoryOnlyKind and
			// OptionalOnlyKind as their cores.
			BaseMandatoryOnlyKind = newModeTreeKind(
				/*parent*/BaseOnlyKind,
				/*coreKind*/MandatoryOnlyKind,
				/*codeName*/ "BaseMandatoryOnlyKind",
				/*nodeListName*/ "BaseMandatoryOnlyKinds",
				/*description*/description);

			//BaseKind.Only.Optional
description = "The definition of a base child application concept that has a 1-to-(1-or-0) relationship with its unique parent application concept. The latter participates to the unique identification of its instances, knowing that a child instance (an Optional Link Node) is NOT added to the parent instance on the inserting of the latter one (nevertheless this adding may be performed latter later on).";
			BaseOptionalOnlyKind = newModeTreeKind(
				/*parent*/BaseOnlyKind,
				/*coreKind*/OptionalOnlyKind,
				/*codeName*/ "BaseOptionalOnlyKind",
				/*nodeListName*/ "BaseOptionalOnlyKinds",
				/*description*/description);
			#endregion

			#region ModeKind

			//MK_MPK
			 description = "A mode child application concept that inherits from an Base Mono-Parent Kind. The Mode Mono-Parent Kinds are generated automatically by the tree inheritance applying. They can not be removed, just set as being not implemented. Remark: as soon as a Mode Mono-Parent Kind is defined for a Base Mono-Parent Kind, the latter become abstract (its Nodes can NOT be instantiated anymore). If the Mode Link Kind is resulting from a label that is at the bottom of the bottom of the inheritance tree, then it can be instantiated, which is not the case of the intermediary Mode Kind that are named Core Kinds (by extension, the Base is also considered as a Core).";
			// The Mode side mirrors the Base side down to ModeTreeKind and the two Only variants.
			// No per-key-type Mode tree kinds are defined in this constructor.
			ModeMonoParentKind = newModeTreeKind(
				/*parent*/ModeKind,
				/*coreKind*/MonoParentKind,
				/*codeName*/"ModeMonoParentKind",
				/*nodeListName*/"ModeMonoParentKinds",
				/*description*/description);

			//MK_L
			description = "A mode child application concept that inherits from a Base Link Kind. Remark: An inheritance tree can NOT be applied on a Base Link Kind, nevertheless Mode Link Kinds can be manually generated if the key-parent Kinds of the Base Link Kinds inherit themselves. A given Mode Link Kind expresses the possibility of combining specific Mode Key Parent Kinds while creating an instance of the Base Link Node. Mode Mono-Parent Kinds and Mode Link Kinds are both named 'Modes' but their essenses and generations are quite different: a Mode Link Kind can never be instantiated, while the Mode Mono-Parent Kinds at the bottom of the inheritance tree can.";
			// ModeLinkKind crosses ModeKind with LinkKind. KeyKindConstraint and the Link_Link
			// mode link refer to it.
			ModeLinkKind = newModeTreeKind(
				/*parent*/ModeKind,
				/*coreKind*/LinkKind,
				/*codeName*/"ModeLinkKind",
				/*nodeListName*/"ModeLinkKinds",
				/*description*/description);

			//MK_MPK_...
			 description = "A mode child application concept that inherits from a Base Tree Kind.";
			ModeTreeKind = newModeTreeKind(
				/*parent*/ModeMonoParentKind,
				/*coreKind*/TreeKind,
				/*codeName*/"ModeTreeKind",
				/*nodeListName*/"ModeTreeKinds",
				/*description*/description);

			//MK_MPK_Only
			 description = "A mode child application concept that inherits from a Base Only Kind.";
			ModeOnlyKind = newModeTreeKind(
				/*parent*/ModeMonoParentKind,
				/*coreKind*/OnlyKind,
				/*codeName*/"ModeOnlyKind",
				/*nodeListName*/"ModeOnlyKinds",
				/*description*/description);

			//MK_MPK_Only_Mandatory
			 description = "A mode child application concept that inherits from a Base Mandatory Only Kind.";
			// Mode Only variants take ModeOnlyKind as parent, matching the Base side one level up.
			ModeMandatoryOnlyKind = newModeTreeKind(
				/*parent*/ModeOnlyKind,
				/*coreKind*/MandatoryOnlyKind,
				/*codeName*/"ModeMandatoryOnlyKind",
				/*nodeListName*/"ModeMandatoryOnlyKinds",
				/*description*/description);

			//MK_MPK_Only_Optional
			 description = "A mode child application concept that inherits from a Base Optional Only Kind.";
			ModeOptionalOnlyKind = newModeTreeKind(
				/*parent*/ModeOnlyKind,
				/*coreKind*/OptionalOnlyKind,
				/*codeName*/"ModeOptionalOnlyKind",
				/*nodeListName*/"ModeOptionalOnlyKinds",
				/*description*/description);
			#endregion

			#region Base/Mode
			//Base&Mode.OptionalOnly
			 description = "The text displayed in the tooltip that appears when the mouse pointer flies over the inserting feature (Insert button) of the Optional Only Node in the parent Node in order to explain the consequences of the Only Node inserting for the user.";
			// Both tooltip texts live on OptionalOnlyKind. They are capped at kindKeyMaxLength and
			// default to the text null.
			OptionalOnlyKind_NodeInsertingDescription = newStringField(
				/*kind 			*/ OptionalOnlyKind,
				/*codeName		*/ "NodeInsertingDescription",
				/*defaultValue	*/ "null",
				/*description  	*/ description,
				/*maxLength  	*/ kindKeyMaxLength,
				/*editorNode	*/ StringFieldEditorNodes.None);

			description = "The text displayed in the tooltip that appears when the mouse pointer flies over the deleting feature (Delete button) of the Optional Only Node in the parent Node in order to explain the consequences of the Only Node deleting to the user.";
			OptionalOnlyKind_NodeDeletingDescription = newStringField(
				/*kind 			*/ OptionalOnlyKind,
				/*codeName		*/ "NodeDeletingDescription",
				/*defaultValue	*/ "null",
				/*description  	*/ description,
				/*maxLength  	*/ kindKeyMaxLength,
				/*editorNode	*/ StringFieldEditorNodes.None);
			#endregion

			#region LinkKind
			//Link
			description = "When an attempt of inserting a Base Link Node occurs, an algorithm must determine if the Key Parent Nodes proposed for its unique identification represent an authorized combination. Among all the Mode Link Kinds that have been defined, only a subset of those ones can be generally analysed as inheritance-wise compatible with the proposed Key Parent Node combination. The algorithm has to scan this subset of Mode Link Kinds in order to try to find the first one for which this Boolean field is set to true. In this case, the proposed combination is valid, elsewhere (all the Mode Link Kinds of the subset are scanned unsuccessfully), the proposed combination of key-parent Nodes is not authorized.";
			// Defaults to false, with valueWhenTrue true. The description covers the scan over
			// Mode Link Kinds that looks for the first kind with this flag set.
			LinkKind_BreaksOnSuccessfulCombinationChecking = newBoolField(
				/*kind 			*/ LinkKind,
				/*codeName		*/ "BreaksOnSuccessfulCombinationChecking",
				/*defaultValue	*/ false,
				/*valueWhenTrue	*/ "true",
				/*description  	*/ description);

			description = "Calculate default values for Name, Header, Grouping Node Code and Grouping Node Label from the parsing of the current Code. To be taken into account, the code must be composed by the header of its parents, seperated by underscore characters (eg: 'TU_BF' for a LinkKind between TraderUser and BrokerageFirm).";
			// The four LinkKind triggers each take their description as the third argument.
			LinkKind_SmartDefaultNaming=newTrigger(LinkKind,"SmartDefaultNaming",description);

			description = "Generated GetterExpressions which will show all the ancestors of the LinkKind. For example, the LinkKind User_Mounth will generated 3 GetterExpressions: 'User', 'Year', 'Mounth'.";
			LinkKind_CreateParentGetters=newTrigger(LinkKind,"CreateParentGetters",description);
			
			description = "Create all the Mode Link Kinds that can directly inherit from the current Link Kind when all the inheritance tree crossing capabilities are explored. Step by step all the theoretically-possible Modes can be created thanks to this method, nevertheless a lot of useless Mode Link Kinds may be generated by this way of doing. In this case, the direct creating of the useful Modes should be considered.";
			LinkKind_InsertFirstModes=newTrigger(LinkKind,"InsertFirstModes",description);

			description = "Remove all the existing Mode Link Kinds that are inherited from the current Link Kind.";
			LinkKind_DeleteModes=newTrigger(LinkKind,"DeleteModes",description);
			#endregion LinkKind

			#region (Having LazyLoadingMode)
			//Having Lazy Loading Mode
			description = "Lazy loading mode";
			// LazyLoading and MigrationBehaviour are states of BaseKind, not Kind. Their default
			// expressions name constants by key: AlwaysPresent and KeepDataAndKeepStructure.
			BaseKind_LazyLoading=newState(
				/*kind 			*/BaseKind,
				/*parent		*/LazyLoading,
				/*version		*/"",
				/*constrainedByInheritance*/false,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"root.LazyLoading(\"AlwaysPresent\")");

			description = "Migration behaviour";
			BaseKind_MigrationBehaviour = newState(
				/*kind 			*/BaseKind,
				/*parent		*/MigrationBehaviour,
				/*version		*/"",
				/*constrainedByInheritance*/false,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"root.MigrationBehaviour(\"KeepDataAndKeepStructure\")");

			#endregion

			#region BaseLinkKind
			//we don't insert the crossWithLimited to avoid inserting too many useless modes
			description = "Create all the Mode Link Kinds that are the result of the crossing of Mode Key Parent Kinds that are at the bottom of their inheritance trees (the latter ones can be instantiated). These Mode Link Kinds will define as directly inheriting from the Base Link Kind (so no intermediate Core Link Kind). The generated Mode Link Kinds provide a way of precisely authorizing the combinations of Mode Key Parent Kinds, even if this methodology may not be optimal under some circumstances.";
			// Both triggers sit on BaseLinkKind rather than LinkKind. InsertFirstModes, by
			// contrast, is on LinkKind.
			BaseLinkKind_InsertFinalModes=newTrigger(BaseLinkKind, "InsertFinalModes",description);

			description = "Under some circumstances, the Key Parent Kinds of a Base Link Kinds are all inheriting from the same inheritance tree. Then this button inserts all the Mode Link Links that result from the crossing of Mode key-parent Kinds that can be instantiated and that are associated with the same label of inheritance tree (these so-generated Modes are named diagonal Modes).";
			BaseLinkKind_InsertDiagonalFinalModes = newTrigger(BaseLinkKind, "InsertDiagonalFinalModes", description);

			description = "Determines the behavior to follow when there is a Modal parent. If set to true, the child tree/only node will be frozen (no insertion, no deletion, no update). If set to false, Modal parents will have no effect on the child node.";
			// Defaults to false, so mono-parent children ignore Modal parents unless the flag is
			// set. KeyKind_CanBeFrozen is the counterpart for link nodes.
			BaseMonoParentKind_CanBeFrozen = newBoolField(
				/*kind 			*/ BaseMonoParentKind,
				/*codeName		*/ "CanBeFrozen",
				/*defaultValue	*/ false,
				/*valueWhenTrue	*/ "true",
				/*description  	*/ description);

			//BaseTreeKind
			description = "The Code of the Key of this Base Tree Kind. If provided as being undefined during the Tree Kind inserting, the names of the Keys will be: 1) 'Name' for a unconstrained String Key, 2) 'Code' for an alphanumeric String Key, 3) 'Rank' for a regular Rank Key, 4) 'CreationOrder' for a read-only Rank Key, 5) 'Level' for an Int Key.";
			// The default is the quoted literal Key. AllowNull false and a minimum length of 1
			// follow, so the key code can be neither null nor empty.
			BaseTreeKind_KeyCode = newStringField(
				/*kind 			*/ BaseTreeKind,
				/*codeName		*/ "KeyCode",
				/*defaultValue	*/ "\"Key\"",
				/*description  	*/ description,
				/*maxLength  	*/ kindKeyMaxLength,
				/*editorNode	*/ StringFieldEditorNodes.None);
			BaseTreeKind_KeyCode.SetAllowNull(false, transaction);
			BaseTreeKind_KeyCode.SetMinLength(1, transaction);

			description = "The Name of the row showing the Key in a PropertyView (if provided as being undefined during the Kind construction, the Code of the Key will be used by default).";
			// KeyName and KeyHeader start as the text null. By their descriptions, the key code
			// then serves as the displayed name.
			BaseTreeKind_KeyName = newStringField(
				/*kind 			*/ BaseTreeKind,
				/*codeName		*/ "KeyName",
				/*defaultValue	*/ "null",
				/*description  	*/ description,
				/*maxLength  	*/ kindKeyMaxLength,
				/*editorNode	*/ StringFieldEditorNodes.None);

			description = "The header of the Column showing the Key in a GridView (if provided as being undefined during the Kind construction, the Code of the Key will be used by default).";
			BaseTreeKind_KeyHeader = newStringField(
				/*kind 			*/ BaseTreeKind,
				/*codeName		*/ "KeyHeader",
				/*defaultValue	*/ "null",
				/*description  	*/ description,
				/*maxLength  	*/ InheritanceLayerKeyMaxLength,
				/*editorNode	*/ StringFieldEditorNodes.None);

			description = "The description of the Key of this Base Tree Kind as it will appear in a tooltip as soon as the mouse pointer flies over the header of the Key (no tooltip displayed if not provided).";
			BaseTreeKind_KeyDescription = newStringField(
				/*kind 			*/ BaseTreeKind,
				/*codeName		*/ "KeyDescription",
				/*defaultValue	*/ "null",
				/*description  	*/ description,
				/*maxLength  	*/ 1024,
				/*editorNode	*/ StringFieldEditorNodes.None);

			description = "The style of the text box used to display the value of the Key (default style is applied if not provided).";
			// Version NodeKey names this TextStyle state on BaseTreeKind. Its reverse name is
			// TextStyledKey, and the alignment state below uses TextAlignedKey.
			BaseTreeKind_TextStyle = newState(
				/*kind 			*/BaseTreeKind,
				/*parent		*/TextStyle,
				/*version		*/"NodeKey",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			BaseTreeKind_TextStyle.SetReverseVersion("TextStyledKey", transaction);

			description = "The alignment of the text inside the text box used to display the value of the Key (default alignment is applied if not provided).";
			BaseTreeKind_TextAlignment = newState(
				/*kind 			*/BaseTreeKind,
				/*parent		*/TextAlignment,
				/*version		*/"NodeKey",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			BaseTreeKind_TextAlignment.SetReverseVersion("TextAlignedKey", transaction);

			description = "The minimum number of characters that must be provided to form a valid Key value.";
			// Int defaults are passed as text: 1 here and 64 for the maximum. The minimum length
			// may itself go down to 0, and the maximum down to 1.
			BaseStringTreeKind_KeyMinLength = newIntField(
				/*kind 			*/BaseStringTreeKind,
				/*codeName		*/"KeyMinLength",
				/*defaultValue	*/"1",
				/*readOnly		*/false,
				/*description  	*/description);
			BaseStringTreeKind_KeyMinLength.SetMinValue(0, transaction);

			description = "The maximum number of characters that must be provided to form a valid Key value.";
			BaseStringTreeKind_KeyMaxLength = newIntField(
				/*kind 			*/ BaseStringTreeKind,
				/*codeName		*/ "KeyMaxLength",
				/*defaultValue	*/ "64",
				/*readOnly		*/ false,
				/*description  	*/ description);
			BaseStringTreeKind_KeyMaxLength.SetMinValue(1, transaction);

			// The mask description is built line by line with Environment.NewLine, so its line
			// breaks follow the platform that runs this code. The same text is rebuilt later for
			// StringField_Mask.
			description = "The mask used to edit the value of the Key. Possible values are :" + Environment.NewLine;
			description += "\t0\t: Digit, required" + Environment.NewLine;
			description += "\t9\t: Digit or space, optional" + Environment.NewLine;
			description += "\t#\t: Digit or space, optional (Plus (+) and minus (-) signs are allowed)" + Environment.NewLine;
			description += "\tL\t: Letter, required (ASCII letters a-z and A-Z)" + Environment.NewLine;
			description += "\t?\t: Letter, optional (ASCII letters a-z and A-Z)" + Environment.NewLine;
			description += "\t&\t: Character, required" + Environment.NewLine;
			description += "\tC\t: Character, optional. Any non-control character" + Environment.NewLine;
			description += "\tA\t: Alphanumeric, optional" + Environment.NewLine;
			description += "\ta\t: Alphanumeric, optional" + Environment.NewLine;
			description += "\t.\t: Decimal placeholder" + Environment.NewLine;
			description += "\t,\t:  Thousands placeholder" + Environment.NewLine;
			description += "\t:\t: Time separator" + Environment.NewLine;
			description += "\t/\t: Date separator" + Environment.NewLine;
			description += "\t$\t: Currency symbol" + Environment.NewLine;
			description += "\t< : Shift down. Lowercase following characters" + Environment.NewLine;
			description += "\t> :\tShift up. Uppercase following characters" + Environment.NewLine;
			description += "\t| : Disable a previous shift up/down" + Environment.NewLine;
			description += "\t\\ : Escapes a mask character, turning it into a literal" + Environment.NewLine;
			// The key mask is capped at 64 characters, against 256 for StringField_Mask.
			BaseStringTreeKind_Mask = newStringField(
				/*kind 			*/ BaseStringTreeKind,
				/*codeName		*/ "Mask",
				/*defaultValue	*/ "null",
				/*description  	*/ description,
				/*maxLength  	*/ 64,
				/*editorNode	*/ StringFieldEditorNodes.None);

			description = "The minimum integer value that can be accepted as being a valid Key value.";
			// The key range defaults to 0 through 2147483647, the largest Int32 value, 2^31 − 1.
			BaseIntTreeKind_KeyMinValue = newIntField(
				/*kind 			*/ BaseIntTreeKind,
				/*codeName		*/ "KeyMinValue",
				/*defaultValue	*/ "0",
				/*readOnly		*/ false,
				/*description  	*/ description);

			description = "The maximum integer value that can be accepted as being a valid Key value.";
			BaseIntTreeKind_KeyMaxValue = newIntField(
				/*kind 			*/ BaseIntTreeKind,
				/*codeName		*/ "KeyMaxValue",
				/*defaultValue	*/ "2147483647",
				/*readOnly		*/ false,
				/*description  	*/ description);

			description = "The format used to display the value of the Int key. Possible values are :" + Environment.NewLine;
			description += "\t0\t: Zero placeholder, replaced with digit if present" + Environment.NewLine;
			description += "\t#\t: Digit placeholder, replaced with digit if here (else nothing)" + Environment.NewLine;
			description += "\t,\t: Group separator" + Environment.NewLine;
			description += "\t'string' : Litteral string";

			// Default format text #,0. Read as a .NET custom numeric format, 1234567 shows as
			// 1,234,567 under a comma group separator, and 0 still shows as 0.
			BaseIntTreeKind_KeyFormat = newStringField(
				/*kind 			*/ BaseIntTreeKind,
				/*codeName		*/ "KeyFormat",
				/*defaultValue	*/ "\"#,0\"",
				/*description  	*/ description,
				/*maxLength  	*/ 256,
				/*editorNode	*/ StringFieldEditorNodes.None);

			description = "The format used to display the value of the Rank key. Possible values are :" + Environment.NewLine;
			description += "\t0\t: Zero placeholder, replaced with digit if present" + Environment.NewLine;
			description += "\t#\t: Digit placeholder, replaced with digit if here (else nothing)" + Environment.NewLine;
			description += "\t,\t: Group separator" + Environment.NewLine;
			description += "\t'string' : Litteral string";

			// Rank keys reuse the #,0 default of Int keys.
			BaseRankTreeKind_KeyFormat = newStringField(
				/*kind 			*/ BaseRankTreeKind,
				/*codeName		*/ "KeyFormat",
				/*defaultValue	*/ "\"#,0\"",
				/*description  	*/ description,
				/*maxLength  	*/ 256,
				/*editorNode	*/ StringFieldEditorNodes.None);

			description = "The format used to display the value of the auto incremented key. Possible values are :" + Environment.NewLine;
			description += "\t0\t: Zero placeholder, replaced with digit if present" + Environment.NewLine;
			description += "\t#\t: Digit placeholder, replaced with digit if here (else nothing)" + Environment.NewLine;
			description += "\t,\t: Group separator" + Environment.NewLine;
			description += "\t'string' : Litteral string";

			// Auto-incremented keys use the same #,0 format as Int and Rank keys.
			BaseAutoIncrementTreeKind_KeyFormat = newStringField(
				/*kind 			*/ BaseAutoIncrementTreeKind,
				/*codeName		*/ "KeyFormat",
				/*defaultValue	*/ "\"#,0\"",
				/*description  	*/ description,
				/*maxLength  	*/ 256,
				/*editorNode	*/ StringFieldEditorNodes.None);

			//BaseTreeKind-AutoIncrementKeyProperties
			description = "Used to store the value of the last used auto-incremented key.";
			// An only kind under BaseAutoIncrementTreeKind, so each such Kind gets one node that
			// holds its counter.
			AutoIncrementTreeKeyProperties = newOnlyKind(
				/*codeName			*/ "AutoIncrementTreeKeyProperties",
				/*parent			*/ BaseAutoIncrementTreeKind,
				/*hasInstance		*/ true,
				/*nodeListName		*/ "AutoIncrementTreeKeyPropertiesList",
				/*description*/ description);

			description = "The last value used to stamp a node. The next node will have (value+1) as its key.";
			// Starts at 0 with a minimum of 0. By the description, the first node stamped
			// afterwards gets key 1, the next 2, and so on.
			AutoIncrementTreeKeyProperties_KeyLastValue = newIntField(
				/*kind 			*/ AutoIncrementTreeKeyProperties,
				/*codeName		*/ "KeyLastValue",
				/*defaultValue	*/ "0",
				/*readOnly		*/ false,
				/*description  	*/ description);
			AutoIncrementTreeKeyProperties_KeyLastValue.SetMinValue(0, transaction);

			description = "The minimum decimal value that can be accepted as being a valid Key value.";
			// Decimal key limits default to the expression texts decimal.Min and decimal.Max.
			BaseDecimalTreeKind_KeyMinValue = newDecimalField(
				/*kind 			*/ BaseDecimalTreeKind,
				/*codeName		*/ "KeyMinValue",
				/*defaultValue	*/ "decimal.Min",
				/*readOnly		*/ false,
				/*description  	*/ description);

			description = "The maximum decimal value that can be accepted as being a valid Key value.";
			BaseDecimalTreeKind_KeyMaxValue = newDecimalField(
				/*kind 			*/ BaseDecimalTreeKind,
				/*codeName		*/ "KeyMaxValue",
				/*defaultValue	*/ "decimal.Max",
				/*readOnly		*/ false,
				/*description  	*/ description);

			description = "The format used to display the value of the Decimal key. Possible values are :" + Environment.NewLine;
			description += "\t0\t: Zero placeholder, replaced with digit if present" + Environment.NewLine;
			description += "\t#\t: Digit placeholder, replaced with digit if here (else nothing)" + Environment.NewLine;
			description += "\t.\t: Decimal separator" + Environment.NewLine;
			description += "\t,\t: Group separator" + Environment.NewLine;
			description += "\t'string' : Litteral string";

			// #,0.00 keeps two decimals: 1234.5 shows as 1,234.50 under a comma group separator.
			BaseDecimalTreeKind_KeyFormat = newStringField(
				/*kind 			*/ BaseDecimalTreeKind,
				/*codeName		*/ "KeyFormat",
				/*defaultValue	*/ "\"#,0.00\"",
				/*description  	*/ description,
				/*maxLength  	*/ 256,
				/*editorNode	*/ StringFieldEditorNodes.None);

			description = "The accuracy of the DateTime key. All more precise fields will be ignored.";
			// The default is the expression root.DateTimeTreeKindAccuracy("Second"), the most
			// precise of the six constants, with rank 6.
			BaseDateTimeTreeKind_Accuracy = newState(
				/*kind 			*/BaseDateTimeTreeKind,
				/*parent		*/DateTimeTreeKindAccuracy,
				/*version		*/"",
				/*constrainedByInheritance*/false,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"root.DateTimeTreeKindAccuracy(\"Second\")");

			description = "The minimum dateTime value that can be accepted as being a valid Key value.";
			// The DateTime key limits default to the texts DateTime.Min and DateTime.Max.
			BaseDateTimeTreeKind_KeyMinValue = newDateTimeField(
				/*kind 			*/BaseDateTimeTreeKind,
				/*codeName		*/"KeyMinValue",
				/*defaultValue	*/"DateTime.Min",
				/*readOnly		*/false,
				/*description  	*/description);
	
			description = "The maximum dateTime value that can be accepted as being a valid Key value.";
			BaseDateTimeTreeKind_KeyMaxValue = newDateTimeField(
				/*kind 			*/BaseDateTimeTreeKind,
				/*codeName		*/"KeyMaxValue",
				/*defaultValue	*/"DateTime.Max",
				/*readOnly		*/false,
				/*description  	*/description);
				
			description = "If set to true, then the DateTime will be invariant concerning the TimeZone of the server and the client.";
			BaseDateTimeTreeKind_TimeZoneInvariant= newBoolField(
				 /*kind 			*/ BaseDateTimeTreeKind,
				 /*codeName		*/ "TimeZoneInvariant",
				 /*defaultValue	*/ false,
				 /*valueWhenTrue	*/ "true",
				 /*description  	*/ description);
				
			description = "The format used to display the value of this DateTime key.";
			BaseDateTimeTreeKind_KeyFormat = newStringField(
				/*kind 			*/ BaseDateTimeTreeKind,
				/*codeName		*/ "KeyFormat",
				/*defaultValue	*/ "null",
				/*description  	*/ description,
				/*maxLength  	*/ 256,
				/*editorNode	*/ StringFieldEditorNodes.None);
			#endregion

			#region BaseOptionalOnlyKind
			description = "When set to true, the inserting of an Optional Only Node below its parent Node has the effect of 'freezing' the parent Node and all its child Nodes (that are not Modal themselves). The word 'freezing' means that all the properties of the parent Node are switched into the read-only mode, and that it is not possible to insert, delete, or update the child Nodes of the parent Node anymore.";
			// Defaults to false, so inserting an Optional Only node freezes nothing unless the
			// flag is set.
			BaseOptionalOnlyKind_Modal = newBoolField(
				/*kind 			*/BaseOptionalOnlyKind,
				/*codeName		*/"Modal",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"false",
				/*description  	*/description);
			#endregion

			#region ModeKind
			description = "if set to false, then this Mode will not be implemented: If its related Base Kind is a Base Mono-Parent Kind, this Mode Kind can not be instantiated even if it is at the bottom of an inheritance tree. If its related Base Kind is a Base Link Kind, this Mode Link Kind is used to prevent the creating of anunpermitted combination of parent Kinds. No related C# Class will be generated. In any case, such a 'useless' Mode Kind may appear if several inheritance trees are applied on the same Base Mono-Parent Kind, or if its Base Link Kind has inheriting Parent Kinds (the inheritance tree crossing generates couples of crossed inheritance Mode Kinds that are not associated with any application concept).";
			// Defaults to false, with valueWhenTrue true. Per the description, an unimplemented
			// mode gets no generated class.
			ModeKind_Implemented = newBoolField(
				/*kind 			*/ ModeKind,
				/*codeName		*/ "Implemented",
				/*defaultValue	*/ false,
				/*valueWhenTrue	*/ "true",
				/*description  	*/ description);
			#endregion

			#region MonoParentKind
			description = "The Kind that is the parent Kind of this Mono-Parent Kind.For a Base Mono-Parent Kind this State is given by construction.For a Mode Mono-Parent Kind this State is computed: it is specially useful if both parent and child Kinds inherit from the same inheritance tree: in this case, the child Mode Mono-Parent Kind is constrained to be the child of the parent Mode Kind the label of which is the same one or directly above the one of the child Mono-Parent Kind in their common inheritance tree.";
			// A state from MonoParentKind to Kind named Parent, with Child as its reverse name.
			// The default is a null reference.
			MonoParentKind_ParentKind=newState(
				/*kind 			*/MonoParentKind,
				/*parent		*/Kind,
				/*version		*/"Parent",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/ null);
			MonoParentKind_ParentKind.SetReverseVersion("Child", transaction);
			#endregion

			#region ModeMonoParentKind
			description = "The Base Kind of this Mode Mono-Parent Kind.";
			// deleteCascade true ties each Mode Mono-Parent Kind to its base.
			// ModeLinkKind_BaseLinkKind below uses the same flags.
			ModeMonoParentKind_BaseMonoParentKind=newState(
				/*kind 			*/ModeMonoParentKind,
				/*parent		*/BaseMonoParentKind,
				/*version		*/"",
				/*constrainedByInheritance*/false,
				/*deleteCascade	*/true,
				/*description  	*/description,
				/*defaultValue	*/ null);
				
			#endregion

			#region ModeLinkKind
			description= "Create any missing and theoretically-possible direct Core of the current Mode Link Mode. Those Core Link Kinds will be inheriting directly from the Base Link Kind. This step must not be forgotten in the manual process of creating a Mode Link Kind: without it, the latter will not be attached to its Base.";
			// Both triggers sit on ModeLinkKind and pass their description as the third argument.
			ModeLinkKind_InsertDirectCores=newTrigger(ModeLinkKind, "InsertDirectCores",description);

			description="Remove any existing direct Core of the current Mode Link Mode and make it directly inheriting from the Cores of the removed Cores.";
			ModeLinkKind_DeleteDirectCores=newTrigger(ModeLinkKind, "DeleteDirectCores",description);

			description = "The Base Kind of this Mode Link Kind.";
			ModeLinkKind_BaseLinkKind = newState(
				/*kind 			*/ModeLinkKind,
				/*parent		*/BaseLinkKind,
				/*version		*/"",
				/*constrainedByInheritance*/false,
				/*deleteCascade	*/true,
				/*description  	*/description,
				/*defaultValue	*/ null);
			#endregion

			#region InheritanceLayer
			description = "A layer of an inheritance tree that can be applied on a Base Mono-Parent Kind in order to generate its Mode Mono-Parent Kinds. Such a layer contains labels of modes. Each of them generate a particular Mode Mono-Parent Kind, means an inherited Mode Kind of the Base Kind. Remarks : 1) Layers of inheritance tree are similar to String Tree Kinds having a 32-char Key and the only choice of themselves as parenthood Kinds. 2) the technical name of 'label of mode' is 'ModeLabel'.";
			// InheritanceLayer itself is defined here, after the layers iProperty_1 through
			// iKind_2_1 were already created through newInheritanceLayer. Its parent kind is
			// Config.
			InheritanceLayer = newTreeKind(
				/*codeName		*/"InheritanceLayer",
				/*parent		*/Config,
				/*nodeListName	*/"InheritanceLayers",
				/*description	*/description
				 );
			InheritanceLayer.SetAreTypedConstantsGenerated(true, transaction);

			description = "The name of this Inheritance Tree Layer.";
			InheritanceLayer_Code = newStringKey(
				/*kind 			*/InheritanceLayer,
				/*codeName		*/"Code",
				/*description	*/description);
			// The code is narrowed to 1 through InheritanceLayerKeyMaxLength characters, the same
			// cap used for Editor codes.
			InheritanceLayer_Code.SetMinLength(1, transaction);
			InheritanceLayer_Code.SetMaxLength(InheritanceLayerKeyMaxLength, transaction);

			description = "The parent 'Inheritance Tree Layer' of the current 'Inheritance Tree Layer'.";
			// A state of InheritanceLayer on itself, with the versions Parent and Children. This
			// is how one layer names the layer above it.
			InheritanceLayer_ParentInheritanceLayer = newState(
				/*kind 			*/InheritanceLayer,
				/*parent		*/InheritanceLayer,
				/*version		*/"Parent",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/null);
			InheritanceLayer_ParentInheritanceLayer.SetReverseVersion("Children",transaction);
			#endregion

			#region Dseta Class & Filtering
			description = "A uniform clone representing a Kind or an Inheritance Tree Layer. Thanks to such a clone, a Kind or an Inheritance Tree Layer can be filtered (RuleSet, Application, etc.).";
			// A heap kind that gathers Kind and InheritanceLayer entries in one uniform kind. The
			// closing loop of this constructor looks up these entries.
			DsetaClass = newHeapKind(
				/*kindCode		*/	"DsetaClass",
				/*kindNodeListName*/	"DsetaClasses",
				/*description	*/	description);

			// Kind and InheritanceLayer both feed DsetaClass. The closing loop reads this same
			// contributor collection when it asks each kind's node for its DsetaClass child.
			DsetaClass.GetContributorKinds(transaction).Add(Kind, transaction);
			DsetaClass.GetContributorKinds(transaction).Add(InheritanceLayer, transaction);

			description = "Within the parent Config, a group of DsetaClasses that have to be gathered together in order to materialize the fact that they match the requirement of a given technical filtering.";
			// A tree kind under Config with four constant nodes, all created under ConfigRootNode.
			DsetaClassFilter = newTreeKind(
				/*codeName		*/"DsetaClassFilter",
				/*parent		*/Config,
				/*nodeListName	*/"DsetaClassFilters",
				/*description	*/description);
			DsetaClassFilter.SetAreTypedConstantsGenerated(true, transaction);

			description = "The Code of the DsetaClass Filter.";
			// The code is 1 to 64 characters and capitalized.
			DsetaClassFilter_Code = newStringKey(
				/*parent		*/DsetaClassFilter,
				/*codeName		*/"Code",
				/*description	*/description,
				/*minLength		*/1,
				/*maxLength		*/64,
				/*isCapitalized	*/true);

			description = "The description of the filter: what are the filtered DsetaClasses ?";
			DsetaClassFilter_Description = newStringField(
				/*kind 			*/ DsetaClassFilter,
				/*codeName		*/ "Description",
				/*defaultValue	*/ "\"\"",
				/*description  	*/ description,
				/*maxLength  	*/ 2048,
				/*editorNode	*/ StringFieldEditorNodes.None);

			//DsetaClass Filters
			description = "RuleSet Kinds relating to Accessing (Config, Root, etc...)";
			// The keys come from the DsetaClassFilter constants, and each node gets its
			// description written right after creation, as with the icon filters.
			DsetaClassFilter_RuleSet = newTreeNode(
				/*parent*/DsetaClassFilter,
				/*parentNode*/ConfigRootNode,
				/*keyValue*/ DsetaClassFilterRuleSet);

			DsetaClassFilter_RuleSet.SetValue(
				/*field*/ DsetaClassFilter_Description,
				/*value*/ description,
				/*transaction*/ transaction);

			//RuleSet Kinds relating to Accessing (Config, Root, etc...)
			description = "Root, Config, Access, Role, AA, DS, LinkBetweenAccessAndRole, ConfigPriority";
			// Accessing is the filter that the closing loop links eight kinds to.
			DsetaClassFilter_Accessing = newTreeNode(
				/*parent*/DsetaClassFilter,
				/*parentNode*/ConfigRootNode,
				/*keyValue*/ DsetaClassFilterAccessing);

			DsetaClassFilter_Accessing.SetValue(
				/*field*/ DsetaClassFilter_Description,
				/*value*/ description,
				/*transaction*/ transaction);

			//RuleSet Kinds which have part of the Application Kinds behaviour
			description = "RuleSet Kinds which have part of the Application Kinds behaviour";
			DsetaClassFilter_Dual = newTreeNode(
				/*parent*/DsetaClassFilter,
				/*parentNode*/ConfigRootNode,
				/*keyValue*/ DsetaClassFilterDual);

			DsetaClassFilter_Dual.SetValue(
				/*field*/ DsetaClassFilter_Description,
				/*value*/ description,
				/*transaction*/ transaction);

			//Applicative Kinds and only them plus Root
			description = "Applicative Kinds and only them plus Root";
			// Application also receives RootKind's link at the very end of the constructor.
			DsetaClassFilter_Application = newTreeNode(
				/*parent*/DsetaClassFilter,
				/*parentNode*/ConfigRootNode,
				/*keyValue*/ DsetaClassFilterApplication);

			DsetaClassFilter_Application.SetValue(
				/*field*/ DsetaClassFilter_Description,
				/*value*/ description,
				/*transaction*/ transaction);

			description = "The membership of the parent DsetaClass to a DsetaClass filter.";
			// DsetaClassFiltering links one DsetaClass to one DsetaClassFilter. The newLinkNode
			// calls at the end pass the DsetaClass node first and the filter second, in this key
			// order.
			DsetaClassFiltering = newLinkKind(
					    /*codeName			*/"DsetaClassFiltering",
					    /*nodeListName		*/"DsetaClassFilterings",
					    /*description		*/ description,
					    /*delete children	*/ true);

			description = "The parent DsetaClass of this filtering membership.";
			DsetaClassFiltering_DsetaClass = newKeyKind(
				/*parent		*/ DsetaClassFiltering,
				/*parenthood	*/	DsetaClass,
				/*version		*/	"",
				/*description	*/	description);

			description = "The parent DsetaClassFilter of this DsetaClass filtering membership.";
			DsetaClassFiltering_DsetaClassFilter = newKeyKind(
				/*parent		*/ DsetaClassFiltering,
				/*parenthood	*/	DsetaClassFilter,
				/*version		*/	"",
				/*description	*/	description);

			#endregion DsetaClass & Filtering

			#region KeyKind

			description = "One of the Key Parent Kind of the current Base Link Kind (this Key Parent Kind participates to the unique identification of its Link Nodes).";
			 // KeyKind is a tree kind under BaseLinkKind, so each Base Link Kind holds its key
			 // parents as child nodes.
			 KeyKind = newTreeKind(
				/*codeName		*/"KeyKind",
				/*parent		*/BaseLinkKind,
				/*nodeListName	*/"KeyKinds",
				/*description	*/description
				 );
			KeyKind.SetAreTypedConstantsGenerated(true, transaction);

			description = "Used to identify a KeyKind by a string. This Code is autoamtically computed to be the addition of its Version and its Key Parent Kind Code.";
			// Per its description, the code is computed from the Version and the key parent kind's
			// code.
			KeyKind_Code = newStringKey(
				/*kind 			*/ KeyKind,
				/*codeName		*/ "Code",
				/*description	*/ description);

			description = "Used to sort the Key Parent Kinds of the current Base Link Kind. Thanks to this rank, the identification of the Link Nodes can be perform by a providing of a combination of Key Parent Nodes that are always sorted in the same manner.";
			// A rank field that fixes the order in which the key parents of one link are given.
			KeyKind_Rank = newRankField(
				/*kind 			*/ KeyKind,
				/*codeName		*/ "Rank",
				/*description  	*/ description);

			description = "One of the Key Parent Kinds participating to the unique definition of the Link Nodes of the current Link Kind (mandatory).";
			// Version KeyParent, with the reverse name Child. The default is a null reference.
			KeyKind_KeyParentKind = newState(
				/*kind 			*/KeyKind,
				/*parent		*/Kind,
				/*version		*/"KeyParent",
				/*constrainedByInheritance*/false,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/null);
			KeyKind_KeyParentKind.SetReverseVersion("Child", transaction);

			description = "A string useful to define different versions of KeyKinds if these KeyKinds point to the same parent Kind. The version may be also useful to solve naming problems occuring in the strongly-typing of the NodeSet. (default value = empty string)";
			// The default is a null reference, followed by AllowNull false. State_Version below
			// uses the same pair.
			KeyKind_Version= newStringField(
				/*kind 			*/ KeyKind,
				/*codeName		*/ "Version",
				/*defaultValue	*/ null,
				/*description  	*/ description,
				/*maxLength  	*/ InheritanceLayerKeyMaxLength,
				/*editorNode	*/ StringFieldEditorNodes.None);
				KeyKind_Version.SetAllowNull(false,transaction);

			description = "The header of the row that displays the KeyKind inside a PropertyView (by default, Version + ParenthoodKind.Name)";
			KeyKind_Name = newStringField(
				/*kind 			*/ KeyKind,
				/*codeName		*/ "Name",
				/*defaultValue	*/ "null",
				/*description  	*/ description,
				/*maxLength  	*/ kindKeyMaxLength,
				/*editorNode	*/ StringFieldEditorNodes.None);

			description = "The header of the Column that displays the KeyKind inside a GridView (by default, Version + ParenthoodKind.Name)";
			KeyKind_Header = newStringField(
				/*kind 			*/ KeyKind,
				/*codeName		*/ "Header",
				/*defaultValue	*/ "null",
				/*description  	*/ description,
				/*maxLength  	*/ kindKeyMaxLength,
				/*editorNode	*/ StringFieldEditorNodes.None);

			description = "The content of the tooltip that will be displayed when the mouse pointer flies over the KeyKind information.";
			KeyKind_Description = newStringField(
				/*kind 			*/ KeyKind,
				/*codeName		*/ "Description",
				/*defaultValue	*/ "null",
				/*description  	*/ description,
				/*maxLength  	*/ 1024,
				/*editorNode	*/ StringFieldEditorNodes.None);

			description = "The style of text that is applied to the displaying of the KeyKind information.(undefined means default behaviour)";
			KeyKind_TextStyle = newState(
				/*kind 			*/KeyKind,
				/*parent		*/TextStyle,
				/*version		*/"Node",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");

			description = "The alignment of the text that is applied to the displaying of the KeyKind information (undefined means default behaviour)";
			KeyKind_TextAlignment = newState(
				/*kind 			*/KeyKind,
				/*parent		*/TextAlignment,
				/*version		*/"Node",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");

			description = "Prefix used in expression and in default grouping node text.";
			// Starts as a quoted empty literal and is then marked as not allowing null.
			KeyKind_ReverseVersion = newStringField(
				/*kind 			*/ KeyKind,
				/*codeName		*/ "ReverseVersion",
				/*defaultValue	*/ "\"\"",
				/*description  	*/ description,
				/*maxLength  	*/ kindKeyMaxLength,
				/*editorNode	*/ StringFieldEditorNodes.None);
			KeyKind_ReverseVersion.SetAllowNull(false, transaction);

			description = "Header of the TreeView's node.";
			KeyKind_ReverseGroupingNodeLabel = newStringField(
				/*kind 			*/ KeyKind,
				/*codeName		*/ "ReverseGroupingNodeLabel",
				/*defaultValue	*/ "null",
				/*description  	*/ description,
				/*maxLength  	*/ kindKeyMaxLength,
				/*editorNode	*/ StringFieldEditorNodes.None);

			description = "Determines the behavior to follow when there is a Modal parent. If set to true, the child link node will be frozen (no insertion, no deletion, no update). If set to false, Modal parents will have no effect on the child node.";
			// Defaults to false. It is the link-side counterpart of
			// BaseMonoParentKind_CanBeFrozen.
			KeyKind_CanBeFrozen = newBoolField(
				/*kind 			*/ KeyKind,
				/*codeName		*/ "CanBeFrozen",
				/*defaultValue	*/ false,
				/*valueWhenTrue	*/ "true",
				/*description  	*/ description);
			#endregion KeyKind

			#region ContributionLink
			description = "The definition of a contribution of an application concept into the current Heap Kind.";
			// ContributionLink links a BaseHeapKind to one contributing DsetaClass. It has typed
			// constants switched on.
			ContributionLink = newLinkKind(
				    /*codeName			*/"ContributionLink",
				    /*nodeListName		*/"ContributionLinks",
				    /*description		*/ description,
				    /*delete children	*/ true);
			ContributionLink.SetAreTypedConstantsGenerated(true, transaction);

			description = "The current Heap Kind in which the contributor Kinds replicate their own Nodes in a uniform manner.";
			ContributionLink_BaseHeapKind = newKeyKind(
				/*parent		*/ ContributionLink,
				/*parenthood	*/	BaseHeapKind,
				/*version		*/	"",
				/*description	*/	description);

			description = "One of the Kinds that contributes to the current Heap Kind: all its Nodes are replicated inside the heap as uniform Heap Nodes.";
			// The DsetaClass key carries the version Contributor, while the heap key has an empty
			// version.
			ContributionLink_DsetaClass = newKeyKind(
				/*parent		*/ ContributionLink,
				/*parenthood	*/	DsetaClass,
				/*version		*/	"Contributor",
				/*description	*/	description);

			description = "The style of text that is applied for the displaying of this Contributor information (undefined means default behaviour)";
			ContributionLink_TextStyle = newState(
				/*kind 			*/ContributionLink,
				/*parent		*/TextStyle,
				/*version		*/"Node",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");

			description = "The alignment of text that is applied for the displaying of this Contributor information (undefined means default behaviour)";
			ContributionLink_TextAlignment = newState(
				/*kind 			*/ContributionLink,
				/*parent		*/TextAlignment,
				/*version		*/"Node",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");

			#endregion

			#region LinkBetweenMinCoreAndMode
			description = "The materializing of an inheritance relationship between a (inheriting) Core Kind and a (inherited) Mode Kind.";
			// Delete children is false here, unlike the Access-Role and membership links.
			LinkBetweenModeAndCore = newLinkKind(
				    /*codeName		*/"LinkBetweenModeAndCore",
				    /*nodeListName	*/"LinksBetweenModeAndCore",
				    /*description	*/ description,
				    /*delete children	*/ false);

			description = "The Mode Kind that inherits from the Core Kind.";
			LinkBetweenModeAndCore_ModeKind = newKeyKind(
					/*parent		*/LinkBetweenModeAndCore,
					/*parenthood	*/ModeKind,
					/*version		*/"",
					/*description	*/description);

			description = "The Core Kind from which the Mode Kind inherits.";
			// The Kind key carries the version Core. The four mode link kinds that follow pair
			// ModeTreeKind with TreeKind, ModeMandatoryOnlyKind with MandatoryOnlyKind,
			// ModeOptionalOnlyKind with OptionalOnlyKind, and ModeLinkKind with LinkKind.
			LinkBetweenModeAndCore_Kind = newKeyKind(
					/*parent		*/ LinkBetweenModeAndCore,
					/*parenthood	*/	Kind,
					/*version		*/	"Core",
					/*description	*/	description);

			//MLC_Tree_Tree
			LinkBetweenModeAndCore_Tree_Tree = newModeLinkKind(
				/*parent			*/	LinkBetweenModeAndCore,
				/*keyKinds			*/	ModeTreeKind, TreeKind, true,
				/*codeName			*/	"LinkBetweenModeAndCore_Tree_Tree",
				/*nodeListName		*/	"LinksBetweenModeAndCore_Tree_Tree",
				/*description		*/	"");

			//MLC_MandatoryOnly_MandatoryOnly
			LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly = newModeLinkKind(
				/*parent			*/	LinkBetweenModeAndCore,
				/*keyKinds			*/	ModeMandatoryOnlyKind, MandatoryOnlyKind, true,
				/*codeName			*/	"LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly",
				/*nodeListName		*/	"LinksBetweenModeAndCore_MandatoryOnly_MandatoryOnly",
				/*description		*/	"");

			//MLC_OptionalOnly_OptionalOnly
			LinkBetweenModeAndCore_OptionalOnly_OptionalOnly = newModeLinkKind(
				/*parent			*/	LinkBetweenModeAndCore,
				/*keyKinds			*/	ModeOptionalOnlyKind, OptionalOnlyKind, true,
				/*codeName			*/	"LinkBetweenModeAndCore_OptionalOnly_OptionalOnly",
				/*nodeListName		*/	"LinksBetweenModeAndCore_OptionalOnly_OptionalOnly",
				/*description		*/	"");

			//MLC_Link_Link
			LinkBetweenModeAndCore_Link_Link = newModeLinkKind(
				/*parent			*/	LinkBetweenModeAndCore,
				/*keyKinds			*/	ModeLinkKind, LinkKind, true,
				/*codeName			*/	"LinkBetweenModeAndCore_Link_Link",
				/*nodeListName		*/	"LinksBetweenModeAndCore_Link_Link",
				/*description		*/	"");

			description = "Thanks to this rank, the identification of the Link Nodes can be performed by a providing of a combination of Key Parent Nodes that are always sorted in the same manner.";
			// The rank field is added after the four mode link kinds were created.
			LinkBetweenModeAndCore_Rank= newRankField(
				/*kind 			*/LinkBetweenModeAndCore,
				/*codeName		*/"Rank",
				/*description  	*/description);

			#endregion

			#region ApplyingOfInheritance
			description = "The applying of an Inheritance Tree Layer on a Base Mono-Parent Kind. This inheritance tree applying creates inherited Mode Mono-Parent Kinds according to the labels of modes that have been defined in the inheritance tree (layer by layer, if more than one layer).";
			// ApplyingOfInheritance links a Base Mono-Parent Kind to an inheritance layer. Its
			// three mode links cover Tree, MandatoryOnly and OptionalOnly bases.
			ApplyingOfInheritance = newLinkKind(
				    /*codeName			*/"ApplyingOfInheritance",
				    /*nodeListName		*/"ApplyingOfInheritances",
				    /*description		*/ description,
				    /*delete children	*/ false);

			description = "The Base Mono-Parent Kind on which the inheritance tree will be applied.";
			ApplyingOfInheritance_BaseMonoParentKind = newKeyKind(
					/*parent		*/ ApplyingOfInheritance,
					/*parenthood	*/	BaseMonoParentKind,
					/*version		*/ "",
					/*description	*/	description);

			description = "The 'Layer of inheritance tree' to be applied onto the Base Mono-Parent Kind.";
			ApplyingOfInheritance_InheritanceLayer = newKeyKind(
					/*parent		*/ ApplyingOfInheritance,
					/*parenthood	*/	InheritanceLayer,
					/*version		*/	"",
					/*description	*/	description);

			description = "The order by which the different inheritance trees have to be applied. This order has an important impact on the default naming of the generated Mode Mono-Parent Kinds: LabelN + LabelN-1 + Label1 + BaseMonoParentKind.Name.";
			// Rank sets the order in which layers are applied. With label L1 applied first and L2
			// second on base B, the naming in the description gives L2 + L1 + B.
			ApplyingOfInheritance_Rank= newRankField(
				/*kind 			*/ApplyingOfInheritance,
				/*codeName		*/"Rank",
				/*description  	*/description);

			//AoI_Tree
			ApplyingOfInheritance_Tree = newModeLinkKind(
				/*parent		*/ApplyingOfInheritance,
				/*keyKinds		*/BaseTreeKind, InheritanceLayer, true,
				/*codeName		*/"ApplyingOfInheritance_Tree",
				/*nodeListName	*/"ApplyingOfInheritances_Tree",
				/*description	*/"");
				
			//AoI_MandatoryOnly
			ApplyingOfInheritance_MandatoryOnly = newModeLinkKind(
				/*parent		*/ApplyingOfInheritance,
				/*keyKinds		*/ BaseMandatoryOnlyKind, InheritanceLayer, true,
				/*codeName		*/"ApplyingOfInheritance_MandatoryOnly",
				/*nodeListName	*/"ApplyingOfInheritances_MandatoryOnly",
				/*description	*/"");

			//AoI_OptionalOnly
			ApplyingOfInheritance_OptionalOnly = newModeLinkKind(
				/*parent		*/ ApplyingOfInheritance,
				/*keyKinds		*/ BaseOptionalOnlyKind, InheritanceLayer, true,
				/*codeName		*/"ApplyingOfInheritance_OptionalOnly",
				/*nodeListName	*/"ApplyingOfInheritances_OptionalOnly",
				/*description	*/"");
				
			#endregion

			#region ModeGenesis
			description = "The building process explanation of the current Mode Mono-Parent Kind : (one of) the inheritance tree application(s) that has generated it, plus the corresponding label of mode in the inheritance tree layer that has triggered its creating.";
			 // ModeGenesis links a Mode Mono-Parent Kind to the applying that produced it. Its
			 // mode links pair each Mode kind with the matching ApplyingOfInheritance mode link.
			 ModeGenesis = newLinkKind(
				    /*codeName			*/"ModeGenesis",
				    /*nodeListName		*/"ModeGeneses",
				    /*description		*/ description,
				    /*delete children	*/ false);

			description = "The current Mode Mono-Parent Kind resulting from the application(s) of the inheritance tree(s) on its Base Mono-Parent Kind.";
			ModeGenesis_ModeMonoParentKind = newKeyKind(
					/*parent		*/	ModeGenesis,
					/*parenthood	*/	ModeMonoParentKind,
					/*version		*/	"",
					/*description	*/	description);

			description = "The inheritance tree application (or one of them) that has participated to the generation of the current Mode Mono-Parent Kind.";
			ModeGenesis_ApplyingOfInheritance = newKeyKind(
					/*parent		*/ ModeGenesis,
					/*parenthood	*/	ApplyingOfInheritance,
					/*version		*/	"",
					/*description	*/	description);

			description = "The replication inside the 'Label of mode' Heap Kind of the label of mode that is associated to the related ModeMonoParentKind. This label of Mode can be inside the Inheritance Tree Layer as well as in any layer parent of the one applied on the Base Kind.";
			// A state on the ModePrefix heap with deleteCascade true and a null reference as
			// default.
			ModeGenesis_ModePrefix= newState(
				/*kind 			*/ModeGenesis,
				/*parent		*/ModePrefix,
				/*version		*/"",
				/*constrainedByInheritance*/false,
				/*deleteCascade	*/true,
				/*description  	*/description,
				/*defaultValue	*/null);

			//MG_Tree_Tree
			ModeGenesis_Tree_Tree = newModeLinkKind(
				/*parent*/ModeGenesis,
				/*keyKinds*/ModeTreeKind, ApplyingOfInheritance_Tree, true,
				/*codeName*/"ModeGenesis_Tree_Tree",
				/*nodeListName*/"ModeGeneses_Tree_Tree",
				/*description*/"");

			//MG_MandatoryOnly_MandatoryOnly
			ModeGenesis_MandatoryOnly_MandatoryOnly = newModeLinkKind(
				/*parent			*/ModeGenesis,
				/*keyKinds			*/ModeMandatoryOnlyKind, ApplyingOfInheritance_MandatoryOnly, true,
				/*codeName			*/"ModeGenesis_MandatoryOnly_MandatoryOnly",
				/*nodeListName		*/"ModeGeneses_MandatoryOnly_MandatoryOnly",
				/*description		*/"");

			//MG_OptionalOnly_OptionalOnly
			ModeGenesis_OptionalOnly_OptionalOnly = newModeLinkKind(
				/*parent			*/ModeGenesis,
				/*keyKinds			*/ModeOptionalOnlyKind, ApplyingOfInheritance_OptionalOnly, true,
				/*codeName			*/"ModeGenesis_OptionalOnly_OptionalOnly",
				/*nodeListName		*/"ModeGeneses_OptionalOnly_OptionalOnly",
				/*description		*/"");

			#endregion

			#region KeyKindConstraint
			description = "For the parent Mode Link Kind, the definition of the parenthood constraint on one of its Key Parent Kinds. The combination of all these parenthood constraints on all its Key Parent Kinds defines the Mode Link Kind as being the authority for the instantiating (or not) of certain Base Link Modes: the ones identified by a combination of Key Parent Nodes belonging to the combination of the parenthood constraints of the Mode Link Kind.";
			// KeyKindConstraint links a ModeLinkKind to one KeyKind. It records which Kind that
			// key parent is limited to.
			KeyKindConstraint = newLinkKind(
				    /*codeName			*/"KeyKindConstraint",
				    /*nodeListName		*/"KeyKindConstraints",
				    /*description		*/ description,
				    /*delete children	*/ true);

			description = "The parent Mode Link Kind to which this parenthood constraint definition is referring.";
			KeyKindConstraint_ModeLinkKind = newKeyKind(
				/*parent		*/ KeyKindConstraint,
				/*parenthood	*/	ModeLinkKind,
				/*version		*/	"",
				/*description	*/	description);

			description = "One of the Key Kinds of the Base Link Kind of the parent Mode Link Kind to which this parenthood constraint definition is refering.";
			KeyKindConstraint_KeyKind = newKeyKind(
				/*parent		*/ KeyKindConstraint,
				/*parenthood	*/	KeyKind,
				/*version		*/	"",
				/*description	*/	description);

			description = "For the Mode Link Kind and one of the Key Kinds of its Base Link Kind, the Kind being the Key Parent Kind (the constraint). This Kind must be the Base or a Mode Kind of the Key Parent Kind defined in the Key Kind of the Base Link Kind.";
			// Version KeyParent, with the reverse name Child, the same naming as
			// KeyKind_KeyParentKind.
			KeyKindConstraint_KeyParentKind = newState(
				/*kind 			*/KeyKindConstraint,
				/*parent		*/Kind,
				/*version		*/"KeyParent",
				/*constrainedByInheritance*/false,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/null);
			KeyKindConstraint_KeyParentKind.SetReverseVersion("Child",transaction);

			#endregion

			#region PropertyGroup
			description = "An owned category of visible Property.";
			 // PropertyGroup links one Kind to one Config. Property below takes PropertyGroup as
			 // its parent kind.
			 PropertyGroup = newLinkKind(
				    /*codeName			*/"PropertyGroup",
				    /*nodeListName		*/"PropertyGroups",
				    /*description		*/ description,
				    /*delete children	*/ true);

			description = "The Kind on which the Properties belong.";
			PropertyGroup_Kind = newKeyKind(
				/*parent		*/ PropertyGroup,
				/*parenthood	*/	Kind,
				/*version		*/	"",
				/*description	*/	description);

			description = "The owner of the Property.";
			// With Config as the second key, a Kind's properties are grouped per Config. A
			// Property therefore belongs to a pair of one Kind and one Config.
			PropertyGroup_Config = newKeyKind(
				/*parent		*/ PropertyGroup,
				/*parenthood	*/	Config,
				/*version		*/	"",
				/*description	*/	description);
			#endregion

			#region (DataType)

			//DataTypes
			DataType = newTreeKind(
				/*codeName		*/"DataType",
				/*parent		*/RootKind,
				/*nodeListName	*/"DataTypes",
				/*description	*/"A type of data."
				 );
			// Six constant nodes follow under RootNode: String, Bool, Int, Double, Decimal and
			// DateTime.
			DataType.SetAreTypedConstantsGenerated(true, transaction);

			// The code is 1 to 16 characters and capitalized.
			DataType_Code = newStringKey(
				/*parent		*/DataType,
				/*codeName		*/"Code",
				/*description	*/"The alphanumeric Code of the Data Type (1-to-16-char).",
				/*minLength		*/1,
				/*maxLength		*/16,
				/*isCapitalized	*/true);

			DataType_String = newTreeNode(
				/*parent*/ DataType,
				/*parentNode*/RootNode,
				/*keyValue*/ "String");

			DataType_Bool = newTreeNode(
				/*parent*/ DataType,
				/*parentNode*/RootNode,
				/*keyValue*/ "Bool");

			DataType_Int = newTreeNode(
				/*parent*/ DataType,
				/*parentNode*/RootNode,
				/*keyValue*/ "Int");

			DataType_Double = newTreeNode(
				/*parent*/ DataType,
				/*parentNode*/RootNode,
				/*keyValue*/ "Double");

			DataType_Decimal = newTreeNode(
				/*parent*/ DataType,
				/*parentNode*/RootNode,
				/*keyValue*/ "Decimal");

			DataType_DateTime = newTreeNode(
				/*parent*/ DataType,
				/*parentNode*/RootNode,
				/*keyValue*/ "DateTime");

			#endregion

			#region Property

			description = "The definition of a value or object container (as well as an action trigger) attached to the definition of a Kind. All the Nodes of this Kind will expose values or objects (as well as buttons) according to the Properties defined for this Kind. Remark: in the Dseta framework, the Buttons are considered as Properties without value that trigger the updating of its not-existing value.";
			 // Property is a tree kind under PropertyGroup. Attribute, Trigger and
			 // GetterExpression specialize it through the first-layer labels.
			 Property = newTreeKind(
				/*codeName		*/"Property",
				/*parent		*/PropertyGroup,
				/*nodeListName	*/"Properties",
				/*description	*/description
				 );
			Property.SetAreTypedConstantsGenerated(true, transaction);

			description = "The 'technical' name identifying this Property among all the other ones referring to the same set of Kinds: the Base Kind and all its Mode Kinds. Only two Kinds not linked by an inheritance relation can have a Property with the same name.";
			// The code is 1 to 64 characters and capitalized.
			Property_Code = newStringKey(
				/*parent*/Property,
				/*codeName*/ "Code",
				/*description*/ description,
				/*minLength*/ 1,
				/*maxLength*/ 64,
				/*isCapitalized*/ true);

			description = "The name displaying in the left-hand-side Column of a PropertyView for this Property (by defaut, the Code of the Property is used).";
			Property_Name= newStringField(
				/*kind 			*/Property,
				/*codeName		*/"Name",
				/*defaultValue	*/ "null",
				/*description  	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The header of the column displaying this Property in a GridView (by defaut, the Name of the Property is used).";
			Property_Header= newStringField(
				/*kind 			*/Property,
				/*codeName		*/"Header",
				/*defaultValue	*/ "null",
				/*description  	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The tooltip that appears when the mouse pointer flies over the Property in the GUI.";
			Property_Description= newStringField(
				/*kind 			*/Property,
				/*codeName		*/"Description",
				/*defaultValue	*/ "\"\"",
				/*description  	*/description,
				/*maxLength  	*/1024,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The editor of this Property, if any required (if can be let undefined).";
			// The Editor state already passes true for constrainedByInheritance, and the same
			// value is set again right after.
			Property_Editor = newState(
				/*kind 			*/Property,
				/*parent		*/Editor,
				/*version		*/"Node",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");
			Property_Editor.SetConstrainedByInheritance(true,transaction);


			description = "The Rank of this Property among its sibling Properties (if not provided, then next higher rank applied).";
			// A rank field that orders sibling properties.
			Property_Rank = newRankField(
				/*kind 			*/ Property,
				/*codeName		*/ "Rank",
				/*description  	*/ description);

			description = "The style of the text box used to display the value of the Property (default text style is applied if not provided).";
			Property_TextStyle = newState(
				/*kind 			*/Property,
				/*parent		*/TextStyle,
				/*version		*/"Node",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");

			description = "The alignment of the text inside the text box used to display the value of the Property (default text alignment is applied if not provided).";
			Property_TextAlignment = newState(
				/*kind 			*/Property,
				/*parent		*/TextAlignment,
				/*version		*/"Node",
				/*constrainedByInheritance*/true,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/"null");

			description = "If true, the text style will be also used for Names & Headers (unless overwritten in views/columns)";
			// Defaults to false, so the text style applies to values only unless the flag is set.
			Property_UseTextStyleForNameAndHeader = newBoolField(
				 /*kind 			*/ Property,
				 /*codeName		*/ "UseTextStyleForNameAndHeader",
				 /*defaultValue	*/ false,
				 /*valueWhenTrue	*/ "true",
				 /*description  	*/ description);

			description = "When set to true, plugged outgoing actions will be plugged also on node insertion (else only on real updates)";
			// Defaults to false, so plugged outgoing actions fire on real updates only unless the
			// flag is set.
			Property_TriggeredOnInsert = newBoolField(
				 /*kind 			*/ Property,
				 /*codeName		*/ "TriggeredOnInsert",
				 /*defaultValue	*/ false,
				 /*valueWhenTrue	*/ "true",
				 /*description  	*/ description);
				
			#endregion

			#region Attribute

			description = "A Property of a Kind that contains a value such as a Field or a State.";
			// Attribute binds to the Attribute label. Field and State below take it as their
			// parent.
			Attribute = newModeTreeKind(
				/*parent 			*/Property,
				/*codeName 			*/"Attribute",
				/*nodeListName 		*/"Attributes",
				/*description 		*/description,
				/*iRootNode*/iProperty_1_Attribute
				);

			description = "If set to true, then the value of the Property can be let undefined (default = false).";
			// valueWhenTrue is a null reference here, and the default is then reset to null
			// through SetDefaultValue.
			Attribute_AllowNull = newBoolField(
				/*kind 			*/Attribute,
				/*codeName		*/"AllowNull",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/null,
				/*description  	*/description);
			Attribute_AllowNull.SetDefaultValue(null,transaction);

			description = "An expression that will be evaluated to provide a value for this Property during Node inserting if no value has been provided.";
			Attribute_DefaultValue= newExpressionField(
				/*kind 			*/Attribute,
				/*codeName		*/"DefaultValue",
				/*constrainedByInheritance*/true,
				/*description  	*/description);
			// The expression default is set to null after creation.
			Attribute_DefaultValue.SetDefaultValue(null, transaction);
				
			description = "If set to true, the value of this Property must be unique among sibling Nodes, Remarks: 1) A unique-in-parent Property behaves as the Key of a TreeKind. 2) Included inside a Link Kind, such a Property will refer to the Key Parent Kind defined in its first Key Kind as being the parent of reference. (default = false).";
			// Defaults to false. Per the description, a unique-in-parent property behaves like a
			// Tree Kind key.
			Attribute_UniqueInParent = newBoolField(
				/*kind 			*/Attribute,
				/*codeName		*/"UniqueInParent",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"false",
				/*description  	*/description);


			#endregion Attribute

			#region Trigger

			description = "A Property of a Kind that does not contain any value but that can trigger data processing (Button).";
			// Trigger binds to the Trigger label and has no mode children.
			Trigger = newModeTreeKind(
				/*parent 			*/Property,
				/*codeName 			*/"Trigger",
				/*nodeListName 		*/"Triggers",
				/*description 		*/description,
				/*iRootNode*/iProperty_1_Trigger
				);

			description = "The icon displayed in the button (if let undefined, no icon will be displayed).";
			// The version is empty because Trigger has only one Icon state.
			Trigger_Icon = newState(
				/*kind 			*/Trigger,
				/*parent		*/Icon,
				/*version		*/"",
				/*constrainedByInheritance	*/true,
				/*deleteCascade*/false,
				/*description  	*/"Node",
				/*defaultValue	*/"null");

			description="A string used to ask for a confirmation when activating the trigger. No confirmation requested if not defined.";
			// Capped at kindKeyMaxLength and defaulting to the text null.
			Trigger_Confirmation= newStringField(
				/*kind 			*/Trigger,
				/*codeName		*/"Confirmation",
				/*defaultValue	*/ "null",
				/*description  	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "When set to true, a column for this trigger is added in default created views";
			// Defaults to false, with valueWhenTrue true.
			Trigger_ShowInViews = newBoolField(
				/*kind 			*/	Trigger,
				/*codeName		*/	"ShowInViews",
				/*defaultValue	*/	false,
				/*valueWhenTrue	*/	"true",
				/*description  	*/	description);

			#endregion Trigger

			#region Field

			description = "A Property of a Kind that contains a scalar value such as string, boolean, integer, etc.";
			// Field binds to the Field label, the parent label of the nine typed field labels.
			Field = newModeTreeKind(
				/*parent 			*/Attribute,
				/*codeName 			*/"Field",
				/*nodeListName 		*/"Fields",
				/*description 		*/description,
				/*iRootNode*/iProperty_2_Field
				);

			description = "If set to true, the value of this Property must be unique among all the Nodes of the Kind (default = false).";
			// Defaults to false. The same rule is set directly on some fields in this constructor,
			// such as Config_Name and Access_UpperCaseLogin.
			Field_UniqueInKind = newBoolField(
				/*kind 			*/Field,
				/*codeName		*/"UniqueInKind",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"false",
				/*description  	*/description);

			#endregion Field

			#region State

			description = "A Property of a Kind that contains a reference to an other Node belonging to a State Parent Kind. The Nodes of the State Parent Kind are generally representing states for the Nodes of the child Kind: these State Parent Nodes are qualifying the child Nodes.";
			// State binds to the State label. Every newState call in this constructor defines a
			// node of this kind.
			State = newModeTreeKind(
				/*parent 			*/Attribute,
				/*codeName 			*/"State",
				/*nodeListName 		*/"States",
				/*description 		*/description,
				/*iRootNode*/iProperty_2_State
				);

			description = "The State Parent Kind qualifying the current Kind (mandatory without default).";
			// Version StateParent, with the reverse name ReferringChild. The default is a null
			// reference and is set to null again right after.
			State_StateParentKind= newState(
				/*kind 			*/State,
				/*parent		*/Kind,
				/*version		*/"StateParent",
				/*constrainedByInheritance	*/false,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/null);
			State_StateParentKind.SetDefaultValue(null, transaction);
			State_StateParentKind.SetReverseVersion("ReferringChild", transaction);

			description = "A string distinguishing several States relating to the same State Parent Kind (default = '').";
			// The default is a null reference, and AllowNull false follows, the same pair as
			// KeyKind_Version.
			State_Version= newStringField(
				/*kind 			*/State,
				/*codeName		*/"Version",
				/*defaultValue	*/null,
				/*description  	*/description,
				/*maxLength  	*/InheritanceLayerKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);
				State_Version.SetAllowNull(false,transaction);

			description = "The name of the State Parent Node in the child Nodes is: Version + (StateParentKind.Name). The name of the child Nodes in the State Parent Node is: (Reverse Version + ChildKind.PluralName)";
			// Capped at 64 characters, and not allowed to be null.
			State_ReverseVersion= newStringField(
				/*kind 			*/State,
				/*codeName		*/"ReverseVersion",
				/*defaultValue	*/"\"\"",
				/*description  	*/description,
				/*maxLength  	*/64,
				/*editorNode	*/StringFieldEditorNodes.None);
				State_ReverseVersion.SetAllowNull(false,transaction);

			description = "If set to true, when a State Parent Node is deleted, each State-child Nodes are deleted too.  If set to false, when a State Parent Node is deleted, the child-state value is set to null.";
			// Defaults to false. Most newState calls here also pass false for deleteCascade.
			State_DeleteCascade= newBoolField(
				 /*kind 			*/State,
				 /*codeName		*/"DeleteCascade",
				 /*defaultValue	*/false,
				 /*valueWhenTrue	*/"false",
				 /*description  	*/description);
				
			description = "If set to true, each State Parent Node has only one child Node.";
			State_OneToOne= newBoolField(
				 /*kind 			*/State,
				 /*codeName		*/"OneToOne",
				 /*defaultValue	*/false,
				 /*valueWhenTrue	*/"false",
				 /*description  	*/description);

			description = "If set to true, each State Parent Node must share its child's inheritance as if it was a primary-relation-parent.";
			// Defaults to false. It matches the constrainedByInheritance argument that newState
			// calls pass.
			State_ConstrainedByInheritance = newBoolField(
				 /*kind 			*/State,
				 /*codeName		*/"ConstrainedByInheritance",
				 /*defaultValue	*/false,
				 /*valueWhenTrue	*/"false",
				 /*description  	*/description);
				
			description = "Name used in propertyGrid's groupBox when the state is one-to-one.";
			State_ReverseName = newStringField(
				 /*kind 			*/ State,
				 /*codeName		*/ "ReverseName",
				 /*defaultValue	*/ "null",
				 /*description  	*/ description,
				 /*maxLength  	*/ kindKeyMaxLength,
				 /*editorNode	*/ StringFieldEditorNodes.None);

			description = "Default label for Grouping Node over the state in TreeView.";
			State_ReverseGroupingNodeLabel = newStringField(
				 /*kind 			*/ State,
				 /*codeName		*/ "ReverseGroupingNodeLabel",
				 /*defaultValue	*/ "null",
				 /*description  	*/ description,
				 /*maxLength  	*/ kindKeyMaxLength,
				 /*editorNode	*/ StringFieldEditorNodes.None);
			#endregion State

			#region (StringField)

			description = "A Property of a Kind storing a string of characters.";
			 // StringField binds to the String label. Its options cover length, mask and text box
			 // height.
			 StringField= newModeTreeKind(
				    /*parent 			*/Field,
				    /*codeName 		 	*/"StringField",
				    /*nodeListName 		*/"StringFields",
				    /*description 		*/description,
					/*iRootNode*/iProperty_3_String
				    );

			description = "The minimum number of characters of the string (default = 0).";
				// The minimum length defaults to 0 and may not go below 0.
				StringField_MinLength= newIntField(
				/*kind 			*/StringField,
				/*codeName		*/"MinLength",
				/*defaultValue	*/"0",
				/*readOnly		*/false,
				/*description  	*/description);
				StringField_MinLength.SetMinValue(0,transaction);

			description = "The maximum number of characters of the string (default = 32).";
				// The maximum length defaults to the text 128, and its minimum allowed value is 0.
				StringField_MaxLength= newIntField(
				/*kind 			*/StringField,
				/*codeName		*/"MaxLength",
				/*defaultValue	*/"128",
				/*readOnly		*/false,
				/*description  	*/description);
				StringField_MaxLength.SetMinValue(0,transaction);

			// The same mask text as for BaseStringTreeKind_Mask is rebuilt here, because
			// description was overwritten in between.
			description = "The mask used to edit the value of this String Field. Possible values are :" + Environment.NewLine;
			description += "\t0\t: Digit, required" + Environment.NewLine;
			description += "\t9\t: Digit or space, optional" + Environment.NewLine;
			description += "\t#\t: Digit or space, optional (Plus (+) and minus (-) signs are allowed)" + Environment.NewLine;
			description += "\tL\t: Letter, required (ASCII letters a-z and A-Z)" + Environment.NewLine;
			description += "\t?\t: Letter, optional (ASCII letters a-z and A-Z)" + Environment.NewLine;
			description += "\t&\t: Character, required" + Environment.NewLine;
			description += "\tC\t: Character, optional. Any non-control character" + Environment.NewLine;
			description += "\tA\t: Alphanumeric, optional" + Environment.NewLine;
			description += "\ta\t: Alphanumeric, optional" + Environment.NewLine;
			description += "\t.\t: Decimal placeholder" + Environment.NewLine;
			description += "\t,\t:  Thousands placeholder" + Environment.NewLine;
			description += "\t:\t: Time separator" + Environment.NewLine;
			description += "\t/\t: Date separator" + Environment.NewLine;
			description += "\t$\t: Currency symbol" + Environment.NewLine;
			description += "\t< : Shift down. Lowercase following characters" + Environment.NewLine;
			description += "\t> :\tShift up. Uppercase following characters" + Environment.NewLine;
			description += "\t| : Disable a previous shift up/down" + Environment.NewLine;
			description += "\t\\ : Escapes a mask character, turning it into a literal" + Environment.NewLine;
			
			// Capped at 256 characters, against 64 for the Base String Tree Kind mask.
			StringField_Mask = newStringField(
				/*kind 			*/StringField,
				/*codeName		*/"Mask",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/256,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The number of lines of the associated textbox to display this StringField in the property grid";
			// The default is the text 1, a single-line box.
			StringField_TextBoxLinesCount = newIntField(
				/*kind 			*/StringField,
				/*codeName		*/"TextBoxLinesCount",
				/*defaultValue	*/"1",
				/*readOnly		*/false,
				/*description  	*/description);
			#endregion StringField

			#region (BoolField)

			description = "A Property of a Kind storing a boolean value.";
			// BoolField adds no further properties.
			BoolField = newModeTreeKind(
				 /*parent 			*/Field,
				 /*codeName 			*/"BoolField",
				 /*nodeListName 		*/"BoolFields",
				 /*description 		*/description,
				/*iRootNode*/iProperty_3_Bool
				);
			#endregion BoolField

			#region (IntField)

			description = "A Property of a Kind storing an integer value.";
			// IntField limits MinValue and MaxValue are read-only and start as the text null.
			IntField = newModeTreeKind(
				 /*parent 			*/Field,
				 /*codeName 			*/"IntField",
				 /*nodeListName 		*/"IntFields",
				 /*description 		*/description,
				/*iRootNode*/iProperty_3_Int
				);

			description = "The minimum value of the integer";
			IntField_MinValue= newIntField(
				/*kind 			*/IntField,
				/*codeName		*/"MinValue",
				/*defaultValue	*/"null",
				/*readOnly		*/true,
				/*description  	*/description);

			description = "The maximum value for the integer";
			IntField_MaxValue= newIntField(
				/*kind 			*/IntField,
				/*codeName		*/"MaxValue",
				/*defaultValue	*/"null",
				/*readOnly		*/true,
				/*description  	*/description);

			description = "The format used to display the value of this Int Field. Possible values are :" + Environment.NewLine;
			description += "\t0\t: Zero placeholder, replaced with digit if present" + Environment.NewLine;
			description += "\t#\t: Digit placeholder, replaced with digit if here (else nothing)" + Environment.NewLine;
			description += "\t,\t: Group separator" + Environment.NewLine;
			description += "\t'string' : Litteral string";

			// The default format is #,0, the same as for Int keys.
			IntField_Format = newStringField(
				/*kind 			*/IntField,
				/*codeName		*/"Format",
				/*defaultValue	*/"\"#,0\"",
				/*description  	*/description,
				/*maxLength  	*/256,
				/*editorNode	*/StringFieldEditorNodes.None);
			#endregion IntField

			#region (DoubleField)

			description = "A Property of a Kind storing a double value.";
			// DoubleField limits start as the text null, and the format keeps two decimals.
			DoubleField = newModeTreeKind(
				 /*parent 			*/Field,
				 /*codeName 			*/"DoubleField",
				 /*nodeListName 		*/"DoubleFields",
				 /*description 		*/description,
				/*iRootNode*/iProperty_3_Double
				);

			description = "The minimum value for the double (default = 'Double.GetMinValue(this.transaction)'; 'Double.Epsilon' is useful to exclude 0; Double.NegativeInfinity is also allowed)";
			DoubleField_MinValue= newDoubleField(
				 /*kind 			*/DoubleField,
				 /*codeName		*/"MinValue",
				 /*defaultValue	*/"null",
				 /*readOnly		*/true,
				 /*description  	*/description);
				
			description = "The maximum value for the double (default = 'Double.GetMaxValue(this.transaction)'; 'Double.Epsilon' is useful to exclude 0; Double.PositiveInfinity is also allowed)";
			DoubleField_MaxValue= newDoubleField(
				 /*kind 			*/DoubleField,
				 /*codeName		*/"MaxValue",
				 /*defaultValue	*/"null",
				 /*readOnly		*/true,
				 /*description  	*/description);

			description = "The format used to display the value of this Double Field. Possible values are :" + Environment.NewLine;
			description += "\t0\t: Zero placeholder, replaced with digit if present" + Environment.NewLine;
			description += "\t#\t: Digit placeholder, replaced with digit if here (else nothing)" + Environment.NewLine;
			description += "\t.\t: Decimal separator" + Environment.NewLine;
			description += "\t,\t: Group separator" + Environment.NewLine;
			description += "\t'string' : Litteral string";

			// #,0.00 renders 1234.5 as 1,234.50 under a comma group separator.
			DoubleField_Format= newStringField(
				/*kind 			*/DoubleField,
				/*codeName		*/"Format",
				/*defaultValue	*/"\"#,0.00\"",
				/*description  	*/description,
				/*maxLength  	*/256,
				/*editorNode	*/StringFieldEditorNodes.None);
			#endregion DoubleField

			#region (DecimalField)

			description = "A Property of a Kind storing a decimal value.";
			// The DecimalField limits and format mirror those of DoubleField.
			DecimalField = newModeTreeKind(
				 /*parent 			*/Field,
				 /*codeName 			*/"DecimalField",
				 /*nodeListName 		*/"DecimalFields",
				 /*description 		*/description,
				/*iRootNode*/iProperty_3_Decimal
				);

			description = "The minimum value for the decimal (default = 'MinValue'; 'Decimal.Epsilon' is useful to exclude 0; Decimal.NegativeInfinity is also allowed)";
			DecimalField_MinValue= newDecimalField(
				 /*kind 			*/DecimalField,
				 /*codeName		*/"MinValue",
				 /*defaultValue	*/"null",
				 /*readOnly		*/true,
				 /*description  	*/description);

			description = "The maximum value for the decimal (default = 'MaxValue'; 'Decimal.Epsilon' is useful to exclude 0; Decimal.PositiveInfinity is also allowed)";
			DecimalField_MaxValue= newDecimalField(
				 /*kind 			*/DecimalField,
				 /*codeName		*/"MaxValue",
				 /*defaultValue	*/"null",
				 /*readOnly		*/true,
				 /*description  	*/description);

			description = "The format used to display the value of this Decimal Field. Possible values are :" + Environment.NewLine;
			description += "\t0\t: Zero placeholder, replaced with digit if present" + Environment.NewLine;
			description += "\t#\t: Digit placeholder, replaced with digit if here (else nothing)" + Environment.NewLine;
			description += "\t.\t: Decimal separator" + Environment.NewLine;
			description += "\t,\t: Group separator" + Environment.NewLine;
			description += "\t'string' : Litteral string";
			DecimalField_Format= newStringField(
				/*kind 			*/DecimalField,
				/*codeName		*/"Format",
				/*defaultValue	*/"\"#,0.00\"",
				/*description  	*/description,
				/*maxLength  	*/256,
				/*editorNode	*/StringFieldEditorNodes.None);
			#endregion DecimalField

			#region (DateTimeField)

			description = "A Property of a Kind storing a date/time value.";
			// DateTimeField limits are read-only and start as the text null.
			DateTimeField = newModeTreeKind(
				 /*parent 			*/Field,
				 /*codeName 			*/"DateTimeField",
				 /*nodeListName 		*/"DateTimeFields",
				 /*description 		*/description,
				/*iRootNode*/iProperty_3_DateTime
				);

			description = "The minimum value for the date-time value:00:00.000)";
			DateTimeField_MinValue= newDateTimeField(
				 /*kind 			*/DateTimeField,
				 /*codeName		*/"MinValue",
				 /*defaultValue	*/"null",
				 /*readOnly		*/true,
				 /*description  	*/description);

			description = "The maximum value for the date-time value:59:59.999)";
			DateTimeField_MaxValue= newDateTimeField(
				 /*kind 			*/DateTimeField,
				 /*codeName		*/"MaxValue",
				 /*defaultValue	*/"null",
				 /*readOnly		*/true,
				 /*description  	*/description);

			description = "If set to true, then the DateTime will be truncated to a pure date without hour (idem for the displaying).";
			// DateOnly and HourOnly both default to false, with valueWhenTrue false.
			DateTimeField_DateOnly= newBoolField(
				 /*kind 			*/DateTimeField,
				 /*codeName		*/"DateOnly",
				 /*defaultValue	*/false,
				 /*valueWhenTrue	*/"false",
				 /*description  	*/description);

			description = "If set to true, then the DateTime will be truncated to a pure hour without days (idem for the displaying).";
			DateTimeField_HourOnly= newBoolField(
				 /*kind 			*/DateTimeField,
				 /*codeName		*/"HourOnly",
				 /*defaultValue	*/false,
				 /*valueWhenTrue	*/"false",
				 /*description  	*/description);

			description = "If set to true, then the DateTime will be invariant concerning the TimeZone of the server and the client.";
			// Defaults to false, with valueWhenTrue true, the same as
			// BaseDateTimeTreeKind_TimeZoneInvariant.
			DateTimeField_TimeZoneInvariant= newBoolField(
				 /*kind 			*/DateTimeField,
				 /*codeName		*/"TimeZoneInvariant",
				 /*defaultValue	*/false,
				 /*valueWhenTrue	*/"true",
				 /*description  	*/description);

			description = "The format used to display the value of this DateTime Field.";
			DateTimeField_Format= newStringField(
				/*kind 			*/DateTimeField,
				/*codeName		*/"Format",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/256,
				/*editorNode	*/StringFieldEditorNodes.None);
			#endregion DateTimeField

			#region (RankField)

			description = "A Property of a Kind storing a self-ranking integer value.";
			// RankField formats with #,0, the same as Rank keys.
			RankField = newModeTreeKind(
				 /*parent 			*/Field,
				 /*codeName 			*/"RankField",
				 /*nodeListName 		*/"RankFields",
				 /*description 		*/description,
				/*iRootNode*/iProperty_3_Rank
				);

			description = "The format used to display the value of this Rank Field. Possible values are :" + Environment.NewLine;
			description += "\t0\t: Zero placeholder, replaced with digit if present" + Environment.NewLine;
			description += "\t#\t: Digit placeholder, replaced with digit if here (else nothing)" + Environment.NewLine;
			description += "\t.\t: Decimal separator" + Environment.NewLine;
			description += "\t,\t: Group separator" + Environment.NewLine;
			description += "\t'string' : Litteral string";

			RankField_Format= newStringField(
				/*kind 			*/RankField,
				/*codeName		*/"Format",
				/*defaultValue	*/"\"#,0\"",
				/*description  	*/description,
				/*maxLength  	*/256,
				/*editorNode	*/StringFieldEditorNodes.None);
			#endregion RankField

			#region (IconField)

			description = "A Property of a Kind storing an icon.";
			// IconField binds to the Icon label. It adds one flag for using the stored icon as the
			// node icon.
			IconField = newModeTreeKind(
				 /*parent 			*/Field,
				 /*codeName 			*/"IconField",
				 /*nodeListName 		*/"IconFields",
				 /*description 		*/description,
				/*iRootNode*/iProperty_3_Icon
				);

			description = "When set to true, the icon stored in each Node is also used to represent the Node in the GUI.";
			IconField_UseAsNodeIcon= newBoolField(
				 /*kind 			*/IconField,
				 /*codeName		*/"UseAsNodeIcon",
				 /*defaultValue	*/false,
				 /*valueWhenTrue	*/"false",
				 /*description  	*/description);
				
			#endregion IconField

			#region (ImageField)

			description = "A Property of a Kind storing an image.";
			// ImageField binds to the Image label and carries a byte limit.
			ImageField = newModeTreeKind(
				 /*parent 			*/Field,
				 /*codeName 			*/"ImageField",
				 /*nodeListName 		*/"ImageFields",
				 /*description 		*/description,
				/*iRootNode*/iProperty_3_Image
				);

			description = "An integer representing the maximum size of the image in Bytes.";
			// The default is the text 16384, which is 16 × 1024 bytes. SetMinValue below keeps the
			// limit at 0 or above.
			ImageField_MaxSize= newIntField(
				/*kind 			*/ImageField,
				/*codeName		*/"MaxSize",
				/*defaultValue	*/"16384",
				/*readOnly		*/true,
				/*description  	*/description);
			ImageField_MaxSize.SetMinValue(0,transaction);
				
			#endregion ImageField

			#region (Getters & DataTypeGetters & NodeGetters)

			#region GetterExpression

			description = "An expression based on the current Kind in the way that such an Expression contains 'sourceXXX.' or 'currentXXX.' where 'XXX' is the code of the current Kind that is also the starting point of the Expression. Such an Expression can return scalar such as String, Bool, Int, Double, DateTime, but also a unique Node as well as a list of Nodes belonging to the same Kind. Expressions of Kinds are specially useful to avoid the repeating of the same Expression scripts: the Expression is written once and then reused wherever it is required again.";
			 // GetterExpression binds to its first-layer label. NodeGetter and DataTypeGetter
			 // refine it.
			 GetterExpression= newModeTreeKind(
				    /*parent 			*/Property,
				    /*codeName 		 	*/"GetterExpression",
				    /*nodeListName 		*/"GetterExpressions",
				    /*description 		*/description,
				/*iRootNode*/iProperty_1_GetterExpression
				    );

			description = "The formula of the GetterExpression: it should contain 'sourceXXX.', where 'XXX' is the code of the current Kind.";
				// Not constrained by inheritance, unlike most expression fields here.
				GetterExpression_Formula= newExpressionField(
				/*kind 			*/GetterExpression,
				/*codeName		*/"Formula",
				/*constrainedByInheritance*/false,
				/*description  	*/description);

			description = "When set to true, a column for this getterExpression is added in default created views";
				GetterExpression_ShowInViews=newBoolField(
				/*kind 			*/GetterExpression,
				/*codeName		*/"ShowInViews",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"false",
				/*description  	*/description);

			#endregion

			#region NodeGetter

			description = "An Expression that returns a Node or a NodeList.";
			// NodeGetter binds to its second-layer label. SingleNodeGetter and NodeListGetter take
			// it as their parent.
			NodeGetter = newModeTreeKind(
				/*parent 			*/GetterExpression,
				/*codeName 			*/"NodeGetter",
				/*nodeListName 		*/"NodeGetters",
				/*description 		*/description,
				/*iRootNode*/iProperty_2_NodeGetter
				);

			description = "The target Kind to which the returned Node belongs (idem for a Node list).";
			// Version Returned, a null reference as default, and no constraint by inheritance.
			NodeGetter_ReturnedKind = newState(
				/*kind 			*/NodeGetter,
				/*parent		*/Kind,
				/*version		*/"Returned",
				/*constrainedByInheritance*/false,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/null);

			#endregion

			#region DataTypeGetter

			description = "An Expression that returns a basic DataType (int, double, string, bool, DateTime).";
			// DataTypeGetter binds to its label and points at the DataType constants.
			DataTypeGetter = newModeTreeKind(
				/*parent 			*/GetterExpression,
				/*codeName 			*/"DataTypeGetter",
				/*nodeListName 		*/"DataTypeGetters",
				/*description 		*/description,
				/*iRootNode*/iProperty_2_DataTypeGetter
				);

			description = "The DataType that is returned by the GetterExpression.";
			// Points at one of the six DataType constant nodes.
			DataTypeGetter_ReturnedDataType = newState(
				/*kind 			*/DataTypeGetter,
				/*parent		*/DataType,
				/*version		*/"Returned",
				/*constrainedByInheritance*/false,
				/*deleteCascade	*/false,
				/*description  	*/description,
				/*defaultValue	*/null);

			// Built as one concatenated expression rather than through += statements. Its lines
			// are indented with two tabs.
			description = "The format used to display the value of this getter. Used only for numeric getters."
				+ Environment.NewLine
				+ "\t\t0\t: Zero placeholder, replaced with digit if present" + Environment.NewLine
				+ "\t\t#\t: Digit placeholder, replaced with digit if present, else no digits at all" + Environment.NewLine
				+ "\t\t,\t: Group separator" + Environment.NewLine
				+ "\t\t'string' : Litteral string" + Environment.NewLine;
			DataTypeGetter_Format = newStringField(
				/*kind 			*/DataTypeGetter,
				/*codeName		*/"Format",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/256,
				/*editorNode	*/StringFieldEditorNodes.None);
			#endregion

			#region SingleNodeGetter

			description = "An Expression that returns a Node belonging to a target Kind.";
				// SingleNodeGetter binds to its third-layer label and adds a plural code.
				SingleNodeGetter=newModeTreeKind(
				/*parent 			*/NodeGetter,
				/*codeName 			*/"SingleNodeGetter",
				/*nodeListName 		*/"SingleNodeGetters",
				/*description 		*/description,
				/*iRootNode*/iProperty_3_SingleNodeGetter
				);

			description = "The plural of the code of this SingleNodeGetter (to be used in expressions).";
			// Capped at 1080 characters, like Kind_GroupingNodeCode.
			SingleNodeGetter_Plural= newStringField(
				/*kind 			*/SingleNodeGetter,
				/*codeName		*/"Plural",
				/*defaultValue	*/"null",
				/*description  	*/description,
				/*maxLength  	*/1080,
				/*editorNode	*/StringFieldEditorNodes.None);
				#endregion

			#region NodeListGetter

			description = "An Expression that returns a list of Nodes belonging to the same target Kind.";
				// NodeListGetter binds to its label and adds no further properties.
				NodeListGetter=newModeTreeKind(
				/*parent 			*/NodeGetter,
				/*codeName 			*/"NodeListGetter",
				/*nodeListName 		*/"NodeListGetters",
				/*description 		*/description,
				/*iRootNode*/iProperty_3_NodeListGetter
				);
				#endregion
			#endregion

			#region Roleless HeapKinds for Server front-end
			#region AddOn
			description = "The additional information for the service";
			// hasInstance is false, unlike RootPrivate, RsaPublicKey and AddOnManager, and no node
			// is created for it here.
			ServiceInformation = newOnlyKind(
				/*codeName		*/"ServiceInformation",
				/*parent		*/RootKind,
				/*hasInstance	*/false,
				/*nodeListName	*/"ServiceInformation_List",
				/*description	*/description);

			description = "The name of the company editing the service";
			ServiceInformation_Company=newStringField(
				/*kind 			*/ServiceInformation,
				/*codeName		*/"Company",
				/*defaultValue	*/null,
				/*description	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The phone associated to the service";
			ServiceInformation_Phone=newStringField(
				/*kind 			*/ServiceInformation,
				/*codeName		*/"Phone",
				/*defaultValue	*/null,
				/*description	*/description,
				/*maxLength  	*/InheritanceLayerKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);

			description = "The mail of the company editing the service";
			ServiceInformation_Mail=newStringField(
				/*kind 			*/ServiceInformation,
				/*codeName		*/"Mail",
				/*defaultValue	*/null,
				/*description	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);
				
			description = "The address of the company editing the service";
			ServiceInformation_Address=newStringField(
				/*kind 			*/ServiceInformation,
				/*codeName		*/"Address",
				/*defaultValue	*/null,
				/*description	*/description,
				/*maxLength  	*/512,
				/*editorNode	*/StringFieldEditorNodes.None);
				
			description = "The URL of the company editing the service";
			ServiceInformation_URL=newStringField(
				/*kind 			*/ServiceInformation,
				/*codeName		*/"URL",
				/*defaultValue	*/null,
				/*description	*/description,
				/*maxLength  	*/256,
				/*editorNode	*/StringFieldEditorNodes.None);
				
			description = "The description of the service";
			ServiceInformation_Description=newStringField(
				/*kind 			*/ServiceInformation,
				/*codeName		*/"Description",
				/*defaultValue	*/null,
				/*description	*/description,
				/*maxLength  	*/1024,
				/*editorNode	*/StringFieldEditorNodes.None);
				
			description = "The icon of the company editing the service";
			// A file field with FileFormat.Icon and a maxSize of 65000. It is read-only and starts
			// as the text null.
			ServiceInformation_Icon=newFileField(
				/*kind 			*/ServiceInformation,
				/*codeName		*/"Icon",
				/*defaultValue	*/"null",
				/*readOnly		*/true,
				/*maxSize		*/65000,
				/*description  	*/description,
				/*format		*/ FileFormat.Icon);
				
			description = "An AddOnManager can handle several client add-ons. It is relative to the current service. When the service starts, the add-ons are updated (thanks to the manifest url). Then, an instance of each of them is created in the order specified by their ranks, and they are finally plugged and started one by one.";
			// An only kind under RootKind with hasInstance true. ServerAddOn and ClientAddOn use
			// it as their parent kind.
			AddOnManager = newOnlyKind(
				/*codeName		*/"AddOnManager",
				/*parent		*/RootKind,
				/*hasInstance	*/true,
				/*nodeListName	*/"AddOnManagers",
				/*description	*/description);
				
			description = "The URL of the manifest file, which indicates the latest version of the add-ons and the path from which they can be downloaded.";
    		AddOnManager_URL=newStringField(
				/*kind 			*/AddOnManager,
				/*codeName		*/"URL",
				/*defaultValue	*/null,
				/*description	*/description,
				/*maxLength  	*/256,
				/*editorNode	*/StringFieldEditorNodes.None);
		    	// URL is marked as not allowing null right after definition, as is PublicKey
		    	// below.
		    	AddOnManager_URL.SetAllowNull(false,transaction);
			
			description = "This public key is used to check the signatures on the downloaded files (which are generated with the related Private Key on the server). It is composed of a RSA Modulus and a RSA Exponent.";
    		AddOnManager_PublicKey=newStringField(
				/*kind 			*/AddOnManager,
				/*codeName		*/"PublicKey",
				/*defaultValue	*/null,
				/*description	*/description,
				/*maxLength  	*/512,
				/*editorNode	*/StringFieldEditorNodes.None);
		    	AddOnManager_PublicKey.SetAllowNull(false,transaction);

		    	//add some default data
		    	OnlyNode onlyNode = new OnlyNode(AddOnManager, RootNode, transaction);
		    	// The only node is built with the OnlyNode constructor. URL and PublicKey then
		    	// receive empty strings, which are values rather than null.
		    	onlyNode.SetValue(AddOnManager_URL, "", transaction);
				onlyNode.SetValue(AddOnManager_PublicKey, "", transaction);

			description = "A class inheriting from the 'Norrizo.Dseta.RuleSetProcessor.IServerAddOn' interface. To be started with the server.";
			// ServerAddOn is a tree kind under AddOnManager, keyed and ordered by its rank.
			ServerAddOn = newTreeKind(
				/*codeName		*/"ServerAddOn",
				/*parent		*/AddOnManager,
				/*nodeListName	*/"ServerAddOns",
				/*description	*/description);

			description = "Defines an order in the add-ons creation and execution.";
			// Per the description, the rank key fixes the order in which add-ons are created and
			// started.
			ServerAddOn_Rank=newRankKey(
				/*parent		*/ServerAddOn,
				/*codeName		*/"Rank",
				/*description	*/description);

			description = "The name of the add-on class.";
			ServerAddOn_Name= newStringField(
				/*kind 			*/ServerAddOn,
				/*codeName		*/"Name",
				/*defaultValue	*/null,
				/*description  	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);
		        // Name may not be null, and FileName gets the same rule below.
		        ServerAddOn_Name.SetAllowNull(false, transaction);
    		
    		description = "The name of the dll file containing the addon class.";
		    	ServerAddOn_FileName=newStringField(
				/*kind 			*/ServerAddOn,
				/*codeName		*/"FileName",
				/*defaultValue	*/null,
				/*description  	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);
		    	ServerAddOn_FileName.SetAllowNull(false,transaction);

		    	description = "An optional description of the add-on.";
    		ServerAddOn_Description=newStringField(
				/*kind 			*/ServerAddOn,
				/*codeName		*/"Description",
				/*defaultValue	*/null,
				/*description  	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);
				
		    	description = "Indicating whether if the service can be started without this add-on or not. If set to false, a simple warning will tell the user that the add-on failed to start.";
    		// Defaults to false, so by the description a failing add-on only triggers a warning.
    		ServerAddOn_Mandatory=newBoolField(
				/*kind 			*/ServerAddOn,
				/*codeName		*/"Mandatory",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"true",
				/*description  	*/description);
				
			description = "A class inheriting from the 'Norrizo.Dseta.RuleSetProcessor.IClientAddOn' interface. To be started with the service it is relative to.";
			// ClientAddOn mirrors ServerAddOn and adds a link that restricts it to role kinds.
			ClientAddOn = newTreeKind(
				/*codeName		*/"ClientAddOn",
				/*parent		*/AddOnManager,
				/*nodeListName	*/"ClientAddOns",
				/*description	*/description);

			description = "Defines an order in the add-ons creation and execution.";
			ClientAddOn_Rank=newRankKey(
				/*parent		*/ClientAddOn,
				/*codeName		*/"Rank",
				/*description	*/description);

			description = "The string returned by the 'Name' property of the add-on.";
			ClientAddOn_Name= newStringField(
				/*kind 			*/ClientAddOn,
				/*codeName		*/"Name",
				/*defaultValue	*/null,
				/*description  	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);
			// Name may not be null, and FileName gets the same rule below.
			ClientAddOn_Name.SetAllowNull(false, transaction);
					    	
    		description = "The name of the dll file to load.";
	    	ClientAddOn_FileName=newStringField(
				/*kind 			*/ClientAddOn,
				/*codeName		*/"FileName",
				/*defaultValue	*/null,
				/*description  	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);
		    	ClientAddOn_FileName.SetAllowNull(false,transaction);
			
		    	description = "An optional description of the add-on.";
    		ClientAddOn_Description=newStringField(
				/*kind 			*/ClientAddOn,
				/*codeName		*/"Description",
				/*defaultValue	*/null,
				/*description  	*/description,
				/*maxLength  	*/kindKeyMaxLength,
				/*editorNode	*/StringFieldEditorNodes.None);
				
		    	description = "Indicating whether if the service can be started without this add-on or not. If set to false, a simple warning will tell the user that the add-on failed to start.";
    		ClientAddOn_Mandatory=newBoolField(
				/*kind 			*/ClientAddOn,
				/*codeName		*/"Mandatory",
				/*defaultValue	*/false,
				/*valueWhenTrue	*/"true",
				/*description  	*/description);

			description = "Define the list of kinds of roles for which the ClientAddOn is available.";
			// Links one ClientAddOn to one Kind. The true flag sits in the delete-children slot.
			ClientAddOnRoleKind = newLinkKind(
				    /*codeName			*/"ClientAddOnRoleKind",
				    /*nodeListName		*/"ClientAddOnRoleKinds",
				    /*description		*/ description,
				    /*delete children	*/ true);

			description = "The ClientAddOn to be restricted.";
			ClientAddOnRole_ClientAddOn= newKeyKind(
				    /*parent		*/ ClientAddOnRoleKind,
				    /*parenthood	*/ ClientAddOn,
				    /*version		*/ "",
				    /*description	*/ description);

			description = "A Kind of Roles for which the ClientAddOn is available. The chosen Kind has to be a contributor of Role.";
			// A key on Kind with an empty version, the same shape as PlugInRoleKind_RoleKind.
			ClientAddOnRole_RoleKind= newKeyKind(
				    /*parent		*/ ClientAddOnRoleKind,
				    /*parenthood	*/ Kind,
				    /*version		*/ "",
				    /*description	*/ description);
					    
			#endregion
			#endregion
			#region PlugIns
			description = "A PlugIn can be seen as default AddOns available for applicative roles.";
			// PlugIn is a root-level tree kind with typed constants. Its only node here is
			// TreeViewAndGrid.
			PlugIn = newTreeKind(
				/*codeName		*/"PlugIn",
				/*parent		*/RootKind,
				/*nodeListName	*/"PlugIns",
				/*description	*/description);
			PlugIn.SetAreTypedConstantsGenerated(true, transaction);

			description = "The name identifying the plugIn.";
			PlugIn_Code = newStringKey(
				/*kind 			*/ PlugIn,
				/*codeName		*/ "Code",
				/*description	*/ description);

			description = "A description for the plugIn.";
		    	PlugIn_Description= newStringField(
				/*kind 			*/ PlugIn,
				/*codeName		*/ "Description",
				/*defaultValue	*/ null,
				/*description  	*/ description,
				/*maxLength  	*/ 256,
				/*editorNode	*/ StringFieldEditorNodes.None);
				
			//Default plugIns.TreeViewAndGrid
			Plugin_TreeViewAndGrid = newTreeNode(
				/*parent*/PlugIn,
				/*parentNode*/RootNode,
				/*keyValue*/ "TreeViewAndGrid");

			// The description is written onto the node right after its creation.
			Plugin_TreeViewAndGrid.SetValue(
				/*field*/ PlugIn_Description,
				/*value*/ "A PlugIn of the generic client displaying a default data explorer with treeView, property & data grids.",
				/*transaction*/ transaction);

			description = "Define the list of kinds of roles for which the plugIn is available.";
			// Links one PlugIn to one Kind, with the same shape as ClientAddOnRoleKind.
			PlugInRoleKind= newLinkKind(
				    /*codeName			*/ "PlugInRoleKind",
				    /*nodeListName		*/ "PlugInRoleKinds",
				    /*description		*/ description,
				    /*delete children	*/ true);

			description = "The plugIn to be used.";
			PlugInRoleKind_PlugIn= newKeyKind(
				    /*parent		*/ PlugInRoleKind,
				    /*parenthood	*/ PlugIn,
				    /*version		*/ "",
				    /*description	*/ description);

			description = "A Kind of Roles for which the plugIn is available. The chosen Kind has to be a contributor of Role.";
			PlugInRoleKind_RoleKind= newKeyKind(
				    /*parent		*/ PlugInRoleKind,
				    /*parenthood	*/ Kind,
				    /*version		*/ "",
				    /*description	*/  description);
					    
			#endregion

			#region PublicRoleKind
			description = "Define the list of kinds of roles for which a creation from client is possible.";
			// Links RootKind to one Kind. Each link names a role kind whose instances may be
			// created from the client.
			PublicRoleKind= newLinkKind(
				    /*codeName			*/ "PublicRoleKind",
				    /*nodeListName		*/ "PublicRoleKinds",
				    /*description		*/ description,
				    /*delete children	*/ true);

			description = "";
			// The description is set to an empty string before the root key kind is defined.
			PublicRoleKind_Root= newKeyKind(
				    /*parent		*/ PublicRoleKind,
				    /*parenthood	*/ RootKind,
				    /*version		*/ "",
				    /*description	*/  description);

			description = "A contributor Kind of Role for which it is allowed to create new instances from client.";
			PublicRoleKind_RoleKind= newKeyKind(
				    /*parent		*/ PublicRoleKind,
				    /*parenthood	*/ Kind,
				    /*version		*/ "",
				    /*description	*/  description);
					
			#endregion

			#region WebServer
			description = "The special role to use to access via Web (used by httpserver)";
			// An only kind under RootKind with hasInstance true. It joins the Role heap on the
			// next call.
			WebServer = newOnlyKind(
				/*codeName		*/ "WebServer",
				/*parent		*/ RootKind,
				/*hasInstance	*/ true,
				/*nodeListName	*/ "WebServers",
				/*description	*/ description);
			addContributorKinds(Role, WebServer);

			// The node is created after WebServer joined Role. setRoleFields then receives it
			// together with the name WebServer.
			WebServerNode = newOnlyNode(WebServer, RootNode);
			setRoleFields(WebServerNode, "WebServer");
			#endregion
			#region To Do Last
			// Runs only after every kind, field and constant node above exists.
			fillRuleSetFromStructure();

			// Follows fillRuleSetFromStructure, so it sees whatever that pass created.
			addMissingHeapNodes();

			//root heapnode for iAccess (give right to access roots)
			Kind[] gK = new Kind[] { RootKind
				, Config
				, Access
				, Role
				, LinkBetweenAccessAndRole
				, ConfigPriority
				, Theme
				, DataSupervisor};
			// Eight kinds are linked to the Accessing filter: RootKind, Config, Access, Role,
			// LinkBetweenAccessAndRole, ConfigPriority, Theme and DataSupervisor.
			foreach (Kind k in gK)
			{
				// n is dereferenced on the next line without a null check, so each of the eight
				// kinds must resolve to a node.
				Node n = findNodeCorrespondingToDsetaClass(k);
				// Asks n for its child through the contributor collection of DsetaClass. This is
				// the same collection that received Kind and InheritanceLayer earlier.
				Node dsetaclass = n.Child(DsetaClass.GetContributorKinds(transaction), transaction);
				// The arguments follow the key order of DsetaClassFiltering, DsetaClass first and
				// filter second. The returned link is not kept.
				LinkNode dsetaclassfiltering = newLinkNode(DsetaClassFiltering, dsetaclass, DsetaClassFilter_Accessing);
			}
			// RootKind is looked up a second time here, this time for the Application filter.
			Node r = findNodeCorrespondingToDsetaClass(RootKind);
			Node rdsetaclass = r.Child(DsetaClass.GetContributorKinds(transaction), transaction);
			// RootKind therefore ends up linked to both the Accessing and the Application filters.
			LinkNode rdsetaclassfiltering = newLinkNode(DsetaClassFiltering, rdsetaclass, DsetaClassFilter_Application);

			#endregion To Do Last

		}
	}
}
