/*
 * Static helpers that connect three layers: the typed rule set model, the underlying data node
 * set, and WinForms display types. Role checks and CreateRoleInfo read a role's contributor node
 * and its kind to answer questions and build display records. The converters map rule-set style,
 * alignment and combo box objects to System.Drawing and WinForms values. The kind and tree-node
 * helpers walk mode and core kind links, or navigate from the root Config node by kind and code.
 * GetEmptyNodeSet loads a template node set from a file, with a code-built fallback, and
 * GetterExpressionComparer sorts nodes by a parsed getter expression. Most methods take a caller's
 * transaction and pass it to every data call; a few open and dispose their own read transaction.
 */
namespace Norrizo.Ralvivia.RuleSetProcessor
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.Threading;

	using Norrizo.Tools.Common;
	using Norrizo.Tools.Gui;

	using Dseta=Norrizo.Ralvivia;
	using Norrizo.Ralvivia.Data;
	using Norrizo.Ralvivia.NodeSetWriter;
	using Norrizo.Ralvivia.WritableNodeSet;
	using Norrizo.Ralvivia.TypedRuleSet;
	using Norrizo.Ralvivia.Expression;
	using Norrizo.Ralvivia.CommunicationData;
	using Norrizo.Ralvivia.Expression.Parsing;
	using Norrizo.Ralvivia.Multithreading;
	using Norrizo.Ralvivia.RuleSetInitializer;
	using Cell = Norrizo.Ralvivia.NodeSetWriter.Cell;
	using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
	using LogTools = Norrizo.Tools.Common.LogTools;


	/// <summary>
	/// The class holds no instance state. Its public static string fields are mutable and are read
	/// at call time, so changing RuleSetVersionFieldName or a kind code changes every later lookup
	/// that uses it.
	/// </summary>
	public static class RuleSetTools
	{
		/***************************************************************
		 * Tools on rule set
		 * 
		 */

		public static string RuleSetVersionFieldName = "RuleSetVersion";

		/// <summary>
		/// These kind codes are resolved by FindKind in the node set of the role's own kind on
		/// every Is* call; the result is not cached between calls.
		/// </summary>
		public static string AdministratorKindCode = "Administrator";
		public static string DataSupervisorKindCode = "DataSupervisor";
		public static string AppliArchitectKindCode = "AppliArchitect";
		public static string WebServerKindCode = "WebServer";

		/// <summary>
		/// True when the role's contributor kind satisfies Kind.Is against the Administrator kind.
		/// That kind is looked up in the node set that owns the role's kind, so roles from
		/// different node sets are each checked against their own definitions.
		/// </summary>
		public static bool IsAdministrator(Dseta.Data.HeapNode role, Dseta.Multithreading.BaseTransaction transaction)
		{
			return role.GetContributorNodeGuid(transaction).Kind.Is(role.GetKind(transaction).NodeSet.FindKind(AdministratorKindCode, transaction), transaction);
		}
		public static bool IsDataSupervisor(Dseta.Data.HeapNode role, Dseta.Multithreading.BaseTransaction transaction)
		{
			return role.GetContributorNodeGuid(transaction).Kind.Is(role.GetKind(transaction).NodeSet.FindKind(DataSupervisorKindCode, transaction), transaction);
		}
		public static bool IsAppliArchitect(Dseta.Data.HeapNode role, Dseta.Multithreading.BaseTransaction transaction)
		{
			return role.GetContributorNodeGuid(transaction).Kind.Is(role.GetKind(transaction).NodeSet.FindKind(AppliArchitectKindCode, transaction), transaction);
		}
		public static bool IsWebServer(Dseta.Data.HeapNode role, Dseta.Multithreading.BaseTransaction transaction)
		{
			return role.GetContributorNodeGuid(transaction).Kind.Is(role.GetKind(transaction).NodeSet.FindKind(WebServerKindCode, transaction), transaction);
		}
		/// <summary>
		/// The checks short-circuit in the listed order, so a role matching Administrator costs one
		/// kind lookup and a role matching none costs four.
		/// </summary>
		public static bool IsRuleSetRole(Dseta.Data.HeapNode role, Dseta.Multithreading.BaseTransaction transaction)
		{
			return IsAdministrator(role, transaction) || IsDataSupervisor(role, transaction) || IsAppliArchitect(role, transaction) || IsWebServer(role, transaction);
		}
		/// <summary>
		/// Builds a display record for a role: key string and guid, name, type label, icon bytes,
		/// category and final name. The category depends on where the contributor's potato head
		/// sits, either under a tree node's parent or under a link node's first parent. Any
		/// exception from the data or icon calls propagates, and no partial RoleInfo is returned.
		/// </summary>
		public static RoleInfo CreateRoleInfo(Role role, IconProcessor iconProcessor, NodeLabelBaptizer nodeBaptizer, IKindBaptizer kindBaptizer, Dseta.Multithreading.BaseTransaction transaction)
		{
			RoleInfo roleInfo = new RoleInfo();

			roleInfo.PkString = role.Node.Node_.GetPKString(transaction);
			roleInfo.Guid = role.Node.Guid;

			roleInfo.Name = role.Contributor.Node.ToString(transaction);

			// Without a kind baptizer, the raw kind code of the contributor is used as the type
			// label instead of a baptized name.
			if (kindBaptizer != null)
				roleInfo.Type = kindBaptizer.GetName(role.Contributor.Node.Kind, null, transaction);
			else
				roleInfo.Type = role.Contributor.Node.Node_.GetKind(transaction).GetCode(transaction);

			// When the contributor's ToString is null or empty, the name falls back to the heap
			// node's generated default name; the label step at the end may still replace it.
			if (string.IsNullOrEmpty(roleInfo.Name))
				roleInfo.Name = WritableNodeSet.GetHeapNodeDefaultName((Dseta.WritableNodeSet.HeapNode)role.Node, transaction);

			Dseta.Data.Node contributorNode = ((Dseta.Data.HeapNode)role.Node.Node_).GetContributor(transaction);
			// The catch rethrows the same exception, so an icon failure propagates to the caller
			// unchanged.
			try
			{
				Cell cell = iconProcessor.GetIcon(contributorNode, transaction);
				// A missing icon cell leaves Icon null. Otherwise the cell value is cast to a byte
				// array, so a cell holding another type throws InvalidCastException here.
				roleInfo.Icon = cell == null ? null : (byte[])cell.GetValue(transaction);
			}
			catch
			{
				throw;
			}

		
			Dseta.Data.Node potatoHead = contributorNode.GetPotatoHead(transaction);

			// The container stays null for a link with no parents; Category is then left unset,
			// and the label lookup below receives a null container.
			Dseta.Data.Node containerNode = null;
			if (potatoHead is Dseta.Data.TreeNode)
			{
				containerNode = (potatoHead as Dseta.Data.TreeNode).GetParent(transaction);
			}
			else if (potatoHead is Dseta.Data.LinkNode)
			{
				List<Dseta.Data.Node> parentNodes = (potatoHead as Dseta.Data.LinkNode).GetParents(transaction);
				// Only the first parent counts when a link has several.
				if (parentNodes.Count > 0)
					containerNode = parentNodes[0];
			}
			else
				throw new ArgumentException("The potato head should be a tree or a link.");

			if (containerNode != null)
			{
				// Non-root containers are labeled by the node baptizer from the role's heap node
				// and the container. Containers at the root get either a fixed category or one
				// derived from the kind.
				if (!containerNode.IsRoot)
					roleInfo.Category = nodeBaptizer.GetNodeLabel(role.HeapNode.HeapNode_, containerNode, transaction);
				else
				{
					// The node is at the root level
					string kindCode = contributorNode.GetKind(transaction).GetCode(transaction);

					// Administrator, DataSupervisor and AppliArchitect contributors all share the
					// category "RuleSet". WebServer is not tested here, so it falls through to the
					// plural kind name.
					if (kindCode == role.TypedRuleSet.Global.Kind.Administrator.Code)
						roleInfo.Category = "RuleSet";
					else if (kindCode == role.TypedRuleSet.Global.Kind.DataSupervisor.Code)
						roleInfo.Category = "RuleSet";
					else if (kindCode == role.TypedRuleSet.Global.Kind.AppliArchitect.Code)
						roleInfo.Category = "RuleSet";
					else
					{
						// The plural comes from the baptizer when one is given, otherwise from the
						// kind's own plural.
						if (kindBaptizer != null)
							roleInfo.Category = kindBaptizer.GetPlural(contributorNode.GetKind(transaction), transaction);
						else
							roleInfo.Category = contributorNode.GetKind(transaction).GetPluralNotNull(transaction);
					}
				}
			}

			// This label, computed from the role, the contributor and the container, overrides the
			// name unless the name is exactly "WebServer" or the label is null or empty. Example:
			// name "Node A" with label "Manager" ends as "Manager"; name "WebServer" stays
			// "WebServer".
			string roleRightRank = nodeBaptizer.GetNodeLabel(role.HeapNode, role.Contributor.Node, containerNode, transaction);
			if (roleInfo.Name != "WebServer" && !string.IsNullOrEmpty(roleRightRank))
				roleInfo.Name = roleRightRank;

			return roleInfo;
		}
		/// <summary>
		/// Resolves the RoleInfo to a writable heap node through GetWRole, then wraps it in the
		/// rule set's Role.
		/// </summary>
		public static Role GetRsRole(RoleInfo roleInfo, TypedRuleSet ruleSet)
		{
			return ruleSet.Role(GetWRole(roleInfo, ruleSet.WritableNodeSet));
		}
		public static Dseta.WritableNodeSet.HeapNode GetWRole(RoleInfo roleInfo, WritableNodeSet writableNodeSet)
		{
			// The read transaction exists only while the data role is resolved and converted; the
			// returned writable node is used by callers after it has been disposed.
			using (Dseta.Data.ReadableUsableTransaction usableTransaction = new Dseta.Data.ReadableUsableTransaction(writableNodeSet.NodeSet))
				return (Dseta.WritableNodeSet.HeapNode)writableNodeSet.Convert(roleInfo.GetDRole(writableNodeSet.NodeSet, usableTransaction));

		}
		/// <summary>
		/// Maps the rule-set font style first, so a null style becomes Regular, then asks
		/// FontManager for a font of that family, size and style.
		/// </summary>
		public static Style NewStyle(Dseta.TypedRuleSet.FontStyle rsFontStyle, string fontFamily, float fontSize)
		{
			System.Drawing.FontStyle style = Convert(rsFontStyle);
			return new Style() { Font = FontManager.GetFont(fontFamily, fontSize, style) };
		}
		/// <summary>
		/// Matches by reference against the rule set's global style instances. An unknown style
		/// logs a code error and falls back to Regular rather than throwing.
		/// </summary>
		public static System.Drawing.FontStyle Convert(Dseta.TypedRuleSet.FontStyle rsFontStyle)
		{
			System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;

			if (rsFontStyle == null)
				return fontStyle;

			if (rsFontStyle == rsFontStyle.TypedRuleSet.Global.FontStyle.Bold)
				fontStyle = System.Drawing.FontStyle.Bold;
			else if (rsFontStyle == rsFontStyle.TypedRuleSet.Global.FontStyle.Italic)
				fontStyle = System.Drawing.FontStyle.Italic;
			else if (rsFontStyle == rsFontStyle.TypedRuleSet.Global.FontStyle.BoldItalic)
				fontStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;
			else if (rsFontStyle == rsFontStyle.TypedRuleSet.Global.FontStyle.Regular)
				fontStyle = System.Drawing.FontStyle.Regular;
			else
				Log.CodeError("Unknown FontStyle");

			return fontStyle;
		}
		public static Style Convert(ConditionalNodeLabelStyle rsConditionalNodeLabelStyle, string fontFamily, float fontSize)
		{
			// ForeColor defaults to the system window text color when none is set; BackColor is
			// left at Style's default.
			Style style = NewStyle(rsConditionalNodeLabelStyle.FontStyle, fontFamily, fontSize);

			if (rsConditionalNodeLabelStyle.ForegroundColor != null)
				style.ForeColor = Convert(rsConditionalNodeLabelStyle.ForegroundColor);
			else
				style.ForeColor = SystemColors.WindowText;

			return style;
		}
        public static Style Convert(ViewConditionalNodeLabelStyle rsViewConditionalNodeLabelStyle, string fontFamily, float fontSize)
        {
            // Same mapping as the conditional label overload, applied to the view variant of the
            // style.
            Style style = NewStyle(rsViewConditionalNodeLabelStyle.FontStyle, fontFamily, fontSize);

            if (rsViewConditionalNodeLabelStyle.ForegroundColor != null)
                style.ForeColor = Convert(rsViewConditionalNodeLabelStyle.ForegroundColor);
            else
                style.ForeColor = SystemColors.WindowText;

            return style;
        }
      	public static Style Convert(TextStyle rsTextStyle, float fontSize)
		{
			// Unlike the label-style converters, this sets BackColor when a background is given.
			// It also builds the font through GetFont, which starts from the control default font
			// rather than from a passed family.
			Style style = new Style();

			if (rsTextStyle.BackgroundColor != null)
				style.BackColor = Convert(rsTextStyle.BackgroundColor);

			if (rsTextStyle.ForegroundColor != null)
				style.ForeColor = Convert(rsTextStyle.ForegroundColor);
			else
				style.ForeColor = SystemColors.WindowText;

			style.Font = GetFont(rsTextStyle, fontSize);

			return style;
		}
		/// <summary>
		/// Each channel is clamped into 0..255 before FromArgb, which throws on out-of-range
		/// values. For example, Red 300, Green -5 and Blue 128 give (255, 0, 128) with full alpha.
		/// </summary>
		public static System.Drawing.Color Convert(Dseta.TypedRuleSet.Color color)
		{
			int red = Math.Max(0, Math.Min(255, color.Red));
			int green = Math.Max(0, Math.Min(255, color.Green));
			int blue = Math.Max(0, Math.Min(255, color.Blue));
			return System.Drawing.Color.FromArgb(red, green, blue);
		}
		/// <summary>
		/// Starts from the WinForms default font. When a family is set, it is replaced by that
		/// family at Regular; when a style is set, the size is reapplied with the mapped style.
		/// With neither set, the default font is returned and fontSize is ignored.
		/// </summary>
		public static Font GetFont(Dseta.TypedRuleSet.TextStyle style, float fontSize)
		{
			TypedRuleSet ruleSet = style.TypedRuleSet;

			Font font = System.Windows.Forms.Control.DefaultFont;

			if (style.FontFamily != null)
				font = FontManager.GetFont(style.FontFamily.Code, fontSize, System.Drawing.FontStyle.Regular);

			if (style.FontStyle != null)
			{
				System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
				// These are independent ifs rather than else-if, so all four are tested and the
				// last match wins. A style matching none stays Regular.
				if (style.FontStyle.Equals(ruleSet.Global.FontStyle.Bold))
					fontStyle = System.Drawing.FontStyle.Bold;
				if (style.FontStyle.Equals(ruleSet.Global.FontStyle.BoldItalic))
					fontStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;
				if (style.FontStyle.Equals(ruleSet.Global.FontStyle.Italic))
					fontStyle = System.Drawing.FontStyle.Italic;
				if (style.FontStyle.Equals(ruleSet.Global.FontStyle.Regular))
					fontStyle = System.Drawing.FontStyle.Regular;

				font = FontManager.GetFont(font, fontSize, fontStyle);
			}

			return font;
		}
		public static HorizontalAlignment Convert(TextAlignment rsAlignment)
		{
			// A null alignment throws ArgumentNullException, and "Default" maps to Left. Any other
			// unrecognized code throws NotImplementedException carrying that code.
			if (rsAlignment == null)
				throw new System.ArgumentNullException();

			if (rsAlignment.Code == "Left")
				return HorizontalAlignment.Left;
			else if (rsAlignment.Code == "Center")
				return HorizontalAlignment.Center;
			else if (rsAlignment.Code == "Right")
				return HorizontalAlignment.Right;
			else if (rsAlignment.Code == "Default")
				return HorizontalAlignment.Left;

			throw new System.NotImplementedException(rsAlignment.Code);
		}
		public static ComboBoxBehavior Convert(Dseta.TypedRuleSet.ComboBoxBehavior rsComboBoxBehavior)
		{
			// A null behavior maps to FillAfterSelect. A behavior that matches none of the three
			// global instances throws NotImplementedException.
			if (rsComboBoxBehavior == null)
				return ComboBoxBehavior.FillAfterSelect;

			if (rsComboBoxBehavior.Equals(rsComboBoxBehavior.TypedRuleSet.Global.ComboBoxBehavior.AlwaysFill))
				return ComboBoxBehavior.AlwaysFill;
			if (rsComboBoxBehavior.Equals(rsComboBoxBehavior.TypedRuleSet.Global.ComboBoxBehavior.FillAfterSelect))
				return ComboBoxBehavior.FillAfterSelect;
			if (rsComboBoxBehavior.Equals(rsComboBoxBehavior.TypedRuleSet.Global.ComboBoxBehavior.ReadOnlyOnSingleValue))
				return ComboBoxBehavior.ReadOnlyOnSingleValue;

			throw new System.NotImplementedException();
		}
		public static LogTools.LogIcon IncomingEventIcon(IncomingEvent incomingEvent)
		{
			// The first matching type test wins, so a contributor matching several of these types
			// gets the icon of the earliest one. Contributors matching none get Default.
			if (incomingEvent.Contributor is KeyUpdatingIncomingEvent)
				return LogTools.LogIcon.KeyUpdatingIncomingEvent;
			else if (incomingEvent.Contributor is UpdatingIncomingEvent)
				return LogTools.LogIcon.UpdatingIncomingEvent;
			else if (incomingEvent.Contributor is InsertingIncomingEvent)
				return LogTools.LogIcon.InsertingIncomingEvent;
			else if (incomingEvent.Contributor is DeletingIncomingEvent)
				return LogTools.LogIcon.DeletingIncomingEvent;
			else if (incomingEvent.Contributor is Dseta.TypedRuleSet.Property)
				return LogTools.LogIcon.PropertyUpdatingIncomingEvent;
			else if (incomingEvent.Contributor is TimeBasedIncomingEvent)
				return LogTools.LogIcon.TimeBasedIncomingEvent;
			else
				return LogTools.LogIcon.Default;
		}

		/***************************************************************
		 * Config priority
		 * 
		 */

		public static int GetConfigConfigPriorityRank(Dseta.TypedRuleSet.Config config, Role role)
		{
			// A role without any config priorities ranks every config as 1. Otherwise the rank of
			// the first priority whose config equals the given one is returned, and a config
			// absent from a non-empty list throws ArgumentException.
			if (role.ConfigPriorities.Count == 0)
				return 1;

			foreach (Dseta.TypedRuleSet.ConfigPriority configPriority in role.ConfigPriorities)
				if (configPriority.Config.Equals(config))
					return configPriority.Rank;

			throw new ArgumentException("A config priority should be here but not found");
		}


		/***************************************************************
		 * Tools on property and config to Dseta
		 * 
		 */

		public static Cell GetCellFromRuleSetIcon(Dseta.TypedRuleSet.Icon icon)
		{
			// The returned cell points at the Image field of the writable node set's Icon kind,
			// for the icon's node guid.
			return new Cell(icon.Node.NodeGuid, icon.TypedRuleSet.WritableNodeSet.FindKind("Icon").Field("Image").Field_);
		}
		public static string GetViewKey(Dseta.TypedRuleSet.View view)
		{
			// The key is the kind code followed by the node guid in parentheses; for example, code
			// "Grid" with guid G gives "Grid(G)".
			return view.Kind.Code + "(" + view.Node.Guid.ToString() + ")";
		}
		public static Dseta.WritableNodeSet.Kind GetColumnKind(Dseta.TypedRuleSet.Column rsColumn)
		{
			// Starts from the view's kind. For a property column, the property's kind must share a
			// mode kind with it, or ApplicationErrorException is raised. The property's kind is
			// returned only when it Is the view kind; in every other case the view kind is
			// returned.
			WritableNodeSet wnodeSet = rsColumn.Node.WritableNodeSet;

			Dseta.WritableNodeSet.Kind kind = wnodeSet.FindKind(rsColumn.View.Kind.Code);

			if (rsColumn.Contributor is PropertyColumn)
			{
				PropertyColumn propertyColumn = (PropertyColumn)rsColumn.Contributor;

				Dseta.WritableNodeSet.Kind propertyKind = wnodeSet.FindKind(propertyColumn.Property.PropertyGroup.Kind.Code);
				if (!propertyKind.HasCommonModeKindWith(kind))
					throw new ApplicationErrorException("PropertyNeverDisplayedInView", propertyColumn.Property.Node.Node_, kind.Code);

				if (propertyKind.Is(kind))
					return propertyKind;
			}

			return kind;
		}
		/// <summary>
		/// Linear search that returns the first key kind with the given rank, or null when none has
		/// it; a null link kind throws.
		/// </summary>
		public static KeyKind GetKeyKind(BaseLinkKind rsBaseLinkKind, int rank)
		{
			if (rsBaseLinkKind == null)
				throw new ArgumentNullException();

			foreach (KeyKind keyKind in rsBaseLinkKind.KeyKinds)
				if (keyKind.Rank == rank)
					return keyKind;

			return null;
		}
		public static string GetCode(DsetaClass dsetaClass)
		{
			// Only Kind and InheritanceLayer contributors yield a code; any other contributor
			// throws NotImplementedException.
			if (dsetaClass.Contributor is Dseta.TypedRuleSet.Kind)
				return (dsetaClass.Contributor as Dseta.TypedRuleSet.Kind).Code;
			else if (dsetaClass.Contributor is Dseta.TypedRuleSet.InheritanceLayer)
				return (dsetaClass.Contributor as Dseta.TypedRuleSet.InheritanceLayer).Code;
			else
				throw new System.NotImplementedException();
		}
		public static IEnumerable<Dseta.TypedRuleSet.Kind> GetAllModeKinds(Dseta.TypedRuleSet.Kind rsKind)
		{
			// Builds the list depth-first: the kind itself, then recursively every mode kind
			// reached through mode-core links. Whether a kind reached by two paths appears twice
			// depends on IndexedCollection.
			IndexedCollection<Dseta.TypedRuleSet.Kind> allModeKinds = new IndexedCollection<Dseta.TypedRuleSet.Kind>();
			allModeKinds.Add(rsKind);

			foreach (Dseta.TypedRuleSet.Kind modeKind in rsKind.LinksBetweenModeAndCoreBeingCoreKind.ModeKinds)
				allModeKinds.AddRange(GetAllModeKinds(modeKind));

			return allModeKinds;
		}
		public static IEnumerable<Dseta.TypedRuleSet.Kind> GetAllCoreKinds(Dseta.TypedRuleSet.Kind rsKind)
		{
			IndexedCollection<Dseta.TypedRuleSet.Kind> coreKinds = new IndexedCollection<Dseta.TypedRuleSet.Kind>();

			coreKinds.Add(rsKind);

			// Only a ModeKind has core kinds; any other kind contributes just itself, which ends
			// the recursion.
			IEnumerable<Dseta.TypedRuleSet.Kind> directCoreKinds = ((rsKind is Dseta.TypedRuleSet.ModeKind) ? (rsKind as Dseta.TypedRuleSet.ModeKind).LinksBetweenModeAndCoreBeingModeKind.CoreKinds : new List<Dseta.TypedRuleSet.Kind>());

			foreach (Dseta.TypedRuleSet.Kind parentRsKind in directCoreKinds)
				coreKinds.AddRange(GetAllCoreKinds(parentRsKind));

			return coreKinds;
		}
		public static Dseta.TypedRuleSet.BaseKind GetBaseKind(Dseta.TypedRuleSet.Kind rsKind)
		{
			TypedRuleSet rs = rsKind.TypedRuleSet;
			NodeSet nodeSet = rsKind.Node.WritableNodeSet.NodeSet;

			// Checks the kind itself first, then its core kinds in GetAllCoreKinds order, and
			// returns the first BaseKind. Returns null when none is a BaseKind.
			IEnumerable<Dseta.TypedRuleSet.Kind> allCoreKinds = GetAllCoreKinds(rsKind);
			foreach (Dseta.TypedRuleSet.Kind coreKind in allCoreKinds)
				if (coreKind is Dseta.TypedRuleSet.BaseKind)
					return coreKind as Dseta.TypedRuleSet.BaseKind;

			return null;
		}
		public static bool HaveCommonModeKind(Dseta.TypedRuleSet.Kind rsKind1, Dseta.TypedRuleSet.Kind rsKind2, Dseta.Multithreading.BaseTransaction transaction)
		{
			// An unimplemented mode kind on either side means there is no common mode kind, and
			// the data layer is not consulted.
			if ((rsKind1 is Dseta.TypedRuleSet.ModeKind && !(rsKind1 as Dseta.TypedRuleSet.ModeKind).Implemented) ||
				(rsKind2 is Dseta.TypedRuleSet.ModeKind && !(rsKind2 as Dseta.TypedRuleSet.ModeKind).Implemented))
				return false;

			// Both kinds are resolved by code in the first kind's node set and compared there, so
			// the second kind's own node set is not used.
			NodeSet nodeSet = rsKind1.Node.WritableNodeSet.NodeSet;
			Dseta.Data.Kind kind1 = nodeSet.FindKind(rsKind1.Code, transaction);
			Dseta.Data.Kind kind2 = nodeSet.FindKind(rsKind2.Code, transaction);
			return kind1.HasCommonModeKindWith(kind2, transaction);
		}


		/***************************************************************
		 * Tools on rule set constraint
		 * 
		 */

		public static bool IsRuleSetKind(Dseta.Data.Kind kind, Dseta.Multithreading.BaseTransaction transaction)
		{
			// The kind counts as a rule-set kind when a DsetaClassFiltering link joins its
			// DsetaClass node to the rule-set filter node under the root Config node.
			Dseta.Data.LinkKind filteringKind = (Dseta.Data.LinkKind)kind.NodeSet.FindKind("DsetaClassFiltering", transaction);
			Dseta.Data.HeapKind dsetaClassKind = (Dseta.Data.HeapKind)kind.NodeSet.FindKind("DsetaClass", transaction);
			Dseta.Data.TreeKind filterKind = (Dseta.Data.TreeKind)kind.NodeSet.FindKind("DsetaClassFilter", transaction);
			Dseta.Data.HeapKind configKind = (Dseta.Data.HeapKind)kind.NodeSet.FindKind("Config", transaction);

			// The filter node is the DsetaClassFilter tree child of the root Config node that is
			// keyed by the rule-set filter constant.
			Dseta.Data.TreeNode filterNode = kind.NodeSet.Root.Child(configKind.GetContributorKinds(transaction), transaction).Child(filterKind.GetParentRelation(transaction), BaseRuleSetStructure.DsetaClassFilterRuleSet, transaction);

			Dseta.Data.TreeNode kindNode = GetTreeNodeOfKind(kind, transaction);
			Dseta.Data.HeapNode dsetaClassKindNode = kindNode.Child(dsetaClassKind.GetContributorKinds(transaction), transaction);

			// The link is looked up by its two endpoint nodes in this order; a null result means
			// the kind is not filtered into the rule set.
			Dseta.Data.LinkNode filteringNode = filteringKind.GetNode(transaction, new Dseta.Data.Node[] { dsetaClassKindNode, filterNode });

			return filteringNode != null;
		}
		public static bool IsImplementedKind(Dseta.TypedRuleSet.Kind rsKind)
		{
			// Only mode kinds can be unimplemented; every other kind counts as implemented.
			if (rsKind is Dseta.TypedRuleSet.ModeKind)
				return (rsKind as Dseta.TypedRuleSet.ModeKind).Implemented;
			else
				return true;
		}
		public static bool IsMatchingKind(Dseta.Data.Kind kind, List<DsetaClassFilter> filters, Dseta.Multithreading.BaseTransaction transaction)
		{
			// Uses the same link test as IsRuleSetKind, but against each given filter in turn. A
			// kind with no Kind tree node is looked up as an inheritance layer instead. Returns
			// true at the first filter with a link; an empty filter list gives false.
			Dseta.Data.LinkKind filteringKind = (Dseta.Data.LinkKind)kind.NodeSet.FindKind("DsetaClassFiltering", transaction);
			Dseta.Data.HeapKind dsetaClassKind = (Dseta.Data.HeapKind)kind.NodeSet.FindKind("DsetaClass", transaction);

			Dseta.Data.HeapNode dsetaClassKindNode = null;
			Dseta.Data.TreeNode kindNode = GetTreeNodeOfKind(kind, transaction);
			if (kindNode != null)
				dsetaClassKindNode = kindNode.Child(dsetaClassKind.GetContributorKinds(transaction), transaction);
			else
			{
				Dseta.Data.TreeNode inheritanceLayerNode = GetTreeNodeOfInheritanceLayer(kind, transaction);
				dsetaClassKindNode = inheritanceLayerNode.Child(dsetaClassKind.GetContributorKinds(transaction), transaction);
			}

			foreach (DsetaClassFilter filter in filters)
			{
				Dseta.Data.LinkNode filteringNode = filteringKind.GetNode(transaction, new Dseta.Data.Node[] { dsetaClassKindNode, filter.Node.Node_ });
				if (filteringNode != null)
					return true;
			}

			return false;
		}
		public static Dseta.Data.TreeNode GetTreeNodeOfKind(Dseta.Data.Kind kind, Dseta.Multithreading.BaseTransaction transaction)
		{
			// The path runs from the root to its Config heap child, then to the Kind tree child
			// keyed by the kind code.
			NodeSet nodeSet = kind.NodeSet;
			Dseta.Data.HeapKind configKind = (Dseta.Data.HeapKind)nodeSet.FindKind("Config", transaction);
			Dseta.Data.HeapNode configNode = nodeSet.Root.Child(configKind.GetContributorKinds(transaction), transaction);
			Dseta.Data.TreeKind kindKind = (Dseta.Data.TreeKind)nodeSet.FindKind("Kind", transaction);
			return configNode.Child(kindKind.GetParentRelation(transaction), kind.GetCode(transaction), transaction);
		}
		public static Dseta.Data.TreeNode GetTreeNodeOfProperty(Dseta.Data.Property property, Dseta.Multithreading.BaseTransaction transaction)
		{
			// Finds the kind's tree node, then the PropertyGroup link between that node and the
			// config node, then the Property child keyed by the property code.
			NodeSet nodeSet = property.Kind.NodeSet;
			Dseta.Data.HeapKind configKind = (Dseta.Data.HeapKind)nodeSet.FindKind("Config", transaction);
			Dseta.Data.HeapNode configNode = nodeSet.Root.Child(configKind.GetContributorKinds(transaction), transaction);
			Dseta.Data.TreeKind kindKind = (Dseta.Data.TreeKind)nodeSet.FindKind("Kind", transaction);
			Dseta.Data.LinkKind propertyGroupLink = (Dseta.Data.LinkKind)nodeSet.FindKind("PropertyGroup", transaction);
			Dseta.Data.TreeKind propertyKind = (Dseta.Data.TreeKind)nodeSet.FindKind("Property", transaction);
			Dseta.Data.TreeNode kindNode = configNode.Child(kindKind.GetParentRelation(transaction), property.Kind.GetCode(transaction), transaction);
			return propertyGroupLink.GetNode(transaction, new Dseta.Data.Node[] { kindNode, configNode }).Child(propertyKind.GetParentRelation(transaction), property.GetCode(transaction), transaction);
		}
		public static Dseta.Data.TreeNode GetTreeNodeOfInheritanceLayer(Dseta.Data.Kind inheritanceLayer, Dseta.Multithreading.BaseTransaction transaction)
		{
			// Same path as GetTreeNodeOfKind, but through the InheritanceLayer relation and keyed
			// by the layer's code.
			NodeSet nodeSet = inheritanceLayer.NodeSet;
			Dseta.Data.HeapKind configKind = (Dseta.Data.HeapKind)nodeSet.FindKind("Config", transaction);
			Dseta.Data.HeapNode configNode = nodeSet.Root.Child(configKind.GetContributorKinds(transaction), transaction);
			Dseta.Data.TreeKind inheritanceLayerKind = (Dseta.Data.TreeKind)nodeSet.FindKind("InheritanceLayer", transaction);
			return configNode.Child(inheritanceLayerKind.GetParentRelation(transaction), inheritanceLayer.GetCode(transaction), transaction);
		}
		public static Dseta.WritableNodeSet.TreeNode GetTreeNodeOfKind(Dseta.WritableNodeSet.Kind kind, Dseta.Multithreading.BaseTransaction transaction)
		{
			// This is the writable-layer wrapper. It returns null when the data-level lookup finds
			// nothing; otherwise it wraps the same data node in a writable tree node of the kind's
			// writable node set.
			Dseta.Data.TreeNode node = RuleSetTools.GetTreeNodeOfKind(kind.Kind_, transaction);
			if (node == null)
				return null;
			return new Norrizo.Ralvivia.WritableNodeSet.TreeNode(node.GetTreeKind(transaction), node, kind.WritableNodeSet, transaction);
		}


		/***************************************************************
		 * Tools on Role being rule set
		 * 
		 */

		public static void CheckRuleSetExpressionsWithoutContext(TypedRuleSet ruleSet)
		{
			// For every string field edited as "Expression", builds a context definition with no
			// context node in order to detect missing definitions. A NotImplementedException is
			// logged as a warning and the loop continues; other exceptions escape and end the
			// check.
			using (Dseta.Data.ReadableUsableTransaction usableTransaction = new Dseta.Data.ReadableUsableTransaction(ruleSet.WritableNodeSet.NodeSet))
			{
				foreach (Dseta.TypedRuleSet.StringField stringField in ruleSet.Root.Config.Kinds.PropertyGroups.StringFields)
				{
					if (stringField.NodeEditor != null && stringField.NodeEditor.Code == "Expression")
					{
						try
						{
							Dseta.Data.Kind kind = ruleSet.WritableNodeSet.NodeSet.FindKind(stringField.PropertyGroup.Kind.Code, usableTransaction);
							Dseta.Data.StringField propertyField = (Dseta.Data.StringField)kind.Fields[stringField.Code, usableTransaction];
							// The builder is constructed only for the checks its constructor runs,
							// and the instance is discarded.
							ExpressionFieldContextDefBuilder contextDefBuilder = new ExpressionFieldContextDefBuilder(ruleSet, propertyField, null, usableTransaction);
						}
						catch (System.NotImplementedException ex)
						{
							Log.Warning("Missing expression field ContextDefinition", ex);
						}
					}
				}
			}
		}


		/***************************************************************
		 * Decrypt
		 * 
		 */

		public static string Decrypt(string dataToDecode, string rsaPrivateKeyXml)
		{
			// Delegates to SecurityProvider.DecryptPassword, passing the private key in its XML
			// form.
			return SecurityProvider.DecryptPassword(dataToDecode, rsaPrivateKeyXml);
		}


		/***************************************************************
		 * RuleSetVersion
		 * 
		 */

		public static string GetRuleSetVersion(NodeSet nodeSet, Dseta.Multithreading.BaseTransaction transaction)
		{
			// A null node set gives an empty string. Otherwise the method reads the root node's
			// value for the root kind's RuleSetVersionFieldName field and casts it to string.
			if (nodeSet == null)
				return "";

			return (string)nodeSet.Root.GetValue(((Dseta.Data.Kind)nodeSet.RootKind).Fields[RuleSetVersionFieldName, transaction], transaction);
		}


		/***************************************************************
		 * EmptyContent Building tools
		 * 
		 */

		public static NodeSet GetEmptyNodeSet(string rulesetVersion, string folder, bool ensureArchitectWaysVersion, IProgressReporter reporter)
		{
			// Loads the saved empty node set for the version from the folder. A rule set version
			// mismatch only produces a warning, while an ArchitectWays version mismatch, when
			// checked, is a failure. After a failure other than a thread abort, only one
			// hard-coded version or an empty version is rebuilt from code; every other version
			// throws.
			NodeSet emptyNodeSet = null;
			// All progress reports go through this SecureReporter wrapper around the given
			// reporter.
			SecureReporter secureReporter = new SecureReporter(reporter);
			bool needToCreateAnEmptyNodeSet = false;

			try
			{
				secureReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Status, string.Format(Internationalization.Properties.Resources.GetEmptyNodeSetFromFile, rulesetVersion + ".emptyNodeSet(.gz)")));
				// The status message names ".emptyNodeSet(.gz)", but only the gzip file name is
				// loaded.
				emptyNodeSet = ComNodeSet.Load(System.IO.Path.Combine(folder, rulesetVersion + ".emptyNodeSet.gz"), ConstraintsMode.None);
				// The transaction covers only the version checks and is disposed before the method
				// returns.
				using (Transaction transaction = emptyNodeSet.CreateTransaction(null))
				{
					if (GetRuleSetVersion(emptyNodeSet, transaction) != rulesetVersion)
						secureReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Warning, string.Format(Internationalization.Properties.Resources.GetEmptyNodeSetFromFileBadRuleSetVersion, GetRuleSetVersion(emptyNodeSet, transaction), rulesetVersion)));

					if (ensureArchitectWaysVersion)
					{
						string wrongVersion;
						// Any non-zero comparison is fatal, in either direction. The thrown
						// message is then handled by the general catch below like any other load
						// failure.
						int comparison = ArchitectWaysBuilder.CompareArchitectWaysVersion(emptyNodeSet, out wrongVersion, transaction);
						if (comparison != 0)
							throw new ArgumentException(string.Format(Internationalization.Properties.Resources.GetEmptyNodeSetFromFileOldArchitectWaysVersion, wrongVersion, "2011-01-28.0"));
					}
				}
			}
			catch (System.Threading.ThreadAbortException)
			{
				// Thread aborts are rethrown so that the general handler neither reports them nor
				// triggers the fallback build.
				throw;
			}
			catch (Exception ex)
			{
				Log.DsetaError(ex.Message, ex);
				secureReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Error, string.Format(Internationalization.Properties.Resources.GetEmptyNodeSetFromFileFailed, ex.Message)));
				// The original exception is logged and reported first, then replaced by a generic
				// ArgumentException for versions that have no code-built fallback.
				if (rulesetVersion == "2011-02-07.0" || rulesetVersion == "")
					needToCreateAnEmptyNodeSet = true;
				else
					throw new ArgumentException("Cant find/build needed empty nodeSet");
			}

			if (needToCreateAnEmptyNodeSet)
			{
				secureReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Status, Internationalization.Properties.Resources.GetEmptyNodeSetFromCode));
				// The fallback result replaces whatever partial node set the failed load may have
				// left.
				emptyNodeSet = EmptySolution.Build();
			}

			return emptyNodeSet;
		}

		/// <summary>
		/// Orders writable nodes by a getter expression that is evaluated for each node, with the
		/// role node as context. The constructor sets at most one of the typed expression fields.
		/// </summary>
		public class GetterExpressionComparer : IComparer<Dseta.WritableNodeSet.Node>
		{
			private StringRoleSourceExpression stringGetterExpression;
			private DateTimeRoleSourceExpression dateTimeGetterExpression;
			private DecimalRoleSourceExpression decimalGetterExpression;
			private DoubleRoleSourceExpression doubleGetterExpression;
			private IntRoleSourceExpression intGetterExpression;

			private Dseta.WritableNodeSet.HeapNode wRoleNode;
			private Dseta.Multithreading.BaseTransaction transaction;

			public GetterExpressionComparer(DataTypeGetter getter, Dseta.WritableNodeSet.HeapNode wRoleNode, Dseta.Multithreading.BaseTransaction transaction)
			{
				// The expression text is "source", then the getter's kind code, a dot and the
				// getter code. For example, kind "Order" and getter "Total" give
				// "sourceOrder.Total".
				string getterExpressionCode = "source" + getter.PropertyGroup.Kind.Code + "." + getter.Code;
				Dseta.WritableNodeSet.Kind readKind = getter.TypedRuleSet.WritableNodeSet.FindKind(getter.PropertyGroup.Kind.Code);
				Dseta.WritableNodeSet.Kind roleKind = getter.TypedRuleSet.WritableNodeSet.FindKind(getter.TypedRuleSet.Global.Kind.Role.Code);

				this.wRoleNode = wRoleNode;
				this.transaction = transaction;

				try
				{
					if (getter.ReturnedDataType == getter.TypedRuleSet.Global.DataType.String)
						stringGetterExpression = new StringRoleSourceExpression(getter.TypedRuleSet.ExpressionParser, getterExpressionCode, roleKind, readKind);
					else if (getter.ReturnedDataType == getter.TypedRuleSet.Global.DataType.DateTime)
						dateTimeGetterExpression = new DateTimeRoleSourceExpression(getter.TypedRuleSet.ExpressionParser, getterExpressionCode, roleKind, readKind);
					else if (getter.ReturnedDataType == getter.TypedRuleSet.Global.DataType.Decimal)
						decimalGetterExpression = new DecimalRoleSourceExpression(getter.TypedRuleSet.ExpressionParser, getterExpressionCode, roleKind, readKind);
					else if (getter.ReturnedDataType == getter.TypedRuleSet.Global.DataType.Double)
						doubleGetterExpression = new DoubleRoleSourceExpression(getter.TypedRuleSet.ExpressionParser, getterExpressionCode, roleKind, readKind);
					else if (getter.ReturnedDataType == getter.TypedRuleSet.Global.DataType.Int)
						intGetterExpression = new IntRoleSourceExpression(getter.TypedRuleSet.ExpressionParser, getterExpressionCode, roleKind, readKind);
					else
					{
						// Unsupported data types throw out of the constructor, because only
						// parsing errors are caught below.
						throw new ArgumentException("Not handled Getter expression data type for sorting");
					}
				}
				catch (ParsingException ex)
				{
					// After a parse failure every expression field stays null, so Compare returns
					// 0 for all pairs and the sort leaves the order to the sorting algorithm.
					Log.Warning("Sorting DataType getter parsing failed", "Unable to paser the getter expression '" + getter.Node.Node_.LogLink + "' to be used for sorting." + ex.Message);
				}
			}

			public int Compare(Dseta.WritableNodeSet.Node node1, Dseta.WritableNodeSet.Node node2)
			{
				// Expressions are evaluated twice per comparison on every call, inside the
				// transaction captured at construction, so that transaction must still be usable
				// while sorting.
				if (stringGetterExpression != null)
				{
					string node1Value = stringGetterExpression.Evaluate(wRoleNode, node1, transaction);
					string node2Value = stringGetterExpression.Evaluate(wRoleNode, node2, transaction);
					// String values are compared with SmartAlphabeticalCompare rather than ordinal
					// order.
					return StringTools.SmartAlphabeticalCompare(node1Value, node2Value);
				}
				else if (dateTimeGetterExpression != null)
				{
					DateTime? dateTime1Value = dateTimeGetterExpression.Evaluate(wRoleNode, node1, transaction);
					DateTime? dateTime2Value = dateTimeGetterExpression.Evaluate(wRoleNode, node2, transaction);
					// Null values sort before any value and two nulls are equal; for example, null
					// against any date gives -1. The same rule is repeated for each numeric type
					// below.
					if (!dateTime1Value.HasValue && !dateTime2Value.HasValue)
						return 0;
					if (!dateTime1Value.HasValue && dateTime2Value.HasValue)
						return -1;
					if (dateTime1Value.HasValue && !dateTime2Value.HasValue)
						return 1;
					return dateTime1Value.Value.CompareTo(dateTime2Value.Value);
				}
				else if (decimalGetterExpression != null)
				{
					decimal? decimal1Value = decimalGetterExpression.Evaluate(wRoleNode, node1, transaction);
					decimal? decimal2Value = decimalGetterExpression.Evaluate(wRoleNode, node2, transaction);
					if (!decimal1Value.HasValue && !decimal2Value.HasValue)
						return 0;
					if (!decimal1Value.HasValue && decimal2Value.HasValue)
						return -1;
					if (decimal1Value.HasValue && !decimal2Value.HasValue)
						return 1;
					return decimal1Value.Value.CompareTo(decimal2Value.Value);
				}
				else if (doubleGetterExpression != null)
				{
					double? double1Value = doubleGetterExpression.Evaluate(wRoleNode, node1, transaction);
					double? double2Value = doubleGetterExpression.Evaluate(wRoleNode, node2, transaction);
					if (!double1Value.HasValue && !double2Value.HasValue)
						return 0;
					if (!double1Value.HasValue && double2Value.HasValue)
						return -1;
					if (double1Value.HasValue && !double2Value.HasValue)
						return 1;
					// double.CompareTo places NaN below every other number and treats it as equal
					// to NaN, so the ordering stays consistent.
					return double1Value.Value.CompareTo(double2Value.Value);
				}
				else if (intGetterExpression != null)
				{
					int? int1Value = intGetterExpression.Evaluate(wRoleNode, node1, transaction);
					int? int2Value = intGetterExpression.Evaluate(wRoleNode, node2, transaction);
					if (!int1Value.HasValue && !int2Value.HasValue)
						return 0;
					if (!int1Value.HasValue && int2Value.HasValue)
						return -1;
					if (int1Value.HasValue && !int2Value.HasValue)
						return 1;
					return int1Value.Value.CompareTo(int2Value.Value);
				}
				else
					return 0;

			}
		}

		public static string GetServiceProviderInformations(TypedRuleSet ruleSet)
		{
			// Concatenates the non-empty service information fields, each preceded by a newline,
			// so a non-empty result starts with a newline. With no service information, the result
			// is an empty string.
			string serviceProviderInformation = "";
			if (ruleSet.Root.ServiceInformation != null)
			{
				if (!string.IsNullOrEmpty(ruleSet.Root.ServiceInformation.Company))
					serviceProviderInformation += Environment.NewLine + ruleSet.Root.ServiceInformation.Company;
				if (!string.IsNullOrEmpty(ruleSet.Root.ServiceInformation.Address))
					serviceProviderInformation += Environment.NewLine + ruleSet.Root.ServiceInformation.Address;
				if (!string.IsNullOrEmpty(ruleSet.Root.ServiceInformation.Phone))
					serviceProviderInformation += Environment.NewLine + ruleSet.Root.ServiceInformation.Phone;
				if (!string.IsNullOrEmpty(ruleSet.Root.ServiceInformation.Mail))
					serviceProviderInformation += Environment.NewLine + ruleSet.Root.ServiceInformation.Mail;
				if (!string.IsNullOrEmpty(ruleSet.Root.ServiceInformation.URL))
					serviceProviderInformation += Environment.NewLine + ruleSet.Root.ServiceInformation.URL;
			}
			return serviceProviderInformation;
		}

		/// <summary>
		/// This is a public mutable size value, and no method in this class reads it.
		/// </summary>
		public static int IconFieldMaxSize = 65536;
	}
}
