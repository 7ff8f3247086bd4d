/*
 * Builds the whole meta-model of a rule set in one transaction, then seeds it with starting data.
 * The first half declares Kinds, Fields, States, Triggers and inheritance layers for Vertices,
 * Edges, Views, Columns, configured views, incoming events, outgoing actions, Sql services and
 * printing. Each call takes Kinds created earlier, so the order of declaration matters.
 * fillRuleSetFromStructure then turns that structure into nodes. The second half works on those
 * nodes: filter links, icons, colours, fonts, built-in users, the role-based Ways graph,
 * expression constants and getters, plugin grants and the final heap nodes.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using System.Reflection;
using System.Resources;
using System.Drawing;
using System.Drawing.Imaging;
// Disables warning CS1591 : the documentation is automatically filled by the Generic Editor
#pragma warning disable 1591
namespace Norrizo.Ralvivia.RuleSetInitializer {
	public partial class RuleSetStructure: BaseRuleSetStructure {
		// Constructors
		public RuleSetStructure(NodeSet nodeSet, BaseTransaction transaction): base(nodeSet, transaction) {
			// Constraint checking is switched on before any Kind or Node is created, so every
			// insertion in this constructor is validated as it happens.
			this.transaction.CheckConstraints();
			// A single buffer is reused for many descriptions. Each assignment is read only by the
			// call that follows it, so any code placed between an assignment and its reader must
			// not reassign the buffer. Calls that pass an inline string do not touch it.
			string description;
			
			// Root identification
			description = "Name of the service";
			// Each root field is declared on RootKind before RootNode.SetValue writes to it,
			// because the write needs the field to exist. That is why every declare-then-set pair
			// in this block keeps its order. The default given to newStringField is expression
			// text, here a quoted literal, and not a stored value.
			StringField serviceName =
				newStringField(
				RootKind,
				ServiceName,
				"\"\"",
				description,
				32,
				StringFieldEditorNodes.None
			);
			// The service name is read from the NodeSet through this same transaction. The root
			// node therefore starts out named after the NodeSet it was built in.
			RootNode.SetValue(
				serviceName,
				NodeSet.GetName(this.transaction),
				this.transaction
			);

			// Root identification
			description = "Version of the service";
			StringField serviceVersion =
				newStringField(
				RootKind,
				ServiceVersion,
				"\"\"",
				description,
				32,
				StringFieldEditorNodes.None
			);
			// The version is the current local date, formatted year-month-day, with ".0" appended.
			// Two rule sets built on the same day therefore start with the same version text.
			RootNode.SetValue(
				serviceVersion,
				DateTime.Now.ToString("yyyy-MM-dd")+".0",
				this.transaction
			);
			
			// IncomingEvent creation
			description =
				"Parse all the Expressions and rebuild all the Ways. " +
				"Perform Init BusinessLogic, Expressions, Icons and Ways processes.";
			// Init and the four Init triggers after it are separate Triggers on RootKind that
			// differ only by name and description. The description is the only place in this
			// constructor that ties Init to the other four.
			Trigger initTrigger = newTrigger(RootKind, "Init", description);

			description = "Parse the BusinessLogic Expressions and rebuild the engine.";
			Trigger initBusinessLogic = newTrigger(RootKind, "InitBusinessLogic", description);

			description = "Parse all the Expressions for GetterExpressions, DefaultValues and node labels.";
			Trigger initExpressions = newTrigger(RootKind, "InitExpressions", description);

			description = "Init icon processor.";
			Trigger initIcons = newTrigger(RootKind, "InitIcons", description);

			description = "Parse the graphical Expressions and rebuild all the Ways.";
			Trigger initWays = newTrigger(RootKind, "InitWays", description);

			// Root specific part
			// This is the version of the Rule set.
			description =
				"The version of the RuleSet structure (this version is used to try to convert an old RuleSet version to a new one).";
			// RuleSetVersion takes its value from CurrentRuleSetVersion, so a freshly built rule
			// set always carries the current structure version. According to its description, an
			// older value stored here is the starting point for converting an older rule set.
			StringField ruleSetVersion =
				newStringField(
				RootKind,
				RuleSetVersion,
				"\"\"",
				description,
				32,
				StringFieldEditorNodes.None
			);
			RootNode.SetValue(
				ruleSetVersion,
				CurrentRuleSetVersion,
				this.transaction
			);

			// This is the version of the Architect ways.
			description =
				"The version of the Architect ways (this version is used to try to update these ways).";
			// Unlike ServiceName, ServiceVersion and RuleSetVersion above, ArchitectWaysVersion is
			// declared without a RootNode.SetValue call. A new rule set therefore leaves it at its
			// declared default.
			StringField architectWaysVersion =
				newStringField(
				RootKind,
				ArchitectWaysVersion,
				"\"\"",
				description,
				32,
				StringFieldEditorNodes.None
			);

			// TestErrors management
			description = "Throw an ApplicationException in server side. Used for test the client server.";
			// The three test triggers are plain Triggers on RootKind with no fields of their own.
			// Only their descriptions say what each one throws or sends.
			Trigger TestUserError = newTrigger(RootKind, "TestUserError", description);

			description = "Throw an SystemException in server side. Used for test the client server.";
			Trigger TestInternalError = newTrigger(RootKind, "TestInternalError", description);
			
			description = "Throw a warning message. Used for test the client server.";
			Trigger TestSendMessage = newTrigger(RootKind, "TestSendMessage", description);

			// Set the reverseModeNaming Boolean
			description = "This boolean drives the way generated ModeKinds are named. As an example, let's take a ModeKind generated from the BaseKind \'MyKind\' and an InheritanceLayer \'ModeA\'. If this boolean is false (default behaviour), then the generated ModeKind will be called \'ModeAMyKind\', else it will be called \'MyKindModeA\'";
			// In this constructor newBoolField receives true as its third argument only where the
			// default text is "null", as on VertexIsReadonly, ViewsAreReadonly and View's
			// ReadOnly. Their descriptions speak of a value that is undefined until set. Here the
			// argument is false and the default text is "false".
			BoolField reverseModeKindNaming =
				newBoolField(
				RootKind,
				ReverseModeKindNaming,
				false,
				"false",
				description
			);
			// The explicit value repeats the declared default. With reverseModeKindNaming false,
			// generated ModeKinds carry the layer name as a prefix, as in the description's
			// ModeAMyKind example.
			RootNode.SetValue(
				reverseModeKindNaming,
				(false),
				transaction
			);

			description = "Clients for this service will be lazy loaded or not ? It not, disable checks to ensure some broadcast consistency.";
			// The default text is "true", and RootNode is also set to true just below. A new rule
			// set therefore starts with lazy-loaded clients, the case in which, per the
			// description, the broadcast-consistency checks are not switched off.
			BoolField clientLazyLoading =
				newBoolField(
				RootKind,
				ClientLazyLoading,
				false,
				"true",
				description
			);
			RootNode.SetValue(
				clientLazyLoading,
				(true),
				transaction
			);

			// ConditionalNodeIcon is a TreeKind under Kind, so every Kind owns its own ranked list
			// of icon rules. EvaluationOrder ranks the rules and Condition holds the formula. For
			// example, if the rules ranked 1 and 2 both evaluate to true for a node, the icon of
			// rank 1 is selected, as the EvaluationOrder description states.
			Norrizo.Ralvivia.Data.TreeKind ConditionalNodeIcon =
				newTreeKind(
				"ConditionalNodeIcon",
				Kind,
				"ConditionalNodeIcons",
				"A Boolean formula that is evaluated in the context of each Node of this Kind, allowing to select a special icon for the Node if this condition returns true. Conditional icons are useful to show the different states of the instances of the application concept associated to this Kind.");
			// EvaluationOrder is a rank key. It orders the rules of one Kind and also identifies
			// each rule under that Kind, so two rules of the same Kind cannot share a rank.
			RankKey ConditionalNodeIconologie_EvaluationOrder =
				newRankKey(
				ConditionalNodeIcon,
				"EvaluationOrder",
				"The rank of the formula evaluated for a given Node (the selected icon will be the one attached to the formula that is the first one to be evaluated as being true).");
			// newExpressionField receives its default as expression text. Throughout this
			// constructor its boolean is false where the default is a real expression or null, as
			// here with the text of literal true. It is true where the default is the "null" text,
			// as on the override and filtering expressions further down.
			StringField ConditionalNodeIconologie_Condition =
				newExpressionField(
				ConditionalNodeIcon,
				"Condition",
				"\"true\"",
				false,
				"The Boolean formula that will be evaluated in the context of each Node of the Kind. This formula must fulfil the synthax of the Dseta Expressions. Such a formula generally starts with the string: \'sourceXXXXXX.\' if the related Kind is named: \'XXXXXX\'."
			);
			// The third argument of newState is a role prefix. The expressions near the end reach
			// a State by the role plus the target Kind name: role Referenced on WayVertex is read
			// as ReferencedWayVertex, and role Second on KeyKind as SecondKeyKind. An empty role,
			// as here, leaves only the Kind name, so this State reads as Icon.
			State ConditionalNodeIconologie_Icon = newState(ConditionalNodeIcon, Icon, "", false, false, "The icon to be displayed for the Node if the condition returns true in its context.", null);
			// The View-level ViewConditionalNodeIcon further down repeats this Kind's rank,
			// condition, icon and ImageCopy, but declares no Description field.
			StringField ConditionalNodeIconologie_Description =
				newStringField(
				ConditionalNodeIcon,
				"Description",
				"null",
				"The description of the condition needed to display this icon.",
				64,
				StringFieldEditorNodes.None
			);
			// According to its description, ImageCopy keeps a local copy of the selected icon for
			// display. It is declared through newIconField with the "null" text as its default.
			FileField ConditionalNodeIconologie_ImageCopy =
				newIconField(
				ConditionalNodeIcon,
				"ImageCopy",
				"null",
				true,
				"A local copy of the icon in order to show it for this structural Node (technical data linked to the low-level operation of the GUI).");

			// ConditionalNodeLabelStyle
			Norrizo.Ralvivia.Data.TreeKind ConditionalNodeLabelStyle = newTreeKind(
				"ConditionalNodeLabelStyle",
				Kind,
				"ConditionalNodeLabelStyles",
				"A Boolean formula that is evaluated in the context of each Node of this Kind, allowing to select a special text style for the label on the left-hand side of each Node of the GUI if this condition returns true. Conditional label styles are useful to show the different states of the instances of the application concept associated to this Kind.");
			// ConditionalNodeLabelStyle uses the same scheme as ConditionalNodeIcon, ranked rules
			// where the first true condition wins. The winning rule here supplies a font style and
			// a colour for the node label instead of an icon.
			RankKey ConditionalNodeLabelStyle_EvaluationOrder =
				newRankKey(
				ConditionalNodeLabelStyle,
				"EvaluationOrder",
				"The rank of the formula evaluated for a given Node (the selected text style will be the one attached to the formula that is the first one to be evaluated as being true).");
			StringField ConditionalNodeLabelStyle_Condition =
				newExpressionField(
				ConditionalNodeLabelStyle,
				"Condition",
				"\"true\"",
				false,
				"The Boolean formula that will be evaluated in the context of each Node of the Kind. This formula must fulfil the synthax of the Dseta Expressions. Such a formula generally starts with the string: \'sourceXXXXXX.\' if the related Kind is named: \'XXXXXX\'."
			);
			State ConditionalNodeLabelStyle_FontStyle = newState(ConditionalNodeLabelStyle, FontStyle, "", true, false, "The style of font (regular, bold, italic,...) that will be used for the label of a Node if the condition returns true in the context of its Node.", "null");
			// With the role Foreground, this State reads as ForegroundColor from the rule side,
			// following the same role-plus-Kind naming the later expressions use. The FontStyle
			// State above has an empty role, so it reads simply as FontStyle.
			State ConditionalNodeLabelStyle_Color = newState(ConditionalNodeLabelStyle, Color, "Foreground", true, false, "The predefined color that will be used for the label of a Node if the condition returns true in the context of its Node.", "null");
			// The reverse name labels this relation when it is seen from the Color side.
			ConditionalNodeLabelStyle_Color.SetReverseVersion("ForegroundColored", transaction);

			// Vertices management
			TreeKind Vertex =
				newTreeKind(
				"Vertex",
				Kind,
				"Vertices",
				"A Vertex is used to indicate that the related Kind is the target of a Way (data discovery path). Vertices are linked thanks to Edges: altogether they are defining  the Ways that are exploited to build the TreeView of the generic GUI, but also, for the server, to compute the list of broacast GUIs when a data modification occurs on it."
			);
			// The Path computed and used by the dseta framework for a vertex.
			StringKey Vertex_Path =
				newStringKey(
				Vertex,
				"Path",
				"The dot-separated string describing the discovery-path associated to this Vertex.",
				1,
				1024,
				false
			);

			// VertexIsReadonly is a three-state flag. Its default is the "null" text, so until it
			// is set, per its description, neither read-only nor editable is imposed on the Edges
			// and Views before this Vertex.
			BoolField Vertex_VertexIsReadonly =
				newBoolField(
				Vertex,
				"VertexIsReadonly",
				true,
				"null",
				"If set to true, all the previous Edges and all the Views of this Vertex become read-only (no right to delete, insert or update)." + Environment.NewLine + "If set to false, all the previous Edges and all the Views of this Vertex become editable." + Environment.NewLine + "Not defined by default.");
			// RemoveChildrenWays is declared on every Vertex, whereas BuildChildrenWays further
			// down exists only on WayVertex. A GuiVertex can therefore have its following Ways
			// removed but not generated. Both triggers later get a confirmation message through
			// setTriggerConfirmation.
			Trigger Vertex_RemoveAllChildrenWays =
				newTrigger(
				Vertex,
				"RemoveChildrenWays",
				"Remove all the Ways from this point, following the Ways"
			);
			// CreateWaysToRoot, per its description, builds every path from this Vertex back to
			// Root. It complements the removal trigger above, which works forward from the Vertex.
			Trigger Vertex_CreateWayToRoot =
				newTrigger(
				Vertex,
				"CreateWaysToRoot",
				"Create all the paths from this vertex to Root"
			);
			// UseLabelInTreeView and UseIconInTreeView default to false, so the tree keeps each
			// Vertex's own label and icon. Per their descriptions, switching them on also affects
			// neighbours in one-to-one relations, the same relation that the OneToOne Edge getter
			// near the end tests.
			BoolField Vertex_UseLabelInTreeView =
				newBoolField(
				Vertex,
				"UseLabelInTreeView",
				false,
				"false",
				"If set to true, the label displayed in the treeView for this Vertex and its neighboors in one-to-one relations will be the label of the node discovered by this Vertex.");
			BoolField Vertex_UseIconInTreeView =
				newBoolField(
				Vertex,
				"UseIconInTreeView",
				false,
				"false",
				"If set to true, the icon displayed in the treeView for this Vertex and its neighboors in one-to-one relations will be the icon of the node discovered by this Vertex.");

			// Inheritance layer "Way"
			TreeKind WayVertex_Way =
				newInheritanceLayer(
				"iVertex",
				iRoot,
				"The inheritance tree of \'Vertex\' (Way: client data accessing Vertices; Gui: graphical Vertices)."
			);
			// The iVertex layer gets two nodes under iRootNode, Way and Gui. WayVertex and
			// GuiVertex are each bound to one of them below, so every concrete Vertex is either a
			// Way vertex or a Gui vertex. The variable WayVertex_Way holds the layer itself, not a
			// Kind.
			TreeNode WayVertex_Way_Way =
				newTreeNode(
				WayVertex_Way,
				iRootNode,
				"Way"
			);
			// Inheritance layer "Gui"
			TreeNode WayVertex_Way_Gui =
				newTreeNode(
				WayVertex_Way,
				iRootNode,
				"Gui"
			);

			// WayVertex is a ModeKind of Vertex, bound to the Way node. Views, the Wrapping States
			// of columns and the Way getters all point to it, which is why it has to be declared
			// before any of them.
			TreeKind WayVertex =
				newModeTreeKind(
				Vertex,
				"WayVertex",
				"WayVertices",
				"A particular type of Vertex to which a View (and its associated Columns) can be attached (this concept is used in the GUI and in the broadcasting of data modifications to users performed by the server). It is the main type of Vertex.",
				WayVertex_Way_Way);

			// BuildChildrenWays follows the structure outward from this WayVertex, per its
			// description. Because it can create many Ways at once, it is one of the triggers that
			// later receive a confirmation message.
			Trigger WayVertex_BuildChildrenWays =
				newTrigger(
				WayVertex,
				"BuildChildrenWays",
				"Build all the Ways from this point, following the structure"
			);

			// ViewsAreReadonly, like VertexIsReadonly and View's ReadOnly, defaults to the "null"
			// text. That leaves three states: true, false or undefined. Per its description, the
			// value also sets the behaviour of columns added later.
			BoolField WayVertex_ViewsAreReadonly =
				newBoolField(
				WayVertex,
				"ViewsAreReadonly",
				true,
				"null",
				"If set to true, all associated Views become read-only (none of its column is editable)." + Environment.NewLine + "If set to false,  all associated Views become editable (all its columns are editable)." + Environment.NewLine + "This value defines the behavior of upcoming columns. Not defined by default."
			);

			// The StartingPointKind named in this description is the Vertex getter defined near
			// the end. It walks back to the vertex that comes right after the start vertex and
			// returns that vertex's Kind.
			BoolField WayVertex_FavoriteWrappingWayVertex =
				newBoolField(
				WayVertex,
				"FavoriteWrappingWayVertex",
				false,
				"false",
				"If set to true, this Wrapping Way Vertex becomes the default value when looking for a Wrapping Way Vertex for a similar Kind and StartingPointKind. For a given Kind and StartingPointKind, there can be only one Way Vertex carrying the value \'true\' for this boolean field."
			);

			description = "Create the default View associated to this WayVertex. This action will not be performed if the Views for the WayVertex\'s kind already exist. If you want to proceed, you have to delete these Views before.";
			// Both default-View triggers do nothing when Views already exist for the WayVertex's
			// Kind, per their descriptions, so regenerating requires deleting those Views first.
			// The mode variant below does the same for every mode of the Kind.
			Trigger WayVertex_CreateDefaultView = newTrigger(WayVertex, "CreateDefaultView", description);

			description = "Create the default Views associated to this WayVertex for all modes. This action will not be performed if the Views for the WayVertex\'s kind already exist. If you want to proceed, you have to delete these Views before.";
			Trigger WayVertex_CreateDefaultModeViews = newTrigger(WayVertex, "CreateDefaultModeViews", description);
			
			// CreatePrintingWays creates Ways to the printing Kinds. Printing itself is declared
			// near the end of the structure, as a TreeKind under Kind.
			Trigger WayVertex_CreatePrintingWays = newTrigger(WayVertex, "CreatePrintingWays", "Create the default Ways to the printing Kinds.");
			
			// TargetForCloning points from one WayVertex to another under the role Target. Per the
			// two descriptions, CloneWays pastes the cloned child Ways under that target, so the
			// target has to be set before the trigger is fired.
			State WayVertex_TargetForCloning = newState(
				WayVertex,
				WayVertex,
				"Target",
				true,
				false,
				"The WayVertex that will be used as target during the CloneWays process.",
				"null");
			Trigger WayVertex_CloneWays = newTrigger(
				WayVertex,
				"CloneWays",
				"Clone all the children ways and paste them under the Target WayVertex.");

			// GuiVertex is the other ModeKind of Vertex, bound to the Gui node. It carries no
			// Views or Columns. Instead it reuses an existing WayVertex through the Referenced
			// State below.
			Norrizo.Ralvivia.Data.TreeKind GuiVertex =
				newModeTreeKind(
				Vertex,
				"GuiVertex",
				"GuiVertices",
				"A particular type of Vertex that only refers to an existing WayVertex. GUI Vertices do not have Views and Columns. Their purpose consists to use again anexisting WayVertex when there are several Ways converging to the same one (arriving on Link Nodes either by the Key Parent Kind 1 or by the Key Parent Kind 2, Ways pointing recursively on the same Vertex, etc.). Using a GUI Vertex on the secondary Way(s) allows to inform the server that no more Node will be discovered by this other path (performance optimization for the broadcasting of data modifications).",
				WayVertex_Way_Gui);

			// FollowNextReferenceEdges defaults to true. By default, then, a GuiVertex also
			// follows the Edges that come after the WayVertex it references.
			BoolField GuiVertex_FollowNextReferenceEdges =
				newBoolField(
				GuiVertex,
				"FollowNextReferenceEdges",
				false,
				"true",
				"A Boolean to indicate if the current GuiVertex follow next Edges of the referenced WayVertex");

			description =
				"A button to build all the GuiWays after this current GuiVertex with the following Ways of the current GuiVertex\'s reference WayVertex being reference WayVertices. ";
			// The trigger is registered under the code DuplicateNextReferenceEdges. The local name
			// DuplicateNextGuiEdges is not passed to newTrigger.
			Trigger DuplicateNextGuiEdges =
				newTrigger(
				GuiVertex,
				"DuplicateNextReferenceEdges",
				description);
			// This State is assigned to a class member rather than a local, so it stays reachable
			// after the constructor returns. With the role Referenced it reads as
			// ReferencedWayVertex, the name used by the GuiVertex versions of
			// PreviousOneToOneVertices and NextOneToOneVertices near the end.
			GuiVertex_ReferencedWayVertex =
				newState(
				GuiVertex,
				WayVertex,
				"Referenced",
				false,
				true,
				"The existing WayVertex to which this GuiVertex is refering.",
				null
			);
			// Seen from the WayVertex side, the same relation reads as Referencing, so a WayVertex
			// can list the GuiVertices that reuse it.
			GuiVertex_ReferencedWayVertex.SetReverseVersion("Referencing", transaction);

			// Mode1_Kind Vertices
			TreeKind iKind_1_1_MonoParentVertex =
				newModeTreeKind(
				Vertex,
				"MonoParentVertex",
				"MonoParentVertices",
				"A Vertex associated to a mono-parent Kind",
				iKind_1_1_MonoParent);
			// MonoParentVertex, LinkVertex and HeapVertex are each bound to a node of the
			// iKind_1_1 layer, which separates mono-parent, Link and Heap Kinds. TreeVertex and
			// OnlyVertex below then refine MonoParentVertex with the iKind_1_2 nodes Tree and
			// Only.
			TreeKind iKind_1_1_LinkVertex =
				newModeTreeKind(
				Vertex,
				"LinkVertex",
				"LinkVertices",
				"A Vertex associated to a Link Kind",
				iKind_1_1_Link);
			TreeKind iKind_1_1_HeapVertex =
				newModeTreeKind(
				Vertex,
				"HeapVertex",
				"HeapVertices",
				"A Vertex associated to a Heap Kind",
				iKind_1_1_Heap);

			// Mode2_Kind Vertices
			TreeKind iKind_1_1_2_TreeVertex =
				newModeTreeKind(
				iKind_1_1_MonoParentVertex,
				"TreeVertex",
				"TreeVertices",
				"A Vertex associated to a Tree Kind",
				iKind_1_2_Tree);
			// TreeVertex and OnlyVertex derive from MonoParentVertex rather than from Vertex, so
			// each is both a mono-parent vertex and the more specific Tree or Only case.
			TreeKind iKind_1_1_2_OnlyVertex =
				newModeTreeKind(
				iKind_1_1_MonoParentVertex,
				"OnlyVertex",
				"OnlyVertices",
				"A Vertex associated to a Only Kind",
				iKind_1_2_Only);

			// Specialize WayVertices
			TreeKind WayVertex_MonoParentWayVertex =
				newModeTreeKind(
				WayVertex,
				iKind_1_1_MonoParentVertex,
				"MonoParentWayVertex",
				"MonoParentWayVertices",
				"A WayVertex associated to a mono-parent Kind");
			// This overload takes two parent modes instead of a layer node. Each combined Kind
			// crosses the Way dimension with a Kind-type dimension, so LinkWayVertex is a
			// WayVertex and a LinkVertex at the same time. The LinkView mode of View further down
			// is tied to this combination.
			TreeKind WayVertex_LinkWayVertex =
				newModeTreeKind(
				WayVertex,
				iKind_1_1_LinkVertex,
				"LinkWayVertex",
				"LinkWayVertices",
				"A WayVertex associated to a Link Kind");
			TreeKind WayVertex_HeapWayVertex =
				newModeTreeKind(
				WayVertex,
				iKind_1_1_HeapVertex,
				"HeapWayVertex",
				"HeapWayVertices",
				"A WayVertex associated to a Heap Kind");
			// TreeWayVertex has three parents: WayVertex, TreeVertex and MonoParentWayVertex. It
			// therefore sits under both of its dimensions and under the mono-parent combination as
			// well. The TreeView mode of View and the TreeParentNodeColumn below depend on it.
			TreeKind WayVertex_TreeWayVertex =
				newModeTreeKind(
				WayVertex,
				iKind_1_1_2_TreeVertex,
				WayVertex_MonoParentWayVertex,
				"TreeWayVertex",
				"TreeWayVertices",
				"A WayVertex associated to a Tree Kind");
			TreeKind WayVertex_OnlyWayVertex =
				newModeTreeKind(
				WayVertex,
				iKind_1_1_2_OnlyVertex,
				WayVertex_MonoParentWayVertex,
				"OnlyWayVertex",
				"OnlyWayVertices",
				"A WayVertex associated to a Only Kind");

			// Specialize GuiVertices
			TreeKind GuiVertex_MonoParentGuiVertex =
				newModeTreeKind(
				GuiVertex,
				iKind_1_1_MonoParentVertex,
				"MonoParentGuiVertex",
				"MonoParentGuiVertices",
				"A GuiVertex associated to a mono-parent Kind");
			// The Gui combinations repeat the Way combinations one for one, with GuiVertex as the
			// first parent. Keeping the two sets parallel gives every Kind type both a Way form
			// and a Gui form.
			TreeKind GuiVertex_LinkGuiVertex =
				newModeTreeKind(
				GuiVertex,
				iKind_1_1_LinkVertex,
				"LinkGuiVertex",
				"LinkGuiVertices",
				"A GuiVertex associated to a Link Kind");
			TreeKind GuiVertex_HeapGuiVertex =
				newModeTreeKind(
				GuiVertex,
				iKind_1_1_HeapVertex,
				"HeapGuiVertex",
				"HeapGuiVertices",
				"A GuiVertex associated to a Heap Kind");
			// Like TreeWayVertex, TreeGuiVertex and OnlyGuiVertex each take three parents, with
			// MonoParentGuiVertex as the third.
			TreeKind GuiVertex_TreeGuiVertex =
				newModeTreeKind(
				GuiVertex,
				iKind_1_1_2_TreeVertex,
				GuiVertex_MonoParentGuiVertex,
				"TreeGuiVertex",
				"TreeGuiVertices",
				"A GuiVertex associated to a Tree Kind");
			TreeKind GuiVertex_OnlyGuiVertex =
				newModeTreeKind(
				GuiVertex,
				iKind_1_1_2_OnlyVertex,
				GuiVertex_MonoParentGuiVertex,
				"OnlyGuiVertex",
				"OnlyGuiVertices",
				"A GuiVertex associated to a Only Kind");

			// WayBuilders Node management
			OnlyKind Vertex_WayBuilder =
				newOnlyKind(
				"WayBuilder",
				WayVertex,
				false,
				"WayBuilders",
				"An optional Only Kind containing features useful to build a new Way of discovery to a neighborhood Kind (WayVertex plus Edge).");
			// WayBuilder is an OnlyKind under WayVertex, so only Way vertices get one.
			// GuiWayBuilder below hangs under Vertex, so both kinds of vertex get that one. This
			// Parameter State is the Kind the new Way reaches, and its default is the "null" text.
			State Vertex_WayBuilder_KindToReach =
				newState(
				Vertex_WayBuilder,
				Kind,
				"Parameter",
				true,
				false,
				"The Kind to reach by the new Way (from the current Vertex) and given as the parameter of the Trigger which build the new Way.",
				"null"
			);
			// NextVertexPathSuffix defaults to the "null" text. Per its description, it is
			// appended to the Path of the Vertex that BuildANewWay creates, which lets two Ways to
			// the same Kind end in different Paths.
			StringField Vertex_WayBuilder_NextVertexPathSuffix =
				newStringField(
				Vertex_WayBuilder,
				"NextVertexPathSuffix",
				"null",
				"A suffix to be added at end of the newly created Vertex Path.",
				256,
				StringFieldEditorNodes.None
			); // used to define the path more precisely
			
			// BuildANewWay reads the Parameter Kind. Per its description, it inserts a WayVertex
			// under that Kind and an Edge from the current Vertex to it, so Parameter has to be
			// set before the trigger fires.
			Trigger Vertex_WayBuilder_BuildANewWay =
				newTrigger(
				Vertex_WayBuilder,
				"BuildANewWay",
				"A Trigger allowing the discovery of a new Kind by clicking on it. A WayVertex will automatically be inserted under the parameter Kind, then an Edge between this new Vertex (as next Vertex) and the current Vertex will be inserted.");

			// GuiWayBuilders Node management
			OnlyKind Vertex_GuiWayBuilder =
				newOnlyKind(
				"GuiWayBuilder",
				Vertex,
				false,
				"GuiWayBuilders",
				"An optional Only Kind containing features useful to build a new Way to a neighborhood Kind (GuiVertex plus Edge)."
			);
			State Vertex_GuiWayBuilder_KindToReach =
				newState(
				Vertex_GuiWayBuilder,
				Kind,
				"Parameter",
				true,
				false,
				"The Kind to reach by the new Way (from the current Vertex) and given as the parameter of the Trigger which builds the new Way.",
				"null"
			);
			StringField Vertex_GuiWayBuilder_NextVertexPathSuffix =
				newStringField(
				Vertex_GuiWayBuilder,
				"NextVertexPathSuffix",
				"null",
				"A suffix to be added at end of the newly created next Vertex Path.", 256, StringFieldEditorNodes.None); // used to define the path more precisely
			// GuiWayBuilder needs two parameters: the target Kind, and ParameterReference, the
			// WayVertex that the new GuiVertex will reference. Both default to the "null" text, so
			// both must be set before BuildANewGuiWay runs.
			State Vertex_GuiWayBuilder_WayVertexToReference =
				newState(
				Vertex_GuiWayBuilder,
				WayVertex,
				"ParameterReference",
				true,
				false,
				"The WayVertex that will be referenced by the GuiVertex inserted by the Trigger which builds the new Way.",
				"null"
			);
			// Per its description, this trigger inserts a GuiVertex under the Parameter Kind that
			// references the chosen WayVertex, then an Edge from the current Vertex to it. This is
			// the Gui counterpart of BuildANewWay.
			Trigger Vertex_GuiWayBuilder_BuildANewGuiWay =
				newTrigger(
				Vertex_GuiWayBuilder,
				"BuildANewGuiWay",
				"A Trigger allowing the visibility of a Kind by clicking on it. A GuiVertex will automatically be inserted under the parameter Kind, referencing the parameter WayVertex, then an Edge between this new GuiVertex (as next Vertex) and the current Vertex will be inserted."
			);

			// Edge management
			LinkKind Edges =
				newLinkKind(
				"Edge",
				"Edges",
				"An Edge links two successive Vertices along a data discovery path: Edges and Vertices are defining the Ways that are exploited to build the TreeView of the generic GUI, but also, for the server, to compute the list of broacast GUIs when a data modification occurs on it.",
				true);

			// Edges.PreviousVertices
			Edge_PreviousVertex = newKeyKind(Edges, Vertex, "Previous", "The previous Vertex of the current Edge (first parent).");
			// The Previous key is the Edge's first key parent, and its reverse name is Next. Seen
			// from a Vertex, the Edges in which it is Previous are therefore its NextEdges. The
			// getters near the end rely on this: NextEdges.NextVertices steps forward and
			// PreviousEdges.PreviousVertices steps back.
			Edge_PreviousVertex.SetReverseVersion("Next", transaction);

			// Edges.NextVertex
			Edge_NextVertex = newKeyKind(Edges, Vertex, "Next", "The next Vertex of the current Edge (second parent).");
			// This mirrors the line above: seen from a Vertex, the Edges in which it is Next are
			// its PreviousEdges. The loops over Children(Edge_NextVertex) near the end therefore
			// visit exactly the Edges that arrive at a vertex.
			Edge_NextVertex.SetReverseVersion("Previous", transaction);

			// Per this text, Version is needed only when sibling Edges leave the same previous
			// Vertex towards Vertices whose Kinds share a Kind or a BaseKind, so the Version tells
			// those Edges apart.
			description =
				"Only used if there are several sibling Edges targetting Vertices associated to the same Kind or to ModeKinds of the same BaseKinds. Elsewhere it must be let to \'empty string\' (its default value). Remark: In particular circumstances, an approval will be automatically proposed if it is let undefined on the Edge entry";

			Edge_Version =
				newStringField(
				Edges,
				"Version",
				null,
				description,
				256,
				StringFieldEditorNodes.None
			);
			// Null is refused even though the declared default is null, so a value always has to
			// be written when an Edge is created.
			Edge_Version.SetAllowNull(false, transaction);

			description = "Used to rank the sibling Edges of the same previous Vertex.";
			// Rank orders the sibling Edges of one previous Vertex. It is a field, not a key, so
			// it does not identify an Edge; an Edge is identified by its two key parents, Previous
			// and Next.
			Edge_Rank =
				newRankField(
				Edges,
				"Rank",
				description);

			description = "If true, this Edge does not display the GuiNode(s) associated with the next Vertex.";
			// IsNextVertexHidden hides only the GUI nodes of the next Vertex, while
			// AreAllTheNextVerticesHidden extends that to every Vertex after it. In this
			// constructor only the second flag is ever set in code, on the edges into the
			// administrator and architect branches near the end.
			Edge_IsNextVertexHidden =
				newBoolField(
				Edges,
				"IsNextVertexHidden",
				false,
				"false",
				description);

			description =
				"If true, this Edge does not display the GuiNode(s) associated with any Vertex following the next Vertex included.";
			Edge_AreAllTheNextVerticesHidden =
				newBoolField(
				Edges,
				"AreAllTheNextVerticesHidden",
				false,
				"false",
				description);
			
			description = "Provides an expression to sort nodes in TreeView. By default, if this value is null, the nodes will be sorted by Rank if any, and alphabetically on labels otherwise.";
			// SortBy is assigned to a member and points to a DataTypeGetter. While it stays at the
			// "null" text, the fallback named in its description applies: rank when there is one,
			// otherwise alphabetical order of labels.
			Edge_SortByGetterExpression = newState(Edges, DataTypeGetter, "SortBy", true, false, description, "null");

			// Edge (inheritance forward / backward)

			OnlyKind Edges_HugeEdge =
				newOnlyKind(
					"HugeEdge",
					Edges,
					false,
				"HugeEdges",
				"The HugeEdge is here when the associated edge has a huge kind as target kind. The edge will not get all nodes and will be used for insertion if necessary and/or for selection.");
			// TypedEdge is an OnlyKind under Edge. The mode Kinds below refine it along two
			// layers: iEdge_1, the relation type between the two Kinds, and iEdge_2, the direction
			// of travel.
			OnlyKind Edges_TypedEdge =
				newOnlyKind(
					"TypedEdge",
					Edges,
					false,
					"TypedEdges",
					"An Edge inherited as \'Forward / Backward\' crossed with \'Tree / Only / Link /  Heap / State\'. This last interitance is implied by the type of relationship between the parent and the child Kinds on which this Edge is based : it is the type of the child Kind in this relationship. Remark: The Application Architect does not need to create TypedEdges: they are automatically computed when the parent Edge is created.");

			// Inheritance layer iEdge_1
			TreeKind iEdge_Way =
				newInheritanceLayer(
				"iEdge_1",
				iRoot,
				"The 1st-dimension inheritance tree of the \'TypedEdge\': it depends on the type of the relation between the 2 vertices of the edge."
			);
			// iEdge_Way holds layer iEdge_1, whose nodes are Tree, Only, Link, Heap and State.
			// iEdge_Gui further down holds layer iEdge_2, with Forward and Backward. The variable
			// names do not match the layer codes, so the codes are what identify the layers.
			TreeNode iEdge_Way_Tree =
				newTreeNode(
				iEdge_Way,
				iRootNode,
				"Tree"
			);
			TreeNode iEdge_Way_Only =
				newTreeNode(
				iEdge_Way,
				iRootNode,
				"Only"
			);
			TreeNode iEdge_Way_Link =
				newTreeNode(
				iEdge_Way,
				iRootNode,
				"Link"
			);
			TreeNode iEdge_Way_Heap =
				newTreeNode(
				iEdge_Way,
				iRootNode,
				"Heap"
			);
			TreeNode iEdge_Way_State =
				newTreeNode(
				iEdge_Way,
				iRootNode,
				"State"
			);

			// Inheritance layer iEdge_2
			TreeKind iEdge_Gui =
				newInheritanceLayer(
				"iEdge_2",
				iRoot,
				"the second-dimension inheritance of the \'TypedEdge\' (Forward: Parent -> Child; Backward: Child -> Parent)."
			);
			TreeNode iEdge_Gui_Forward =
				newTreeNode(
				iEdge_Gui,
				iRootNode,
				"Forward"
			);
			TreeNode iEdge_Gui_Backward =
				newTreeNode(
				iEdge_Gui,
				iRootNode,
				"Backward"
			);

			// "ForwardEdge", "BackwardEdge", "TreeEdge", "OnlyEdge", "LinkEdge", "HeapEdge"
			OnlyKind TypedEdge_TreeEdge =
				newModeOnlyKind(
				Edges_TypedEdge,
				"TreeEdge",
				"TreeEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by a Tree-type relationgship (an any-type parent Kind and a child Tree Kind).",
				iEdge_Way_Tree);
			// OnlyEdge, and the TreeEdge above it, are modes of TypedEdge on the relation-type
			// layer. LinkEdge, HeapEdge and StateEdge follow the same pattern with their own node.
			OnlyKind TypedEdge_OnlyEdge =
				newModeOnlyKind(
				Edges_TypedEdge,
				"OnlyEdge",
				"OnlyEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by an Only-type relationgship (an any-type parent Kind and a child Only Kind).",
				iEdge_Way_Only);
			OnlyKind TypedEdge_LinkEdge =
				newModeOnlyKind(
				Edges_TypedEdge,
				"LinkEdge",
				"LinkEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by a Link-type relationgship (an any-type parent Kind and a child Link Kind).",
				iEdge_Way_Link);
			OnlyKind TypedEdge_HeapEdge =
				newModeOnlyKind(
				Edges_TypedEdge,
				"HeapEdge",
				"HeapEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by a Heap-type relationgship (an any-type parent Kind and a child Heap Kind).",
				iEdge_Way_Heap);
			OnlyKind TypedEdge_stateEdge =
				newModeOnlyKind(
				Edges_TypedEdge,
				"StateEdge",
				"StateEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by a State relationgship.",
				iEdge_Way_State);
			OnlyKind TypedEdge_ForwardEdge =
				newModeOnlyKind(
				Edges_TypedEdge,
				"ForwardEdge",
				"ForwardEdges",
				"An Edge following the relationship between the 2 associated Kinds from the parent Kind to the child Kind.",
				iEdge_Gui_Forward);
			// Although its prefix is Edges, Edges_BackwardEdge is a TypedEdge mode just like
			// ForwardEdge. The combined modes below pair one of these two directions with each of
			// the five relation-type modes, ten combinations in all.
			OnlyKind Edges_BackwardEdge =
				newModeOnlyKind(
				Edges_TypedEdge,
				"BackwardEdge",
				"BackwardEdges",
				"An Edge following the relationship between the 2 associated Kinds from the child Kind to the parent Kind.",
				iEdge_Gui_Backward);

			// Each Forward or Backward plus typed-edge mode combines one node from each of the two
			// edge layers.
			OnlyKind TypedEdge_ForwardTreeEdge =
				newModeOnlyKind(
				TypedEdge_TreeEdge,
				TypedEdge_ForwardEdge,
				"ForwardTreeEdge",
				"ForwardTreeEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by a Tree-type relationship (an any-type parent Kind and a child Tree Kind), following the relationship from the parent Kind to the child Tree Kind.");
			// The Way-building calls near the end choose among these combinations.
			// BackwardHeapEdge leads from the start vertex to each built-in user, BackwardTreeEdge
			// and ForwardTreeEdge lead towards Root and its Tree children, and ForwardOnlyEdge
			// leads to the Kinds held one-to-one under Root.
			OnlyKind TypedEdge_BackwardTreeEdge =
				newModeOnlyKind(
				TypedEdge_TreeEdge,
				Edges_BackwardEdge,
				"BackwardTreeEdge",
				"BackwardTreeEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by a Tree-type relationship (an any-type parent Kind and a child Tree Kind), following the relationship from the Tree child Kind to the parent Kind.");

			OnlyKind TypedEdge_ForwardOnlyEdge =
				newModeOnlyKind(
				TypedEdge_OnlyEdge,
				TypedEdge_ForwardEdge,
				"ForwardOnlyEdge",
				"ForwardOnlyEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by an Only-type relationship (an any-type parent Kind and a child Only Kind), following the relationship from the parent Kind to the only Tree Kind.");
			OnlyKind TypedEdge_BackwardOnlyEdge =
				newModeOnlyKind(
				TypedEdge_OnlyEdge,
				Edges_BackwardEdge,
				"BackwardOnlyEdge",
				"BackwardOnlyEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by a Only-type relationship (an any-type parent Kind and a child Only Kind), following the relationship from the only child Kind to the parent Kind.");

			OnlyKind TypedEdge_ForwardLinkEdge =
				newModeOnlyKind(
				TypedEdge_LinkEdge,
				TypedEdge_ForwardEdge,
				"ForwardLinkEdge",
				"ForwardLinkEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by a Link-type relationship (an any-type parent Kind and a child Link Kind), following the relationship from the parent Kind to the child Link Kind.");
			OnlyKind TypedEdge_BackwardLinkkEdge =
				newModeOnlyKind(
				TypedEdge_LinkEdge,
				Edges_BackwardEdge,
				"BackwardLinkEdge",
				"BackwardLinkEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by a Link-type relationship (an any-type parent Kind and a child Link Kind), following the relationship from the Link child Kind to the parent Kind.");

			OnlyKind TypedEdge_ForwardHeapEdge =
				newModeOnlyKind(
				TypedEdge_HeapEdge,
				TypedEdge_ForwardEdge,
				"ForwardHeapEdge",
				"ForwardHeapEdges",
				"");
			OnlyKind TypedEdge_BackwardHeapEdge =
				newModeOnlyKind(
				TypedEdge_HeapEdge,
				Edges_BackwardEdge,
				"BackwardHeapEdge",
				"BackwardHeapEdges",
				"");

			OnlyKind TypedEdge_ForwardStateEdge =
				newModeOnlyKind(
				TypedEdge_stateEdge,
				TypedEdge_ForwardEdge,
				"ForwardStateEdge",
				"ForwardStateEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by a State relationgship, following the relationship from the state-parent Kind to the child Kind.");
			OnlyKind TypedEdge_BackwardStateEdge =
				newModeOnlyKind(
				TypedEdge_stateEdge,
				Edges_BackwardEdge,
				"BackwardStateEdge",
				"BackwardStateEdges",
				"An Edge between 2 Vertices that are associated to 2 Kinds linked by a State relationgship, following the relationship from the child Kind to the state-parent Kind.");

			// AllowInsert and AllowDelete are declared only on ForwardEdge, so every forward
			// combination has them and no backward edge does. Both default to true.
			BoolField TypedEdge_ForwardEdge_AllowInsert =
				newBoolField(
				TypedEdge_ForwardEdge,
				"AllowInsert",
				false,
				"true",
				"If true, Node(s) belonging to the target Vertex can be inserted: it may be child Nodes as well as a missing parent Node.");
			BoolField TypedEdge_ForwardEdge_AllowDelete =
				newBoolField(
				TypedEdge_ForwardEdge,
				"AllowDelete",
				false,
				"true",
				"If true, child Node(s) belonging to the target Vertex can be deleted: it may be child Nodes as well as the existing parent Node (this will trigger the deleting of the current child Node).");

			// AlternativeGroupingNode points to an Icon and, like the fields above, exists only on
			// forward edges. Its reverse name is the same as the role with "With" added, which is
			// the name an Icon uses to list the edges that override their grouping node with it.
			State TypedEdge_ForwardEdge_WithAlternativeGroupingNode =
				newState(
				TypedEdge_ForwardEdge,
				Icon,
				"AlternativeGroupingNode",
				true,
				false,
				"The icon that will be specifically used for the Grouping Node of child Nodes associated to the target Vertex (this icon overrides the icon of the Grouping Node that may have been defined for the Kind associated with the target Vertex).",
				"null");
			TypedEdge_ForwardEdge_WithAlternativeGroupingNode.SetReverseVersion("WithAlternativeGroupingNode", transaction);

			// The label and tooltip overrides default to the "null" text. Per their descriptions,
			// the grouping-node label defined in the Kind stays in force until they are written.
			StringField TypedEdge_ForwardEdge_AlternativeGroupingNodeLabel =
				newExpressionField(
				TypedEdge_ForwardEdge,
				"AlternativeGroupingNodeLabel",
				"null",
				true,
				"The label that will be specifically used for the Grouping Node of child Nodes associated to this target Vertex (this label overrides the one that may have been defined for the Grouping Node in the underlying Kind).");

			StringField TypedEdge_ForwardEdge_AlternativeGroupingNodeToolTip =
				newExpressionField(
				TypedEdge_ForwardEdge,
				"AlternativeGroupingNodeToolTip",
				"null",
				true,
				"The tooltip that will be specifically used for the Grouping Node of child Nodes");

			// FilteringCondition is evaluated for each Node of the next Vertex. Per its
			// description, a Node for which it returns false is left out of both the TreeView and
			// the ComboBox.
			StringField TypedEdge_ForwardEdge_FilteringCondition =
				newExpressionField(
				TypedEdge_ForwardEdge,
				"FilteringCondition",
				"null",
				true,
				"A boolean Expression evaluated in the context of each Node associated to the next Vertex. When this condition returns \'false\' for a given Node, the latter will be ignored in the TreeView and in the ComboBox.");

			// LinkEdge_KeyKind and StateEdge_State are members with an empty role and an empty
			// reverse name. They record which key relation or State a Link edge or State edge
			// follows. The later calls to newWayVertex_LinkEdge and newWayVertex_StateEdge pass
			// exactly such a KeyKind node or Property node.
			LinkEdge_KeyKind =
				newState(
				TypedEdge_LinkEdge,
				KeyKind,
				"",
				true,
				true,
				"The Key-Kind relationship to follow between the Kinds respectively associated with the prior Vertex and the next Vertex.",
				"null");
			LinkEdge_KeyKind.SetReverseVersion("", transaction);
			StateEdge_State =
				newState(
				TypedEdge_stateEdge,
				State,
				"",
				true,
				true,
				"The State relationship to follow between the Kinds respectively associated with the prior Vertex and the next Vertex.",
				"null");
			StateEdge_State.SetReverseVersion("", transaction);

			// DataGridShowAutoFilterRow is declared three times, on ForwardTreeEdge,
			// ForwardLinkEdge and ForwardStateEdge, each time as a separate field. Only and Heap
			// edges, which the OneToOne getter near the end always counts as one-to-one, get none.
			BoolField TypedEdge_ForwardTreeEdge_DataGridShowAutoFilterRow =
				newBoolField(
				TypedEdge_ForwardTreeEdge,
				"DataGridShowAutoFilterRow",
				false,
				"false",
				"If set, the associated Data grid will display an auto filter row at top.");
			BoolField TypedEdge_ForwardLinkEdge_DataGridShowAutoFilterRow =
				newBoolField(
				TypedEdge_ForwardLinkEdge,
				"DataGridShowAutoFilterRow",
				false,
				"false",
				"If set, the associated Data grid will display an auto filter row at top.");
			BoolField TypedEdge_ForwardStateEdge_DataGridShowAutoFilterRow =
				newBoolField(
				TypedEdge_ForwardStateEdge,
				"DataGridShowAutoFilterRow",
				false,
				"false",
				"If set, the associated Data grid will display an auto filter row at top.");

			// Views management
			LinkKind View =
				newLinkKind(
				"View",
				"Views",
				"A graphical definition of the related Vertex for the Kind associated to this Vertex or one of its Modes. A View stores information relating to the alternative displaying of GUI Nodes (only required if the ones defined at the Kind level are not applicable for this Vertex). A View contains also the definition of the Columns to be displayed.",
				false);

			// View is a LinkKind keyed on WayVertex and then on Kind, so there is one View per
			// pair of WayVertex and Kind. Per the Kind key's description, a WayVertex can thus
			// hold separate Views for a core Kind and for its modes.
			KeyKind View_WayVertex = newKeyKind(View, WayVertex, "", "The parent WayVertex of which this View is depending.");
			KeyKind View_Kind = newKeyKind(View, Kind, "", "The parent Kind defining this View: this Kind, plus any of its Modes can use this View to display their instances. Inside the same WayVertex, Views are able to offer specific Nodes displaying for specific instancied Modes of a Core Kind.");
			// ReadOnly is three-state. True or false forces every column of the View, and the
			// "null" text leaves the decision to each column's AllowUpdate, as the PropertyColumn
			// description below also states.
			BoolField View_AreColumnsReadOnly =
				newBoolField(
				View,
				"ReadOnly",
				true,
				"null",
				"When set to false, all columns of the view are read/write and all new inserted columns will be read/write. When set to true, all columns are read only and all new inserted columns will be read-only. When set to null, attribute AllowUpdate of columns is meaningful.");
			// Per its description, CreateDefaultColumns does nothing when the View already has
			// Columns. RemoveAllExistingColumns, declared next, is the trigger that clears them
			// first.
			Trigger View_CreateDefaultColumns = newTrigger(View, "CreateDefaultColumns", "Create the default Columns associated to this View. This action will not be performed if Columns already exist in this View: If such a case occurs, click on the  button \'Remove all existing Columns\' to clean the View from existing Columns.");
			Trigger View_RemoveAllExistingColumns =
				newTrigger(
				View,
				"RemoveAllExistingColumns",
				"Remove all existing Columns associated to this View.");

			// AlternativeName applies in a PropertyView and AlternativeHeader in a GridView. Both
			// default to the "null" text, so the Kind's own name and header apply until they are
			// set.
			StringField View_AlternativeName =
				newStringField(
				View,
				"AlternativeName",
				"null",
				"The alternative name given to the type of Nodes discovered thanks to this Vertex when theses Nodes are displayed in a PropertyView. If defined, it will override the name defined in the Kind.",
				64,
				StringFieldEditorNodes.None
			);
			StringField View_AlternativeHeader =
				newStringField(
				View,
				"AlternativeHeader",
				"null",
				"The alternative name given to the type of Nodes discovered thanks to this Vertex  when theses Nodes are displayed in a GridView. If defined, it will override the header defined in the Kind.",
				64,
				StringFieldEditorNodes.None
			);
			State View_AlternativeIcon =
				newState(View, Icon, "AlternativeNode", true, false, "The alternative icon used to represent the Nodes discovered thanks to this Vertex. If defined, it will override the default icon defined in the Kind.", "null");
			// Like the other View overrides, this label expression defaults to the "null" text and
			// replaces the Kind-level label only once it is defined. Column overrides further down
			// can replace the View's settings in turn.
			StringField View_AlternativeLabel =
				newExpressionField(
				View,
				"AlternativeNodeLabel",
				"null",
				true,
				"An Expression computing an alternative label specifically to each Node discovered by this WayVertex (labels are displayed on the right-hand side of the Nodes). If defined, this Expression will override the one defined in the Kind."
			);
			State View_AlternativeLabelStyle =
				newState(View, TextStyle, "AlternativeNodeLabel", true, false, "The alternative text style used to represent the labels of the Nodes discovered thanks to this Vertex. If defined, it will override the default text style defined in the Kind for the Node Labels.", "null");
			StringField View_AlternativeNodeTooltip =
				newExpressionField(
				View,
				"AlternativeNodeTooltip",
				"null",
				true,
				"An Expression computing an alternative tooltip specifically to each Node discovered by this WayVertex (tooltips are displayed when the mouse pointer flies over the Nodes). If defined, this Expression will override the one defined in the Kind."
			);
			StringField View_AlternativeDescription =
				newStringField(
				View,
				"AlternativeDescription",
				"null",
				"The alternative description related to the type of Nodes discovered thanks to this Vertex (if defined, it will override the one defined in the Kind).",
				1024,
				StringFieldEditorNodes.None
			);
			// CollapsedByDefault defaults to false, so the group box of a View opens expanded the
			// first time a PropertyView shows it.
			BoolField View_CollapsedByDefault =
				newBoolField(
				View,
				"CollapsedByDefault",
				false,
				"false",
				"When set to true, the groupBox relative to this view will appear collapsed (with its columns hidden) the first time the user displays the containing PropertyView.");

			// View kind specialization
			LinkKind View_TreeView =
				newModeLinkKind(
				View,
				WayVertex_TreeWayVertex,
				TreeKind,
				true,
				"TreeView",
				"TreeViews",
				"A View relating to a Tree Kind. In top of the Columns bound to its Properties, this View can display a parentood Node Column and a Key Column.");
			// Each View mode narrows both keys in the same order as View itself, WayVertex first
			// and Kind second. TreeView pairs the TreeWayVertex combination with TreeKind, and
			// OnlyView pairs OnlyWayVertex with OnlyKind, just as LinkView and HeapView do with
			// their own pair.
			LinkKind View_OnlyView =
				newModeLinkKind(
				View,
				WayVertex_OnlyWayVertex,
				OnlyKind,
				true,
				"OnlyView",
				"OnlyViews",
				"A View relating to an Only Kind. In top of the Columns bound to its Properties, this View can display a parenthood Node Column.");
			LinkKind View_LinkView =
				newModeLinkKind(
				View,
				WayVertex_LinkWayVertex,
				LinkKind,
				true,
				"LinkView",
				"LinkViews",
				"A View relating to a Link Kind. In top of the Columns bound to its Properties, this View can display the Key Parent Node Columns.");
			// HeapView is the only View mode that gets a ContributorNodeColumn, which is declared
			// further down as an OnlyKind under it.
			LinkKind View_HeapView =
				newModeLinkKind(
				View,
				WayVertex_HeapWayVertex,
				HeapKind,
				true,
				"HeapView",
				"HeapViews",
				"A View relating to a Heap Kind. This View can contain a ContributorNodeColumn.");

			// ViewConditionalNodeIcon repeats the Kind-level icon rules but hangs under View, so
			// one View can apply rules of its own to the nodes it displays. The ranking and
			// first-true selection work the same way.
			Norrizo.Ralvivia.Data.TreeKind ViewConditionalNodeIcon =
				newTreeKind(
				"ViewConditionalNodeIcon",
				View,
				"ViewConditionalNodeIcons",
				"A Boolean formula that is evaluated in the context of each Node associated with this current View, allowing to select a special icon for the Node if this condition returns true. View Conditional Node icons are useful to show the different states of the instances of the application concept associated to this View.");
			RankKey ViewConditionalNodeIconology_EvaluationOrder =
				newRankKey(
				ViewConditionalNodeIcon,
				"EvaluationOrder",
				"The rank of the formula evaluated for a given Node (the selected icon will be the one attached to the formula that is the first one to be evaluated as being true).");
			StringField ViewConditionalNodeIconology_Condition =
				newExpressionField(
				ViewConditionalNodeIcon,
				"Condition",
				"\"true\"",
				false,
				"The Boolean formula that will be evaluated in the context of each Node of the Kind. This formula must fulfil the synthax of the Dseta Expressions. Such a formula generally starts with the string: \'sourceXXXXXX.\' if the related Kind is named: \'XXXXXX\'."
			);
			State ViewConditionalNodeIconology_Icon = newState(ViewConditionalNodeIcon, Icon, "", false, false, "The icon to be displayed for the Node if the condition returns true in its context.", null);
			// The ImageCopy field is created for its effect on the structure. No local is kept
			// because nothing later in the constructor refers to it.
			newIconField(
				ViewConditionalNodeIcon,
				"ImageCopy",
				"null",
				true,
				"A local copy of the icon in order to show it for this structural Node (technical data linked to the low-level operation of the GUI).");

			// ViewConditionalNodeLabelStyle
			Norrizo.Ralvivia.Data.TreeKind ViewConditionalNodeLabelStyle =
				newTreeKind(
				"ViewConditionalNodeLabelStyle",
				View,
				"ViewConditionalNodeLabelStyles",
				"A Boolean formula that is evaluated in the context of each Node associated with this View, allowing to select a special text style for the label on the left-hand side of each Node of the GUI if this condition returns true.View Conditional Node Label Styles are useful to show the different states of the instances of the application concept associated to this View.");
			RankKey ViewConditionalNodeLabelStyle_EvaluationOrder =
				newRankKey(
				ViewConditionalNodeLabelStyle,
				"EvaluationOrder",
				"The rank of the formula evaluated for a given Node (the selected text style will be the one attached to the formula that is the first one to be evaluated as being true).");
			StringField ViewConditionalNodeLabelStyle_Condition =
				newExpressionField(
				ViewConditionalNodeLabelStyle,
				"Condition",
				"\"true\"",
				false,
				"The Boolean formula that will be evaluated in the context of each Node of the Kind. This formula must fulfil the synthax of the Dseta Expressions. Such a formula generally starts with the string: \'sourceXXXXXX.\' if the related Kind is named: \'XXXXXX\'."
			);
			// As at Kind level, FontStyle has an empty role and Color has the role Foreground. The
			// reverse name ForegroundColored is set on the next line, the same as for the
			// Kind-level rule.
			State ViewConditionalNodeLabelStyle_FontStyle = newState(ViewConditionalNodeLabelStyle, FontStyle, "", true, false, "The style of font (regular, bold, italic,...) that will be used for the label of a Node if the condition returns true in the context of its Node.", "null");
			State ViewConditionalNodeLabelStyle_Color = newState(ViewConditionalNodeLabelStyle, Color, "Foreground", true, false, "The predefined color that will be used for the label of a Node if the condition returns true in the context of its Node.", "null");
			ViewConditionalNodeLabelStyle_Color.SetReverseVersion("ForegroundColored", transaction);

			// ComboBoxBehavior is a TreeKind under RootKind, identified by its Code key and
			// carrying a Description field used for the tooltip. The three nodes created below are
			// its only values in a new rule set.
			TreeKind ComboBoxBehavior =
				newTreeKind(
				"ComboBoxBehavior",
				RootKind,
				"ComboBoxBehaviors",
				"ComboBox visual style");
			// Typed constants are generated for these nodes. The node names created below,
			// FillAfterSelect and the others, are what the defaults refer to.
			ComboBoxBehavior.SetAreTypedConstantsGenerated(true, transaction);
			StringKey ComboBoxBehavior_Code = newStringKey(ComboBoxBehavior, "Code", "");
			StringField ComboBoxBehavior_Description = newStringField(ComboBoxBehavior, "Description", null, "For tooltip", 128, StringFieldEditorNodes.None);
			
			// Each behaviour node is created under RootNode and then given its tooltip text
			// through the Description field declared above. SetValue needs the node to exist, so
			// every create-then-set pair keeps this order.
			TreeNode ComboBoxBehavior_FillAfterSelect =
				newTreeNode(
				ComboBoxBehavior,
				RootNode,
				"FillAfterSelect");
			ComboBoxBehavior_FillAfterSelect.SetValue(
				ComboBoxBehavior_Description,
				"Compute the drop-down list content only when the user focus the comboBox.",
				transaction
			);

			TreeNode ComboBoxBehavior_AlwaysFill =
				newTreeNode(
				ComboBoxBehavior,
				RootNode,
				"AlwaysFill");
			ComboBoxBehavior_AlwaysFill.SetValue(
				ComboBoxBehavior_Description,
				"Compute the drop-down list content during the propertyGrid\'s building.",
				transaction
			);

			TreeNode ComboBoxBehavior_ReadOnlyOnSingleValue =
				newTreeNode(
				ComboBoxBehavior,
				RootNode,
				"ReadOnlyOnSingleValue");
			ComboBoxBehavior_ReadOnlyOnSingleValue.SetValue(
				ComboBoxBehavior_Description,
				"Set the comboBox as readonly if there is just one item in the drop-down list.",
				transaction
			);

			// Properties management
			LinkKind Column_PropertyColumn =
				newLinkKind(
				"PropertyColumn",
				"PropertyColumns",
				"The materialization of the displaying capability of one of the Properties of the related Kind (or one of its Modes) inside the current View. This materialisation stores: 1) a formula used to compute a default value in the GUI for the column, 2) a boolean used to authorize or not the updating of the column value by the users accessing the related Vertex. Remark: the existence of a Property Column does not necessarily imply the effective displaying of the column: see the associated Configured Column concept for this purpose.",
				false);

			// PropertyColumn is keyed on View and then on Property, so there is one PropertyColumn
			// per pair of View and Property. The FieldColumn, StateColumn, TriggerColumn and
			// getter-expression modes below each narrow the Property key to one type of Property.
			KeyKind Column_PropertyColumn_View =
				newKeyKind(
				Column_PropertyColumn,
				View,
				"",
				"The View to which this Property Column belongs.");
			KeyKind Column_PropertyColumn_Property =
				newKeyKind(
				Column_PropertyColumn,
				Property,
				"",
				"The Property defining this Property Column in the context of this View.");

			// AllowUpdate defaults to true. Per its description it takes effect only while the
			// View's ReadOnly stays at its "null" default. A View set to true or false overrides
			// it.
			BoolField Column_PropertyColumn_AllowUpdate =
				newBoolField(
				Column_PropertyColumn,
				"AllowUpdate",
				false,
				"true",
				"When set to false, the Property Column will appear in the read-only mode. Warning, this field is meaningful only if the parent View ReadOnly is set to null (else the property allowUpdate is driven by the View).");

			StringField Column_PropertyColumn_Formula =
				newExpressionField(
				Column_PropertyColumn,
				"Formula",
				"null",
				true,
				"An Expression computing a default value for the Property Column in the context of a Node. If it is not a basic Expression (that is so depending from the Node), this formula generally starts by: \'sourceXXX.\' where \'XXX\' is the code of the Kind underlying the current View.");

			// FieldColumn keeps View as the first key and narrows the second key to Field.
			// StateColumn, TriggerColumn and the three getter-expression columns follow the same
			// pattern with their own Property type.
			LinkKind Column_Field =
				newModeLinkKind(
				Column_PropertyColumn,
				View,
				Field,
				true,
				"FieldColumn",
				"FieldColumns",
				"The materialization of the displaying capability of one of the Fields of the related Kind (or one of its Modes) inside the current View.");
			LinkKind Column_State =
				newModeLinkKind(
				Column_PropertyColumn,
				View,
				State,
				true,
				"StateColumn",
				"StateColumns",
				"The materialization of the displaying capability of one of the States of the related Kind (or one of its Modes) inside the current View.");

			// Wrapping names the WayVertex whose GUI nodes fill the drop-down of this State
			// column. Per its description, that WayVertex must be reachable by the role the column
			// is defined for. The reverse name Wrapped lets a WayVertex list the columns that rely
			// on it.
			State Column_State_Wrapping =
				newState(
				Column_State,
				WayVertex,
				"Wrapping",
				true,
				false,
				"The particular WayVertex to which the State-parent GUI Node has to belong. Indeed, in the context of a given user, a State must point to a GUI Node that exists in the GUI of this user. It is the reason why the WayVertex wrapping this State Column MUST be accessible by the user role for which the current State Column is defined.",
				"null"
			);
			Column_State_Wrapping.SetReverseVersion("Wrapped", transaction);

			StringField Column_State_AlternativeNodeLabel =
				newExpressionField(
				Column_State,
				"AlternativeNodeLabel",
				"null",
				true,
				"An Expression computing an alternative label specifically to each Node in the drop-down list representing the Column (labels are displayed on the right-hand side of the Nodes). If defined, this Expression will override the one defined in the View."
			);

			// TextFilteringEnabled defaults to false, so by default users cannot narrow the
			// drop-down by typing.
			BoolField Column_State_TextFilteringEnabled =
				newBoolField(
				Column_State,
				"TextFilteringEnabled",
				false,
				"false",
				"Do allow users to filter column contents using a textbox");

			StringField Column_State_FilteringCondition =
				newExpressionField(
				Column_State,
				"FilteringCondition",
				"null",
				true,
				"A boolean Expression evaluated in the context of each GUI Node belonging to the pointed Wrapping WayVertex. This evaluation is triggered on each computing of the content of the drop-down list used for the displaying of the State Column. When the condition returns \'true\' for a Node, the latter is included in the list, elsewhere not. "
			);
			// Per the descriptions, the drop-down is built in three steps: start from the GUI
			// nodes of the Wrapping WayVertex, keep those that SelectableNodes returns, then keep
			// those for which FilteringCondition is true. For example, 10 wrapped nodes, 6 of them
			// selectable and 4 of those passing the filter give a list of 4.
			StringField Column_State_SelectableNodes =
				newExpressionField(
				Column_State,
				"SelectableNodes",
				"null",
				true,
				"A Nodes Expression evaluated in the context of each GUI Node belonging to the pointed Wrapping WayVertex. This evaluation is triggered on each computing of the content of the drop-down list used for the displaying of the State Column. Each node returned by the evalution will be included in the drop-down list if it is also present in the Warapping list and if it respects the Filtering Condition (if there is one)."
			);
			// The default refers to the FillAfterSelect node by name. Renaming that node breaks
			// this default and the other FillingBehavior defaults.
			State Column_State_FillingBehavior =
				newState(Column_State, ComboBoxBehavior, "", false, false, "", "root.ComboBoxBehavior(\"FillAfterSelect\")");
			BoolField Column_State_ShowIcon =
				newBoolField(
				Column_State,
				"ShowIcon",
				false,
				"true",
				"Show the icon associated to the selected node");
			// AlphabeticalSorting defaults to false. The order then falls back, per its
			// description, to rank when there is one and to name otherwise. ShowIcon above
			// defaults to true.
			BoolField Column_State_AlphabeticalSorting =
				newBoolField(
				Column_State,
				"AlphabeticalSorting",
				false,
				"false",
				"This value indicates whether the order of the state column items must follow an alphabetical order exclusively (based on the names). If set to false value, then a default sorting policy is applied : items are sorted by rank if any, or by name otherwise."
			);
			
			description = "Provides an expression to sort nodes in ComboBoxes. By default, if this value is null, the nodes will be sorted by Rank if any, and alphabetically on labels otherwise.";
			// This SortBy points to a DataTypeGetter, the same Kind that Edge's SortBy uses. Each
			// parent-node column and the child-link column below gets its own SortBy with the same
			// description.
			Norrizo.Ralvivia.Data.State Column_State_SortBy = newState(Column_State, DataTypeGetter, "SortBy", true, false, description, "null");
			LinkKind Column_Trigger =
				newModeLinkKind(
				Column_PropertyColumn,
				View,
				Trigger,
				true,
				"TriggerColumn",
				"TriggerColumns",
				"The materialization of the displaying capability of one of the Buttons of the related Kind (or one of its Modes) inside the current View.");

			// GetterExpressions
			LinkKind Column_GetterExpression =
				newModeLinkKind(
				Column_PropertyColumn,
				View,
				DataTypeGetter,
				true,
				"DataTypeGetterExpressionColumn",
				"DataTypeGetterExpressionColumns",
				"The materialization of the displaying capability of one of the GetterExpressions of the related Kind (or one of its Modes) inside the current View. This materialisation stores: 1) a formula used to compute a default value in the GUI for the Column, 2) a boolean used to authorize or not the updating of the Column value by the users accessing the related Vertex. Remark: the existence of a GetterExpression Column does not necessarily imply the effective displaying of the column: see the associated Configured Column concept for this purpose.");

			// Getter columns come in three forms, keyed on DataTypeGetter, SingleNodeGetter or
			// NodeListGetter. Only the two node-returning forms get a ShowIcon flag below, and
			// both default to true.
			LinkKind Column_SingleNodeGetterExpression =
				newModeLinkKind(
				Column_PropertyColumn,
				View,
				SingleNodeGetter,
				true,
				"SingleNodeGetterExpressionColumn",
				"SingleNodeGetterExpressionColumns",
				"The materialization of the displaying capability of one of the GetterExpressions of the related Kind (or one of its Modes) inside the current View. This materialisation stores: 1) a formula used to compute a default value in the GUI for the Column, 2) a boolean used to authorize or not the updating of the Column value by the users accessing the related Vertex. Remark: the existence of a GetterExpression Column does not necessarily imply the effective displaying of the column: see the associated Configured Column concept for this purpose.");
			LinkKind Column_NodeListGetterExpression =
				newModeLinkKind(
				Column_PropertyColumn,
				View,
				NodeListGetter,
				true,
				"NodeListGetterExpressionColumn",
				"NodeListGetterExpressionColumns",
				"The materialization of the displaying capability of one of the GetterExpressions of the related Kind (or one of its Modes) inside the current View. This materialisation stores: 1) a formula used to compute a default value in the GUI for the Column, 2) a boolean used to authorize or not the updating of the Column value by the users accessing the related Vertex. Remark: the existence of a GetterExpression Column does not necessarily imply the effective displaying of the column: see the associated Configured Column concept for this purpose.");
			BoolField Column_SingleNodeGetterExpression_ShowIcon =
				newBoolField(
				Column_SingleNodeGetterExpression,
				"ShowIcon",
				false,
				"true",
				"Do show associated icon to selected node");

			BoolField Column_NodeListGetterExpression_ShowIcon =
				newBoolField(
				Column_NodeListGetterExpression,
				"ShowIcon",
				false,
				"true",
				"Do show associated icon(s) to selected node(s)");

			// TreeParentNodeColumn management
			OnlyKind Column_TreeParentNodeColumn =
				newOnlyKind(
				"TreeParentNodeColumn",
				View_TreeView,
				false,
				"TreeParentNodeColumns",
				"The materialization of the capability to display a Column for the unique parent Node of a Tree Node. This materialisation stores: 1) a formula used to point to a particular parent Node existing in the GUI, 2) a WayVertex wrapping this unique parent Node.");

			// TreeParentNodeColumn is an OnlyKind under the TreeView mode, so only Views of Tree
			// Kinds get one. Like a State column, it carries Wrapping, filtering,
			// selectable-nodes, filling-behaviour, icon and sort settings, plus a DefaultValue
			// expression.
			State Column_Tree_Parent =
				newState(
				Column_TreeParentNodeColumn,
				WayVertex,
				"Wrapping",
				true,
				false,
				"The Way defining the parent1 Node.",
				"null"
			);
			Column_Tree_Parent.SetReverseVersion("Wrapped", transaction);

			// Per the descriptions, this DefaultValue usually starts with thisXXX., whereas
			// PropertyColumn's Formula usually starts with sourceXXX. Both are evaluated in the
			// context of the current Node.
			StringField Column_Tree_DefaultValue =
				newExpressionField(
				Column_TreeParentNodeColumn,
				"DefaultValue",
				"null",
				true,
				"An Expression used to point to an existing parent Node to populate this Tree Parent Node Column. This Expression will be evaluated in the context of the current Node: If it is not a basic Expression (that is so depending from the Node), this formula generally starts by: \'thisXXX.\' where \'XXX\' is the code of the Kind underlying the current View.");

			StringField Column_Tree_FilteringCondition =
				newExpressionField(
				Column_TreeParentNodeColumn,
				"FilteringCondition",
				"null",
				true,
				"A Boolean Expression evaluated in the context of each GUI Node belonging to the pointed wrapping Way Vertex. This evaluation is triggered on each computing of the content of the drop-down list used for the displaying of the Parent Node Column during the Node inserting. When this condition returns \'true\' for a parent Node, the latter is included in the list, elsewhere not."
			);
			
			StringField Column_TreeParentNodeColumn_SelectableNodes = newExpressionField(
				Column_TreeParentNodeColumn,
				"SelectableNodes",
				"null",
				true,
				"A Nodes Expression evaluated in the context of each GUI Node belonging to the pointed Wrapping WayVertex. This evaluation is triggered on each computing of the content of the drop-down list used for the displaying of the Parent Node Column. Each node returned by the evalution will be included in the drop-down list if it is also present in the Warapping list and if it respects the Filtering Condition (if there is one).");
			
			State Column_Tree_FillingBehavior =
				newState(
				Column_TreeParentNodeColumn,
				ComboBoxBehavior,
				"",
				false,
				false,
				"",
				"root.ComboBoxBehavior(\"FillAfterSelect\")"
			);

			BoolField Column_Tree_ShowIconInDataGrid =
				newBoolField(
				Column_TreeParentNodeColumn,
				"ShowIconInDataGrid",
				false,
				"true",
				"Do show associated icon in DataGrid to the selected node");
			
			StringField Column_TreeParentNodeColumn_AlternativeNodeLabel =
				newExpressionField(
				Column_TreeParentNodeColumn,
				"AlternativeNodeLabel",
				"null",
				true,
				"An Expression computing an alternative label specifically to each Node in the drop-down list representing the Column (labels are displayed on the right-hand side of the Nodes). If defined, this Expression will override the one defined in the View."
			);

			description = "Provides an expression to sort nodes in ComboBoxes. By default, if this value is null, the nodes will be sorted by Rank if any, and alphabetically on labels otherwise.";
			Norrizo.Ralvivia.Data.State Column_TreeParentNodeColumn_SortBy = newState(Column_TreeParentNodeColumn, DataTypeGetter, "SortBy", true, false, description, "null");

			// Specific Node management
			OnlyKind Column_TreeKeyColumn =
				newOnlyKind(
				"TreeKeyColumn",
				View_TreeView,
				false,
				"TreeKeyColumns",
				"The materialization of the capability of displaying a Column for the Key of a Tree Kind. This materialisation stores: 1) a formula used to compute a default value in the GUI for the Key, 2) a boolean used to authorize or not the updating of the Key value by the users accessing the related Vertex.");

			// TreeKeyColumn is another OnlyKind under TreeView. It has the same AllowUpdate and
			// Formula pair as PropertyColumn, and per both descriptions AllowUpdate counts only
			// while the View's ReadOnly stays at its "null" default.
			BoolField Column_TreeKeyColumn_AllowUpdate =
				newBoolField(
				Column_TreeKeyColumn,
				"AllowUpdate",
				false,
				"true",
				"When set to false, the Key Column will appear in the read-only mode. Warning, this field is meaningful only if the parent View ReadOnly is set to null (else the property allowUpdate is driven by the View).");

			StringField Column_TreeKeyColumn_Formula =
				newExpressionField(
				Column_TreeKeyColumn,
				"Formula",
				"null",
				true,
				"An Expression computing a formula for the Tree Key Column in the context of a Node. If it is not a basic Expression (that is so depending from the Node), this formula generally starts by: \'thisXXX.\' where \'XXX\' is the code of the Kind underlying the current View.");

			OnlyKind Column_OnlyParentNodeColumn =
				newOnlyKind(
				"OnlyParentNodeColumn",
				View_OnlyView,
				false,
				"OnlyParentNodeColumns",
				"The materialization of the capability to display a Column for the unique parent Node of an Only Node. This materialisation stores a WayVertex wrapping this unique parent Node. By default this Column is always masked at the configuration level because an Only Node is always displayed in the context of its parent Node: thus, such a Column would be redundant with the already displayed information.");

			// OnlyParentNodeColumn hangs under OnlyView and carries the same settings as the tree
			// parent column. Per its description, it is masked at configuration level by default,
			// because an Only Node is always shown under its parent.
			State Column_Only_Parent =
				newState(
				Column_OnlyParentNodeColumn,
				WayVertex,
				"Wrapping",
				true,
				false,
				"The particular WayVertex to which the unique parent GUI Node has to belong. Indeed, in the context of a given user, such a Tree Parent Node Column must point to a GUI Node that exists in the GUI of this user. It is the reason why the WayVertex wrapping this Only Parent Node Column MUST be accessible by the user role for which the current Only Parent Node Column is defined.",
				"null"
			);
			Column_Only_Parent.SetReverseVersion("Wrapped", transaction);

			StringField Column_Only_DefaultValue =
				newExpressionField(
				Column_OnlyParentNodeColumn,
				"DefaultValue",
				"null",
				true,
				"An Expression used to point to an existing parent Node to populate this Only Parent Node Column. This Expression will be evaluated in the context of the current Node: If it is not a basic Expression (that is so depending from the Node), this formula generally starts by: \'thisXXX.\' where \'XXX\' is the code of the Kind underlying the current View.");
			StringField Column_Only_FilteringCondition =
				newExpressionField(
				Column_OnlyParentNodeColumn,
				"FilteringCondition",
				"null",
				true,
				"A Boolean Expression evaluated in the context of each GUI Node belonging to the pointed Wrapping WayVertex. This evaluation is triggered on each computing of the content of the drop-down list used for the displaying of the Parent Node Column during the Node inserting. When this condition returns \'true\' for a parent Node, the latter is included in the list, elsewhere not."
			);
			StringField Column_Only_SelectableNodes =
				newExpressionField(
				Column_OnlyParentNodeColumn,
				"SelectableNodes",
				"null",
				true,
				"A Nodes Expression evaluated in the context of each GUI Node belonging to the pointed Wrapping WayVertex. This evaluation is triggered on each computing of the content of the drop-down list used for the displaying of the Parent Node Column. Each node returned by the evalution will be included in the drop-down list if it is also present in the Wrapping list and if it respect the Filtering Condition (if there is one)."
			);

			State Column_Only_FillingBehavior =
				newState(
				Column_OnlyParentNodeColumn,
				ComboBoxBehavior,
				"",
				false,
				false,
				"",
				"root.ComboBoxBehavior(\"FillAfterSelect\")"
			);

			BoolField Column_Only_ShowIconInDataGrid =
				newBoolField(
				Column_OnlyParentNodeColumn,
				"ShowIconInDataGrid",
				false,
				"true",
				"Do show associated icon in DataGrid to the selected node");
			StringField Column_Only_AlternativeNodeLabel =
				newExpressionField(
				Column_OnlyParentNodeColumn,
				"AlternativeNodeLabel",
				"null",
				true,
				"An Expression computing an alternative label specifically to each Node in the drop-down list representing the column (labels are displayed on the right-hand side of the Nodes). If defined, this Expression will override the one defined in the View."
			);

			description = "Provides an expression to sort nodes in ComboBoxes. By default, if this value is null, the nodes will be sorted by Rank if any, and alphabetically on labels otherwise.";
			Norrizo.Ralvivia.Data.State Column_OnlyParentNodeColumn_SortBy = newState(Column_OnlyParentNodeColumn, DataTypeGetter, "SortBy", true, false, description, "null");

			// KeyParentNodeColumn management
			LinkKind Column_KeyParentNodeColumn =
				newLinkKind(
				"KeyParentNodeColumn",
				"KeyParentNodeColumns",
				"The materialization of the capability to display a column for one of the Key Parent Nodes of a Link Node. This materialisation stores: 1) a formula used to point to a particular Key Parent Node existing in the GUI, 2) a WayVertex wrapping this Key Parent Node, 3) an Expression filtering the content of the drop-down list that is displaying this Key Parent Node Column while inserting the Link Node.",
				true);


			KeyKind Column_KeyParent_View =
				newKeyKind(
				Column_KeyParentNodeColumn,
				View_LinkView,
				"",
				"The LinkView to which this Key Parent Node Column belongs.");
			// KeyParentNodeColumn is keyed on LinkView and then on KeyKind, so a Link Kind gets
			// one such column per KeyKind, as this key's description states.
			KeyKind Column_KeyParent_Kind =
				newKeyKind(
				Column_KeyParentNodeColumn,
				KeyKind,
				"",
				"The KeyKind identifying the current Key Parent Node Column. Indeed, there areas many Key Parent Node Columns as there are KeyKinds defining the Link Kind.");

			State Column_KeyParent_Wrapping =
				newState(
				Column_KeyParentNodeColumn,
				WayVertex,
				"Wrapping",
				true,
				false,
				"The particular WayVertex to which the Key Parent GUI Node has to belong. Indeed, in the context of a given user, such a Key Parent Node Column must point to a GUI Node that exists in the GUI of this user. It is the reason why the WayVertex wrapping this Key Parent Node Column MUST be accessible by the user role for which the current Key Parent Node Column is defined.",
				"null"
			);
			Column_KeyParent_Wrapping.SetReverseVersion("Wrapped", transaction);

			StringField Column_KeyParent_AlternativeNodeLabel =
				newExpressionField(
				Column_KeyParentNodeColumn,
				"AlternativeNodeLabel",
				"null",
				true,
				"An Expression computing an alternative label specifically to each Node in the drop-down list representing the Column (labels are displayed on the right-hand side of the Nodes). If defined, this Expression will override the one defined in the View."
			);

			// DefaultValue points to a key parent when a Link node is inserted. The
			// FilteringCondition below is applied during that same insertion, per its description.
			StringField Column_KeyParent_DefaultValue =
				newExpressionField(
				Column_KeyParentNodeColumn,
				"DefaultValue",
				"null",
				true,
				"An Expression used to point to an existing parent Node to populate this Key Parent Node Column. This Expression will be evaluated in the context of the current Node: If it is not a basic Expression (that is so depending from the Node), this formula generally starts by: \'thisXXX.\' where \'XXX\' is the code of the Kind underlying the current View."
			);

			BoolField Column_KeyParent_TextFilteringEnabled =
				newBoolField(
				Column_KeyParentNodeColumn,
				"TextFilteringEnabled",
				false,
				"false",
				"Do allow users to filter column contents using a textbox");

			StringField Column_KeyParent_FilteringCondition =
				newExpressionField(
				Column_KeyParentNodeColumn,
				"FilteringCondition",
				"null",
				true,
				"A Boolean Expression evaluated in the context of each GUI Node belonging to the pointed Wrapping WayVertex. This evaluation is triggered on each computing of the content of the drop-down list used for the displaying of the Key Parent Node Column during the Link Node inserting. When this condition returns \'true\' for a parent Node, the latter is included in the list, elsewhere not."
			);
			StringField Column_KeyParent_SelectableNodes =
				newExpressionField(
				Column_KeyParentNodeColumn,
				"SelectableNodes",
				"null",
				true,
				"A Nodes Expression evaluated in the context of each GUI Node belonging to the pointed Wrapping WayVertex. This evaluation is triggered on each computing of the content of the drop-down list used for the displaying of the Key Parent Node Column. Each node returned by the evalution will be included in the drop-down list if it is also present in the Wrapping list and if it respects the Filtering Condition (if there is one)."
			);
			// Key parent columns default to ReadOnlyOnSingleValue, whereas the other parent
			// columns default to FillAfterSelect.
			State Column_KeyParent_FillingBehavior =
				newState(
				Column_KeyParentNodeColumn,
				ComboBoxBehavior,
				"",
				false,
				false,
				"",
				"root.ComboBoxBehavior(\"ReadOnlyOnSingleValue\")"
			);
			BoolField Column_KeyParent_ShowIconInDataGrid =
				newBoolField(
				Column_KeyParentNodeColumn,
				"ShowIconInDataGrid",
				false,
				"true",
				"Do show associated icon in DataGrid to the selected node");

			description = "Provides an expression to sort nodes in ComboBoxes. By default, if this value is null, the nodes will be sorted by Rank if any, and alphabetically on labels otherwise.";
			Norrizo.Ralvivia.Data.State Column_KeyParentNodeColumn_SortBy = newState(Column_KeyParentNodeColumn, DataTypeGetter, "SortBy", true, false, description, "null");
			
			// ChildLinkNodesColumn management
			LinkKind Column_ChildLinkNodesColumn =
				newLinkKind(
					"ChildLinkNodesColumn",
					"ChildLinkNodesColumns",
					"A Column related to a KeyKind that is used for the insertion of child Link Nodes with the selected GUI Node as KeyParent." +
					"This type of Column can only involve LinkKinds with two and only two KeyKinds." +
					"Moreover, it can only been inserted under Views of Vertices which already have rights to insert and delete this kind of Nodes." +
					"In the GUI, it is figured as a list box where all the potential second Key Parent Nodes are represented, and all the effective ones are checked."
				, true);

			// ChildLinkNodesColumn is keyed on View and on the KeyKind in which the View's Kind is
			// a parent. The Second State names the other KeyKind, whose parents fill the checked
			// list. For example, for a Link Kind with keys User and Group shown in a User View,
			// the column's KeyKind is the User key and Second is the Group key, so each checked
			// Group stands for one Link node.
			KeyKind Column_ChildLinkNodes_View =
				newKeyKind(
				Column_ChildLinkNodesColumn,
				View,
				"",
				"The View to which this Child Link Nodes Column belongs.");
			KeyKind Column_ChildLinkNodes_Kind =
				newKeyKind(
				Column_ChildLinkNodesColumn,
				KeyKind,
				"",
				"The KeyKind identifying the current Child Link Nodes Column. Indeed, there are as many Child Link Nodes Columns as there are KeyKinds in which the Kind of the View is involved as parent.");
			State Column_ChildLinkNodes_SecondKind =
				newState(
				Column_ChildLinkNodesColumn,
				KeyKind,
				"Second",
				true,
				false,
				"The KeyKind identifying the second Key parent Kind of the child Link Nodes contained by the Column.",
				"null");
			State Column_ChildLinkNodes_Wrapping =
				newState(
				Column_ChildLinkNodesColumn,
				WayVertex,
				"Wrapping",
				true,
				false,
				"The particular WayVertex to which the second Key Parent GUI Node has to belong. Indeed, in the context of a given user, such a Key Parent Node Column must point to a GUI Node that exists in the GUI of this user. It is the reason why the WayVertex wrapping this Child Link Nodes Column MUST be accessible by the user role for which the current Child Link Nodes Column is defined.",
				"null");
			Column_ChildLinkNodes_Wrapping.SetReverseVersion("Wrapped", transaction);

			StringField Column_ChildLinkNodes_AlternativeNodeLabel =
				newExpressionField(
				Column_ChildLinkNodesColumn,
				"AlternativeNodeLabel",
				"null",
				true,
				"An Expression computing an alternative label specifically to each Node in the checked-list representing the column (labels are displayed on the right-hand side of the Nodes). If defined, this Expression will override the node name."
			);

			// Unlike the single-node DefaultValue of the other parent columns, this one returns a
			// node list, because it sets the checked entries of a list box.
			StringField Column_ChildLinkNodes_DefaultValue = newExpressionField(
				Column_ChildLinkNodesColumn,
				"DefaultValue",
				"null",
				true,
				"A Node list expression evaluated in the context of the selected GUI Node." +
				"The checked elements of the checked-list representing the ChildLinkNodesColumn are populated with the evaluation of this expression by default.");
			
			BoolField Column_ChildLinkNodes_TextFilteringEnabled =
				newBoolField(
				Column_ChildLinkNodesColumn,
				"TextFilteringEnabled",
				false,
				"false",
				"Do allow users to filter column contents using a textbox");

			StringField Column_ChildLinkNodes_FilteringCondition =
				newExpressionField(
				Column_ChildLinkNodesColumn,
				"FilteringCondition",
				"null",
				true,
				"A boolean Expression evaluated in the context of each GUI Node belonging to the pointed wrapping Way Vertex. This evaluation is triggered on each computing of the content of the checked-list used for the displaying of the ChildLinkNodesColumn. When the condition returns \'true\' for a Node, the latter is included in the list, elsewhere not. "
			);
			
			StringField Column_ChildLinkNodes_SelectableNodes =
				newExpressionField(
				Column_ChildLinkNodesColumn,
				"SelectableNodes",
				"null",
				true,
				"A Nodes Expression evaluated in the context of each GUI Node belonging to the pointed warpping Way Vertex. This evaluation is trigger on each computing of the content of the checked-list used for the displaying of the ChildLinkNodesColumn. Each node returned by the evalution will be included in the checked-list if it is also present in the Warapping list and if it the respect the Filtering Condition (if there is one).");

			BoolField Column_ChildLinkNodes_ShowIconInDataGrid =
				newBoolField(
				Column_ChildLinkNodesColumn,
				"ShowIconInDataGrid",
				false,
				"true",
				"Do show associated icon(s) in DataGrid to selected node(s)");
			
			description = "Provides an expression to sort nodes in the ListBox. By default, if this value is null, the nodes will be sorted by Rank if any, and alphabetically on labels otherwise.";
			Norrizo.Ralvivia.Data.State Column_ChildLinkNodesColumn_SortBy = newState(Column_ChildLinkNodesColumn, DataTypeGetter, "SortBy", true, false, description, "null");
			
			// Specific Contributor management
			OnlyKind Column_ContributorNodeColumn =
				newOnlyKind(
				"ContributorNodeColumn",
				View_HeapView,
				false,
				"ContributorNodeColumns",
				"The materialization of the capability to display a Column for the contributor Node of a Heap Node. Remark: as this Column can contains Nodes from various origins (its Contributor Kinds), a Contributor Node Column must contain a multiple definition of Node presentations: one for each case of contribution. It is what it is performed by the child Contributor Node Column Contributors.");

			// ContributorNodeColumn is an OnlyKind under HeapView. Because a heap node can come
			// from several contributor Kinds, the ContributorNodeColumnContributor link below adds
			// one presentation for each contribution.
			BoolField Column_ContributorNodeColumn_ShowIconInDataGrid =
				newBoolField(
				Column_ContributorNodeColumn,
				"ShowIconInDataGrid",
				false,
				"true",
				"Do show associated icon in DataGrid to selected node");

			// Contributor management
			LinkKind Column_ContributorNodeColumnContributor =
				newLinkKind(
				"ContributorNodeColumnContributor",
				"ContributorNodeColumnContributors",
				"The materialization of the capability to display a particular Contributor Node inside the parent Contributor Node Column. ",
				true);

			// ContributionLink
			KeyKind Column_Container_Column =
				newKeyKind(
				Column_ContributorNodeColumnContributor,
				Column_ContributorNodeColumn,
				"",
				"The particular WayVertex to which the Contributor GUI Node has to belong. Indeed, in the context of a given user, such a Key Parent Node Column must point to a GUI Node that exists in the GUI of this user. It is the reason why the Way Vertex wrapping this Contributor Node Column MUST be accessible by the user role for which the current Contributor Node Column is defined.");
			// Each contributor entry is keyed on the column and on a ContributionLink. A heap with
			// three contributor Kinds therefore needs three entries, each with its own Wrapping
			// WayVertex.
			KeyKind Column_Container_Contribution =
				newKeyKind(
				Column_ContributorNodeColumnContributor,
				ContributionLink,
				"",
				"The definition of the contribution of a given Kind into the Heap Kind that defines this capability.");

			State Column_Container_Wrapping =
				newState(
				Column_ContributorNodeColumnContributor,
				WayVertex,
				"Wrapping",
				true,
				false,
				"The WayVertex used to select and display the related Contributor of the Heap Kind.",
				null);
			Column_Container_Wrapping.SetReverseVersion("Wrapped", transaction);
			StringField strField_Column_Container_AlternativeNodeLabel =
				newExpressionField(
				Column_ContributorNodeColumnContributor,
				"AlternativeNodeLabel",
				"null",
				true,
				"An Expression computing an alternative label specifically to each Node in the drop-down list representing the Column (labels are displayed on the right-hand side of the Nodes). If defined, this Expression will override the one defined in the View."
			);

			// UniqueChildMergedViewColumn management
			LinkKind Column_UniqueChildMergedViewColumn =
				newLinkKind(
				"UniqueChildMergedViewColumn",
				"UniqueChildMergedViewColumns",
				"The materialization of the displaying capability of one of the Properties of the related Kind (or one of its Modes) inside the current View. This materialisation stores: 1) a formula used to compute a default value in the GUI for the column, 2) a boolean used to authorize or not the updating of the Column value by the users accessing the related Vertex. Remark: the existence of a Property Column does not necessarily imply the effective displaying of the Column: see the associated Configured Column concept for this purpose.",
				true);

			// The View is used as a key twice, as Parent and as Child, with the reverse names
			// BeingParent and BeingChild. One View can therefore tell the Views merged into it
			// apart from the Views it is merged into. Per the Child description, only OnlyViews
			// and HeapViews may be merged.
			KeyKind Column_UniqueChildMergedViewColumn_ParentView =
				newKeyKind(
				Column_UniqueChildMergedViewColumn,
				View,
				"Parent",
				"The View to which this Unique Child Merged View Column belongs. The child View will be merged with this one and displayed at the position of this Unique Child Merged View Column into the parent View.");
			Column_UniqueChildMergedViewColumn_ParentView.SetReverseVersion("BeingParent", transaction);

			KeyKind Column_UniqueChildMergedViewColumn_ChildView =
				newKeyKind(
				Column_UniqueChildMergedViewColumn,
				View,
				"Child",
				"The child View to merge with its parent one. It Only applies on OnlyViews and HeapViews.");
			Column_UniqueChildMergedViewColumn_ChildView.SetReverseVersion("BeingChild", transaction);

			// Columns management
			HeapKind Column =
				newHeapKind(
				"Column",
				"Columns",
				"A uniform clone of any type of \'...\' Column: Field, State, Trigger, Tree Parent Node, Tree Key, Only Parent Node, Key Parent Node, Contributor. Columns can store an alternative name, header, description per each Column that can override the ones defined at the Kind level. Remark: Columns are not dealing with Column ranking and with Column text styling: this is the job of the \'Configured Columns\' defined in the Configured Views.");

			// Column is a heap: each column Kind registered below through addContributorKinds
			// contributes one uniform Column node. View is a State on the heap rather than a key.
			// Rank, names, display and styling are therefore held once, for every column type.
			State Column_View = newState(Column, View, "", true, true, "The parent View in which has been defined this Column.", "null");

			// Rank gives the default order of a View's Columns. Once configured columns exist,
			// their Previous chain further down decides the displayed order instead.
			RankField Column_Rank =
				newRankField(
				Column,
				"Rank",
				"The ranking of this Column as long as some Configured Columns are not created to modify the default ranking defined below this View.");
			StringField Column_AlternativeName =
				newStringField(
				Column,
				"AlternativeName",
				"null",
				"The alternative name of this Column used in a PropertyView : it overrides the one defined at the Property, Tree Kind, or WayVertex level.",
				128,
				StringFieldEditorNodes.None
			);
			StringField Column_AlternativeHeader =
				newStringField(
				Column,
				"AlternativeHeader",
				"null",
				"The alternative header of this Column: it overrides the one defined at the Property, Tree Kind, or WayVertex level.",
				64,
				StringFieldEditorNodes.None
			);
			// Displayed and DisplayingCondition combine. False hides the column outright. True
			// with a condition shows it only for the nodes where the condition holds, and true
			// with the "null" text shows it always.
			BoolField Column_Displayed =
				newBoolField(
				Column,
				"Displayed",
				false,
				"true",
				"When set to false, the Column becomes hidden. Else, evaluate the expression DisplayingCondition if it isn\'t null.");
			StringField Column_DisplayingCondition =
				newExpressionField(
				Column,
				"DisplayingCondition",
				"null",
				true,
				"Evaluated only if the boolean \'Displayed\' is set to true. Provides a dynamic condition to show / hide the Column.");
			State Column_AlignmentStyle =
				newState(Column, TextAlignment, "", true, false, "The text alignment defined for the value of this Column.", "null");
			State Column_FontStyle =
				newState(Column, TextStyle, "", true, false, "The text style defined for the the value of this Column.", "null");
			// The pair of States with an empty role styles the column value, while the pair with
			// the role UsedForHeaderAndName styles the name and header. The two reverse names let
			// a TextAlignment or TextStyle list separately the columns that use it for names.
			State Column_AlignmentStyleForName =
				newState(Column, TextAlignment, "UsedForHeaderAndName", true, false, "The text alignment defined for the name and the header of this Column.", "null");
			Column_AlignmentStyleForName.SetReverseVersion("WithAlignedHeadersAndNames", transaction);
			State Column_FontStyleForName =
				newState(Column, TextStyle, "UsedForHeaderAndName", true, false, "The text style defined for the name and the header of this Column.", "null");
			Column_FontStyleForName.SetReverseVersion("WithStyledHeadersAndNames", transaction);

			// Heap OnlyKind contributor selection
			addContributorKinds(Column, Column_PropertyColumn);
			// Eight column Kinds contribute to Column. FieldColumn, StateColumn, TriggerColumn and
			// the getter columns are modes of PropertyColumn and are not listed on their own.
			addContributorKinds(Column, Column_TreeKeyColumn);
			addContributorKinds(Column, Column_TreeParentNodeColumn);
			addContributorKinds(Column, Column_OnlyParentNodeColumn);
			addContributorKinds(Column, Column_KeyParentNodeColumn);
			addContributorKinds(Column, Column_ContributorNodeColumn);
			addContributorKinds(Column, Column_UniqueChildMergedViewColumn);
			addContributorKinds(Column, Column_ChildLinkNodesColumn);

			// ConfiguredViews management
			LinkKind Config_View =
				newLinkKind(
				"ConfiguredView",
				"ConfiguredViews",
				"The configuration of a View for a given contributor of the Config Heap. Configuration is dealing with 1) Nodes filtering and sorting, 2) Column ranking and masking, 2) text styling, 3) unshared Column creating, 4) conditional text styling. Config is at least contributed by the Root Node: its uniform clone is used to store the defaut configuration of the application by the Application Architect. The latter can decide to make contributing other Kinds such as User, Entity, etc. The immediate effet is the providing of configuration storage capabilities at the user, user entity, etc. levels. Remark: Configured Views do not need to be exhaustive at any configuration level: Indeed, when a displaying information is not available in a configuration level, this information searching bubbles (from User, to Entity, etc. and then to Root where the information is necessarily present). See the \'Config Priority Kind",
				true);
			// ConfiguredView is keyed on View and on Config, so there is one configuration per
			// pair of View and Config node. Per its description, a setting absent at one level is
			// looked up at the next level, from user to entity and finally to Root.
			KeyKind Config_View_View = newKeyKind(Config_View, View, "", "The parent View that will receive a special configuration.");
			KeyKind Config_View_Config = newKeyKind(Config_View, Config, "", "The parent Config identifying the Configured View: the current Configured View is aiming the contributor of this Config uniform clone: Root (default configuration), an User (if defined), an Entity (if defined), etc.");

			// ConfiguredColumn management
			TreeKind ConfiguredColumn =
				newTreeKind(
				"ConfiguredColumn",
				Config_View,
				"ConfiguredColumns",
				"The configuration of a Column inside a given Configured View. Configured Columns are dealing with 1) Column ranking and masking, 2) Column text styling, 3) unshared Column creating, 4) conditional text styling");

			// CreationOrder is the rank key that identifies a ConfiguredColumn inside its
			// Configured View. The display order comes from the Previous chain instead, as its
			// description insists.
			RankKey ConfiguredColumn_CreationOrder =
				newRankKey(
				ConfiguredColumn,
				"CreationOrder",
				"The rank of creation of this Configuration Column. This rank is read-only and it is not used to rank the Columns: see the \'Previous Displayed Column\' State of a Displayed Column for this purpose.");

			// Two nodes inside the same layer code are exclusive alternatives. Here a configured
			// column is either Hiding or Displayed, and Displayed then splits into Basic or
			// Modifying.
			TreeNode ConfiguredColumn_Hiding_Xor_ModifyingOrBasic =
				createInheritanceLayer(
				"iConfiguredColumn_1", "Hiding", iRootNode);
			// Each variable name lists alternatives, but the variable holds only the layer node
			// named by its second argument. ConfiguredColumn_Hiding_Xor_ModifyingOrBasic is the
			// Hiding node, this one is the Displayed node,
			// ConfiguredColumn_SharedColumn_Xor_NotSharedColumn is the Basic node and
			// ConfiguredColumn_BaseColumnSorting_xor_BaseColumnFormatting is the Modifying node.
			TreeNode ConfiguredColumn_Basic_Xor_Modifying =
				createInheritanceLayer(
				"iConfiguredColumn_1", "Displayed", iRootNode);
			TreeNode ConfiguredColumn_SharedColumn_Xor_NotSharedColumn =
				createInheritanceLayer(
				"iConfiguredColumn_2", "Basic", ConfiguredColumn_Basic_Xor_Modifying);
			TreeNode ConfiguredColumn_BaseColumnSorting_xor_BaseColumnFormatting =
				createInheritanceLayer(
				"iConfiguredColumn_2", "Modifying", ConfiguredColumn_Basic_Xor_Modifying);

			// DisplayedColumn is bound to the Displayed node, so only displayed columns take part
			// in the Previous chain and carry the style States below.
			TreeKind ConfiguredColumn_DisplayedColumn =
				newModeTreeKind(
				ConfiguredColumn,
				"DisplayedColumn",
				"DisplayedColumns",
				"A Configured Column that can be ranked among its sibling Displayed Columns.",
				ConfiguredColumn_Basic_Xor_Modifying);

			// An undefined previous column means first position. The columns therefore form a
			// chain from the Previous State and its reverse, Next.
			State ConfiguredColumn_DisplayedColumn_Previous =
				newState(
				ConfiguredColumn_DisplayedColumn,
				ConfiguredColumn_DisplayedColumn,
				"Previous",
				true,
				false,
				"The Displayed Column that is displayed before the current Displayed Column. (if it is undefined, the Column is displayed as the first Column)",
				"null"
			);
			// For example, A with no Previous, B with Previous A and C with Previous B are
			// displayed in the order A, B, C. From A, the reverse name Next reaches B.
			ConfiguredColumn_DisplayedColumn_Previous.SetReverseVersion("Next", transaction);

			State ConfiguredColumn_AlignmentStyle =
				newState(
				ConfiguredColumn_DisplayedColumn,
				TextAlignment,
				"",
				true,
				false,
				"The text alignment defined for the value of this Displayed Column.",
				"null"
			);
			State ConfiguredColumn_FontStyle =
				newState(
				ConfiguredColumn_DisplayedColumn,
				TextStyle,
				"",
				true,
				false,
				"The text style defined for the name and the header of this Displayed Column.",
				"null"
			);
			State ConfiguredColumn_AlignmentStyleForName =
				newState(
				ConfiguredColumn_DisplayedColumn,
				TextAlignment,
				"UsedForHeaderAndName",
				true,
				false,
				"The text alignment defined for the name and the header of this Displayed Column.",
				"null"
			);
			ConfiguredColumn_AlignmentStyleForName.SetReverseVersion("WithAlignedHeadersAndNames", transaction);
			State ConfiguredColumn_FontStyleForName =
				newState(
				ConfiguredColumn_DisplayedColumn,
				TextStyle,
				"UsedForHeaderAndName",
				true,
				false,
				"The text style defined for the name and the header of this Displayed Column.",
				"null"
			);
			ConfiguredColumn_FontStyleForName.SetReverseVersion("WithStyledHeadersAndNames", transaction);

			// HidingColumn is bound to the Hiding node, the alternative to Displayed, so a hiding
			// column is never ranked or styled. Its Hidden State names the DisplayedColumn it
			// masks.
			TreeKind ConfiguredColumn_HidingColumn =
				newModeTreeKind(
				ConfiguredColumn,
				"HidingColumn",
				"HidingColumns",
				"A Configured Column created with the only purpose of masking a Displayed Column that has generally been created in a lower priority Config level.",
				ConfiguredColumn_Hiding_Xor_ModifyingOrBasic);

			State ConfiguredColumn_HidingColumn_Hidden =
				newState(
				ConfiguredColumn_HidingColumn,
				ConfiguredColumn_DisplayedColumn,
				"Hidden",
				false,
				true,
				"The Displayed Column (generally belonging to a lower priority level) that is masked by this Masking Column.",
				null);
			// An empty reverse name leaves no explicit name for the reverse side.
			ConfiguredColumn_HidingColumn_Hidden.SetReverseVersion("", transaction);

			// BasicColumn is a DisplayedColumn bound to the Basic node. Its Column State below
			// points back to the Column heap, which is how a configured column reaches a real
			// Column.
			TreeKind ConfiguredColumn_BasicColumn =
				newModeTreeKind(
				ConfiguredColumn_DisplayedColumn,
				"BasicColumn",
				"BasicColumns",
				"A Displayed Column that is not the modification of a Displayed Column." +
				"Such a Basic Column can be a Shared Column attached to a Column, an Unshared Column, or an Unshared Formula."
			, ConfiguredColumn_SharedColumn_Xor_NotSharedColumn);

			State ConfiguredColumn_BasicColumn_Column =
				newState(
				ConfiguredColumn_BasicColumn,
				Column,
				"",
				false,
				true,
				"The Column to which this Basic Column is associated.",
				null);

			// ModifyingColumn is the other Displayed branch. Its Modified State targets any
			// ConfiguredColumn, and the RelatedColumn getter near the end follows that link
			// recursively down to a Column.
			TreeKind ConfiguredColumn_ModifyingColumn =
				newModeTreeKind(
				ConfiguredColumn_DisplayedColumn,
				"ModifyingColumn",
				"ModifyingColumns",
				"A Configured Column created with the only purpose of modifying a Displayed Column about its ranking, its text styling (default or conditional).",
				ConfiguredColumn_BaseColumnSorting_xor_BaseColumnFormatting);

			State ConfiguredColumn_ModifyingColumn_Modified =
				newState(
				ConfiguredColumn_ModifyingColumn,
				ConfiguredColumn,
				"Modified",
				false,
				true,
				"The Displayed Column the displaying of which is modified by the current Modifying Column.",
				null);

			// NodeFiltering management
			Norrizo.Ralvivia.Data.TreeKind Config_View_NodeFiltering =
				newTreeKind(
				"NodeFiltering",
				Config_View,
				"NodeFilterings",
				"The definition of a particular Node filtering relating to the current Configured View. The lastly-used filter of a Configured View is saved at the end of each user session in order to restore it on the next connection. Such a filtering of Nodes is purely graphic.");

			// The name identifying this combination of conditions and namespaces.
			StringKey Config_View_NodeFiltering_Name =
				newStringKey(
				Config_View_NodeFiltering,
				"Name",
				"The name identifying the current Filter inside a given Configured View.");

			// This Condition has no expression default, unlike the text of literal true that the
			// style conditions start with. A new filter therefore starts without a condition.
			StringField Config_View_NodeFiltering_Condition =
				newExpressionField(
				Config_View_NodeFiltering,
				"Condition",
				null,
				false,
				"The Boolean Expression that is evaluated in the context of each GUI Node potentially shown in the current Configured View in order to determine if such a Node has to be displayed or not. The evaluation of this condition is performed in real-time, which makes flying the Nodes in the TreeView."
			);

			// NodeSorting management
			Norrizo.Ralvivia.Data.TreeKind Config_View_NodeSorting =
				newTreeKind(
				"NodeSorting",
				Config_View,
				"NodeSortings",
				"The definition of a particular Displayed Column sorting relating to the current Configured View. The lastly-used Column sorting of a Configured View is saved at the end of each user session in order to restore it on the next connection. Such a sorting is purely graphic.");

			// The name identifying this combination of conditions and namespaces.
			StringKey Config_View_NodeSorting_Name = newStringKey(Config_View_NodeSorting, "Name", "The name of this Node Sorting.");

			Norrizo.Ralvivia.Data.TreeKind Config_View_NodeSortingColumn =
				newTreeKind(
				"SortingColumn",
				Config_View_NodeSorting,
				"SortColumns",
				"The name identifying the current sorting inside a given Configured View.");
			// A NodeSorting holds ranked SortingColumns, each pointing to a ConfiguredColumn and
			// carrying an Ascending flag. Ascending defaults to false, and Rank gives the
			// priority. For example, rank 1 on a name column with Ascending true and rank 2 on a
			// date column with Ascending false sort by name first and break ties by date.
			RankKey Config_View_NodeSortingColumn_Rank =
				newRankKey(Config_View_NodeSortingColumn, "Rank", "The sorting order of the related Configured Column.");
			State Config_View_NodeSortingColumn_ConfiguredColumn =
				newState(
				Config_View_NodeSortingColumn,
				ConfiguredColumn,
				"",
				false,
				true,
				"The Configured Column the values of which are used to sort the Nodes.",
				null);
			BoolField Config_View_NodeSortingColumn_Ascending =
				newBoolField(
				Config_View_NodeSortingColumn,
				"Ascending",
				false,
				"false",
				"When set to true, the sorting of the value is ascending.");

			// LabelColumnTextStyle management
			Norrizo.Ralvivia.Data.TreeKind Columns_LabelColumnTextStyle =
				newTreeKind(
				"LabelColumnTextStyle",
				Column,
				"LabelColumnTextStyles",
				"A capability of assigning a particular text style for the label of the current Displayed Column according to the context of each Node. This feature is useful to outline the state of the Node as well as the level of the value.");
			// These style rules hang under the Column heap, so every column type shares them. As
			// with the icon rules, they are processed in rank order and the first true Condition
			// wins, per the EvaluationOrder description.
			RankKey Columns_LabelColumnTextStyleology_EvaluationOrder =
				newRankKey(
				Columns_LabelColumnTextStyle,
				"EvaluationOrder",
				"The rank used to process the different Conditional Text Styles. The behaviour of this process is to break on the first \'true\' condition.");
			State Columns_LabelColumnTextStyle_TextStyle =
				newState(
				Columns_LabelColumnTextStyle,
				TextStyle,
				"",
				false,
				false,
				"The predefined text style to apply to the text if the condition returns true.",
				null);

			StringField Columns_LabelColumnTextStyle_Condition =
				newExpressionField(
				Columns_LabelColumnTextStyle,
				"Condition",
				"\"true\"",
				false,
				"The Boolean Expression that is evaluated in the context of each GUI Node in order to determine if the pointed predefined text style has to be applied."
			);

			// ContentColumnTextStyle management
			Norrizo.Ralvivia.Data.TreeKind Columns_ContentColumnTextStyle =
				newTreeKind(
				"ContentColumnTextStyle",
				Column,
				"ContentColumnTextStyles",
				"A capability of assigning a particular text style for the content of the current Displayed Column according to the context of each Node. This feature is useful to outline the state of the Node as well as the level of the value.");
			// The content styles mirror the label styles above but apply to the column's value
			// instead of its label.
			RankKey Columns_ContentColumnTextStyle_EvaluationOrder =
				newRankKey(
				Columns_ContentColumnTextStyle,
				"EvaluationOrder",
				"The rank used to process the different Conditional Text Styles. The behaviour of this process is to break on the first \'true\' condition.");
			State Columns_ContentColumnTextStyle_TextStyle =
				newState(
				Columns_ContentColumnTextStyle,
				TextStyle,
				"",
				false,
				false,
				"The predefined text style to apply to the text if the condition returns true.",
				null);

			StringField Columns_ContentColumnTextStyle_Condition =
				newExpressionField(
				Columns_ContentColumnTextStyle,
				"Condition",
				"\"true\"",
				false,
				"The Boolean Expression that is evaluated in the context of each GUI Node in order to determine if the pointed predefined text style has to be applied."
			);

			// planned operations management
			// IncomingEvents management
			Norrizo.Ralvivia.Data.TreeKind IncomingEvents =
				newTreeKind(
				"SystemIncomingEvent",
				RootKind,
				"SystemIncomingEvents",
				"A data processing triggered by a special system event");
			// IncomingEvents here is the SystemIncomingEvent TreeKind. The IncomingEvent heap
			// declared later is the variable IncomingsEvents, with an extra s. OutgoingAction and
			// the SourceKind getter hang on the heap, not on this Kind.
			IncomingEvents.SetAreTypedConstantsGenerated(true, transaction);
			
			// The last argument is true, so the name has to be filled in before insertion. For
			// time-based events it is false and the name is auto-incremented.
			StringKey IncomingEvents_DataProcessingCode =
				newStringKey(
				IncomingEvents,
				"Name",
				"The name identifying system based data processing among all the other ones.",
				4,
				64,
				true  // The code must be filled prior to be inserted.
			);

			StringField IncomingEvents_DataProcessingDescription =
				newStringField(
				IncomingEvents,
				"Description",
				"null",
				"The description of this system based data processing.",
				1024,
				StringFieldEditorNodes.None);

			// Send lets an architect fire the event by hand at design time, per its description.
			// The time-based Kind below gets a Send trigger of its own.
			Trigger IncomingEvents_Send =
				newTrigger(
				IncomingEvents,
				"Send",
				"Send the event (used by architect at design-time to test his/her Business Logic)");


			// SystemStart and SystemShutdown are the only system events created. Typed constants
			// are generated for this Kind, so these node names are what the generated constants
			// refer to.
			TreeNode IncomingEvents_SystemStart =
				newTreeNode(
				IncomingEvents,
				RootNode,
				"SystemStart");

			TreeNode IncomingEvents_SystemShutdown =
				newTreeNode(
				IncomingEvents,
				RootNode,
				"SystemShutdown");

			Norrizo.Ralvivia.Data.TreeKind TimeBasedIncomingEvents =
				newTreeKind(
				"TimeBasedIncomingEvent",
				RootKind,
				"TimeBasedIncomingEvents",
				"A data processing triggered by a time-basis");
			
			StringKey TimeBasedIncomingEvents_DataProcessingId =
				newStringKey(
				TimeBasedIncomingEvents,
				"Name",
				"The name identifying this Time-Based data processing among all the other ones.",
				1,
				64,
				false  // The code must NOT be filled prior to be inserted : it receives an auto-incrementation
			);
			
			StringField TimeBasedIncomingEvents_DataProcessingDescription =
				newStringField(
				TimeBasedIncomingEvents,
				"Description",
				"null",
				"The description of this Time-Based data processing.",
				1024,
				StringFieldEditorNodes.None);

			Trigger TimeBasedIncomingEvents_Send =
				newTrigger(
				TimeBasedIncomingEvents,
				"Send",
				"Send the event (used by architect at design-time to test his/her Business Logic)");
							
			// A time-based event is either OneShot or Periodical. Periodical then splits again
			// into Tick (period) and EveryDay (week days).
			TreeNode ItokCalendar_OP_Xor_TE = createInheritanceLayer(
				"ItokCalendar_OP",
				"OneShot",
				iRootNode);

			// ItokCalendar_OP_Xor_TE holds the OneShot node and ItokCalendar_OP_Xor_TE_Xor_TEATW
			// holds the Periodical node. Tick and EveryDay hang under Periodical in the second
			// layer, ItokCalendar_OP_TE.
			TreeNode ItokCalendar_OP_Xor_TE_Xor_TEATW = createInheritanceLayer(
				"ItokCalendar_OP",
				"Periodical",
				iRootNode);

			TreeNode ItokCalendar_OP_TE_Tick = createInheritanceLayer(
				"ItokCalendar_OP_TE",
				"Tick",
				ItokCalendar_OP_Xor_TE_Xor_TEATW);

			TreeNode ItokCalendar_OP_TE_EveryDay = createInheritanceLayer(
				"ItokCalendar_OP_TE",
				"EveryDay",
				ItokCalendar_OP_Xor_TE_Xor_TEATW);

			TreeKind CalendarIncomingEvent = newModeTreeKind(
				TimeBasedIncomingEvents,
				"CalendarIncomingEvent",
				"CalendarIncomingEvents",
				"A Time-Based data processing that will be triggered once: at the date & time indicated in its definition.",
				ItokCalendar_OP_Xor_TE);

			// The one-shot DateTime has no default and a false flag. StartsOn and EndsOn below
			// default to the "null" text with a true flag, the same pairing of flag and "null"
			// text seen on the Bool and expression fields.
			DateTimeField CalendarIncomingEvent_DateTime =
				newDateTimeField(
				CalendarIncomingEvent,
				"DateTime",
				null,
				false,
				"The date & time on which will be triggered this One-Shot Data processing.");

			// CyclicalIncomingEvent is bound to the Periodical node. PeriodBasedIncomingEvent, on
			// Tick, and WeekBasedIncomingEvent, on EveryDay, refine it. The StartsOn and EndsOn
			// bounds are declared on it, so both refinements have them.
			TreeKind CyclicalIncomingEvent = newModeTreeKind(
				TimeBasedIncomingEvents,
				"CyclicalIncomingEvent",
				"CyclicalIncomingEvents",
				"A time-based data processing that will be cyclically triggered inside a predefined range of time.",
				ItokCalendar_OP_Xor_TE_Xor_TEATW);
			
			newDateTimeField(
				CyclicalIncomingEvent,
				"StartsOn",
				"null",
				true,
				"The date & time on which the cyclical data processing will start to be triggered.");

			newDateTimeField(
				CyclicalIncomingEvent,
				"EndsOn",
				"null",
				true,
				"The date & time on which the cyclical data processing will stop to be triggered.");
			
			TreeKind PeriodBasedIncomingEvent = newModeTreeKind(
				CyclicalIncomingEvent,
				"PeriodBasedIncomingEvent",
				"PeriodBasedIncomingEvents",
				"A Cyclical data processing based on a given period of time.",
				ItokCalendar_OP_TE_Tick);
			
			// The period is in seconds and defaults to 10.
			DoubleField PeriodBasedIncomingEvent_Period =
				newDoubleField(
				PeriodBasedIncomingEvent,
				"Period",
				"10",
				false,
				"The period of time between 2 triggering of data processing (expressed in seconds)"
			);
			
			TreeKind WeekBasedIncomingEvent = newModeTreeKind(
				CyclicalIncomingEvent,
				"WeekBasedIncomingEvent",
				"WeekBasedIncomingEvents",
				"A Cyclical data processing organized on a week-basis.",
				ItokCalendar_OP_TE_EveryDay);
			
			// All seven day flags default to true, so a new weekly event fires every day at its
			// Time until days are unchecked. For example, leaving only Monday and Friday checked
			// with a Time of 08:00 fires twice a week at 08:00.
			BoolField WeekBasedIncomingEvent_Monday =
				newBoolField(
				WeekBasedIncomingEvent,
				"Monday",
				false,
				"true",
				"Has the data processing to be triggered on Monday ?");
			BoolField WeekBasedIncomingEvent_Tuesday =
				newBoolField(
				WeekBasedIncomingEvent,
				"Tuesday",
				false,
				"true",
				"Has the data processing to be triggered on Tuesday ?");
			BoolField WeekBasedIncomingEvent_Wednesday =
				newBoolField(
				WeekBasedIncomingEvent,
				"Wednesday",
				false,
				"true",
				"Has the data processing to be triggered on Wednesday ?");
			BoolField WeekBasedIncomingEvent_Thursday =
				newBoolField(
				WeekBasedIncomingEvent,
				"Thursday",
				false,
				"true",
				"Has the data processing to be triggered on Thursday ?");
			BoolField WeekBasedIncomingEvent_Friday =
				newBoolField(
				WeekBasedIncomingEvent,
				"Friday",
				false,
				"true",
				"Has the data processing to be triggered on Friday ?");
			BoolField WeekBasedIncomingEvent_Saturday =
				newBoolField(
				WeekBasedIncomingEvent,
				"Saturday",
				false,
				"true",
				"Has the data processing to be triggered on Saturday ?");
			BoolField WeekBasedIncomingEvent_Sunday =
				newBoolField(
				WeekBasedIncomingEvent,
				"Sunday",
				false,
				"true",
				"Has the data processing to be triggered on Sunday ?");
			DateTimeField WeekBasedIncomingEvent_Time = newDateTimeField(
				WeekBasedIncomingEvent,
				"Time",
				null,
				false,
				"The time of the data processing for the checked days of the week.");
			// Only the hour part is kept, because this value is combined with the checked week
			// days.
			WeekBasedIncomingEvent_Time.SetHourOnly(true, this.transaction);

			// Each event Kind is an OnlyKind under Kind, so every Kind can carry one inserting,
			// one deleting and one updating event node. The key-updating event hangs under
			// TreeKind instead, since only Tree nodes have a key to update.
			OnlyKind IncomingEvents_InsertingIncomingEvents = newOnlyKind(
				"InsertingIncomingEvent",
				Kind,
				false,
				"InsertingIncomingEvents",
				"The materialization of the possible occurrence of an incoming Node modification" +
				" corresponding to the inserting of a Node of the related Kind."
			);

			OnlyKind IncomingEvents_DeletingIncomingEvents = newOnlyKind(
				"DeletingIncomingEvent",
				Kind,
				false,
				"DeletingIncomingEvents",
				"The materialization of the possible occurrence of an incoming Node modification" +
				" corresponding to the deleting of a Node of the related Kind."
			);

			OnlyKind IncomingEvents_UpdatingIncomingEvents = newOnlyKind(
				"UpdatingIncomingEvent",
				Kind,
				false,
				"UpdatingIncomingEvents",
				"The materialization of the possible occurrence of an incoming Node modification" +
				" corresponding to the updating of a Node of the related Kind." +
				" A single Updating Node modification will be" +
				" triggered even if the Node receives a batch of modifications on its Properties" +
				" (and even its Key, if it is a Tree Node)."
			);

			// TriggeredOnInsert defaults to true and TriggeredOnDelete to false. By default, then,
			// the actions of an updating event also run when a node is inserted, but not when one
			// is deleted.
			BoolField UpdatingIncomingEvent_TriggeredOnInsert = newBoolField(
				IncomingEvents_UpdatingIncomingEvents,
				"TriggeredOnInsert",
				false,
				"true",
				"When set to true, plugged outgoing actions will be plugged also on node insertion"
			);
			BoolField UpdatingIncomingEvent_TriggeredOnDelete = newBoolField(
				IncomingEvents_UpdatingIncomingEvents,
				"TriggeredOnDelete",
				false,
				"false",
				"When set to true, plugged outgoing actions will be plugged also on node deletion"
			);

			OnlyKind IncomingEvents_KeyUpdatingIncomingEvents = newOnlyKind(
				"KeyUpdatingIncomingEvent",
				TreeKind,
				false,
				"KeyUpdatingIncomingEvents",
				"The materialization of the possible occurrence of an incoming Node modification" +
				" corresponding to the updating of the Key of a Tree Node of the related Tree Kind."
			);

			// DataProcessingLocation management
			Norrizo.Ralvivia.Data.TreeKind DataProcessingLocations =
				newTreeKind(
				"DataProcessingLocation",
				RootKind,
				"DataProcessingLocations",
				"A location where the data processing can take place: the server or the GUI.");
			// Typed constants are generated here. OutgoingAction's default refers to the "Server"
			// node name.
			DataProcessingLocations.SetAreTypedConstantsGenerated(true, transaction);
			StringKey DataProcessingLocations_CodeValue =
				newStringKey(
				DataProcessingLocations,
				"Code",
				"The alphanumeric Code of the Data Processing Location (1-to-32-char).",
				1,
				64,
				true);

			// Server, Client and ClientFromServer are the only location nodes. The Code key passes
			// true as its last argument, like SystemIncomingEvent's Name, so each code has to be
			// given when the node is inserted.
			TreeNode DataProcessingLocations_Server =
				newTreeNode(
				DataProcessingLocations,
				RootNode,
				"Server");
			TreeNode DataProcessingLocations_Client =
				newTreeNode(
				DataProcessingLocations,
				RootNode,
				"Client");
			TreeNode DataProcessingLocations_ClientFromServer =
				newTreeNode(
				DataProcessingLocations,
				RootNode,
				"ClientFromServer");

			HeapKind IncomingsEvents = newHeapKind(
				"IncomingEvent", "IncomingEvents", "A uniform clone gathering the miscellaneous types of Incoming Node Modifications: the inserting, deleting, updating of a Node, the updating of a Property, the updating of the Key of a Tree Node, and (by extension), a time-based data processing. Incoming Node Modifications materialize a parent concept to which can be attached child Triggered Node Actions: each time a given modification on the Nodes of a Kind occurs, the elementary data processes described in its Triggered Node Actions are executed (or not according to the result given by their condition).");
			// These are every source of an IncomingEvent, including Property updates and system
			// and time events. SourceKind below has a matching branch for each of them.
			addContributorKinds(IncomingsEvents, IncomingEvents_InsertingIncomingEvents);
			addContributorKinds(IncomingsEvents, IncomingEvents_DeletingIncomingEvents);
			addContributorKinds(IncomingsEvents, IncomingEvents_UpdatingIncomingEvents);
			addContributorKinds(IncomingsEvents, Property);
			addContributorKinds(IncomingsEvents, IncomingEvents_KeyUpdatingIncomingEvents);
			addContributorKinds(IncomingsEvents, TimeBasedIncomingEvents);
			addContributorKinds(IncomingsEvents, IncomingEvents);

			// outgoingAction management
			TreeNode iOutgoingAction_Nodes = createInheritanceLayer("iOutgoingAction_1", "Node", iRootNode);
			// iOutgoingAction_NonMessage holds the node named Message. Error, Warning and Info
			// hang under it, while Deleting and InsertingUpdating hang under Node and Sql hangs
			// under External.
			TreeNode iOutgoingAction_NonMessage = createInheritanceLayer("iOutgoingAction_1", "Message", iRootNode);
			TreeNode iOutgoingAction_External = createInheritanceLayer("iOutgoingAction_1", "External", iRootNode);

			// Layer codes run from iOutgoingAction_1 to iOutgoingAction_4, one per depth. For
			// example, a stored procedure that returns a reader follows the path External, Sql,
			// SqlProcedure, SqlProcedureReader through the four layers.
			TreeNode iOutgoingAction_Nodes_DeletionAction =
				createInheritanceLayer("iOutgoingAction_2", "Deleting", iOutgoingAction_Nodes);
			TreeNode iOutgoingAction_Nodes_ValueSettingAction =
				createInheritanceLayer("iOutgoingAction_2", "InsertingUpdating", iOutgoingAction_Nodes);
			TreeNode iOutgoingAction_NonMessage_Action_ERROR =
				createInheritanceLayer("iOutgoingAction_2", "Error", iOutgoingAction_NonMessage);
			TreeNode iOutgoingAction_NonMessage_Action_WARN =
				createInheritanceLayer("iOutgoingAction_2", "Warning", iOutgoingAction_NonMessage);
			TreeNode iOutgoingAction_NonMessage_Action_INFO =
				createInheritanceLayer("iOutgoingAction_2", "Info", iOutgoingAction_NonMessage);
			TreeNode iOutgoingAction_External_Sql =
				createInheritanceLayer("iOutgoingAction_2", "Sql", iOutgoingAction_External);

			TreeNode iOutgoingAction_Nodes_ValueSettingAction_AddingAction =
				createInheritanceLayer("iOutgoingAction_3", "Inserting", iOutgoingAction_Nodes_ValueSettingAction);
			TreeNode iOutgoingAction_Nodes_ValueSettingAction_SetValuesAction =
				createInheritanceLayer("iOutgoingAction_3", "Updating", iOutgoingAction_Nodes_ValueSettingAction);
			TreeNode iOutgoingAction_NonMessage_Action_Sql_Script =
				createInheritanceLayer("iOutgoingAction_3", "SqlScript", iOutgoingAction_External_Sql);
			TreeNode iOutgoingAction_NonMessage_Action_Sql_StoredProcedure =
				createInheritanceLayer("iOutgoingAction_3", "SqlProcedure", iOutgoingAction_External_Sql);
			
			TreeNode iOutgoingAction_NonMessage_Action_Sql_Script_Reader =
				createInheritanceLayer("iOutgoingAction_4", "SqlScriptReader", iOutgoingAction_NonMessage_Action_Sql_Script);
			TreeNode iOutgoingAction_NonMessage_Action_Sql_Script_NonQuery =
				createInheritanceLayer("iOutgoingAction_4", "SqlScriptNonQuery", iOutgoingAction_NonMessage_Action_Sql_Script);
			TreeNode iOutgoingAction_NonMessage_Action_Sql_StoredProcedure_NonQuery =
				createInheritanceLayer("iOutgoingAction_4", "SqlProcedureNonQuery", iOutgoingAction_NonMessage_Action_Sql_StoredProcedure);
			TreeNode iOutgoingAction_NonMessage_Action_Sql_StoredProcedure_Reader =
				createInheritanceLayer("iOutgoingAction_4", "SqlProcedureReader", iOutgoingAction_NonMessage_Action_Sql_StoredProcedure);
			
			// ExternalServiceBase hangs under Config rather than under RootKind. The Function Kind
			// below hangs under ExternalServiceBase, so functions are grouped by the service that
			// provides them.
			Norrizo.Ralvivia.Data.TreeKind ExternalServiceBase = newTreeKind(
				"ExternalServiceBase",
				Config,
				"ExternalServiceBases",
				"The definition of a service which the Dseta Application will communicate with.");
			ExternalServiceBase.SetAreTypedConstantsGenerated(true, transaction);
			
			StringKey ExternalServiceBase_Name = newStringKey(
				ExternalServiceBase,
				"Name",
				"The Name of the Service",
				1,
				32,
				true);
			
			// ExternalService and SqlService reuse the External and Sql nodes of the
			// outgoing-action layers. ExternalFunction, SqlFunction, ExternalCall and SqlCall use
			// the same nodes, so one layer path ties together a service, its functions and the
			// call that invokes them.
			TreeKind ExternalService = newModeTreeKind(
				ExternalServiceBase,
				"ExternalService",
				"ExternalServices",
				"The definition of a service external to the Dseta Framework which the Dseta Application will communicate with.",
				iOutgoingAction_External);
			TreeKind SqlService = newModeTreeKind(
				ExternalService,
				"SqlService",
				"SqlServices",
				"The definition of a Sql Service, including connection parmareters.",
				iOutgoingAction_External_Sql);
			StringField SqlService_Server = newStringField(
				SqlService,
				"Server",
				null,
				"The Sql Server name or address which will be contacted by the Dseta Application.",
				32,
				StringFieldEditorNodes.None);
			// SetMinLength(1) is applied to each connection field, so none of them accepts the
			// empty text as a value. The default passed at creation is null.
			SqlService_Server.SetMinLength(1, transaction);
			StringField SqlService_Database = newStringField(
				SqlService,
				"Database",
				null,
				"The Sql Database name which will be query by the Dseta Application.",
				32,
				StringFieldEditorNodes.None);
			SqlService_Database.SetMinLength(1, transaction);
			StringField SqlService_Login = newStringField(
				SqlService,
				"Login",
				null,
				"The Login which the Database will be logged in with.",
				32,
				StringFieldEditorNodes.None);
			SqlService_Login.SetMinLength(1, transaction);
			// The password field uses the EncryptedPassword editor instead of None, and its
			// minimum length is set to 1 just below, like the other connection fields.
			StringField SqlService_Password = newStringField(
				SqlService,
				"Password",
				null,
				"The Password which the Database will be logged in with.",
				256,
				StringFieldEditorNodes.EncryptedPassword);
			SqlService_Password.SetMinLength(1, transaction);
			
			
			
			Norrizo.Ralvivia.Data.TreeKind Function = newTreeKind(
				"Function",
				ExternalServiceBase,
				"Functions",
				"The definition of a Function of given service wich will be called by the Dseta Application.");
			Function.SetAreTypedConstantsGenerated(true, transaction);
			
			StringKey Function_Name = newStringKey(
				Function,
				"Name",
				"The Name of the Function",
				1,
				32,
				true);
			
			TreeKind ExternalFunction = newModeTreeKind(
				Function,
				"ExternalFunction",
				"ExternalFunctions",
				"The definition of a Function of given external service wich will be called by the Dseta Application.",
				iOutgoingAction_External);
			TreeKind SqlFunction = newModeTreeKind(
				ExternalFunction,
				"SqlFunction",
				"SqlFunctions",
				"The definition of a Sql Function wich will be called by the Dseta Application.",
				iOutgoingAction_External_Sql);
			
			// Per its description, Source is the Kind that serves as sourceKind when the script
			// expression is evaluated, or whose Properties feed the procedure call. It passes
			// false, true and a real null default, like the other required links in this
			// constructor.
			State SqlFunction_Source = newState(
				SqlFunction,
				Kind,
				"Source",
				false,
				true,
				"The Kind used as \'sourceKind\' in the expression that will result in the Sql Script call or whose properties will be used as parameter in the Sql Procedure call.",
				null);
			
			TreeKind SqlScript = newModeTreeKind(
				SqlFunction,
				"SqlScript",
				"SqlScripts",
				"The definition of a Sql Script wich will be called by the Dseta Application.",
				iOutgoingAction_NonMessage_Action_Sql_Script);
			// The script Formula is created through the four-argument overload, with no default
			// and no later SetDefaultValue call.
			StringField SqlScript_Formula = newExpressionField(
				SqlScript,
				"Formula",
				true,
				"The Expression Formula that will be evaluated to produce the Sql Script to execute.");
			
			TreeKind SqlProcedure = newModeTreeKind(
				SqlFunction,
				"SqlProcedure",
				"SqlProcedures",
				"The definition of a Sql stored Procedure wich will be called by the Dseta Application.",
				iOutgoingAction_NonMessage_Action_Sql_StoredProcedure);
			StringField SqlProcedure_StoredProcedureName = newStringField(
				SqlProcedure,
				"StoredProcedureName",
				null,
				"The name of the SqlStoredProcedure that will be executed.",
				64,
				StringFieldEditorNodes.None);
			SqlProcedure_StoredProcedureName.SetMinLength(1, transaction);
			
			// The Reader and NonQuery modes split SqlScript and SqlProcedure on the fourth layer,
			// giving four leaf Kinds. The two heaps below group those leaves again by the type of
			// result they produce.
			TreeKind SqlScriptReader = newModeTreeKind(
				SqlScript,
				"SqlScriptReader",
				"SqlScriptsReader",
				"The definition of a Sql Script wich will be called by the Dseta Application and return a SqlReader.",
				iOutgoingAction_NonMessage_Action_Sql_Script_Reader);
			
			TreeKind SqlScriptNonQuery = newModeTreeKind(
				SqlScript,
				"SqlScriptNonQuery",
				"SqlScriptsNonQuery",
				"The definition of a Sql Script wich will be called by the Dseta Application and executed \'NonQuery\'.",
				iOutgoingAction_NonMessage_Action_Sql_Script_NonQuery);
			
			TreeKind SqlProcedureNonQuery = newModeTreeKind(
				SqlProcedure,
				"SqlProcedureNonQuery",
				"SqlProceduresNonQuery",
				"The definition of a Sql Stored Procedure wich will be called by the Dseta Application and executed \'NonQuery\'.",
				iOutgoingAction_NonMessage_Action_Sql_StoredProcedure_NonQuery);
			
			TreeKind SqlProcedureReader = newModeTreeKind(
				SqlProcedure,
				"SqlProcedureReader",
				"SqlProceduresReader",
				"The definition of a Sql Stored Procedure wich will be called by the Dseta Application and return a SqlReader.",
				iOutgoingAction_NonMessage_Action_Sql_StoredProcedure_Reader);
			
			HeapKind SqlFunctionNonQuery = newHeapKind(
				"SqlFunctionNonQuery",
				"SqlFunctionsNonQuery",
				"A Kind containing all informations that are common to all Sql Functions Non Query");
			// SqlFunctionNonQuery gathers the two NonQuery Kinds and stores their result in an
			// IntField target. SqlFunctionReader below gathers the two Reader Kinds and targets a
			// TreeKind.
			State SqlFunctionNonQuery_Target = newState(
				SqlFunctionNonQuery,
				IntField,
				"Target",
				true,
				true,
				"The Field in which the result of the Sql Function Non Query will be stored.",
				"null");
			
			// Contributors are registered directly on the heap here, with the same effect as
			// addContributorKinds used elsewhere.
			SqlFunctionNonQuery.GetContributorKinds(transaction).Add(SqlScriptNonQuery, transaction);
			SqlFunctionNonQuery.GetContributorKinds(transaction).Add(SqlProcedureNonQuery, transaction);
			
			HeapKind SqlFunctionReader = newHeapKind(
				"SqlFunctionReader",
				"SqlFunctionsReader",
				"A Kind containing all informations that are common to all Sql Functions Reader");
			State SqlFunctionReader_Target = newState(
				SqlFunctionReader,
				TreeKind,
				"Target",
				true,
				true,
				"The TreeKind in which the result of the Sql Function Reader will be stored.",
				"null");
			
			SqlFunctionReader.GetContributorKinds(transaction).Add(SqlScriptReader, transaction);
			SqlFunctionReader.GetContributorKinds(transaction).Add(SqlProcedureReader, transaction);
			
			
			HeapKind SqlServiceInfo = newHeapKind(
				"SqlServiceInfo",
				"SqlServiceInfos",
				"The definition of a Sql Service, including connection parameters.");
			// SqlServiceInfo repeats the connection fields of SqlService with "null" text defaults
			// and points to one SqlService. The SqlFunctionInfo link below lets each SqlFunction
			// be given its own settings for each SqlServiceInfo.
			State SqlServiceInfo_SqlService = newState(
				SqlServiceInfo,
				SqlService,
				"",
				true,
				true,
				"The related Sql Service.",
				"null");
			StringField SqlServiceInfo_Name = newStringField(
				SqlServiceInfo,
				"Name",
				"null",
				"The Sql Service name.",
				32,
				StringFieldEditorNodes.None);
			StringField SqlServiceInfo_Server = newStringField(
				SqlServiceInfo,
				"Server",
				"null",
				"The Sql Server name or address which will be contacted by the Dseta Application.",
				32,
				StringFieldEditorNodes.None);
			SqlServiceInfo_Server.SetMinLength(1, transaction);
			StringField SqlServiceInfo_Database = newStringField(
				SqlServiceInfo,
				"Database",
				"null",
				"The Sql Database name which will be query by the Dseta Application.",
				32,
				StringFieldEditorNodes.None);
			SqlServiceInfo_Database.SetMinLength(1, transaction);
			StringField SqlServiceInfo_Login = newStringField(
				SqlServiceInfo,
				"Login",
				"null",
				"The Login which the Database will be logged in with.",
				32,
				StringFieldEditorNodes.None);
			SqlServiceInfo_Login.SetMinLength(1, transaction);
			StringField SqlServiceInfo_Password = newStringField(
				SqlServiceInfo,
				"Password",
				"null",
				"The Password which the Database will be logged in with.",
				256,
				StringFieldEditorNodes.EncryptedPassword);
			SqlServiceInfo_Password.SetMinLength(1, transaction);
			
			LinkKind SqlFunctionInfo = newLinkKind(
				"SqlFunctionInfo",
				"SqlFunctionInfos",
				"The detail of a SqlFunction in the context of a SqlServiceInfo.",
				true);
			// SqlFunctionInfo is keyed on SqlServiceInfo and then on SqlFunction. Its modes keep
			// SqlServiceInfo as the first key and narrow the second to SqlScript, SqlProcedure and
			// their Reader and NonQuery modes, mirroring the function Kinds one for one.
			KeyKind SqlFunctionInfo_SqlServiceInfo = newKeyKind(
				SqlFunctionInfo,
				SqlServiceInfo,
				"",
				"The SqlServiceInfo defining a context in wich SqlFunctions will be called.");
			KeyKind SqlFunctionInfo_SqlFunction = newKeyKind(
				SqlFunctionInfo,
				SqlFunction,
				"",
				"The SqlFunction that will be called.");
			LinkKind SqlScriptInfo = newModeLinkKind(
				SqlFunctionInfo,
				SqlServiceInfo,
				SqlScript,
				true,
				"SqlScriptInfo",
				"SqlScriptInfos",
				"The detail of a SqlScript in the context of a SqlServiceInfo.");
			// Per its description, this Formula overrides the script text within one
			// SqlServiceInfo. SqlProcedureInfo does the same for the stored procedure name.
			StringField SqlScriptInfo_Formula = newExpressionField(
				SqlScriptInfo,
				"Formula",
				"null",
				true,
				"The Expression Formula that will be evaluated to produce the Sql Script to execute in the context of a SqlServiceInfo.");
			
			LinkKind SqlProcedureInfo = newModeLinkKind(
				SqlFunctionInfo,
				SqlServiceInfo,
				SqlProcedure,
				true,
				"SqlProcedureInfo",
				"SqlProcedureInfos",
				"The detail of a SqlProcedure in the context of a SqlServiceInfo.");
			StringField SqlProcedureInfo_StoredProcedureName = newStringField(
				SqlProcedureInfo,
				"StoredProcedureName",
				"null",
				"The name of the Stored Procedure of the SqlProcedure in the context of a SqlServiceInfo.",
				64,
				StringFieldEditorNodes.None);
			SqlProcedureInfo_StoredProcedureName.SetMinLength(1, transaction);
			
			LinkKind SqlScriptReaderInfo = newModeLinkKind(
				SqlScriptInfo,
				SqlServiceInfo,
				SqlScriptReader,
				true,
				"SqlScriptReaderInfo",
				"SqlScriptReaderInfos",
				"The detail of a SqlScriptReader in the context of a SqlServiceInfo.");
			LinkKind SqlScriptNonQueryInfo = newModeLinkKind(
				SqlScriptInfo,
				SqlServiceInfo,
				SqlScriptNonQuery,
				true,
				"SqlScriptNonQueryInfo",
				"SqlScriptNonQueryInfos",
				"The detail of a SqlScriptNonQuery in the context of a SqlServiceInfo.");
			LinkKind SqlProcedureNonQueryInfo = newModeLinkKind(
				SqlProcedureInfo,
				SqlServiceInfo,
				SqlProcedureNonQuery,
				true,
				"SqlProcedureNonQueryInfo",
				"SqlProcedureNonQueryInfos",
				"The detail of a SqlProcedureNonQuery in the context of a SqlServiceInfo.");
			LinkKind SqlProcedureReaderInfo = newModeLinkKind(
				SqlProcedureInfo,
				SqlServiceInfo,
				SqlProcedureReader,
				true,
				"SqlProcedureReaderInfo",
				"SqlProcedureReaderInfos",
				"The detail of a SqlProcedureReader in the context of a SqlServiceInfo.");

			// OutgoingAction hangs under the IncomingEvent heap, so actions attach in the same way
			// to every type of event. Its modes below split it along the iOutgoingAction layers
			// into node actions, messages and external calls.
			Norrizo.Ralvivia.Data.TreeKind IncomingEvents_Node_TriggeredAction =
				newTreeKind(
				"OutgoingAction",
				IncomingsEvents,
				"OutgoingActions",
				"The description of an elementary data processing to be conditionally executed" +
				" as a result of a parent incoming modification about a Node." +
				" A Triggered Node Action" +
				" is defined in the context of its parent Incoming Node Modification.");

			RankKey IncomingEvents_Node_TriggeredAction_EvaluationOrder =
				newRankKey(
				IncomingEvents_Node_TriggeredAction,
				"EvaluationOrder",
				"The rank used to order the processing of the different Triggered Node Actions below" +
				" their common parent Incoming Node Modification.");

			StringField IncomingEvents_Node_TriggeredAction_Condition =
				newExpressionField(
				IncomingEvents_Node_TriggeredAction,
				"Condition",
				"\"true\"",
				false,
				"The Boolean Expression that is evaluated in the context of the Node" +
				" on which the Incoming Node Modification has occured." +
				" Such an Expression often starts by \'sourceXXX.\'" +
				" where \'XXX\' is the code of the Kind of the Incoming Node Modification." +
				" If this condition returns true, the current Node Action will be effectively triggered," +
				" elsewhere it is ignored.");

			// Actions under one event run in EvaluationOrder, and each Condition is tested in
			// turn. When an action has BreaksIfConditionIsTrue set and its condition holds, the
			// actions ranked after it are skipped. For example, with ranks 1, 2 and 3 where rank 2
			// breaks and is true, rank 3 is skipped.
			BoolField IncomingEvents_Node_TriggeredAction_BreaksIfConditionIsTrue =
				newBoolField(
				IncomingEvents_Node_TriggeredAction,
				"BreaksIfConditionIsTrue",
				false,
				"false",
				"A Boolean used to produce a Switch-like programming effect: when it is set to true," +
				" the scanning of the child Triggered Node Actions stops just after the first one" +
				" that returns \'true\' for its condition: The ones ranked behind are ignored.");

			// The Description field is free text, up to the size passed, and defaults to the
			// "null" text.
			StringField IncomingEvents_Node_TriggeredAction_Description =
				newStringField(
				IncomingEvents_Node_TriggeredAction,
				"Description",
				"null",
				"The description of this Triggered Node Action (context, action, tricks, etc.)",
				1024,
				StringFieldEditorNodes.None);

			// The default relies on the Server node created above.
			State OutgoingAction_DataProcessingLocation =
				newState(
				IncomingEvents_Node_TriggeredAction,
				DataProcessingLocations,
				"",
				false,
				false,
				"The state to indicate where to execute this outgoing Action (client, server or both). Server is default",
				"root.DataProcessingLocation(\"Server\")");
			
			///////////////////////////////////////////////
			// NodeModifAction management
			///////////////////////////////////////////////
			// Graphical node in rule set to broadcast, insert, update, delete
			TreeKind IncomingEvents_OutgoingNodeAction =
				newModeTreeKind(
				IncomingEvents_Node_TriggeredAction,
				"OutgoingNodeAction",
				"OutgoingNodeActions",
				"An Outgoing Action relating to a Node of a list of Nodes belonging to" +
				" a given Kind called the \'target Kind\'.",
				iOutgoingAction_Nodes);

			// Target is the Kind the action works on, as opposed to the Kind on which the event
			// occurred. It passes false, true and a real null default, so it carries no preset
			// Kind.
			State Action_KindOnWhichTheActionApply =
				newState(
				IncomingEvents_OutgoingNodeAction,
				Kind,
				"Target",
				false,
				true,
				"The Kind on which the current Outgoing Node Action will apply." +
				" This Kind is named the \'target\' Kind in opposition" +
				" to the \'source\' Kind: the one on which the Incoming Node Modification has occured.",
				null);

			TreeKind IncomingEvents_OutgoingNodeAction_Deletion =
				newModeTreeKind(
				IncomingEvents_OutgoingNodeAction,
				"DeletingOutgoingNodeAction",
				"DeletingOutgoingNodeActions",
				"An Outgoing Node Action that deletes Nodes of the target Kind.",
				iOutgoingAction_Nodes_DeletionAction);

			StringField IncomingEvents_Node_DeletionAction_DeletedNodesExpress =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_Deletion,
				"DeletedNodes",
				false,
				"The Node-list-returning Expression that is evaluated in the context of the Node" +
				" on which the Incoming Node Modification has occured." +
				" Such an Expression often starts by \'sourceXXX.\'" +
				" where \'XXX\' is the code of the Kind of the Incoming Node Modification." +
				" Allthe Nodes returned by this Expression will be deleted.");
			// In this constructor, node-list expressions created with a false flag, such as this
			// one, UpdatedNodes and the typed ParentNode, get a real null default through
			// SetDefaultValue. ReferenceNodes and ReferenceValues, created with true, get the
			// "null" text instead.
			IncomingEvents_Node_DeletionAction_DeletedNodesExpress.SetDefaultValue(null, transaction);

			// Graphical node in rule set to insert, update
			TreeKind IncomingEvents_OutgoingNodeAction_NodeSettingAction =
				newModeTreeKind(
				IncomingEvents_OutgoingNodeAction,
				"InsertingUpdatingOutgoingNodeAction",
				"InsertingUpdatingOutgoingNodeActions",
				"An Outgoing Node Action that inserts or updates Nodes of the target Kind." +
				" Both actions have in common the fact of having Property values to set.",
				iOutgoingAction_Nodes_ValueSettingAction);

			// This trigger sits on the inserting and updating action. Per its description, it
			// creates or updates the PropertyEvaluators keyed on the action. OneToOneEvaluator
			// further down has a trigger with the same name for its own attributes.
			Trigger GeneratePropertyEvaluators =
				newTrigger(
				IncomingEvents_OutgoingNodeAction_NodeSettingAction,
				"GeneratePropertyEvaluators",
				"A Trigger creating/updating the required property evaluators.");

			// Graphical node in rule set to insert
			TreeKind IncomingEvents_OutgoingNodeAction_Adding =
				newModeTreeKind(
				IncomingEvents_OutgoingNodeAction_NodeSettingAction,
				"InsertingOutgoingNodeAction",
				"InsertingOutgoingNodeActions",
				"An Outgoing Node Action inserting Nodes in the target Kind.",
				iOutgoingAction_Nodes_ValueSettingAction_AddingAction);

			// Each reference node drives one insertion and is visible to the value expressions as
			// referenceNode. For example, a ReferenceNodes expression that returns 3 nodes inserts
			// 3 target nodes, and each one evaluates its FieldValue with referenceNode bound to
			// one of the 3.
			StringField IncomingEvents_Node_AddingAction_ReferenceNodesExpress =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_Adding,
				"ReferenceNodes",
				true,
				"The Node-list-returning Expression that is evaluated in the context of the Node" +
				" on which the Incoming Node Modification has occured." +
				" Such an Expression often starts by \'sourceXXX.\'" +
				" where \'XXX\' is the code of the Kind of the Incoming Node Modification." +
				" Allthe Reference Nodes returned by this Expression" +
				" will be used as a raw material for the inserting of the new Nodes in the target Kind." +
				" For this purpose, the keyword \'referenceNode\' can be used: it represents" +
				" a Node scanning the list of reference Nodes as it would have been the case" +
				" in a ForEach loop.");
			IncomingEvents_Node_AddingAction_ReferenceNodesExpress.SetDefaultValue("null", transaction);

			// ReferenceValues plays the same role for the result of an external function.
			// sourceResult holds that result, and referenceValue walks the returned values one by
			// one.
			StringField Norrizo_Dseta_Data_IncomingEvents_Node_AddingAction_ReferenceValuesExpress =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_Adding,
				"ReferenceValues",
				true,
				"The (Node-list-returning) Expression that is evaluated in the context of an external function result. Such an Expression often starts by" +
				" 1) " +
				"\'sourceXXX.\'" +
				" where \'XXX\' is the Code of the target Kind of the function calling, 2) \'sourceResult\' that contains" +
				" the result of the external function calling." +
				" All the Reference Values returned by this Expression" +
				" will be used as a raw material for the inserting of the new Nodes in the target Kind." +
				" For this purpose, the keyword \'referenceValue\' can be used: it represents" +
				" a variable scanning the list of reference Values as it would have been the case" +
				" in a ForEach loop.");
			Norrizo_Dseta_Data_IncomingEvents_Node_AddingAction_ReferenceValuesExpress.SetDefaultValue("null", transaction);
			// The variable is named FailIfNodeAlreadyExists, but the field is
			// ConvertsToUpdatingIfNodeAlreadyExists. With its default of false, inserting a node
			// that already exists raises an error, per its description.
			BoolField Norrizo_Dseta_Data_IncomingEvents_Node_AddingAction_FailIfNodeAlreadyExists =
				newBoolField(
				IncomingEvents_OutgoingNodeAction_Adding,
				"ConvertsToUpdatingIfNodeAlreadyExists",
				false,
				"false",
				"When set to true," +
				" any attempt of inserting an already existing Node is simply converted into" +
				" to an updating of the existing Node (by default such an attempt triggers an error).");

			// Graphical node in rule set to update
			TreeKind IncomingEvents_OutgoingNodeAction_Updating =
				newModeTreeKind(
				IncomingEvents_OutgoingNodeAction_NodeSettingAction,
				"UpdatingOutgoingNodeAction",
				"UpdatingOutgoingNodeActions",
				"An Outgoing Node Action updating Nodes of the target Kind.",
				iOutgoingAction_Nodes_ValueSettingAction_SetValuesAction);

			StringField Norrizo_Dseta_Data_IncomingEvents_Node_UpdatingAction_NodesExpress =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_Updating,
				"UpdatedNodes",
				false,
				"The Node-list-returning Expression that is evaluated in the context of the Node" +
				" on which the Incoming Node Modification has occured." +
				" Such an Expression often starts by \'sourceXXX.\'" +
				" where \'XXX\' is the code of the Kind of the Incoming Node Modification." +
				" Allthe Nodes returned by this Expression will be updated.");
			Norrizo_Dseta_Data_IncomingEvents_Node_UpdatingAction_NodesExpress.SetDefaultValue(null, transaction);

			////////////////////////////////////////////////////////////////
			// Internal log management
			////////////////////////////////////////////////////////////////
			// Message kind to send error, warning and info. User interaction
			TreeKind IncomingEvents_OutgoingNodeAction_Message =
				newModeTreeKind(
				IncomingEvents_Node_TriggeredAction,
				"Message",
				"Messages",
				"A fake Node Action that produces no action but an error message to the sender" +
				" of the Incoming Node modification.",
				iOutgoingAction_NonMessage);

			// Message is a mode of OutgoingAction bound to the Message node. Its text, title and
			// addressees are expressions with null defaults. The ErrorMessage, WarningMessage and
			// InfoMessage modes below add no fields of their own.
			StringField IncomingEvents_OutgoingNodeAction_Message_Text =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_Message,
				"MessageText",
				null,
				false,
				"The message displayed in the message box.");

			StringField IncomingEvents_OutgoingNodeAction_Message_Title =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_Message,
				"MessageBoxTitle",
				null,
				false,
				"The title of the message box.");

			StringField IncomingEvents_OutgoingNodeAction_Message_Addressees =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_Message,
				"Addressees",
				null,
				false,
				"An expression computing the list of addressed users.");

			// This flag defaults to false, so a message is sent even when the event came from
			// internal data processing rather than from a user.
			BoolField IncomingEvents_OutgoingNodeAction_Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent =
				newBoolField(
				IncomingEvents_OutgoingNodeAction_Message,
				"OnlyTriggeredIfRelatedToAnUserIncomingEvent",
				false,
				"false",
				"When set to true, the Message is only sent if related to the processing of an Incoming (Node) Event emitted by a user (by opposition to a Node Action resulting from an internal data processing)");

			TreeKind IncomingEvents_OutgoingNodeAction_ERROR =
				newModeTreeKind(
				IncomingEvents_OutgoingNodeAction_Message,
				"ErrorMessage",
				"ErrorMessages",
				"An action consisting in sending an error message.",
				iOutgoingAction_NonMessage_Action_ERROR);

			TreeKind IncomingEvents_OutgoingNodeAction_WARN =
				newModeTreeKind(
				IncomingEvents_OutgoingNodeAction_Message,
				"WarningMessage",
				"WarningMessages",
				"An action consisting in sending an error message.",
				iOutgoingAction_NonMessage_Action_WARN);

			TreeKind IncomingEvents_OutgoingNodeAction_INFO =
				newModeTreeKind(
				IncomingEvents_OutgoingNodeAction_Message,
				"InfoMessage",
				"InfoMessages",
				"An action consisting in sending an error message.",
				iOutgoingAction_NonMessage_Action_INFO);

			////////////////////////////////////////////////////////////////
			// External Call kind
			////////////////////////////////////////////////////////////////
			TreeKind IncomingEvents_OutgoingNodeAction_External =
				newModeTreeKind(
				IncomingEvents_Node_TriggeredAction,
				"ExternalCall",
				"ExternalCalls",
				"An Outgoing Action relating to an application external to the Dseta Framework.",
				iOutgoingAction_External);
			
			State IncomingEvents_OutgoingNodeAction_External_Target = newState(
				IncomingEvents_OutgoingNodeAction_External,
				ExternalFunction,
				null,
				false,
				true,
				"The external function which will be invoked.",
				null);
			// The target external function is restricted to the inheritance branch of the call, so
			// a Sql call can only point to a matching Sql function.
			IncomingEvents_OutgoingNodeAction_External_Target.SetConstrainedByInheritance(true, transaction);
			
			TreeKind IncomingEvents_OutgoingNodeAction_Sql =
				newModeTreeKind(
				IncomingEvents_OutgoingNodeAction_External,
				"SqlCall",
				"SqlCalls",
				"An External Call based on a Sql Function.",
				iOutgoingAction_External_Sql);
			
			// The Sql call chooses its SqlServiceInfo through an expression rather than a State,
			// so the service context is computed when the call runs.
			StringField IncomingEvents_OutgoingNodeAction_Sql_SqlServiceInfoExpression = newExpressionField(
				IncomingEvents_OutgoingNodeAction_Sql,
				"SqlServiceInfo",
				false,
				"The Expression Formula that will point the right SqlServiceInfo in the context of which the SqlFunction will be called.");
			
			// The SqlCall modes repeat the Script and Procedure split, and the Reader and NonQuery
			// split, of SqlFunction on the same layer nodes. Together with Target being
			// constrained by inheritance, a SqlCallScriptReader can therefore target only a
			// SqlScriptReader.
			TreeKind IncomingEvents_OutgoingNodeAction_SqlScript = newModeTreeKind(
				IncomingEvents_OutgoingNodeAction_Sql,
				"SqlCallScript",
				"SqlCallsScript",
				"An Sql Call based on a Script.",
				iOutgoingAction_NonMessage_Action_Sql_Script);
			
			TreeKind IncomingEvents_OutgoingNodeAction_SqlStoredProcedure = newModeTreeKind(
				IncomingEvents_OutgoingNodeAction_Sql,
				"SqlCallProcedure",
				"SqlCallsProcedure",
				"An Sql Call based on a stored Procedure.",
				iOutgoingAction_NonMessage_Action_Sql_StoredProcedure);
			
			TreeKind IncomingEvents_OutgoingNodeAction_SqlScriptReader = newModeTreeKind(
				IncomingEvents_OutgoingNodeAction_SqlScript,
				"SqlCallScriptReader",
				"SqlCallsScriptReader",
				"An Sql Call based on a Script which returns a SqlReader",
				iOutgoingAction_NonMessage_Action_Sql_Script_Reader);
			
			TreeKind IncomingEvents_OutgoingNodeAction_SqlScriptNonQuery = newModeTreeKind(
				IncomingEvents_OutgoingNodeAction_SqlScript,
				"SqlCallScriptNonQuery",
				"SqlCallsScriptNonQuery",
				"An Sql Call based on a Script which returns that is executed \'NonQuery\'",
				iOutgoingAction_NonMessage_Action_Sql_Script_NonQuery);
			
			TreeKind IncomingEvents_OutgoingNodeAction_SqlStoredProcedureNonQuery = newModeTreeKind(
				IncomingEvents_OutgoingNodeAction_SqlStoredProcedure,
				"SqlCallProcedureNonQuery",
				"SqlCallsProcedureNonQuery",
				"An Sql Call based on a stored Procedure that is executed \'NonQuery\'",
				iOutgoingAction_NonMessage_Action_Sql_StoredProcedure_NonQuery);
			
			TreeKind IncomingEvents_OutgoingNodeAction_SqlStoredProcedureReader = newModeTreeKind(
				IncomingEvents_OutgoingNodeAction_SqlStoredProcedure,
				"SqlCallProcedureReader",
				"SqlCallsProcedureReader",
				"An Sql Call based on a stored Procedure which returns a SqlReader",
				iOutgoingAction_NonMessage_Action_Sql_StoredProcedure_Reader);
			
			
			////////////////////////////////////////////////////////////////
			// Typed NodeSetting Action
			////////////////////////////////////////////////////////////////
			OnlyKind IncomingEvents_OutgoingNodeAction_TypedNodeSettingAction =
				newOnlyKind(
				"TypedNodeAction",
				IncomingEvents_OutgoingNodeAction_NodeSettingAction,
				false,
				"TypedNodeActions",
				"The second part of a Inserting / Updating Outgoing Node Action" +
				" that is created automatically when the first part is inserted." +
				" Typed Actions bear the part of the data processing relating to the type of the target Kind:" +
				" Tree, Only, Link or Heap.");

			// Typed actions cross two dimensions, inserting or updating with Tree, Only, Link or
			// Heap. The Inserting... and Updating... modes below are the combined cells.
			OnlyKind IncomingEvents_OutgoingNodeAction_TypedAdding =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedNodeSettingAction,
				"InsertingNodeAction",
				"InsertingNodeActions",
				"A Inserting / Updating Typed Node Action referring to an Inserting",
				iOutgoingAction_Nodes_ValueSettingAction_AddingAction);

			OnlyKind IncomingEvents_OutgoingNodeAction_TypedUpdating =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedNodeSettingAction,
				"UpdatingNodeAction",
				"UpdatingNodeActions",
				"A Inserting / Updating Typed Node Action referring to an Updating",
				iOutgoingAction_Nodes_ValueSettingAction_SetValuesAction);

			// TreeNodeAction and OnlyNodeAction reuse the iKind_1_2 nodes, and LinkNodeAction and
			// HeapNodeAction reuse the iKind_1_1 nodes. These are the same nodes that TreeVertex,
			// OnlyVertex, LinkVertex and HeapVertex are bound to.
			OnlyKind IncomingEvents_OutgoingNodeAction_TypedTree =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedNodeSettingAction,
				"TreeNodeAction",
				"TreeNodeActions",
				"A Inserting / Updating Typed Node Action referring to an Tree Node",
				iKind_1_2_Tree);

			OnlyKind IncomingEvents_OutgoingNodeAction_TypedOnly =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedNodeSettingAction,
				"OnlyNodeAction",
				"OnlyNodeActions",
				"A Inserting / Updating Typed Node Action referring to an Only Node",
				iKind_1_2_Only);

			OnlyKind IncomingEvents_OutgoingNodeAction_TypedLink =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedNodeSettingAction,
				"LinkNodeAction",
				"LinkNodeActions",
				"A Inserting / Updating Typed Node Action referring to an Link Node",
				iKind_1_1_Link);

			OnlyKind IncomingEvents_OutgoingNodeAction_TypedHeap =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedNodeSettingAction,
				"HeapNodeAction",
				"HeapNodeActions",
				"A Inserting / Updating Typed Node Action referring to an Heap Node",
				iKind_1_1_Heap);

			OnlyKind IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_TreeNodeInsertion =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedAdding,
				IncomingEvents_OutgoingNodeAction_TypedTree,
				"InsertingTreeNodeAction",
				"InsertingTreeNodeActions",
				"A Typed Node Action referring to the inserting of a Tree Node.");

			// Inserting a Tree node needs a ParentNode and a KeyValue, inserting an Only node
			// needs only a ParentNode, and inserting a Heap node needs a ContributorNode.
			// InsertingLinkNodeAction has no field here, because its key parents come from the
			// KeyKindEvaluators further down.
			StringField IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_TreeNodeInsertion_ParentNodeExpress =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_TreeNodeInsertion,
				"ParentNode",
				false,
				"The expression that provides the parent Node of the inserted Tree Node.");
			IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_TreeNodeInsertion_ParentNodeExpress.SetDefaultValue(null,
				transaction);

			StringField IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_TreeNodeInsertion_KeyValueExpress =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_TreeNodeInsertion,
				"KeyValue",
				false,
				"The expression that provides the value of the inserted Tree Node.");
			IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_TreeNodeInsertion_KeyValueExpress.SetDefaultValue(null,
				transaction);

			OnlyKind IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_OnlyNodeInsertion =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedAdding,
				IncomingEvents_OutgoingNodeAction_TypedOnly,
				"InsertingOnlyNodeAction",
				"InsertingOnlyNodeActions",
				"A Typed Node Action referring to the inserting of an Only Node.");

			StringField IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_OnlyNodeInsertion_ParentNodeExpress =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_OnlyNodeInsertion,
				"ParentNode",
				false,
				"The expression that provides the parent Node of the inserted Only Node.");
			IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_OnlyNodeInsertion_ParentNodeExpress.SetDefaultValue(null, transaction);
			OnlyKind IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_LinkNodeInsertion =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedAdding,
				IncomingEvents_OutgoingNodeAction_TypedLink,
				"InsertingLinkNodeAction",
				"InsertingLinkNodeActions",
				"A Typed Node Action referring to the inserting of an Link Node.");
			OnlyKind IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_HeapNodeInsertion =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedAdding,
				IncomingEvents_OutgoingNodeAction_TypedHeap,
				"InsertingHeapNodeAction",
				"InsertingHeapNodeActions",
				"A Typed Node Action referring to the inserting of an Heap Node.");

			StringField IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_HeapNodeInsertion_ContributorNode =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_HeapNodeInsertion,
				"ContributorNode",
				false,
				"The expression that provides the contributor Node of the inserted Heap Node.");
			IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_HeapNodeInsertion_ContributorNode.SetDefaultValue(null, transaction);

			// The updating modes carry no fields of their own. Only UpdatingTreeNodeAction gains
			// an extra Kind below, the TreeKeyEvaluator that sets a new key.
			OnlyKind IncomingEvents_OutgoingNodeAction_UpdatingTreeNodeActionnStep =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedUpdating,
				IncomingEvents_OutgoingNodeAction_TypedTree,
				"UpdatingTreeNodeAction",
				"UpdatingTreeNodeActions",
				"A Typed Node Action referring to the updating of a Tree Node.");

			OnlyKind IncomingEvents_OutgoingNodeAction_UpdatingOnlyNodeActionStep =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedUpdating,
				IncomingEvents_OutgoingNodeAction_TypedOnly,
				"UpdatingOnlyNodeAction",
				"UpdatingOnlyNodeActions",
				"A Typed Node Action referring to the updating of an Only Node.");

			OnlyKind IncomingEvents_OutgoingNodeAction_UpdatingLinkNodeActionStep =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedUpdating,
				IncomingEvents_OutgoingNodeAction_TypedLink,
				"UpdatingLinkNodeAction",
				"UpdatingLinkNodeActions",
				"A Typed Node Action referring to the updating of an Link Node.");

			OnlyKind IncomingEvents_OutgoingNodeAction_TypedHeapNodeSetting =
				newModeOnlyKind(
				IncomingEvents_OutgoingNodeAction_TypedUpdating,
				IncomingEvents_OutgoingNodeAction_TypedHeap,
				"UpdatingHeapNodeAction",
				"UpdatingHeapNodeActions",
				"A Typed Node Action referring to the updating of an Heap Node.");

			////////////////////////////////////////////////////////////////
			// PropertyEventNodeAction
			////////////////////////////////////////////////////////////////
			LinkKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting =
				newLinkKind(
				"PropertyEvaluator",
				"PropertyEvaluators",
				"The definition of the part of a Node Action that is relative" +
				" to the setting of the value of a Property.",
				false);
			KeyKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting_TargetedKindVertex =
				newKeyKind(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting,
				IncomingEvents_OutgoingNodeAction_NodeSettingAction,
				"",
				"The parent Inserting Updating Outgoing Node Action to which this Property Node Action refers.");

			// A PropertyEvaluator is keyed on the inserting or updating action and then on
			// Property, so there is one evaluator per Property of the target Kind for each action.
			// The Field, State and Trigger modes narrow the Property key.
			KeyKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting_Property =
				newKeyKind(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting,
				Property,
				"",
				"The Property of the target Kind to which this Property Node Action refers.");

			// Properties are set in this rank order, because a value set earlier can drive data
			// processing that a later value depends on.
			RankField IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ValueSettingOrder =
				newRankField(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting,
				"ValueSettingOrder",
				"The rank of the setting of the values of the Properties inside a Node Action." +
				" In certain circumstances, this ranking is very important" +
				" because, due to the chaining of the other data processing," +
				" the values have to be set in right order.");

			// With this set, a Property is updated at most once under the same Incoming Node
			// Modification.
			BoolField IncomingEvents_OutgoingNodeAction_PropertyValueSetting_SetValueOnlyOncePerTransaction =
				newBoolField(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting,
				"SetOnlyOncePerTransaction",
				false,
				"false",
				"When set to true, it prevents the data processing to update the value twice under the same Incoming Node Modification.");

			LinkKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForField =
				newModeLinkKind(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting,
				IncomingEvents_OutgoingNodeAction_NodeSettingAction,
				Field,
				true,
				"FieldEvaluator",
				"FieldEvaluators",
				"An Property Action targeting a Field  of the target Kind.");

			// For example, for an event on an Order Kind whose action targets an Invoice Kind, a
			// FieldValue of sourceOrder.Total reads the triggering Order, while targetInvoice
			// refers to the node being set.
			StringField IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForField_FieldValue =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForField,
				"FieldValue",
				false,
				"The scalar-returning Expression that is evaluated in the context of the Node" +
				" on which the Incoming Node Modification has occured" +
				" but also in the context of the Node targeted by the current Node Action." +
				" Such an Expression" +
				" may include \'sourceXXX....\'," +
				" \'targetYYY....\' or \'referenceNode....\' where" +
				" \'XXX\' is the code of the Kind of the Incoming Node Modification," +
				" and \'YYY\', the code of the Kind to which this NodeAction refers" +
				" (referenceNode is a cursive Node used on Inserting).");
			IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForField_FieldValue.SetDefaultValue(null, transaction);
			LinkKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForState =
				newModeLinkKind(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting,
				IncomingEvents_OutgoingNodeAction_NodeSettingAction,
				State,
				true,
				"StateEvaluator",
				"StateEvaluators",
				"An Property Action targeting a State of the target Kind.");

			StringField IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForState_KeyParentNode =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForState,
				"StateParentNode",
				false,
				"The Node-returning Expression that is evaluated in the context of the Node" +
				" on which the Incoming Node Modification has occured" +
				" but also in the context of the Node targeted by the current Node Action." +
				" Such an Expression" +
				" may include \'sourceXXX....\'," +
				" \'targetYYY....\' or \'referenceNode....\' where" +
				" \'XXX\' is the code of the Kind of the Incoming Node Modification," +
				" and \'YYY\', the code of the Kind to which this NodeAction refers" +
				" (referenceNode is a cursive Node used on Inserting).");
			IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForState_KeyParentNode.SetDefaultValue(null, transaction);
			// TriggerEvaluator narrows the Property key to Trigger and, unlike the Field and State
			// evaluators, gets no value expression.
			LinkKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForTrigger =
				newModeLinkKind(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting,
				IncomingEvents_OutgoingNodeAction_NodeSettingAction,
				Trigger,
				true,
				"TriggerEvaluator",
				"TriggerEvaluators",
				"An Property Action targeting a Trigger of the target Kind.");

			// TreeKeyEvaluator is an OnlyKind under UpdatingTreeNodeAction, so an updating action
			// on a Tree Kind can carry one key evaluator. Inserting actions give the key through
			// KeyValue instead.
			OnlyKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForTreeKey_TreeKind =
				newOnlyKind(
				"TreeKeyEvaluator",
				IncomingEvents_OutgoingNodeAction_UpdatingTreeNodeActionnStep,
				false,
				"TreeKeyEvaluators",
				"The definition of the part of a Node Action that is relative" +
				" to the setting of the value of the Key of the target Tree Kind.");

			StringField IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForTreeKey_TreeKind_Value =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForTreeKey_TreeKind,
				"KeyValue",
				false,
				"The String-or-Int-returning Expression that is evaluated in the context of the Node" +
				" on which the Incoming Node Modification has occured" +
				" but also in the context of the Link Node targeted by the current Node Action." +
				" Such an Expression" +
				" may include \'sourceXXX....\'," +
				" \'targetYYY....\' or \'referenceNode....\' where" +
				" \'XXX\' is the code of the Kind of the Incoming Node Modification," +
				" and \'YYY\', the code of the Tree Kind to which this NodeAction refers" +
				" (the keyword \'referenceNode\' represents" +
				" a Node scanning the list of reference Nodes built in the parent Inserting Node Action" +
				" as it would have been the case in a ForEach loop).");

			////////////////////////////////////////////////////////////////
			// KeyParentSetting_LinkNode
			////////////////////////////////////////////////////////////////
			// Graphical node to insert
			LinkKind IncomingEvents_OutgoingNodeAction_LinkKeyKind =
				newLinkKind(
				"KeyKindEvaluator",
				"KeyKindEvaluators",
				"The definition of the part of a Node Action that is relative" +
				" to the setting of the Key Parent Node for a given KeyKind of the target Link Kind.",
				true);

			// KeyKindEvaluator is keyed on the InsertingLinkNodeAction and on a KeyKind. Each Link
			// insertion therefore has one evaluator per KeyKind of the target Link Kind, and each
			// evaluator supplies one key parent.
			KeyKind InsertingLinkNodeAction_KeyKindEvaluator_InsertingLinkNodeAction =
				newKeyKind(
				IncomingEvents_OutgoingNodeAction_LinkKeyKind,
				IncomingEvents_OutgoingNodeAction_TypedNodeInsertion_LinkNodeInsertion,
				"",
				"The parent Inserting Link Node Action to which this Inserting Link Typed Node Action refers.");

			KeyKind InsertingLinkNodeAction_KeyKindEvaluator_TargetedKindVertex =
				newKeyKind(
				IncomingEvents_OutgoingNodeAction_LinkKeyKind,
				KeyKind,
				"",
				"The KeyKind definition identifying the current KeyKind Typed Node Action.");

			// KeyParentNode is created with a true flag and no later SetDefaultValue call, unlike
			// the other node expressions of the actions.
			StringField KeyKindEvaluator_KeyParentNodeExpression =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_LinkKeyKind,
				"KeyParentNode",
				true,
				"The Node-returning Expression that is evaluated in the context of the Node" +
				" on which the Incoming Node Modification has occured" +
				" but also in the context of the Link Node targeted by the current Node Action." +
				" Such an Expression" +
				" may include \'sourceXXX....\'," +
				" \'targetYYY....\' or \'referenceNode....\' where" +
				" \'XXX\' is the code of the Kind of the Incoming Node Modification," +
				" and \'YYY\', the code of the Link Kind to which this NodeAction refers" +
				" (the keyword \'referenceNode\' represents" +
				" a Node scanning the list of reference Nodes built in the parent Inserting Node Action" +
				" as it would have been the case in a ForEach loop).");


			// The order matters because key parents are set one after another.
			RankField IncomingEvents_OutgoingNodeAction_LinkKeyKind_NodeSettingOrder =
				newRankField(
				IncomingEvents_OutgoingNodeAction_LinkKeyKind,
				"NodeSettingOrder",
				"The rank of the setting of the key-parent Nodes inside a Link Node Action." +
				" In certain circumstances, this ranking is very important" +
				" because, due to the chaining of the other data processing," +
				" the values have to be set in right order.");

			////////////////////////////////////////////////////////////////
			// OneToOneEvaluator
			////////////////////////////////////////////////////////////////
			LinkKind IncomingEvents_OutgoingNodeAction_OneToOne =
				newLinkKind(
				"OneToOneEvaluator",
				"OneToOneEvaluators",
				"The definition of the part of a Node Action that is relative" +
				" to the setting of the value of a Child OnlyKind/HeapKind.",
				true);
			KeyKind OneToOneEvaluator_TypedNodeAction =
				newKeyKind(
				IncomingEvents_OutgoingNodeAction_OneToOne,
				IncomingEvents_OutgoingNodeAction_NodeSettingAction,
				"",
				"The parent Inserting Updating Outgoing Node Action to which this OneToOne Evaluator refers.");

			// OneToOneEvaluator is keyed on the action and on a Kind, giving one evaluator per
			// Only or Heap Kind that is filled in alongside the target node. InsertingOrder below
			// orders those insertions.
			KeyKind OneToOneEvaluator_Kind =
				newKeyKind(
				IncomingEvents_OutgoingNodeAction_OneToOne,
				Kind,
				"",
				"The Only/Heap Kind to which this OneToOne Evaluator refers.");
			
			RankField OneToOneEvaluator_InsertingOrder =
				newRankField(
				IncomingEvents_OutgoingNodeAction_OneToOne,
				"InsertingOrder",
				"The rank of the inserting of the child only node inside a Node Action." +
				" In certain circumstances, this ranking is very important" +
				" because, due to the chaining of the other data processing," +
				" the only nodes have to be inserted in right order.");

			// Evaluators are created on demand by this Trigger rather than together with the
			// parent.
			Trigger GenerateOneToOnePropertyEvaluators =
				newTrigger(
				IncomingEvents_OutgoingNodeAction_OneToOne,
				"GeneratePropertyEvaluators",
				"A Trigger creating/updating the required oneToOne property evaluators.");

			// OnlyEvaluator and HeapEvaluator narrow the Kind key to OnlyKind or HeapKind, keeping
			// the action as the first key.
			LinkKind IncomingEvents_OutgoingNodeAction_OnlyEvaluator = newModeLinkKind(
				IncomingEvents_OutgoingNodeAction_OneToOne,
				IncomingEvents_OutgoingNodeAction_NodeSettingAction, OnlyKind,
				true, "OnlyEvaluator", "OnlyEvaluators",
				"A Trigger creating/updating the required oneToOne property evaluators.");
			LinkKind IncomingEvents_OutgoingNodeAction_HeapEvaluator = newModeLinkKind(
				IncomingEvents_OutgoingNodeAction_OneToOne,
				IncomingEvents_OutgoingNodeAction_NodeSettingAction, HeapKind,
				true, "HeapEvaluator", "HeapEvaluators",
				"A Trigger creating/updating the required oneToOne property evaluators.");

			LinkKind OneToOneEvaluator_Attributes =
				newLinkKind(
				"OneToOneAttributeEvaluator",
				"OneToOneAttributeEvaluators",
				"The definition of the part of a Node Action that is relative" +
				" to the setting of the value of a Attribute in a Child OnlyKind/HeapKind.",
				false);
			KeyKind OneToOneAttributeEvaluator_OneToOneEvaluator =
				newKeyKind(
				OneToOneEvaluator_Attributes,
				IncomingEvents_OutgoingNodeAction_OneToOne,
				"",
				"The parent OneToOne Evaluator to which this Attribute Evaluator refers.");
			// OneToOneAttributeEvaluator is keyed on its OneToOneEvaluator and on an Attribute. It
			// carries the same ValueSettingOrder and SetOnlyOncePerTransaction pair as
			// PropertyEvaluator.
			KeyKind OneToOneAttributeEvaluator_Attribute =
				newKeyKind(
				OneToOneEvaluator_Attributes,
				Attribute,
				"",
				"The Attribute of the Only/Heap Kind to which this Attribute Evaluator refers.");

			RankField OneToOneAttributeEvaluator_ValueSettingOrder =
				newRankField(
				OneToOneEvaluator_Attributes,
				"ValueSettingOrder",
				"The rank of the setting of the values of the Properties inside a Node Action." +
				" In certain circumstances, this ranking is very important" +
				" because, due to the chaining of the other data processing," +
				" the values have to be set in right order.");

			BoolField OneToOneAttributeEvaluator_SetValueOnlyOncePerTransaction =
				newBoolField(
				OneToOneEvaluator_Attributes,
				"SetOnlyOncePerTransaction",
				false,
				"false",
				"When set to true, it prevents the data processing to update the value twice under the same Incoming Node Modification.");

			// OneToOneFieldEvaluator and OneToOneStateEvaluator narrow the Attribute key. Each is
			// then crossed with OnlyEvaluator and with HeapEvaluator below, giving four leaf
			// Kinds: Only or Heap, combined with Field or State.
			LinkKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindField =
				newModeLinkKind(
				OneToOneEvaluator_Attributes,
				IncomingEvents_OutgoingNodeAction_OneToOne,
				Field,
				false,
				"OneToOneFieldEvaluator",
				"OneToOneFieldEvaluators",
				"A Attribute Evaluator targeting a Field of the only/heap Kind.");

			StringField IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindField_FieldValue =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindField,
				"FieldValue",
				false,
				"The scalar-returning Expression that is evaluated in the context of the Node" +
				" on which the Incoming Node Modification has occured" +
				" but also in the context of the Node targeted by the current Node Action." +
				" Such an Expression" +
				" may include \'sourceXXX....\'," +
				" \'targetYYY....\' or \'referenceNode....\' where" +
				" \'XXX\' is the code of the Kind of the Incoming Node Modification," +
				" and \'YYY\', the code of the Kind to which this NodeAction refers" +
				" (referenceNode is a cursive Node used on Inserting).");
			IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindField_FieldValue.SetDefaultValue(null, transaction);
			LinkKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindState =
				newModeLinkKind(
				OneToOneEvaluator_Attributes,
				IncomingEvents_OutgoingNodeAction_OneToOne,
				State,
				false,
				"OneToOneStateEvaluator",
				"OneToOneStateEvaluators",
				"A Attribute Evaluator targeting a State of the only/heap Kind.");

			StringField IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindState_KeyParentNode =
				newExpressionField(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindState,
				"StateParentNode",
				false,
				"The Node-returning Expression that is evaluated in the context of the Node" +
				" on which the Incoming Node Modification has occured" +
				" but also in the context of the Node targeted by the current Node Action." +
				" Such an Expression" +
				" may include \'sourceXXX....\'," +
				" \'targetYYY....\' or \'referenceNode....\' where" +
				" \'XXX\' is the code of the Kind of the Incoming Node Modification," +
				" and \'YYY\', the code of the Kind to which this NodeAction refers" +
				" (referenceNode is a cursive Node used on Inserting).");
			IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindState_KeyParentNode.SetDefaultValue(null, transaction);
			LinkKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindField_Only =
				newModeLinkKind(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindField,
				IncomingEvents_OutgoingNodeAction_OnlyEvaluator,
				Field,
				true,
				"OnlyFieldEvaluator",
				"OnlyFieldEvaluators",
				"A Attribute Evaluator targeting a Field of the only Kind.");
			LinkKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindState_Only =
				newModeLinkKind(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindState,
				IncomingEvents_OutgoingNodeAction_OnlyEvaluator,
				State,
				true,
				"OnlyStateEvaluator",
				"OnlyStateEvaluators",
				"A Attribute Evaluator targeting a State of the only Kind.");
			LinkKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindField_Heap =
				newModeLinkKind(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindField,
				IncomingEvents_OutgoingNodeAction_HeapEvaluator,
				Field,
				true,
				"HeapFieldEvaluator",
				"HeapFieldEvaluators",
				"A Attribute Evaluator targeting a Field of the heap Kind.");
			LinkKind IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindState_Heap =
				newModeLinkKind(
				IncomingEvents_OutgoingNodeAction_PropertyValueSetting_ForOnlyKindState,
				IncomingEvents_OutgoingNodeAction_HeapEvaluator,
				State,
				true,
				"HeapStateEvaluator",
				"HeapStateEvaluators",
				"A Attribute Evaluator targeting a State of the heap Kind.");
			
			//////////////////////////////////
			// Sql Procedure Arguments
			//////////////////////////////////
			TreeKind SqlArguments = newTreeKind(
				"SqlArgument",
				SqlProcedure,
				"SqlArguments",
				"The Definition of an External Sql Procedure Argument. It binds a DataType and a Property of the SourceKind to a SqlParameterName.");
			
			// SqlArgument is a TreeKind under SqlProcedure, keyed by Name. Per its description, it
			// binds a Property, through the State below, to the name of a stored-procedure
			// parameter.
			StringKey SqlArguments_ArgumentName = newStringKey(
				SqlArguments,
				"Name",
				"The Name of the Sql Argument of the Sql Procedure.");
			
			StringField SqlArguments_SqlParameterName = newStringField(
				SqlArguments,
				"SqlParameterName",
				null,
				"The Name of the Sql Parameter of the Stored Procedure.",
				64,
				StringFieldEditorNodes.None);
			SqlArguments_SqlParameterName.SetMinLength(1, transaction);
			
			State SqlArguments_Property = newState(
				SqlArguments,
				Property,
				null,
				true,
				true,
				"The Property corresponding to the Sql Parameter of the Stored Procedure.",
				null);
			
			LinkKind SqlArgumentInfo = newLinkKind(
				"SqlArgumentInfo",
				"SqlArgumentInfos",
				"The detail of a SqlArgument in the context of a SqlServiceInfo.",
				true);
			// SqlArgumentInfo is keyed on SqlProcedureInfo and on SqlArgument, so a parameter name
			// can differ for each service context. Its own SqlParameterName also requires at least
			// one character.
			KeyKind SqlArgumentInfo_SqlProcedureInfo = newKeyKind(
				SqlArgumentInfo,
				SqlProcedureInfo,
				"",
				"The SqlServiceInfo defining a context in wich SqlArguments will be called.");
			KeyKind SqlArgumentInfo_SqlArgument = newKeyKind(
				SqlArgumentInfo,
				SqlArguments,
				"",
				"The SqlArgument that will be called.");
			StringField SqlArgumentInfo_SqlParameterName = newStringField(
				SqlArgumentInfo,
				"SqlParameterName",
				null,
				"The name of the SqlParameter of the SqlFunction in the context of a SqlServiceInfo.",
				64,
				StringFieldEditorNodes.None);
			SqlArgumentInfo_SqlParameterName.SetMinLength(1, transaction);
			
			//////////////////////////////////
			//PrintingConfiguration
			//////////////////////////////////
			Printing = newTreeKind(
				"Printing",
				Kind,
				"Printings",
				"For the printing of Kind");
			
			// Printing and its fields are assigned to class members rather than locals, so they
			// stay reachable after the constructor returns. Printing is a TreeKind under Kind,
			// keyed by Name, and it is what CreatePrintingWays on WayVertex refers to.
			Printing_Name = newStringKey(
				Printing,
				"Name",
				"Used to identify a Printing by a string.");
						
			Printing_GeneratedFileSuffix = newStringField(
				Printing,
				"GeneratedFileSuffix",
				null,
				"To be used to suffix file name generated using this template.",
				1024,
				StringFieldEditorNodes.None);
			
			Printing_FileName = newStringField(
				Printing,
				"FileName",
				null,
				"Used to identify the Template that will be used for Printing.",
				1024,
				StringFieldEditorNodes.None);
			
			// FilteringCondition is created through the four-argument overload with a true flag.
			// It therefore has no default text, unlike the filtering expressions of the columns.
			Printing_FilteringCondition = newExpressionField(
				Printing,
				"FilteringCondition",
				true,
				"Used to filter the Nodes to be displayed"
			);			

			// Versioning defaults to true.
			Printing_FileVersioning = newBoolField(
				Printing,
				"FileVersioning",
				false,
				"true",
				"Used to identify whether we need serveral versions"
			);

			///////////////////////////
			// END of ruleset structure
			///////////////////////////

			// Fill the rule set using the structure above.
			fillRuleSetFromStructure();

			// Update the triggers associated to the ModeMonoParentKinds.
			updateModeMonoParentKindNodes();

			// Add the contributor for the Incoming Events
			addKindIncomingEventsNodes(IncomingEvents_KeyUpdatingIncomingEvents, IncomingEvents_UpdatingIncomingEvents, IncomingEvents_DeletingIncomingEvents, IncomingEvents_InsertingIncomingEvents);

			// DeleteAllNodes.
			setTriggerConfirmation(Kind_DeleteAllNodes, "Are you sure you want to delete all the Nodes of this Kind?");

			// GenerateWaysFromThisVertex.
			setTriggerConfirmation(WayVertex_BuildChildrenWays, "Are you sure you want to build all the ways through the children relations of the Kind of this Vertex?");

			// RemoveChildrenWays.
			setTriggerConfirmation(Vertex_RemoveAllChildrenWays, "Are you sure you want to remove all the ways starting from this Vertex?");

			// GenerateNewKeys.
			setTriggerConfirmation(RsaPublicKey_GenerateNew, "Are you sure you want to generate new keys and replace old ones ?");
			
			////////////////////////////////////////////////////////////////////
			// Ways management
			////////////////////////////////////////////////////////////////////
			Norrizo.Ralvivia.Data.Kind[] csaClasses =
				new Norrizo.Ralvivia.Data.Kind[] {
					ExternalServiceBase,
					ExternalService,
					SqlService,
					
					Function,
					ExternalFunction,
					SqlFunction,
					SqlScript,
					SqlProcedure,
					SqlScriptReader,
					SqlScriptNonQuery,
					SqlProcedureNonQuery,
					SqlProcedureReader,
					SqlFunctionNonQuery,
					SqlFunctionReader,
					SqlArguments, 
					SqlServiceInfo,
					SqlFunctionInfo,
					SqlScriptInfo,
					SqlProcedureInfo,
					SqlScriptReaderInfo,
					SqlScriptNonQueryInfo,
					SqlProcedureNonQueryInfo,
					SqlProcedureReaderInfo,
					SqlArgumentInfo
				};

			// The client / server architecture part.
			foreach (Norrizo.Ralvivia.Data.Kind lcKind in csaClasses) {
				// Each Kind of the external service and Sql family is linked to the Dual filter,
				// so the filter-based getters defined further down classify these Kinds as Dual.
				TreeNode rsDsetaClass = findNodeCorrespondingToDsetaClass(lcKind);
				// The node found for lcKind exists because fillRuleSetFromStructure has already
				// run at this point. Its child through DsetaClass's contributor relation is the
				// heap node that this class contributes.
				HeapNode rsHeapNode =
					rsDsetaClass.Child(
					DsetaClass.GetContributorKinds(transaction),
					transaction
				);
				// The link's keys are given in a fixed order: the DsetaClass heap node first and
				// the Dual filter node second. For example, after this loop SqlService's class has
				// a Dual filtering link, so the IsDualKind getter near the end returns true for
				// SqlService.
				LinkNode lkLinkNode =
					newLinkNode(
					DsetaClassFiltering,
					new Node[] { rsHeapNode, DsetaClassFilter_Dual }
				);
			}

			////////////////////////////////////////////////////////////////////
			// Icons management
			////////////////////////////////////////////////////////////////////
			PropertyInfo[] attributes = typeof(Resource).GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.NonPublic);
			// Icons are discovered by reflection over the static non-public properties of
			// Resource. Only properties whose getter returns a System.Drawing.Icon are kept; other
			// resources such as strings are skipped.
			for(int i = 0; i<attributes.Length; ++i){
				PropertyInfo prop = attributes[i];
				// GetGetMethod(true) returns a non-public getter as well. It is needed because the
				// binding flags above list only the static non-public properties of Resource.
				MethodInfo getMethod = prop.GetGetMethod(true);
				// IsAssignableFrom on the getter's declared return type keeps Icon and any type
				// derived from it, without invoking the getter for properties of other types.
				if (typeof(System.Drawing.Icon).IsAssignableFrom(getMethod.ReturnType)) {
					// The getter is static, so it is invoked with a null target and an empty
					// argument array.
					System.Drawing.Icon icon = (System.Drawing.Icon)getMethod.Invoke(null,new object[]{});
					// Names that carry iconDefaultPrefix are registered without it under the
					// Default filter. For example, with a prefix "Default_", the property
					// "Default_Save" becomes the icon "Save". Every other icon goes to the RuleSet
					// filter under its full property name.
					if(prop.Name.StartsWith(iconDefaultPrefix))
						addIcon(prop.Name.Substring(iconDefaultPrefix.Length, prop.Name.Length - iconDefaultPrefix.Length), icon, IconFilter_Default);
					else
						addIcon(prop.Name, icon, IconFilter_RuleSet);
				}
			}

			////////////////////////////////////////////////////////////////////
			// ColorIcons management
			////////////////////////////////////////////////////////////////////
			colorIconResourceManager =
				new System.Resources.ResourceManager(
				typeof(Resource).FullName,
				Assembly.GetExecutingAssembly()
			);

			// Each colour is added by name with red, green and blue components in the range 0 to
			// 255. The names are the values that expressions and States refer to, so renaming one
			// breaks any reference to it.
			addColor("AliceBlue", 240, 248, 255);
			addColor("AntiqueWhite", 250, 235, 215);
			addColor("Aquamarine", 127, 255, 212);
			addColor("Azure", 240, 255, 255);
			addColor("Beige", 245, 245, 220);
			addColor("Bisque", 255, 228, 196);
			// The components are given in red, green, blue order, so Black is 0, 0, 0 and White,
			// further down, is 255, 255, 255.
			addColor("Black", 0, 0, 0);
			addColor("BlanchedAlmond", 255, 235, 205);
			addColor("Blue", 0, 0, 255);
			addColor("BlueViolet", 138, 43, 226);
			addColor("Brown", 165, 42, 42);
			addColor("BurlyWood", 222, 184, 135);
			addColor("CadetBlue", 95, 158, 160);
			addColor("Chartreuse", 127, 255, 0);
			addColor("Chocolate", 210, 105, 30);
			addColor("Coral", 255, 127, 80);
			addColor("CornflowerBlue", 100, 149, 237);
			addColor("Cornsilk", 255, 248, 220);
			addColor("Cyan", 0, 255, 255);
			addColor("DarkGoldenrod", 184, 134, 11);
			addColor("DarkGreen", 0, 100, 0);
			addColor("DarkKhaki", 189, 183, 107);
			addColor("DarkOliveGreen", 85, 107, 47);
			addColor("DarkOrange", 255, 140, 0);
			addColor("DarkOrchid", 153, 50, 204);
			addColor("DarkSalmon", 233, 150, 122);
			addColor("DarkSeaGreen", 143, 188, 143);
			addColor("DarkSlateBlue", 72, 61, 139);
			addColor("DarkSlateGray", 47, 79, 79);
			addColor("DarkTurquoise", 0, 206, 209);
			addColor("DeepPink", 255, 20, 147);
			addColor("DeepSkyBlue", 0, 191, 255);
			addColor("DodgerBlue", 30, 144, 255);
			addColor("Firebrick", 178, 34, 34);
			addColor("FloralWhite", 255, 250, 240);
			addColor("ForestGreen", 34, 139, 34);
			addColor("Gainsboro", 220, 220, 220);
			addColor("GhostWhite", 248, 248, 255);
			addColor("Gold", 255, 215, 0);
			addColor("Goldenrod", 218, 165, 32);
			addColor("Green", 0, 255, 0);
			addColor("GreenYellow", 173, 255, 47);
			addColor("Honeydew", 240, 255, 240);
			addColor("HotPink", 255, 105, 180);
			addColor("IndianRed", 205, 92, 92);
			addColor("Ivory", 255, 255, 240);
			addColor("Khaki", 240, 230, 140);
			addColor("Lavender", 230, 230, 250);
			addColor("LavenderBlush", 255, 240, 245);
			addColor("Lawngreen", 124, 252, 0);
			addColor("LemonChiffon", 255, 250, 205);
			addColor("LightGoldenrodYellow", 250, 250, 210);
			addColor("LightGray", 211, 211, 211);
			addColor("LightBlue", 173, 216, 230);
			addColor("LightCoral", 240, 128, 128);
			addColor("LightCyan", 224, 255, 255);
			addColor("LightGoldenrod", 238, 221, 130);
			addColor("LightPink", 255, 182, 193);
			addColor("LightSalmon", 255, 160, 122);
			addColor("LightSeaGreen", 32, 178, 170);
			addColor("LightSkyBlue", 135, 206, 250);
			addColor("LightSlateBlue", 132, 112, 255);
			addColor("LightSlateGray", 119, 136, 153);
			addColor("LightSteelBlue", 176, 196, 222);
			addColor("LightYellow", 255, 255, 224);
			addColor("LimeGreen", 50, 205, 50);
			addColor("Linen", 250, 240, 230);
			addColor("Magenta", 255, 0, 255);
			addColor("Maroon", 176, 48, 96);
			addColor("MediumAquamarine", 102, 205, 170);
			addColor("MediumBlue", 0, 0, 205);
			addColor("MediumOrchid", 186, 85, 211);
			addColor("MediumPurple", 147, 112, 219);
			addColor("MediumSeaGreen", 60, 179, 113);
			addColor("MediumSlateBlue", 123, 104, 238);
			addColor("MediumSpringGreen", 0, 250, 154);
			addColor("MediumTurquoise", 72, 209, 204);
			addColor("MediumVioletRed", 199, 21, 133);
			addColor("MidnightBlue", 25, 25, 112);
			addColor("MintCream", 245, 255, 250);
			addColor("MistyRose", 255, 228, 225);
			addColor("Moccasin", 255, 228, 181);
			addColor("NavajoWhite", 255, 222, 173);
			addColor("Navy", 0, 0, 128);
			// "Navy" and "NavyBlue" are two names with the same components. Both exist as separate
			// colour nodes.
			addColor("NavyBlue", 0, 0, 128);
			addColor("OldLace", 253, 245, 230);
			addColor("OliveDrab", 107, 142, 35);
			addColor("Orange", 255, 165, 0);
			addColor("OrangeRed", 255, 69, 0);
			addColor("Orchid", 218, 112, 214);
			addColor("PaleGoldenrod", 238, 232, 170);
			addColor("PaleGreen", 152, 251, 152);
			addColor("PaleTurquoise", 175, 238, 238);
			addColor("PaleVioletRed", 219, 112, 147);
			addColor("PapayaWhip", 255, 239, 213);
			addColor("PeachPuff", 255, 218, 185);
			addColor("Peru", 205, 133, 63);
			addColor("Pink", 255, 192, 203);
			addColor("Plum", 221, 160, 221);
			addColor("PowderBlue", 176, 224, 230);
			addColor("Purple", 160, 32, 240);
			addColor("Red", 255, 0, 0);
			addColor("RosyBrown", 188, 143, 143);
			addColor("RoyalBlue", 65, 105, 225);
			addColor("SaddleBrown", 139, 69, 19);
			addColor("Salmon", 250, 128, 114);
			addColor("SandyBrown", 244, 164, 96);
			addColor("SeaGreen", 46, 139, 87);
			addColor("SeaShell", 255, 245, 238);
			addColor("Sienna", 160, 82, 45);
			addColor("SkyBlue", 135, 206, 235);
			addColor("SlateBlue", 106, 90, 205);
			addColor("SlateGray", 112, 128, 144);
			addColor("Snow", 255, 250, 250);
			addColor("SpringGreen", 0, 255, 127);
			addColor("SteelBlue", 70, 130, 180);
			addColor("Tan", 210, 180, 140);
			addColor("Thistle", 216, 191, 216);
			addColor("Tomato", 255, 99, 71);
			addColor("Turquoise", 64, 224, 208);
			addColor("Violet", 238, 130, 238);
			addColor("VioletRed", 208, 32, 144);
			addColor("Wheat", 245, 222, 179);
			addColor("White", 255, 255, 255);
			addColor("WhiteSmoke", 245, 245, 245);
			addColor("Yellow", 255, 255, 0);
			addColor("YellowGreen", 154, 205, 50);
			

			// Specific nodes.
			List<System.Drawing.FontFamily> mostUsefullFonts = Norrizo.Tools.Common.Tools.GetMostUsefullFontFamilies();
			// One FontFamily node is created per family returned by the helper. The node key is
			// the family name, so the set depends on the fonts available on the machine running
			// this code.
			foreach(System.Drawing.FontFamily font in mostUsefullFonts)
				newTreeNode(
					FontFamily,
					RootNode,
					font.Name
				);
			// Advanced user
			TreeNode nAdministrator =
				new TreeNode(
				Administrator,
				RootNode,
				AdministratorLogin,
				transaction
			);
			addLoginAndPassword(nAdministrator, "Administrator", AdministratorLogin, AdministratorLogin);
			
			// The three built-in users are nodes of the Administrator, AppliArchitect and
			// DataSupervisor Kinds, keyed AdministratorLogin, "architect" and "supervisor".
			// IsApplicationRole near the end treats every role other than these three as an
			// application role.
			TreeNode nAppliArchitect = new TreeNode(
				AppliArchitect,
				RootNode,
				"architect",
				transaction
			);
			addLoginAndPassword(nAppliArchitect, "Architect", AdministratorLogin, AdministratorLogin);
			
			TreeNode nDataSupervisor = new TreeNode(
				DataSupervisor,
				RootNode,
				"supervisor",
				transaction
			);
			addLoginAndPassword(nDataSupervisor, "Supervisor", AdministratorLogin, AdministratorLogin);

			// This looks up the Kind node of Role under the configuration root. The role-based
			// Ways below all start from this node.
			TreeNode roleRoot =
				// the Role node
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				Role.GetCode(transaction),
				transaction
			);
			// The start vertex is keyed by StartVertexPath. The node constant "StartVertexPath"
			// and the getter IsStartVertex, both defined below, find it by this path, so the three
			// must stay in agreement.
			TreeNode vertexStartPathFromRole =
				newTreeNode(
				WayVertex_HeapWayVertex,
				roleRoot,
				StartVertexPath
			);
			// Each x variable is the configuration node of a Kind, found under ConfigRootNode by
			// the Kind's code through Kind's parent relation. newWayVertex then creates a
			// WayVertex for that Kind, placed after the given previous vertex.
			TreeNode xDataSupervisor =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				DataSupervisor.GetCode(transaction),
				transaction
			);
			// The data supervisor Way hangs off the start vertex through a backward heap edge,
			// going from Role back to its contributor Kind.
			TreeNode vertexDataSupervisor =
				newWayVertex(
				xDataSupervisor,
				WayVertex_TreeWayVertex,
				vertexStartPathFromRole,
				Edges,
				TypedEdge_BackwardHeapEdge,
				true,
				false
			);
			TreeNode xAdministrator =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				Administrator.GetCode(transaction),
				transaction
			);
			TreeNode vertexAdministrator =
				newWayVertex(
				xAdministrator,
				WayVertex_TreeWayVertex,
				vertexStartPathFromRole,
				Edges,
				TypedEdge_BackwardHeapEdge,
				false,
				false
			);
			TreeNode xAppliArchitect =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				AppliArchitect.GetCode(transaction),
				transaction
			);
			TreeNode vertexAppliArchitect =
				newWayVertex(
				xAppliArchitect,
				WayVertex_TreeWayVertex,
				vertexStartPathFromRole,
				Edges,
				TypedEdge_BackwardHeapEdge,
				false,
				false
			);
			// The WebServer Kind node is looked up here, but its vertex is created only after
			// AccessingDataWayVertex exists, because it hangs off that vertex.
			TreeNode xWebService = ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				WebServer.GetCode(transaction),
				transaction
			);

			// kind Root
			TreeNode xRoot =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				RootKind.GetCode(transaction),
				transaction
			);

			////////////////////////////////////////////////////////////////////////
			// Ways to specify security rights about accessing to the stored data //
			////////////////////////////////////////////////////////////////////////

			// Accessing to the stored data
			TreeNode AccessingDataWayVertex =
				newWayVertex(
				xRoot,
				WayVertex_TreeWayVertex,
				vertexDataSupervisor,
				Edges,
				TypedEdge_BackwardTreeEdge,
				false,
				false
			);
			// The suffix keeps this vertex's key distinct from NotAccessingDataWayVertex, which is
			// built from the same Kind, the same previous vertex and the same edge type just
			// below.
			AccessingDataWayVertex.SetKey(((string)AccessingDataWayVertex.GetKey(transaction)) + "_AccessingData", transaction);
			TreeNode NotAccessingDataWayVertex =
				newWayVertex(
				xRoot,
				WayVertex_TreeWayVertex,
				vertexDataSupervisor,
				Edges,
				TypedEdge_BackwardTreeEdge,
				false,
				false
			);
			
			// RsaPublicKey definition
			TreeNode xRsaPublicKey =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				RsaPublicKey.GetCode(transaction),
				transaction
			);
			// The RsaPublicKey, ServiceInformation and AddOnManager vertices use forward Only
			// edges because these Kinds hang one-to-one under Root.
			TreeNode rsaPublicKeyWayVertex =
				newWayVertex(
				xRsaPublicKey,
				WayVertex_OnlyWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardOnlyEdge,
				false,
				false
			);

			// ServiceInformation definition
			TreeNode xServiceInformation =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				ServiceInformation.GetCode(transaction),
				transaction
			);
			// RsaPublicKey, ServiceInformation and AddOnManager all hang off
			// AccessingDataWayVertex, the Root vertex reached through the supervisor. The
			// supervisor's Way therefore leads to all three.
			TreeNode xServiceInformationWayVertex =
				newWayVertex(
				xServiceInformation,
				WayVertex_OnlyWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardOnlyEdge,
				false,
				false
			);

			// AddOnManager definition
			TreeNode xAddOnManager =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				AddOnManager.GetCode(transaction),
				transaction
			);
			TreeNode xAddOnManagerWayVertex =
				newWayVertex(
				xAddOnManager,
				WayVertex_OnlyWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardOnlyEdge,
				false,
				false
			);

			// AppliArchitect accessing
			TreeNode AppliArchitectAccessingDataWayVertex =
				newWayVertex(
				xAppliArchitect,
				WayVertex_TreeWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				true
			);
			// Administrator accessing
			TreeNode AdministratorAccessingDataWayVertex =
				newWayVertex(
				xAdministrator,
				WayVertex_TreeWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				true
			);
			// WebServer accessing
			TreeNode WebServiceAccessingDataWayVertex =
				newWayVertex(
				xWebService,
				WayVertex_OnlyWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardOnlyEdge,
				false,
				true
			);
			// Access management
			TreeNode xAccess =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				Access.GetCode(transaction),
				transaction
			);
			// Access and IpFiltering hang off the same Root vertex through forward Tree edges, and
			// Ip continues from IpFiltering. The full path is start vertex, supervisor, Root,
			// IpFiltering, Ip.
			TreeNode AccessWayVertex =
				newWayVertex(
				xAccess,
				WayVertex_TreeWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				false
			);

			// IpFiltering management
			TreeNode xIpFiltering =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				IpFiltering.GetCode(transaction),
				transaction
			);
			TreeNode IpFilteringWayVertex =
				newWayVertex(
				xIpFiltering,
				WayVertex_TreeWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				false
			);

			// Ip management
			TreeNode xIp =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				Ip.GetCode(transaction),
				transaction
			);
			TreeNode IpWayVertex =
				newWayVertex(
				xIp,
				WayVertex_TreeWayVertex,
				IpFilteringWayVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				false
			);

			// Management of access and role relation

			// Specify the access
			TreeNode xLinkBetweenAccessAndRole =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				LinkBetweenAccessAndRole.GetCode(transaction),
				transaction
			);
			// This is the KeyKind of the Access/Role link whose parent is Access. The link edge
			// created next follows this key relation.
			TreeNode xAccessInLinkBetweenAccessAndRole =
				xLinkBetweenAccessAndRole.Child(
				KeyKind.GetParentRelation(transaction),
				Access.GetCode(transaction),
				transaction
			);
			// The vertex for the Access and Role Link Kind is reached forward from Access along
			// the Access key. The next call steps backward along the Role key to the Role heap, so
			// the path reads Access, link, Role.
			TreeNode xLinkWayVertex_Access =
				newWayVertex_LinkEdge(
				xLinkBetweenAccessAndRole,
				WayVertex_LinkWayVertex,
				AccessWayVertex,
				Edges,
				TypedEdge_ForwardLinkEdge,
				xAccessInLinkBetweenAccessAndRole
			);
			// specify the role
			TreeNode xRoleInLinkBetweenAccessAndRole =
				xLinkBetweenAccessAndRole.Child(
				KeyKind.GetParentRelation(transaction),
				Role.GetCode(transaction),
				transaction
			);
			// This step closes the access/role loop by going backward from the link node to the
			// Role heap vertex. The forward heap edges that follow then connect each role Way to
			// this same vertex.
			TreeNode xLinkWayVertex_Role =
				newWayVertex_LinkEdge(
				roleRoot,
				WayVertex_HeapWayVertex,
				xLinkWayVertex_Access,
				Edges,
				TypedEdge_BackwardLinkkEdge,
				xRoleInLinkBetweenAccessAndRole
			);

			// Of the four edges into xLinkWayVertex_Role, this one is the only one whose last flag
			// is true. The other three pass false.
			newEdge(
				vertexDataSupervisor,
				xLinkWayVertex_Role,
				Edges,
				TypedEdge_ForwardHeapEdge,
				false,
				true
			);
			// Together with the supervisor edge above, these three edges join the architect,
			// administrator and web server vertices to the same Role vertex. Every role Way
			// therefore converges on xLinkWayVertex_Role and continues from there to
			// ConfigPriority.
			newEdge(
				AppliArchitectAccessingDataWayVertex,
				xLinkWayVertex_Role,
				Edges,
				TypedEdge_ForwardHeapEdge,
				false,
				false
			);
			newEdge(
				AdministratorAccessingDataWayVertex,
				xLinkWayVertex_Role,
				Edges,
				TypedEdge_ForwardHeapEdge,
				false,
				false
			);
			newEdge(
				WebServiceAccessingDataWayVertex,
				xLinkWayVertex_Role,
				Edges,
				TypedEdge_ForwardHeapEdge,
				false,
				false
			);

			// ConfigPriority management
			TreeNode xConfigPriority =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				ConfigPriority.GetCode(transaction),
				transaction
			);
			// ConfigPriority follows the Role vertex, and Config then follows ConfigPriority
			// through its Config State, so this Way reads Role, ConfigPriority, Config.
			TreeNode WayVertexConfigPriority =
				newWayVertex(
				xConfigPriority,
				WayVertex_TreeWayVertex,
				xLinkWayVertex_Role,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				true
			);

			// This is the PropertyGroup link node of ConfigPriority inside the configuration. It
			// is needed to reach the Property node that describes the ConfigPriority_Config State.
			LinkNode xPropertyGroup =
				PropertyGroup.GetNode(
				transaction,
				new Node[] { xConfigPriority, ConfigRootNode }
			);
			// The Property node is found inside the PropertyGroup link of ConfigPriority and
			// ConfigRootNode, given in that order, by the code of ConfigPriority_Config.
			TreeNode xConfigPriorityConfig =
				xPropertyGroup.Child(
				Property.GetParentRelation(transaction),
				ConfigPriority_Config.GetCode(transaction),
				transaction
			);

			// Link between config priority and config
			TreeNode xConfig = ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				Config.GetCode(transaction),
				transaction
			);
			// This vertex follows the ConfigPriority_Config State backwards, from the priority to
			// the Config heap. That is why it needs the Property node found just above.
			TreeNode xfactoryWayVertex_Config =
				newWayVertex_StateEdge(
				xConfig,
				WayVertex_HeapWayVertex,
				WayVertexConfigPriority,
				Edges,
				TypedEdge_BackwardStateEdge,
				xConfigPriorityConfig
			);

			// Despite its name, xfactoryWayVertex_Role is a Config heap vertex reached forward
			// from the Root vertex. It is a second route to Config besides the one through
			// ConfigPriority, and Theme below hangs on this route.
			TreeNode xfactoryWayVertex_Role =
				newWayVertex(
				xConfig,
				WayVertex_HeapWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardHeapEdge,
				true,
				false
			);

			// Theme management
			TreeNode xTheme = ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				Theme.GetCode(transaction),
				transaction
			);
			TreeNode WayVertexTheme =
				newWayVertex(
				xTheme,
				WayVertex_TreeWayVertex,
				xfactoryWayVertex_Role,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				false
			);

			// Icon management
			TreeNode xIcon = ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				Icon.GetCode(transaction),
				transaction
			);
			// Icon, IconSize, ImageLayout, Color, FontFamily and FontStyle all hang off the Root
			// vertex through forward Tree edges with the same two flags, false then true.
			TreeNode IconWayVertex =
				newWayVertex(
				xIcon,
				WayVertex_TreeWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				true
			);

			// IconSize management
			TreeNode xIconSize = ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				IconSize.GetCode(transaction),
				transaction
			);
			TreeNode IconSizeWayVertex =
				newWayVertex(
				xIconSize,
				WayVertex_TreeWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				true
			);

			// ImageLayout management
			TreeNode xImageLayout =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				ImageLayout.GetCode(transaction),
				transaction
			);
			TreeNode ImageLayoutWayVertex =
				newWayVertex(
				xImageLayout,
				WayVertex_TreeWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				true
			);

			// Color management
			TreeNode xColor = ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				Color.GetCode(transaction),
				transaction
			);
			TreeNode ColorWayVertex =
				newWayVertex(
				xColor,
				WayVertex_TreeWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				true
			);

			// FontFamily management
			TreeNode xFontFamily =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				FontFamily.GetCode(transaction),
				transaction
			);
			TreeNode FontFamilyWayVertex =
				newWayVertex(
				xFontFamily,
				WayVertex_TreeWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				true
			);

			// FontStyle management
			TreeNode xFontStyle =
				ConfigRootNode.Child(
				Kind.GetParentRelation(transaction),
				FontStyle.GetCode(transaction),
				transaction
			);
			TreeNode FontStyleWayVertex =
				newWayVertex(
				xFontStyle,
				WayVertex_TreeWayVertex,
				AccessingDataWayVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				true
			);
			
				// The notAccessingData paths
				TreeNode administratorWayVertex =
				newWayVertex(
				xRoot,
				WayVertex_TreeWayVertex,
				vertexAdministrator,
				Edges,
				TypedEdge_BackwardTreeEdge,
				false,
				false
				);
			// The administrator branch rebuilds Role, ConfigPriority, Config and Theme under its
			// own vertex instead of reusing the supervisor's, so the edges it hides below belong
			// only to this branch.
			TreeNode administratorXlinkVertex =
				newWayVertex(
				roleRoot,
				WayVertex_HeapWayVertex,
				vertexAdministrator,
				Edges,
				TypedEdge_ForwardHeapEdge,
				false,
				false
			);
			// Every edge that ends on this vertex is marked so that it hides all the vertices that
			// follow. This keeps the administrator's configuration branch out of the TreeView
			// while the Way stays available.
			foreach (LinkNode edge in administratorXlinkVertex.Children(Edge_NextVertex, transaction))
				edge.SetValue(Edge_AreAllTheNextVerticesHidden, true, transaction);
			TreeNode administratorConfigPriorityVertex =
				newWayVertex(
				xConfigPriority,
				WayVertex_TreeWayVertex,
				administratorXlinkVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				false
			);
			TreeNode administratorConfigVertex =
				newWayVertex_StateEdge(
				xConfig,
				WayVertex_HeapWayVertex,
				administratorConfigPriorityVertex,
				Edges,
				TypedEdge_BackwardStateEdge,
				xConfigPriorityConfig
			);
			TreeNode administratorThemeVertex =
				newWayVertex(
				xTheme,
				WayVertex_TreeWayVertex,
				administratorConfigVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				false
			);

			// AppliArchitect application
			TreeNode appliArchitectwayVertex =
				newWayVertex(
				xRoot,
				WayVertex_TreeWayVertex,
				vertexAppliArchitect,
				Edges,
				TypedEdge_BackwardTreeEdge,
				false,
				false
			);
			// The same hiding is applied to the architect's Root and role branches as to the
			// administrator's role branch.
			foreach (LinkNode edge in appliArchitectwayVertex.Children(Edge_NextVertex, transaction))
				edge.SetValue(Edge_AreAllTheNextVerticesHidden, true, transaction);
			// The architect branch mirrors the administrator's step for step: Role heap, then
			// ConfigPriority, then Config through the same Property node, then Theme.
			TreeNode appliArchitectXlinkVertex =
				newWayVertex(
				roleRoot,
				WayVertex_HeapWayVertex,
				vertexAppliArchitect,
				Edges,
				TypedEdge_ForwardHeapEdge,
				false,
				false
			);
			foreach (LinkNode edge in appliArchitectXlinkVertex.Children(Edge_NextVertex, transaction))
				edge.SetValue(Edge_AreAllTheNextVerticesHidden, true, transaction);
			TreeNode appliArchitectConfigPriorityVertex =
				newWayVertex(
				xConfigPriority,
				WayVertex_TreeWayVertex,
				appliArchitectXlinkVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				false
			);
			TreeNode appliArchitectConfigVertex =
				newWayVertex_StateEdge(
				xConfig,
				WayVertex_HeapWayVertex,
				appliArchitectConfigPriorityVertex,
				Edges,
				TypedEdge_BackwardStateEdge,
				xConfigPriorityConfig
			);
			TreeNode appliArchitectThemeVertex =
				newWayVertex(
				xTheme,
				WayVertex_TreeWayVertex,
				appliArchitectConfigVertex,
				Edges,
				TypedEdge_ForwardTreeEdge,
				false,
				false
			);
						
			#region User error
			// The same description text is passed to every constant and getter in this region
			// until it is reassigned.
			description = "Throw an ApplicationException in server side. Used for test the client server.";
			// addNodeConstant takes a name, a flag, the result Kind, a description and an
			// expression. The flag is false for these constants, which pick one filter node by
			// key, and true for the later ones whose expression ends on a plural navigation. Icon
			// filters sit at root level, while DsetaClass filters sit under root.Config.
			addNodeConstant(
				"RuleSetIconFilter",
				false,
				IconFilter,
				description,
				"root.IconFilter(\"RuleSet\")"
				);
			addNodeConstant(
				"AccessingIconFilter",
				false,
				IconFilter,
				description,
				"root.IconFilter(\"Accessing\")"
				);
			addNodeConstant(
				"DualIconFilter",
				false,
				IconFilter,
				description,
				"root.IconFilter(\"Dual\")"
				);
			addNodeConstant(
				"ApplicationIconFilter",
				false,
				IconFilter,
				description,
				"root.IconFilter(\"Application\")"
				);

			addNodeConstant(
				"RuleSetDsetaClassFilter",
				false,
				DsetaClassFilter,
				description,
				"root.Config.DsetaClassFilter(\"RuleSet\")"
				);
			addNodeConstant(
				"AccessingDsetaClassFilter",
				false,
				DsetaClassFilter,
				description,
				"root.Config.DsetaClassFilter(\"Accessing\")"
				);
			addNodeConstant(
				"DualDsetaClassFilter",
				false,
				DsetaClassFilter,
				description,
				"root.Config.DsetaClassFilter(\"Dual\")"
				);
			addNodeConstant(
				"ApplicationDsetaClassFilter",
				false,
				DsetaClassFilter,
				description,
				"root.Config.DsetaClassFilter(\"Application\")"
				);


			// These expressions resolve the filter constants declared just above by name. Renaming
			// a constant breaks these expressions.
			addNodeConstant(
				"RuleSetKinds",
				true,
				Kind,
				description,
				"RuleSetDsetaClassFilter.DsetaClassFilterings.DsetaClasses.Kinds"
				);
			// For example, DualKinds goes from the Dual filter node to its DsetaClassFilterings
			// links, then to the DsetaClasses they join, then to their Kinds. A Kind linked in the
			// csaClasses loop, such as SqlService, is therefore in the list.
			addNodeConstant(
				"AccessingKinds",
				true,
				Kind,
				description,
				"AccessingDsetaClassFilter.DsetaClassFilterings.DsetaClasses.Kinds"
				);
			addNodeConstant(
				"DualKinds",
				true,
				Kind,
				description,
				"DualDsetaClassFilter.DsetaClassFilterings.DsetaClasses.Kinds"
				);
			addNodeConstant(
				"ApplicationKinds",
				true,
				Kind,
				description,
				"ApplicationDsetaClassFilter.DsetaClassFilterings.DsetaClasses.Kinds"
				);
			addNodeConstant(
				"ApplicationInheritanceLayers",
				true,
				InheritanceLayer,
				description,
				"ApplicationDsetaClassFilter.DsetaClassFilterings.DsetaClasses.InheritanceLayers"
				);

			// The cast keeps only the BaseLinkKinds out of the application Kinds. The same pattern
			// is used for the two mono-parent constants below.
			addNodeConstant(
				"ApplicationBaseLinkKinds",
				true,
				BaseLinkKind,
				description,
				"(BaseLinkKinds)ApplicationDsetaClassFilter.DsetaClassFilterings.DsetaClasses.Kinds"
				);
			addNodeConstant(
				"ApplicationModeMonoParentKind",
				true,
				ModeMonoParentKind,
				description,
				"(ModeMonoParentKinds)ApplicationDsetaClassFilter.DsetaClassFilterings.DsetaClasses.Kinds"
				);
			addNodeConstant(
				"ApplicationBaseMonoParentKind",
				true,
				BaseMonoParentKind,
				description,
				"(BaseMonoParentKinds)ApplicationDsetaClassFilter.DsetaClassFilterings.DsetaClasses.Kinds"
				);

			// These constants stop one step earlier, at DsetaClasses, so they return the classes
			// rather than their Kinds. ApplicationInheritanceLayers above reaches the layers in
			// the same way.
			addNodeConstant(
				"RuleSetDsetaClasses",
				true,
				DsetaClass,
				description,
				"RuleSetDsetaClassFilter.DsetaClassFilterings.DsetaClasses"
				);
			addNodeConstant(
				"AccessingDsetaClasses",
				true,
				DsetaClass,
				description,
				"AccessingDsetaClassFilter.DsetaClassFilterings.DsetaClasses"
				);
			addNodeConstant(
				"DualDsetaClasses",
				true,
				DsetaClass,
				description,
				"DualDsetaClassFilter.DsetaClassFilterings.DsetaClasses"
				);
			addNodeConstant(
				"ApplicationDsetaClasses",
				true,
				DsetaClass,
				description,
				"ApplicationDsetaClassFilter.DsetaClassFilterings.DsetaClasses"
				);

			// Each Is...Icon getter is true when the icon has a filtering link to the named
			// filter, so one icon can belong to several filters at once.
			addDataTypeGetter(
				"IsRuleSetIcon",
				Icon,
				DataType_Bool,
				description,
				"sourceIcon.IconFiltering(RuleSetIconFilter) != null");
			addDataTypeGetter(
				"IsAccessingIcon",
				Icon,
				DataType_Bool,
				description,
				"sourceIcon.IconFiltering(AccessingIconFilter) != null");
			addDataTypeGetter(
				"IsDualIcon",
				Icon,
				DataType_Bool,
				description,
				"sourceIcon.IconFiltering(DualIconFilter) != null");
			addDataTypeGetter(
				"IsApplicationIcon",
				Icon,
				DataType_Bool,
				description,
				"sourceIcon.IconFiltering(ApplicationIconFilter) != null");

			// The DsetaClass getters test the class directly, whereas the Kind getters below go
			// through sourceKind.DsetaClass first. Both compare the filtering link against null.
			addDataTypeGetter(
				"IsRuleSetDsetaClass",
				DsetaClass,
				DataType_Bool,
				description,
				"sourceDsetaClass.DsetaClassFiltering(RuleSetDsetaClassFilter) != null");
			addDataTypeGetter(
				"IsAccessingDsetaClass",
				DsetaClass,
				DataType_Bool,
				description,
				"sourceDsetaClass.DsetaClassFiltering(AccessingDsetaClassFilter) != null");
			addDataTypeGetter(
				"IsDualDsetaClass",
				DsetaClass,
				DataType_Bool,
				description,
				"sourceDsetaClass.DsetaClassFiltering(DualDsetaClassFilter) != null");
			addDataTypeGetter(
				"IsApplicationDsetaClass",
				DsetaClass,
				DataType_Bool,
				description,
				"sourceDsetaClass.DsetaClassFiltering(ApplicationDsetaClassFilter) != null");

			// A Kind's filter membership is read through its DsetaClass. A Kind therefore counts
			// as Dual when its DsetaClass was linked to the Dual filter, as in the loop above.
			addDataTypeGetter(
				"IsRuleSetKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.DsetaClass.DsetaClassFiltering(RuleSetDsetaClassFilter) != null");
			// For example, for SqlService, DsetaClassFiltering(DualDsetaClassFilter) finds the
			// link created in the csaClasses loop. IsDualKind is then true, and so is IsSupervised
			// below.
			addDataTypeGetter(
				"IsAccessingKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.DsetaClass.DsetaClassFiltering(AccessingDsetaClassFilter) != null");
			addDataTypeGetter(
				"IsDualKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.DsetaClass.DsetaClassFiltering(DualDsetaClassFilter) != null");
			addDataTypeGetter(
				"IsApplicationKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.DsetaClass.DsetaClassFiltering(ApplicationDsetaClassFilter) != null");
			// This getter relies on the IsApplicationKind, IsAccessingKind and IsDualKind getters
			// defined above. RuleSet Kinds are deliberately left out of it.
			addDataTypeGetter(
				"IsSupervised",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind" +
				" || sourceKind.IsAccessingKind" +
				" || sourceKind.IsDualKind"
				);
			// Each IsApplication getter combines IsApplicationKind with one type test using AND. A
			// Kind outside the Application filter therefore gives false whatever its type; for
			// example, a Dual TreeKind gives false for IsApplicationTreeKind.
			addDataTypeGetter(
				"IsApplicationTreeKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is TreeKind"
				);
			addDataTypeGetter(
				"IsApplicationLinkKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is LinkKind"
				);
			addDataTypeGetter(
				"IsApplicationOnlyKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is OnlyKind"
				);
			addDataTypeGetter(
				"IsApplicationOptionalOnlyKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is OptionalOnlyKind"
				);

			addDataTypeGetter(
				"IsApplicationStringTreeKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is StringTreeKind"
				);
			addDataTypeGetter(
				"IsApplicationIntTreeKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is IntTreeKind"
				);
			addDataTypeGetter(
				"IsApplicationRankTreeKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is RankTreeKind"
				);
			addDataTypeGetter(
				"IsApplicationAutoIncrementTreeKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is AutoIncrementTreeKind"
				);

			addDataTypeGetter(
				"IsApplicationBaseMonoParentKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is BaseMonoParentKind"
				);
			addDataTypeGetter(
				"IsApplicationModeMonoParentKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is ModeMonoParentKind"
				);

			addDataTypeGetter(
				"IsApplicationBaseLinkKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is BaseLinkKind"
				);
			addDataTypeGetter(
				"IsApplicationModeLinkKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is ModeLinkKind"
				);
			
			// The Base and Mode variants split each Kind type along the same line that
			// IsBaseKindWithoutModes and IsModeKind test further down.
			addDataTypeGetter(
				"IsApplicationBaseStringTreeKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is BaseStringTreeKind"
				);
			addDataTypeGetter(
				"IsApplicationBaseIntTreeKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is BaseIntTreeKind"
				);
			addDataTypeGetter(
				"IsApplicationBaseRankTreeKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is BaseRankTreeKind"
				);

			addDataTypeGetter(
				"IsApplicationModeTreeKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is ModeTreeKind"
				);
			addDataTypeGetter(
				"IsApplicationBaseMandatoryOnlyKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is BaseMandatoryOnlyKind"
				);
			addDataTypeGetter(
				"IsApplicationBaseOptionalOnlyKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is BaseOptionalOnlyKind"
				);

			addDataTypeGetter(
				"IsApplicationModeMandatoryOnlyKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is ModeMandatoryOnlyKind"
				);
			addDataTypeGetter(
				"IsApplicationModeOptionalOnlyKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is ModeOptionalOnlyKind"
				);

			addDataTypeGetter(
				"IsApplicationBaseHeapKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.IsApplicationKind && sourceKind is BaseHeapKind"
				);

			// A Kind counts here only if it is a BaseKind with no mode link in which it plays the
			// core role. A BaseKind that has even one ModeKind fails the test.
			addDataTypeGetter(
				"IsBaseKindWithoutModes",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0 && sourceKind is BaseKind"
				);
			addDataTypeGetter(
				"IsModeKind",
				Kind,
				DataType_Bool,
				description,
				"sourceKind is ModeKind"
				);
			// These checks compare codes literally, so they depend on the Kind codes "Root" and
			// "Role" never being renamed.
			addDataTypeGetter(
				"IsRoot",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.Code == \"Root\""
				);
			addDataTypeGetter(
				"IsRole",
				Kind,
				DataType_Bool,
				description,
				"sourceKind.Code == \"Role\""
				);

			// For example, with Order a TreeKind whose ParentKind is Customer, NeighborhoodKinds
			// lists Order for Customer through the first term and Customer for Order through the
			// second.
			description = "Lists all the Kind that have a distance of 1 with the sourceKind";
			// Two Kinds are neighbours when one is the parent, key parent, heap contributor or
			// State parent of the other, up to a shared ModeKind. The casts make the non-matching
			// branches evaluate to nothing rather than true.
			addNodeGetter(
				"NeighborhoodKinds",
				Kind,
				true,
				Kind,
				description,
				"Kind.GetAllNodes.Filter(\n" +
					" ((MonoParentKind)currentKind).ParentKind.HasCommonModeKindWith(sourceKind)\n" +
					"|| ((MonoParentKind)sourceKind).ParentKind.HasCommonModeKindWith(currentKind)\n" +
					"|| ((LinkKind)currentKind).KeyParentKinds.Filter(current1Kind.HasCommonModeKindWith(sourceKind)).Count > 0\n" +
					"|| ((LinkKind)sourceKind).KeyParentKinds.Filter(current1Kind.HasCommonModeKindWith(currentKind)).Count > 0\n" +
					"|| ((BaseHeapKind)currentKind).ContributionLinks.Filter(currentContributionLink.ContributorDsetaClass.Kind.HasCommonModeKindWith(sourceKind)).Count > 0\n" +
					"|| ((BaseHeapKind)sourceKind).ContributionLinks.Filter(currentContributionLink.ContributorDsetaClass.Kind.HasCommonModeKindWith(currentKind)).Count > 0\n" +
					"|| sourceKind.PropertyGroups.States.StateParentKinds.Filter(current1Kind.HasCommonModeKindWith(currentKind)).Count > 0\n" +
					"|| currentKind.PropertyGroups.States.StateParentKinds.Filter(current1Kind.HasCommonModeKindWith(sourceKind)).Count > 0\n" +
					"|| sourceKind.GetCoreKinds.PropertyGroups.States.StateParentKinds.Filter(current1Kind.HasCommonModeKindWith(currentKind)).Count > 0\n" +
					"|| currentKind.GetCoreKinds.PropertyGroups.States.StateParentKinds.Filter(current1Kind.HasCommonModeKindWith(sourceKind)).Count > 0)"
				);

			description = "Lists all the Properties of the Kind and all of its core Kinds.";
			// AddRecurse walks the core Kinds recursively and collects the Properties of each Kind
			// it visits, so a ModeKind also returns the Properties it inherits.
			addNodeGetter(
				"GetAllProperties",
				Kind,
				true,
				Property,
				description,
				"sourceKind.AddRecurse(true, currentKind.PropertyGroups.Properties, currentKind.GetCoreKinds)"
				);

			description = "Lists all the Mandatory Only Kinds of the Kind recursively.";
			// Only Kinds that pass the MandatoryOnlyKind test are collected, and the walk goes
			// down through ChildOnlyKinds.
			addNodeGetter(
				"GetChildOnlyMandatoryKinds",
				Kind,
				true,
				MandatoryOnlyKind,
				description,
				"sourceKind.AddRecurse(currentKind is MandatoryOnlyKind, (MandatoryOnlyKind)currentKind, currentKind.ChildOnlyKinds)"
				);

			description = "Lists all the Mandatory Kinds of the Kind recursively (Heap & Only Mandatory).";
			// GetChildMandatoryKinds collects mandatory Only children and child heaps, and walks
			// down through exactly those children. A Kind with one mandatory Only child and one
			// child heap therefore gets both, followed by their own mandatory children.
			addNodeGetter(
				"GetChildMandatoryKinds",
				Kind,
				true,
				Kind,
				description,
				"sourceKind.AddRecurse(currentKind is MandatoryOnlyKind || currentKind is HeapKind, currentKind, currentKind.ChildOnlyKinds.Filter(currentOnlyKind is MandatoryOnlyKind).Union(currentKind.GetChildHeapKinds))"
				);

			description = "Lists all the Mandatory Kinds of the Kind recursively (Heap & Only Mandatory).";
			// This getter recurses through GetChildMandatoryKinds, so it has to be defined after
			// that getter exists.
			addNodeGetter(
				"GetMandatoryChildhood",
				Kind,
				true,
				Kind,
				description,
				"sourceKind.AddRecurse(currentKind is MandatoryOnlyKind || currentKind is HeapKind, currentKind, currentKind.GetChildMandatoryKinds)"
				);
			
			description = "Lists all the Only Kinds of the Kind recursively.";
			// GetOnlyChildhood and GetHeapChildhood walk the same set, the Only children and child
			// heaps at every depth. They differ only in the last step, .OnlyKinds or .HeapKinds,
			// which keeps one type.
			addNodeGetter(
				"GetOnlyChildhood",
				Kind,
				true,
				OnlyKind,
				description,
				"sourceKind.AddRecurse(true, currentKind, currentKind.ChildOnlyKinds.Union(currentKind.GetChildHeapKinds)).OnlyKinds"
				);

			description = "Lists all the Heap Kinds of the Kind recursively.";
			addNodeGetter(
				"GetHeapChildhood",
				Kind,
				true,
				HeapKind,
				description,
				"sourceKind.AddRecurse(true, currentKind, currentKind.ChildOnlyKinds.Union(currentKind.GetChildHeapKinds)).HeapKinds"
				);

			// A Kind that is not a ModeKind returns an empty Kind list rather than null. The
			// recursive getters below depend on that to stop.
			addNodeGetter(
				"GetCoreKinds",
				Kind,
				true,
				Kind,
				description,
				"sourceKind is ModeKind ? ((ModeKind)sourceKind).LinksBetweenModeAndCoreBeingModeKind.CoreKinds : NewNodeList(Kind)"
				);
			// GetAllCoreKinds applies GetCoreKinds repeatedly until it reaches the empty list that
			// a non-ModeKind returns. With a condition of true, it collects every Kind it visits,
			// from the starting Kind down to the BaseKinds.
			addNodeGetter(
				"GetAllCoreKinds",
				Kind,
				true,
				Kind,
				description,
				"sourceKind.AddRecurse(true, currentKind, currentKind.GetCoreKinds)"
				);
			// A Kind's child heaps are the BaseHeapKinds its DsetaClass contributes to, read from
			// the ContributionLinks in which it is the contributor.
			addNodeGetter(
				"GetChildHeapKinds",
				Kind,
				true,
				BaseHeapKind,
				description,
				"sourceKind.DsetaClass.ContributionLinksBeingContributorDsetaClass.BaseHeapKinds"
				);
			// GetModeKinds is the reverse of GetCoreKinds, read from the mode links in which the
			// Kind is the core. GetAllModeKinds applies it recursively.
			addNodeGetter(
				"GetModeKinds",
				Kind,
				true,
				ModeKind,
				description,
				"sourceKind.LinksBetweenModeAndCoreBeingCoreKind.ModeKinds"
				);
			addNodeGetter(
				"GetAllModeKinds",
				Kind,
				true,
				Kind,
				description,
				"sourceKind.AddRecurse(true, currentKind, currentKind.GetModeKinds)"
				);
			// FindRecurse climbs the core Kinds until it reaches the first BaseKind, so a ModeKind
			// resolves to the BaseKind it was generated from.
			addNodeGetter(
				"GetBaseKind",
				Kind,
				false,
				BaseKind,
				description,
				"sourceKind.FindRecurse(currentKind is BaseKind, (BaseKind)currentKind, currentKind.GetCoreKinds)"
				);

			description = "Lists of all the Neighbourhood Kinds who are OnlyKinds or HeapKinds";
			// A Kind whose cast fails drops out of that term of the filter. An Only Kind therefore
			// enters through its ParentKind test, a heap enters through its ContributionLinks
			// test, and any other Kind matches neither.
			addNodeGetter(
				"GetOnlyAndHeapKinds",
				Kind,
				true,
				Kind,
				description,
				"Kind.GetAllNodes.Filter(" +
				"((OnlyKind)currentKind).ParentKind.HasCommonModeKindWith(sourceKind)" +
				"|| ((BaseHeapKind)currentKind).ContributionLinks.Filter(currentContributionLink.ContributorDsetaClass.Kind.HasCommonModeKindWith(sourceKind)).Count > 0)"
				);

			description = "Lists of all the Child Kinds who are OnlyKinds or HeapKinds";
			// This walk uses GetOnlyAndHeapKinds at every level, so it collects Only and Heap
			// Kinds at any depth below the source Kind.
			addNodeGetter(
				"GetOneToOneKinds",
				Kind,
				true,
				Kind,
				description,
				"sourceKind.AddRecurse(currentKind is OnlyKind || currentKind is HeapKind, currentKind, currentKind.GetOnlyAndHeapKinds)"
				);

			description = "";
			// Base and mode link Kinds store their key parents in different places, so the two
			// cases are read separately.
			addNodeGetter(
				"KeyParentKinds",
				LinkKind,
				true,
				Kind,
				description,
				"sourceLinkKind is BaseLinkKind ? ((BaseLinkKind)sourceLinkKind).KeyKinds.KeyParentKinds :" +
				" ((ModeLinkKind)sourceLinkKind).KeyKindConstraints.KeyParentKinds");
			addNodeGetter(
				"FirstKeyKind",
				BaseLinkKind,
				false,
				KeyKind,
				description,
				"sourceBaseLinkKind.KeyKinds.First");
			addDataTypeGetter(
				"IsRuleSetInheritanceLayer",
				InheritanceLayer,
				DataType_Bool,
				description,
				"sourceInheritanceLayer.DsetaClass.DsetaClassFiltering(RuleSetDsetaClassFilter) != null");
			addDataTypeGetter(
				"IsAccessingInheritanceLayer",
				InheritanceLayer,
				DataType_Bool,
				description,
				"sourceInheritanceLayer.DsetaClass.DsetaClassFiltering(AccessingDsetaClassFilter) != null");
			addDataTypeGetter(
				"IsDualInheritanceLayer",
				InheritanceLayer,
				DataType_Bool,
				description,
				"sourceInheritanceLayer.DsetaClass.DsetaClassFiltering(DualDsetaClassFilter) != null");
			addDataTypeGetter(
				"IsApplicationInheritanceLayer",
				InheritanceLayer,
				DataType_Bool,
				description,
				"sourceInheritanceLayer.DsetaClass.DsetaClassFiltering(ApplicationDsetaClassFilter) != null");
			// This compares the code with iRoot, the layer that every newInheritanceLayer call in
			// this constructor passes as its parent.
			addDataTypeGetter(
				"IsRootInheritanceLayer",
				InheritanceLayer,
				DataType_Bool,
				description,
				"sourceInheritanceLayer.Code == \"iRoot\"");
			// ModePrefixValue reads the Value of the ModePrefix of a ModeGenesis as a string.
			addDataTypeGetter("ModePrefixValue", ModeGenesis, DataType_String, description, "sourceModeGenesis.ModePrefix.Value");
			// The source Kind depends on which contributor the IncomingEvent has. System and
			// time-based events have no Kind of their own and report the Root Kind. Any other
			// contributor yields null.
			addNodeGetter(
				"SourceKind",
				IncomingsEvents,
				false,
				Kind,
				"Returns the source kind of the contributor",
				"sourceIncomingEvent.Contributor is Property ? sourceIncomingEvent.Property.PropertyGroup.Kind : " +
				"sourceIncomingEvent.Contributor is DeletingIncomingEvent ? sourceIncomingEvent.DeletingIncomingEvent.Kind :" +
				"sourceIncomingEvent.Contributor is InsertingIncomingEvent ? sourceIncomingEvent.InsertingIncomingEvent.Kind :" +
				"sourceIncomingEvent.Contributor is UpdatingIncomingEvent ? sourceIncomingEvent.UpdatingIncomingEvent.Kind :" +
				"sourceIncomingEvent.Contributor is KeyUpdatingIncomingEvent ? sourceIncomingEvent.KeyUpdatingIncomingEvent.TreeKind :" +
				"sourceIncomingEvent.Contributor is SystemIncomingEvent ? root.Config.Kind(\"Root\") :" +
				"sourceIncomingEvent.Contributor is TimeBasedIncomingEvent ? root.Config.Kind(\"Root\") : null");

			addDataTypeGetter(
				"IsMessage",
				IncomingEvents_Node_TriggeredAction,
				DataType_Bool,
				description,
				"sourceOutgoingAction is Message");
			// IsMessage and IsOutgoingNodeAction test two branches of OutgoingAction. An
			// ExternalCall gives false for both.
			addDataTypeGetter(
				"IsOutgoingNodeAction",
				IncomingEvents_Node_TriggeredAction,
				DataType_Bool,
				description,
				"sourceOutgoingAction is OutgoingNodeAction");

			description = "Return true if this role is an applicative role.";
			// A role counts as an application role only when it is none of the three built-in
			// roles created above.
			addDataTypeGetter(
				"IsApplicationRole",
				Role,
				DataType_Bool,
				description,
				"sourceRole.AppliArchitect == null"
				+ " && sourceRole.DataSupervisor == null"
				+ " && sourceRole.Administrator == null");
			description = "";
			addNodeConstant(
			StartVertexPath,
			false,
			WayVertex,
			description,
			"root.Config.Kind(\"Role\").WayVertex(\"StartVertex\")"
			);

			description = "";

			addDataTypeGetter(
				"IsStartVertex",
				Vertex,
				DataType_Bool,
				description,
				"sourceVertex.Path==\"StartVertex\"");

			// For example, for StartingPointKind below, starting from AccessingDataWayVertex: its
			// previous vertex is the supervisor vertex, so the walk moves there, finds the start
			// vertex among that vertex's previous vertices, and returns the DataSupervisor Kind.
			description = "";
			// The walk goes back along previous edges until it reaches a vertex whose previous
			// vertex is the start vertex, and returns that vertex's Kind.
			addNodeGetter(
				"StartingPointKind",
				Vertex,
				// returnOnY
				false,
				// YKind
				Kind,
				// documentation
				description,
				// expression
				"sourceVertex.FindRecurse(currentVertex.PreviousEdges.PreviousVertices.Contains(StartVertex), currentVertex.Kind, currentVertex.PreviousEdges.PreviousVertices)"
				);
			
			// relevant for GuiVertices
			description =
				"Lists all the Vertices involved in the GUI that has a distance of 1 with the sourceVertex";
			// NeighborhoodVertices applies the same neighbourhood tests as NeighborhoodKinds to
			// each vertex's Kind. Its State checks also go through GetAllCoreKinds and
			// GetAllModeKinds, so a State declared on any core Kind or mode Kind also makes two
			// vertices neighbours.
			addNodeGetter(
				"NeighborhoodVertices",
				Vertex,
				true,
				Vertex,
				description,
				"Vertex.GetAllNodes.Filter(\n" +
					"   ((MonoParentKind)currentVertex.Kind).ParentKind.HasCommonModeKindWith(sourceVertex.Kind)\n" +
					"|| ((MonoParentKind)sourceVertex.Kind).ParentKind.HasCommonModeKindWith(currentVertex.Kind)\n" +
					"|| ((LinkKind)currentVertex.Kind).KeyParentKinds.Filter(currentKind.HasCommonModeKindWith(sourceVertex.Kind)).Count > 0\n" +
					"|| ((LinkKind)sourceVertex.Kind).KeyParentKinds.Filter(currentKind.HasCommonModeKindWith(currentVertex.Kind)).Count > 0\n" +
					"|| ((BaseHeapKind)currentVertex.Kind).ContributionLinks.Filter(currentContributionLink.ContributorDsetaClass.Kind.HasCommonModeKindWith(sourceVertex.Kind)).Count > 0\n" +
					"|| ((BaseHeapKind)sourceVertex.Kind).ContributionLinks.Filter(currentContributionLink.ContributorDsetaClass.Kind.HasCommonModeKindWith(currentVertex.Kind)).Count > 0\n" +
					"|| sourceVertex.Kind.PropertyGroups.States.StateParentKinds.Filter(currentKind.HasCommonModeKindWith(currentVertex.Kind)).Count > 0\n" +
					"|| currentVertex.Kind.PropertyGroups.States.StateParentKinds.Filter(currentKind.HasCommonModeKindWith(sourceVertex.Kind)).Count > 0" +
					"|| sourceVertex.Kind.GetAllCoreKinds.PropertyGroups.States.StateParentKinds.Filter(currentKind.HasCommonModeKindWith(currentVertex.Kind)).Count > 0\n" +
					"|| currentVertex.Kind.GetAllCoreKinds.PropertyGroups.States.StateParentKinds.Filter(currentKind.HasCommonModeKindWith(sourceVertex.Kind)).Count > 0" +
					"|| sourceVertex.Kind.GetAllModeKinds.PropertyGroups.States.StateParentKinds.Filter(currentKind.HasCommonModeKindWith(currentVertex.Kind)).Count > 0\n" +
					"|| currentVertex.Kind.GetAllModeKinds.PropertyGroups.States.StateParentKinds.Filter(currentKind.HasCommonModeKindWith(sourceVertex.Kind)).Count > 0)"
				);

			description = "The list of the previous one-to-one vertices.";
			// The name "PreviousOneToOneVertices" is defined once for WayVertex and once for
			// GuiVertex. The GuiVertex versions also merge in the vertices of the referenced
			// WayVertex.
			addNodeGetter(
				"PreviousOneToOneVertices",
				WayVertex,
				true,
				Vertex,
				description,
				"sourceWayVertex.PreviousEdges.Filter(currentEdge.OneToOne).PreviousVertices"
				);
			description = "The list of the next one-to-one vertices.";
			addNodeGetter(
				"NextOneToOneVertices",
				WayVertex,
				true,
				Vertex,
				description,
				"sourceWayVertex.NextEdges.Filter(currentEdge.OneToOne).NextVertices");

			description = "The list of the previous one-to-one vertices.";
			addNodeGetter(
				"PreviousOneToOneVertices",
				GuiVertex,
				true,
				Vertex,
				description,
				"sourceGuiVertex.PreviousEdges.Filter(currentEdge.OneToOne).PreviousVertices.Union \n" +
				"\t (sourceGuiVertex.ReferencedWayVertex.PreviousOneToOneVertices)"
				);
			description = "The list of the next one-to-one vertices.";
			addNodeGetter(
				"NextOneToOneVertices",
				GuiVertex,
				true,
				Vertex,
				description,
				"sourceGuiVertex.NextEdges.Filter(currentEdge.OneToOne).NextVertices.Union \n" +
				"\t (sourceGuiVertex.ReferencedWayVertex.NextOneToOneVertices)"
				);
			description = "The list of all the Vertices involved in the vertex subtree made up of one-to-one vertices.";
			// The subtree grows through one-to-one edges in both directions. The casts let the
			// WayVertex and GuiVertex getters both take part.
			addNodeGetter(
				"SubTreeVertices",
				Vertex,
				true,
				Vertex,
				description,
				"sourceVertex.AddRecurse(true, currentVertex, \n" +
				"\t ((WayVertex)currentVertex).PreviousOneToOneVertices.Union( \n" +
				"\t ((WayVertex)currentVertex).NextOneToOneVertices.Union( \n" +
				"\t ((GuiVertex)currentVertex).PreviousOneToOneVertices.Union( \n" +
				"\t ((GuiVertex)currentVertex).NextOneToOneVertices))))");

			// For example, OneToOne gives false for a TreeEdge and true for an OnlyEdge, without
			// looking at any State. The Name getter below returns the first non-null term: for a
			// TreeKeyColumn the PropertyColumn term is null, so the KeyName of the tree's BaseKind
			// is used.
			description = "";
			// Because && binds tighter than ||, Only and Heap edges always count as one-to-one,
			// while a State edge counts only when its State is one-to-one.
			addDataTypeGetter(
				"OneToOne",
				Edges,
				DataType_Bool,
				description,
				"sourceEdge.TypedEdge is OnlyEdge" +
				" || sourceEdge.TypedEdge is HeapEdge" +
				" || sourceEdge.TypedEdge is StateEdge" +
				" && ((StateEdge)sourceEdge.TypedEdge).State.OneToOne");

			// ConfiguredColumn
			addDataTypeGetter(
				"Name",
				Column,
				DataType_String,
				description,
				"sourceColumn.PropertyColumn.Property.Name" +
				" ?? ((BaseTreeKind)sourceColumn.TreeKeyColumn.TreeView.TreeKind.GetBaseKind).KeyName" +
				" ?? sourceColumn.TreeParentNodeColumn.TreeView.TreeKind.ParentKind.Name" +
				" ?? sourceColumn.OnlyParentNodeColumn.OnlyView.OnlyKind.ParentKind.Name" +
				" ?? sourceColumn.KeyParentNodeColumn.KeyKind.KeyParentKind.Name" +
				" ?? sourceColumn.ChildLinkNodesColumn.SecondKeyKind.KeyParentKind.Name" +
				" ?? sourceColumn.UniqueChildMergedViewColumn.ChildView.Kind.Name");

			// Hiding and modifying columns resolve recursively to the Column of the displayed
			// column they target. Any other kind of configured column returns null.
			addNodeGetter(
				"RelatedColumn",
				ConfiguredColumn,
				false,
				Column,
				description,
				"sourceConfiguredColumn is BasicColumn ? ((BasicColumn)sourceConfiguredColumn).Column :" +
				" sourceConfiguredColumn is HidingColumn ? ((HidingColumn)sourceConfiguredColumn).HiddenDisplayedColumn.RelatedColumn :" +
				" sourceConfiguredColumn is ModifyingColumn ? ((ModifyingColumn)sourceConfiguredColumn).ModifiedConfiguredColumn.RelatedColumn :" +
				" null");


			#endregion
			// The TreeViewAndGrid plugin is granted to each of the three built-in roles through
			// its own link node.
			LinkNode lnLink;
			// Each link pairs the plugin node with the node that findNodeCorrespondingToDsetaClass
			// returns for one built-in role Kind. The variable is reused for each of the three
			// links.
			lnLink =
				new LinkNode(
				PlugInRoleKind,
				new Node[] { Plugin_TreeViewAndGrid, findNodeCorrespondingToDsetaClass(Administrator) },
				transaction
			);
			lnLink =
				new LinkNode(
				PlugInRoleKind,
				new Node[] { Plugin_TreeViewAndGrid, findNodeCorrespondingToDsetaClass(AppliArchitect) },
				transaction
			);
			lnLink =
				new LinkNode(
				PlugInRoleKind,
				new Node[] { Plugin_TreeViewAndGrid, findNodeCorrespondingToDsetaClass(DataSupervisor) },
				transaction
			);
			// Missing heap nodes are created last, after every heap Kind and contributor declared
			// above exists.
			addMissingHeapNodes();
		}
	}
}
// Enables warning CS1591
#pragma warning restore 1591
