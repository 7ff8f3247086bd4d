/*
 * Fills in the display settings of the Kinds held in a typed rule set's Config: node label, name
 * and tooltip formulas, fixed and conditional node icons, grouping labels and icons and display
 * names, plus the display names of Properties. Init runs a long fixed script. Each beginUpdateKind
 * call checks that a Kind exists and makes it current, and the setters after it write to that
 * Kind, looked up again by its code on each call. The formula setters store the expression text
 * and, when the constructor was asked to check expressions, also build a source-expression object
 * over the rule set's parser and the matching Kind from the writable node set. setPropertyName and
 * setReverseGroupingNodeLabel write to the object they are given and ignore the current Kind.
 */
using System;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	/// <summary>
	/// Holds one rule set and a current-Kind code. Init must run after construction, and the calls
	/// inside it depend on their order, because each Kind-level setter acts on whichever Kind the
	/// most recent beginUpdateKind selected.
	/// </summary>
	public class RsKindsAttributes
	{		
		/// <summary>
		/// Rule set whose Config Kinds, Properties and KeyKinds are written in place. Its
		/// ExpressionParser and WritableNodeSet are also used when checks are enabled.
		/// </summary>
		private readonly TypedRuleSet.TypedRuleSet ruleSet;
		
		/// <summary>
		/// Reads through to the rule set on each access, so it always gives ruleSet.WritableNodeSet
		/// as it is at call time. It is used only to find Kinds by code for the expression checks.
		/// </summary>
		private WritableNodeSet.WritableNodeSet writableNodeSet { get { return ruleSet.WritableNodeSet; } }
		
		// Current code of the Kind
		private string currentKindCode = null;
		
		//_____________________ Expression parser __________________
		private readonly ExpressionParser parser;
				
		/// <summary>
		/// checkExpressions is read once, here, to decide whether the formulas and conditions that
		/// Init writes later are also built against the parser. parser is readonly, so this choice
		/// cannot change after construction.
		/// </summary>
		public RsKindsAttributes(TypedRuleSet.TypedRuleSet ruleSet, bool checkExpressions)
		{
			this.ruleSet = ruleSet;
			// When checkExpressions is false, parser stays null. Every "parser != null" test below
			// then skips its check, and Init only stores text.
			if (checkExpressions) { this.parser = this.ruleSet.ExpressionParser; }
		}

		//_____________________ public Init _________________________________
		// All the kind' attributes are initialized with this method 
		public void Init()
		{
			// ------------------- Config -----------------------
			beginUpdateKind(ruleSet.Global.Kind.Root);
			
			// The beginUpdateKind on Root just above sets nothing before this call replaces the
			// current Kind, so its only effect is the existence check. Root's own label, name and
			// icon are set near the end of Init.
			beginUpdateKind(ruleSet.Global.Kind.Administrator);
			// Label and name get the same expression text. The label is checked by setNodeLabel
			// with the Role Kind as an extra source, and the name by setNodeName with the current
			// Kind alone.
			setNodeLabel(@"sourceAdministrator.Name.UpperCaseFirstLetter()");
			setNodeName(@"sourceAdministrator.Name.UpperCaseFirstLetter()");
			// Icons are Icon objects taken from ruleSet.Global and stored on the Kind as they are,
			// without any check.
			setNodeIcon(ruleSet.Global.Icon.Administrator);
			
			beginUpdateKind(ruleSet.Global.Kind.AppliArchitect);
			setNodeLabel(@"sourceAppliArchitect.Name.UpperCaseFirstLetter()");
			setNodeName(@"sourceAppliArchitect.Name.UpperCaseFirstLetter()");
			setNodeIcon(ruleSet.Global.Icon.AppliArchitect);
			
			// Same three settings as Administrator and AppliArchitect above, each formula reading
			// the Name of the source node of this Kind.
			beginUpdateKind(ruleSet.Global.Kind.DataSupervisor);
			setNodeLabel(@"sourceDataSupervisor.Name.UpperCaseFirstLetter()");
			setNodeName(@"sourceDataSupervisor.Name.UpperCaseFirstLetter()");
			setNodeIcon(ruleSet.Global.Icon.DataSupervisor);
			
			
			beginUpdateKind(ruleSet.Global.Kind.Role);
			// In a verbatim string each doubled quote becomes one quote, so the stored text is
			// (sourceRole.Name != null && sourceRole.Name != "") ? sourceRole.Name :
			// "Role("+(string)sourceRole.Contributor+")". A Role with an empty Name whose
			// Contributor renders as 7 gets Role(7); a Role named Editors gets Editors.
			setNodeLabel(@"(sourceRole.Name != null && sourceRole.Name != """") ? sourceRole.Name : ""Role(""+(string)sourceRole.Contributor+"")""");
			setNodeName(@"(sourceRole.Name != null && sourceRole.Name != """") ? sourceRole.Name : ""Role(""+(string)sourceRole.Contributor+"")""");
			setNodeIcon(ruleSet.Global.Icon.Role);
			
			beginUpdateKind(ruleSet.Global.Kind.Access);
			// The label is only the Login member. The name at the next line wraps it, so a login
			// of ops gives the name Access(ops).
			setNodeLabel("sourceAccess.Login");
			setNodeName(@"""Access(""+sourceAccess.Login+"")""");
			setNodeIcon(ruleSet.Global.Icon.Access);
			// Each addConditionalNodeIcon call appends one ConditionalNodeIcon to the Access Kind,
			// in call order. None of these three conditions rules out the others, so a node can be
			// denied, logged in and without Role links all at once.
			addConditionalNodeIcon("!sourceAccess.Authorized", ruleSet.Global.Icon.Access_Denied);
			addConditionalNodeIcon("sourceAccess.Logged", ruleSet.Global.Icon.Access_Logged);
			addConditionalNodeIcon("sourceAccess.LinksBetweenAccessAndRole.Count == 0", ruleSet.Global.Icon.Login_WithoutAccess);
		

			// setPropertyName writes straight to the Property object and does not use
			// currentKindCode. These Access property names would end up the same wherever in Init
			// they were set.
			setPropertyName(ruleSet.Global.Property.Access_GuiVersion ,@"Version of the GUI");
			setPropertyName(ruleSet.Global.Property.Access_DenyingReason ,@"Unauthorizing reason");
			setPropertyName(ruleSet.Global.Property.Access_GrantedOn ,@"Date of entry");
			setPropertyName(ruleSet.Global.Property.Access_LastSessionIn ,@"LastSession'Start Time ");
			setPropertyName(ruleSet.Global.Property.Access_LastSessionOut ,@"LastSession'Stop Time");
			setPropertyName(ruleSet.Global.Property.Access_LastUsedIP ,@"Last used IP address");
			setPropertyName(ruleSet.Global.Property.Access_LastUsedPort ,@"Last used Port");
			setPropertyName(ruleSet.Global.Property.Access_CreationDate ,@"Creation date");
	


			// IpFiltering gets only a node icon. No formula is set for it, so nothing is parsed
			// for this Kind.
			beginUpdateKind(ruleSet.Global.Kind.IpFiltering);				
			setNodeIcon(ruleSet.Global.Icon.IP);
			
			beginUpdateKind(ruleSet.Global.Kind.Ip);
			setGroupingNodeIcon(ruleSet.Global.Icon.IP);
			// The two conditions are exact opposites, so for any Ip node exactly one of them
			// holds.
			addConditionalNodeIcon("sourceIp.Authorized", ruleSet.Global.Icon.IpSpecification_Allow);
			addConditionalNodeIcon("!sourceIp.Authorized", ruleSet.Global.Icon.IpSpecification_Deny);
			// setName stores the text as given, with no parse. The single quotes become part of
			// the stored name, unlike the formula setters, where the text is an expression.
			setName(@"'IP specification'");
			setGroupingNodeLabel(@"'IP specification'");
			
			beginUpdateKind(ruleSet.Global.Kind.IpAddress);
			setNodeLabel(@"sourceIpAddress.Value");
			setNodeName(@"sourceIpAddress.Value");
			
			beginUpdateKind(ruleSet.Global.Kind.IpRange);
			// The stored expression is sourceIpRange.First + " -> " + sourceIpRange.Last, so a
			// range from A to B shows as "A -> B". The name gets the same text.
			setNodeLabel(@"sourceIpRange.First + "" -> "" + sourceIpRange.Last");
			setNodeName(@"sourceIpRange.First + "" -> "" + sourceIpRange.Last");
			setPropertyName(ruleSet.Global.Property.IpRange_First ,@"First IP address");
			setPropertyName(ruleSet.Global.Property.IpRange_Last ,@"Last IP address");
			
			beginUpdateKind(ruleSet.Global.Kind.IpSubnet);
			// Same shape as the range, with " / " between network and mask, so network N and mask
			// M give "N / M".
			setNodeLabel(@"sourceIpSubnet.Network + "" / "" + sourceIpSubnet.Mask");
			setNodeName(@"sourceIpSubnet.Network + "" / "" + sourceIpSubnet.Mask");
			setPropertyName(ruleSet.Global.Property.IpSubnet_Network ,@"IP address of the sub-network");
			setPropertyName(ruleSet.Global.Property.IpSubnet_Mask ,@"Mask of the sub-network");
			
			beginUpdateKind(ruleSet.Global.Kind.LinkBetweenAccessAndRole);
			// Label and name differ. The label takes Access.Login, while the name casts the whole
			// Access to string. Both are joined to the Role's Contributor with " => ".
			setNodeLabel(@"sourceLinkBetweenAccessAndRole.Access.Login + "" => "" + sourceLinkBetweenAccessAndRole.Role.Contributor");
			setNodeName(@"(string)sourceLinkBetweenAccessAndRole.Access + "" => "" + (string)sourceLinkBetweenAccessAndRole.Role.Contributor");
			setNodeIcon(ruleSet.Global.Icon.LinkBetweenLoginAndAccess);
			setName(@"'Link between Access and Role'");
			setGroupingNodeLabel(@"'Links between Access and Role'");
			
			
			beginUpdateKind(ruleSet.Global.Kind.Color);
			setNodeLabel(@"sourceColor.Code");
			// Wraps the code, so a Color with code Red is named Color(Red). Color gets only a
			// grouping icon and no plain node icon here.
			setNodeName(@"""Color("" + sourceColor.Code + "")""");
			setGroupingNodeIcon(ruleSet.Global.Icon.ABC_R__Colors);
			setPropertyName(ruleSet.Global.Property.Color_Red ,@"Red level");
			setPropertyName(ruleSet.Global.Property.Color_Green ,@"Green level");
			setPropertyName(ruleSet.Global.Property.Color_Blue ,@"Blue level");
			setPropertyName(ruleSet.Global.Property.Color_Icon ,@"Icon");
			setPropertyName(ruleSet.Global.Property.Color_CanBeDeleted ,@"Can be deleted");
			
			// TextStyle labels by Name instead of a Code and uses one icon for both the node and
			// its grouping node.
			beginUpdateKind(ruleSet.Global.Kind.TextStyle);
			setNodeLabel("sourceTextStyle.Name");
			setNodeName(@"""TextStyle("" + sourceTextStyle.Name + "")""");
			setNodeIcon(ruleSet.Global.Icon.TextStyle);
			setGroupingNodeIcon(ruleSet.Global.Icon.TextStyle);
			setPropertyName(ruleSet.Global.Property.TextStyle_ForegroundColor ,@"Foreground color");
			setPropertyName(ruleSet.Global.Property.TextStyle_BackgroundColor ,@"Background color");
			setPropertyName(ruleSet.Global.Property.TextStyle_FontFamily ,@"Font family");
			setPropertyName(ruleSet.Global.Property.TextStyle_FontStyle ,@"Font style");
			
			beginUpdateKind(ruleSet.Global.Kind.FontStyle);
			setNodeLabel("sourceFontStyle.Code");
			setNodeName(@"""FontStyle("" + sourceFontStyle.Code + "")""");
			setNodeIcon(ruleSet.Global.Icon.FontStyle);
			// This is a regular C# string, so each \" becomes a plain quote and the stored
			// condition reads sourceFontStyle.Code=="Regular". The four codes are distinct
			// literals, so at most one of these conditions holds for a node.
			addConditionalNodeIcon("sourceFontStyle.Code==\"Regular\"", ruleSet.Global.Icon.FontStyleRegular);
			addConditionalNodeIcon("sourceFontStyle.Code==\"Bold\"", ruleSet.Global.Icon.FontStyleBold);
			addConditionalNodeIcon("sourceFontStyle.Code==\"Italic\"", ruleSet.Global.Icon.FontStyleItalic);
			addConditionalNodeIcon("sourceFontStyle.Code==\"BoldItalic\"", ruleSet.Global.Icon.FontStyleBoldItalic);
			setGroupingNodeIcon(ruleSet.Global.Icon.FontStyle);
			
			beginUpdateKind(ruleSet.Global.Kind.TextAlignment);
			setNodeLabel("sourceTextAlignment.Code");
			setNodeName(@"""TextAlignment("" + sourceTextAlignment.Code + "")""");
			setNodeIcon(ruleSet.Global.Icon.Alignment);
			// Same pattern as FontStyle: three distinct literal codes, so at most one alignment
			// condition holds for a node.
			addConditionalNodeIcon("sourceTextAlignment.Code==\"Center\"", ruleSet.Global.Icon.AlignmentCenter);
			addConditionalNodeIcon("sourceTextAlignment.Code==\"Left\"", ruleSet.Global.Icon.AlignmentLeft);
			addConditionalNodeIcon("sourceTextAlignment.Code==\"Right\"", ruleSet.Global.Icon.AlignmentRight);
			setGroupingNodeIcon(ruleSet.Global.Icon.Alignment);
			
			// FontFamily and, below, Icon follow the Color naming shape: the code is wrapped as
			// FontFamily(code) or Icon(code).
			beginUpdateKind(ruleSet.Global.Kind.FontFamily);
			setNodeLabel("sourceFontFamily.Code");
			setNodeName(@"""FontFamily("" + sourceFontFamily.Code + "")""");
			setNodeIcon(ruleSet.Global.Icon.FontFamily);
			setGroupingNodeIcon(ruleSet.Global.Icon.FontFamily);
			
			beginUpdateKind(ruleSet.Global.Kind.Icon);
			setNodeLabel("sourceIcon.Code");
			setNodeName(@"""Icon("" + sourceIcon.Code + "")""");
			setNodeIcon(ruleSet.Global.Icon.Icon);
			setGroupingNodeIcon(ruleSet.Global.Icon.Icon);
			
			// Theme gets only icons, with no label or name formula.
			beginUpdateKind(ruleSet.Global.Kind.Theme);
			setNodeIcon(ruleSet.Global.Icon.Theme);
			setGroupingNodeIcon(ruleSet.Global.Icon.Theme);
			
			
			beginUpdateKind(ruleSet.Global.Kind.NodeFiltering);
			// NodeFiltering and NodeSorting set a name formula from their Name but no label
			// formula in this method.
			setNodeName(@"""NodeFiltering("" + sourceNodeFiltering.Name + "")""");
			setNodeIcon(ruleSet.Global.Icon.ABC_P__FilteringOfNodes);
			setGroupingNodeIcon(ruleSet.Global.Icon.ABC_P__FilteringOfNodes);
			
			beginUpdateKind(ruleSet.Global.Kind.NodeSorting);
			setNodeName(@"""NodeSorting("" + sourceNodeSorting.Name + "")""");
			setNodeIcon(ruleSet.Global.Icon.Sorting);
			setGroupingNodeIcon(ruleSet.Global.Icon.Sorting);
			
			beginUpdateKind(ruleSet.Global.Kind.ViewConditionalNodeIcon);
			// The name is the View's string form, then ".ViewConditionalNodeIcon(", the evaluation
			// order and ")". A View rendering as V with order 2 gives
			// V.ViewConditionalNodeIcon(2).
			setNodeName(@"(string)sourceViewConditionalNodeIcon.View + "".ViewConditionalNodeIcon("" + sourceViewConditionalNodeIcon.EvaluationOrder + "")""");
			// The label puts the order in brackets before the icon code, so order 2 with icon code
			// Star gives "[2] Star".
			setNodeLabel(@"""["" + sourceViewConditionalNodeIcon.EvaluationOrder + ""] "" + sourceViewConditionalNodeIcon.Icon.Code");
			setGroupingNodeLabel(@"'View conditional Node icons'");
			setName(@"'View conditional Node icon'");
			setGroupingNodeIcon(ruleSet.Global.Icon.ViewConditionalNodeIcon);
			
			beginUpdateKind(ruleSet.Global.Kind.ViewConditionalNodeLabelStyle);
			setNodeName(@"(string)sourceViewConditionalNodeLabelStyle.View + "".ViewConditionalNodeLabelStyle("" + sourceViewConditionalNodeLabelStyle.EvaluationOrder + "")""");
			// With order 2, font style Bold and foreground colour Red, the stored formula yields
			// "[2] (Bold, Red)".
			setNodeLabel(@"""["" + sourceViewConditionalNodeLabelStyle.EvaluationOrder + ""] ("" + sourceViewConditionalNodeLabelStyle.FontStyle.Code + "", "" + sourceViewConditionalNodeLabelStyle.ForegroundColor.Code + "")""");
			setName(@"'View conditional Node label style'");
			setGroupingNodeLabel(@"'View conditional Node label styles'");
			setGroupingNodeIcon(ruleSet.Global.Icon.ViewConditionalNodeLabelStyle);
			
			beginUpdateKind(ruleSet.Global.Kind.ConditionalNodeIcon);
			// Same label shape as the view-level icon entry. The name below is built from the
			// owning Kind instead of a View.
			setNodeLabel(@"""["" + sourceConditionalNodeIcon.EvaluationOrder + ""] "" + sourceConditionalNodeIcon.Icon.Code");
			setNodeName(@"(string)sourceConditionalNodeIcon.Kind + "".ConditionalNodeIcon("" + sourceConditionalNodeIcon.EvaluationOrder + "")""");
			setNodeIcon(ruleSet.Global.Icon.ConditionalNodeIcon);
			
			beginUpdateKind(ruleSet.Global.Kind.ConditionalNodeLabelStyle);
			setNodeLabel(@"""["" + sourceConditionalNodeLabelStyle.EvaluationOrder + ""] ("" + sourceConditionalNodeLabelStyle.FontStyle.Code + "", "" + sourceConditionalNodeLabelStyle.ForegroundColor.Code + "")""");
			setNodeName(@"(string)sourceConditionalNodeLabelStyle.Kind + "".ConditionalNodeLabelStyle("" + sourceConditionalNodeLabelStyle.EvaluationOrder + "")""");
			setNodeIcon(ruleSet.Global.Icon.ConditionalNodeLabelStyle);
			// Property names for the label-style entries. Like all setPropertyName calls, they do
			// not depend on ConditionalNodeLabelStyle being current.
			setPropertyName(ruleSet.Global.Property.ConditionalNodeLabelStyle_Condition ,@"Condition");
			setPropertyName(ruleSet.Global.Property.ConditionalNodeLabelStyle_ForegroundColor ,@"Foreground color");
			setPropertyName(ruleSet.Global.Property.ConditionalNodeLabelStyle_FontStyle ,@"Font style");
			
			// The grouping label here has no single quotes. setGroupingNodeLabel stores its text
			// as given, with no parse.
			beginUpdateKind(ruleSet.Global.Kind.LabelColumnTextStyle);
			setGroupingNodeIcon(ruleSet.Global.Icon.ConditionalTextStyle);
			setGroupingNodeLabel(@"Label text styles");
			// The formula text starts with a space before its first quoted literal. Order 1 with
			// text style Heading gives "[1] Heading".
			setNodeLabel(@" ""[""+sourceLabelColumnTextStyle.EvaluationOrder +""] ""+ sourceLabelColumnTextStyle.TextStyle.Name");
			setPropertyName(ruleSet.Global.Property.LabelColumnTextStyle_Condition ,@"Condition");
			setPropertyName(ruleSet.Global.Property.LabelColumnTextStyle_TextStyle ,@"Text style");
			
			// Mirrors LabelColumnTextStyle above with its own grouping label and properties.
			beginUpdateKind(ruleSet.Global.Kind.ContentColumnTextStyle);
			setGroupingNodeIcon(ruleSet.Global.Icon.ConditionalTextStyle);
			setGroupingNodeLabel(@"Content text styles");
			setNodeLabel(@" ""[""+sourceContentColumnTextStyle.EvaluationOrder +""] ""+ sourceContentColumnTextStyle.TextStyle.Name");
			setPropertyName(ruleSet.Global.Property.ContentColumnTextStyle_Condition ,@"Condition");
			setPropertyName(ruleSet.Global.Property.ContentColumnTextStyle_TextStyle ,@"Text style");
			

								
			// DateTimeTreeKindAccuracy: name Accuracy(Name) and label Name, with no icon set.
			beginUpdateKind(ruleSet.Global.Kind.DateTimeTreeKindAccuracy);
			setNodeName(@"""Accuracy(""+sourceDateTimeTreeKindAccuracy.Name+"")""");
			setNodeLabel(@"sourceDateTimeTreeKindAccuracy.Name");
			
			
			
			// InheritanceLayer gets only a name formula and an icon, so it has no label formula
			// from this method.
			beginUpdateKind(ruleSet.Global.Kind.InheritanceLayer);
			setNodeName(@"""InheritanceLayer(""+sourceInheritanceLayer.Code+"")""");
			setNodeIcon(ruleSet.Global.Icon.InheritanceLayer);
			setPropertyName(ruleSet.Global.Property.InheritanceLayer_ParentInheritanceLayer ,@"Parent Inheritance Layer");
			
			// The Kind Kind: label and name are both its Code. The one conditional icon picks out
			// the entry whose code is Root.
			beginUpdateKind(ruleSet.Global.Kind.Kind);
			setNodeIcon(ruleSet.Global.Icon.BaseKind);
			setNodeLabel(@"sourceKind.Code");
			setNodeName(@"sourceKind.Code");
			addConditionalNodeIcon("sourceKind.Code == \"Root\"", ruleSet.Global.Icon.Service);
			
			
			
			// The Kind_* property names are set while Kind is current, though setPropertyName does
			// not depend on that.
			setPropertyName(ruleSet.Global.Property.Kind_AreTypedConstantsGenerated ,@"Generate typed constants ?");
			setPropertyName(ruleSet.Global.Property.Kind_Name ,@"Name");
			setPropertyName(ruleSet.Global.Property.Kind_Header ,@"Header");
			setPropertyName(ruleSet.Global.Property.Kind_NodeIcon ,@"Node icon");
			setPropertyName(ruleSet.Global.Property.Kind_NodeLabelFormula ,@"Node label formula");
			setPropertyName(ruleSet.Global.Property.Kind_NodeNameFormula ,@"Node name formula");
			setPropertyName(ruleSet.Global.Property.Kind_NodeLabelTextStyle ,@"Node label text style");
			setPropertyName(ruleSet.Global.Property.Kind_Description ,@"Description");
			setPropertyName(ruleSet.Global.Property.Kind_GroupingNodeCode ,@"Grouping Node code");
			setPropertyName(ruleSet.Global.Property.Kind_GroupingNodeLabel ,@"Grouping Node label");
			setPropertyName(ruleSet.Global.Property.Kind_GroupingNodeIcon ,@"Grouping Node icon");
			setPropertyName(ruleSet.Global.Property.Kind_GroupingNodeLabelTextStyle ,@"Grouping Node label text style");
			setPropertyName(ruleSet.Global.Property.Kind_IsReferenceData ,@"Reference data");
			setPropertyName(ruleSet.Global.Property.Kind_NodeTooltip ,@"Node tooltip");
			

			// No plain node icon is set for DsetaClass. Its icons come only from the conditional
			// entries below, which test the category of the wrapped Kind.
			beginUpdateKind(ruleSet.Global.Kind.DsetaClass);
	
			
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsRoot", ruleSet.Global.Icon.Service);
			// Suffix that adds "not implemented" to a condition. The next line gives
			// "sourceDsetaClass.Kind.IsApplicationModeMonoParentKind &&
			// (sourceDsetaClass.Kind.GetBaseKind is BaseStringTreeKind) &&
			// !((ModeKind)sourceDsetaClass.Kind).Implemented", which selects the disabled
			// string-key icon.
			string dis = " && !((ModeKind)sourceDsetaClass.Kind).Implemented";
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && (sourceDsetaClass.Kind.GetBaseKind is BaseStringTreeKind)" + dis, ruleSet.Global.Icon.TreeKind_StringKey_dis);
			
			// Rank and auto-increment base Kinds share the disabled auto-increment icon, while int
			// keys get their own disabled icon below.
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && (sourceDsetaClass.Kind.GetBaseKind is BaseRankTreeKind)" + dis, ruleSet.Global.Icon.TreeKind_AutoIncrementKey_dis);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && (sourceDsetaClass.Kind.GetBaseKind is BaseAutoIncrementTreeKind)" + dis, ruleSet.Global.Icon.TreeKind_AutoIncrementKey_dis);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && (sourceDsetaClass.Kind.GetBaseKind is BaseIntTreeKind)" + dis, ruleSet.Global.Icon.TreeKind_IntKey_dis);
			
			// Here the suffix sits in the middle of the condition, before the BaseOptionalOnlyKind
			// test. Since && has no order of meaning for the result, this gives the same condition
			// as appending it at the end. The Modal flag picks the optional or modal disabled
			// icon.
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind" + dis + " && (sourceDsetaClass.Kind.GetBaseKind is BaseOptionalOnlyKind)  && !((BaseOptionalOnlyKind)(sourceDsetaClass.Kind.GetBaseKind)).Modal", ruleSet.Global.Icon.OnlyKind_Optionnal_dis);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind" + dis + " && (sourceDsetaClass.Kind.GetBaseKind is BaseOptionalOnlyKind)  && ((BaseOptionalOnlyKind)(sourceDsetaClass.Kind.GetBaseKind)).Modal", ruleSet.Global.Icon.OnlyKind_Modal_dis);
			
			
			

			// Each application category gets two entries that differ only in Count == 0 versus !=
			// 0, so for a node in that category exactly one of the pair holds. The non-zero case
			// selects the _Abstract icon.
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationStringTreeKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.TreeKind_StringKey);
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationStringTreeKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.TreeKind_StringKey_Abstract);
			
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationIntTreeKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.TreeKind_IntKey);
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationIntTreeKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.TreeKind_IntKey_Abstract);
			
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationRankTreeKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationRankTreeKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
			
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationAutoIncrementTreeKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationAutoIncrementTreeKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
			
			//OnlyKind
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationOptionalOnlyKind && !((BaseOptionalOnlyKind)(sourceDsetaClass.Kind).GetBaseKind).Modal  && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.OnlyKind_Optional);
			// Together with the entry above, the Modal flag and the Count test give four distinct
			// icons for optional Only Kinds: optional, modal, and their _Abstract forms.
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationOptionalOnlyKind && ((BaseOptionalOnlyKind)(sourceDsetaClass.Kind.GetBaseKind)).Modal  && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.OnlyKind_Modal);
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationOptionalOnlyKind && !((BaseOptionalOnlyKind)(sourceDsetaClass.Kind.GetBaseKind)).Modal  && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.OnlyKind_Optional_Abstract);
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationOptionalOnlyKind && ((BaseOptionalOnlyKind)(sourceDsetaClass.Kind.GetBaseKind)).Modal  && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.OnlyKind_Modal_Abstract);
			// Mandatory Only Kinds are tested with "is MandatoryOnlyKind" on the Kind itself
			// rather than an IsApplication… member. The Count pair again picks the plain or
			// abstract icon.
			addConditionalNodeIcon("sourceDsetaClass.Kind is MandatoryOnlyKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.OnlyKind_Mandatory);
			addConditionalNodeIcon("sourceDsetaClass.Kind is MandatoryOnlyKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.OnlyKind_Mandatory_Abstract);
			
			
			// These mode mono-parent entries do not test Implemented. For a Kind that is not
			// implemented, one of them can hold alongside the matching disabled entry inserted
			// earlier, before these were added.
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseStringTreeKind)", ruleSet.Global.Icon.TreeKind_StringKey);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseRankTreeKind)", ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseAutoIncrementTreeKind)", ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseIntTreeKind)", ruleSet.Global.Icon.TreeKind_IntKey);
			
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseStringTreeKind)", ruleSet.Global.Icon.TreeKind_StringKey_Abstract);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseRankTreeKind)", ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseAutoIncrementTreeKind)", ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseIntTreeKind)", ruleSet.Global.Icon.TreeKind_IntKey_Abstract);
			
			
			// Optional and modal variants for mode mono-parent Kinds, split by the Modal flag of
			// the base Kind and by the Count test.
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseOptionalOnlyKind)  && !((BaseOptionalOnlyKind)(sourceDsetaClass.Kind.GetBaseKind)).Modal ", ruleSet.Global.Icon.OnlyKind_Optional);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseOptionalOnlyKind)  && ((BaseOptionalOnlyKind)(sourceDsetaClass.Kind.GetBaseKind)).Modal ", ruleSet.Global.Icon.OnlyKind_Modal);
			
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseOptionalOnlyKind)  && !((BaseOptionalOnlyKind)(sourceDsetaClass.Kind.GetBaseKind)).Modal ", ruleSet.Global.Icon.OnlyKind_Optional_Abstract);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseOptionalOnlyKind)  && ((BaseOptionalOnlyKind)(sourceDsetaClass.Kind.GetBaseKind)).Modal ", ruleSet.Global.Icon.OnlyKind_Modal_Abstract);
			
			
			// Mandatory mode mono-parent entries come last in this group, abstract case first.
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseMandatoryOnlyKind) ", ruleSet.Global.Icon.OnlyKind_Mandatory_Abstract);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeMonoParentKind && sourceDsetaClass.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceDsetaClass.Kind.GetBaseKind is BaseMandatoryOnlyKind) ", ruleSet.Global.Icon.OnlyKind_Mandatory);
			
			//LinkKind
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationBaseLinkKind", ruleSet.Global.Icon.LinkKind);
			
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeLinkKind" + dis, ruleSet.Global.Icon.LinkKind);
			addConditionalNodeIcon(@"sourceDsetaClass.Kind.IsApplicationModeLinkKind", ruleSet.Global.Icon.LinkKind);
			
			
			//HeapKind

			addConditionalNodeIcon("sourceDsetaClass.Kind.IsApplicationBaseHeapKind", ruleSet.Global.Icon.HeapKind);
			
			// The last conditional entry for DsetaClass checks whether the wrapped Kind is a role.
			addConditionalNodeIcon("sourceDsetaClass.Kind.IsRole", ruleSet.Global.Icon.Role);
			// The label shows the wrapped Kind's Code. The name wraps the Contributor, so a
			// contributor rendering as K gives DsetaClass(K).
			setNodeLabel("sourceDsetaClass.Kind.Code");
			setNodeName(@"""DsetaClass(""+ (string)sourceDsetaClass.Contributor +"")""");
						
			
			// BaseKind_LazyLoading is named here and again when BaseKind is current further down
			// ("Lazy Loading"). Both calls assign the same Property's Name, so the later text is
			// what remains after Init.
			setPropertyName(ruleSet.Global.Property.BaseKind_LazyLoading ,@"Lazy loading");
			

			// MonoParentKind gets a fixed icon and quoted display and grouping names, with no
			// formulas.
			beginUpdateKind(ruleSet.Global.Kind.MonoParentKind);
			setNodeIcon(ruleSet.Global.Icon.MonoParentKind);
			setName(@"'Kind' ('Mono-parent')");
			setGroupingNodeLabel(@"'Kinds' ('Mono-parent')");
			
			
			beginUpdateKind(ruleSet.Global.Kind.LinkKind);
			setNodeIcon(ruleSet.Global.Icon.LinkKind);
			// The LinkKind_* property names are set while LinkKind is current.
			setPropertyName(ruleSet.Global.Property.LinkKind_BreaksOnSuccessfulCombinationChecking ,@"Breaks on successful combination checking");
			setPropertyName(ruleSet.Global.Property.LinkKind_InsertFirstModes ,@"Insert the first inherited Mode Kinds");
			setPropertyName(ruleSet.Global.Property.LinkKind_DeleteModes ,@"Delete all the Mode Kinds");
			
			
			
			
			// HeapKind: a default icon, then three name-based entries. The third is the complement
			// of the first two, and the first two cannot both hold, so each HeapKind node
			// satisfies exactly one.
			beginUpdateKind(ruleSet.Global.Kind.HeapKind);
			setNodeIcon(ruleSet.Global.Icon.HeapKind);
			
			addConditionalNodeIcon("sourceHeapKind.Name == \"Access\"", ruleSet.Global.Icon.Access);
			addConditionalNodeIcon("sourceHeapKind.Name == \"Config\"", ruleSet.Global.Icon.BaseKind);
			addConditionalNodeIcon("sourceHeapKind.Name != \"Config\" && sourceHeapKind.Name != \"Access\"", ruleSet.Global.Icon.HeapKind);
			
			// The stored expression is " HeapKind " + "'" + sourceHeapKind.Code + "'". A code of
			// Orders gives " HeapKind 'Orders'", with the leading space kept.
			setNodeTooltip(@""" HeapKind "" + ""'"" + sourceHeapKind.Code + ""'""");
			
			

			// TreeKind and OnlyKind get only their base icons here.
			beginUpdateKind(ruleSet.Global.Kind.TreeKind);
			setNodeIcon(ruleSet.Global.Icon.TreeKind);

			beginUpdateKind(ruleSet.Global.Kind.OnlyKind);
			setNodeIcon(ruleSet.Global.Icon.OnlyKind);
			
			// StringTreeKind is selected again later to receive its tooltip. Because each setter
			// looks the Kind up by code, that later block adds to this same Config entry.
			beginUpdateKind(ruleSet.Global.Kind.StringTreeKind);
			setNodeIcon(ruleSet.Global.Icon.TreeKind_StringKey);
			// Name-based entries for Root, Access, AppliArchitect and DataSupervisor are inserted
			// before the Count pair, so they come first in this Kind's list.
			addConditionalNodeIcon("sourceStringTreeKind.Name == \"Root\"", ruleSet.Global.Icon.Service);
			addConditionalNodeIcon("sourceStringTreeKind.Name == \"Access\"", ruleSet.Global.Icon.Access);
			addConditionalNodeIcon("sourceStringTreeKind.Name == \"AppliArchitect\"", ruleSet.Global.Icon.AppliArchitect);
			addConditionalNodeIcon("sourceStringTreeKind.Name == \"DataSupervisor\"", ruleSet.Global.Icon.DataSupervisor);			
			addConditionalNodeIcon("sourceStringTreeKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.TreeKind_StringKey);
			addConditionalNodeIcon("sourceStringTreeKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.TreeKind_StringKey_Abstract);
			setName(@"'Kind' ('Tree') with a string Key");
			setGroupingNodeLabel(@"'Kinds' ('Tree') with a string Key");
					
			// IntTreeKind: only the Count pair, with no name-based entries.
			beginUpdateKind(ruleSet.Global.Kind.IntTreeKind);
			setNodeIcon(ruleSet.Global.Icon.TreeKind_IntKey);
			addConditionalNodeIcon("sourceIntTreeKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.TreeKind_IntKey);
			addConditionalNodeIcon("sourceIntTreeKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.TreeKind_IntKey_Abstract);
			setName(@"'Kind' ('Tree') with an integer Key");
			setGroupingNodeLabel(@"'Kinds' ('Tree') with an integer Key");
			
			beginUpdateKind(ruleSet.Global.Kind.RankTreeKind);
			setNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey);	
			// ConfigPriority is singled out by Name for the ranked-config icon, ahead of the Count
			// pair. The same entry is repeated for the auto-increment, decimal and date-time tree
			// Kinds below.
			addConditionalNodeIcon("sourceRankTreeKind.Name == \"ConfigPriority\"", ruleSet.Global.Icon.RankedConfig);
			addConditionalNodeIcon("sourceRankTreeKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon("sourceRankTreeKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
			setName(@"'Kind' ('Tree') with a rank Key");
			setGroupingNodeLabel(@"'Kinds' ('Tree') with a rank Key");
					
			beginUpdateKind(ruleSet.Global.Kind.AutoIncrementTreeKind);
			setNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon("sourceAutoIncrementTreeKind.Name == \"ConfigPriority\"", ruleSet.Global.Icon.RankedConfig);
			addConditionalNodeIcon("sourceAutoIncrementTreeKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon("sourceAutoIncrementTreeKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
			setName(@"'Kind' ('Tree') with an auto-incremented Key");
			setGroupingNodeLabel(@"'Kinds' ('Tree') with an auto-incremented Key");
					
			// The decimal tree Kind reuses the auto-increment key icons.
			beginUpdateKind(ruleSet.Global.Kind.DecimalTreeKind);
			setNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon("sourceDecimalTreeKind.Name == \"ConfigPriority\"", ruleSet.Global.Icon.RankedConfig);
			addConditionalNodeIcon("sourceDecimalTreeKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon("sourceDecimalTreeKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
			setName(@"'Kind' ('Tree') with a decimal Key");
			setGroupingNodeLabel(@"'Kinds' ('Tree') with a decimal Key");
					
			// The date-time tree Kind also reuses the auto-increment key icons and the
			// ConfigPriority entry.
			beginUpdateKind(ruleSet.Global.Kind.DateTimeTreeKind);
			setNodeIcon(ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon("sourceDateTimeTreeKind.Name == \"ConfigPriority\"", ruleSet.Global.Icon.RankedConfig);
			addConditionalNodeIcon("sourceDateTimeTreeKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon("sourceDateTimeTreeKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
			setName(@"'Kind' ('Tree') with a dateTime Key");
			setGroupingNodeLabel(@"'Kinds' ('Tree') with a dateTime Key");
					
			// MandatoryOnlyKind: the default icon plus the Count pair.
			beginUpdateKind(ruleSet.Global.Kind.MandatoryOnlyKind);
			setNodeIcon(ruleSet.Global.Icon.OnlyKind_Mandatory);
			addConditionalNodeIcon("sourceMandatoryOnlyKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.OnlyKind_Mandatory);
			addConditionalNodeIcon("sourceMandatoryOnlyKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.OnlyKind_Mandatory_Abstract);
			

			beginUpdateKind(ruleSet.Global.Kind.OptionalOnlyKind);
			setNodeIcon(ruleSet.Global.Icon.OnlyKind_Optional);
			// Each condition casts GetBaseKind to BaseOptionalOnlyKind to read Modal. The four
			// entries cover each pairing of Modal with the Count test, so exactly one holds for a
			// node.
			addConditionalNodeIcon("!((BaseOptionalOnlyKind)(sourceOptionalOnlyKind.GetBaseKind)).Modal  && sourceOptionalOnlyKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.OnlyKind_Optional);
			addConditionalNodeIcon("((BaseOptionalOnlyKind)(sourceOptionalOnlyKind.GetBaseKind)).Modal  && sourceOptionalOnlyKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.OnlyKind_Modal);
			addConditionalNodeIcon("!((BaseOptionalOnlyKind)(sourceOptionalOnlyKind.GetBaseKind)).Modal  && sourceOptionalOnlyKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.OnlyKind_Optional_Abstract);
			addConditionalNodeIcon("((BaseOptionalOnlyKind)(sourceOptionalOnlyKind.GetBaseKind)).Modal  && sourceOptionalOnlyKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.OnlyKind_Modal_Abstract);
			setName(@"'Kind' ('Only' - 'Optional') (all-or-nothing or modal)");
			setGroupingNodeLabel(@"'Kinds' ('Only' - 'Optional') (all-or-nothing or modal)");
			// Tooltip property names for node inserting and deleting on optional Only Kinds.
			setPropertyName(ruleSet.Global.Property.OptionalOnlyKind_NodeInsertingDescription ,@"Tooltip related to the Node inserting");
			setPropertyName(ruleSet.Global.Property.OptionalOnlyKind_NodeDeletingDescription ,@"Tooltip related to the Node deleting");
			
			// Selecting BaseKind makes it current, though the two setPropertyName calls below
			// would act the same under any Kind. The LazyLoading name set here replaces the one
			// set earlier.
			beginUpdateKind(ruleSet.Global.Kind.BaseKind);
			setPropertyName(ruleSet.Global.Property.BaseKind_LazyLoading ,@"Lazy Loading");
			setPropertyName(ruleSet.Global.Property.BaseKind_MigrationBehaviour ,@"Migration Behaviour");
			
			
			// BaseMonoParentKind gets only its ParentKind property name.
			beginUpdateKind(ruleSet.Global.Kind.BaseMonoParentKind);
			setPropertyName(ruleSet.Global.Property.MonoParentKind_ParentKind ,@"Parent Kind");
			

			
			beginUpdateKind(ruleSet.Global.Kind.BaseLinkKind);
			// The LinkBetweenAccessAndWayRoot Link Kind is singled out by Name before the Count
			// pair. The non-zero count selects LinkKind_Constrained rather than an _Abstract icon.
			addConditionalNodeIcon("sourceBaseLinkKind.Name == \"LinkBetweenAccessAndWayRoot\"", ruleSet.Global.Icon.LinkBetweenLoginAndAccess);
			addConditionalNodeIcon("sourceBaseLinkKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", ruleSet.Global.Icon.LinkKind);
			addConditionalNodeIcon("sourceBaseLinkKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0", ruleSet.Global.Icon.LinkKind_Constrained);
			setName(@"'Kind' ('Base' - 'Link')");
			setGroupingNodeLabel(@"'Kinds' ('Base' - 'Link')");
			setPropertyName(ruleSet.Global.Property.BaseLinkKind_InsertFinalModes ,@"Insert the final Mode Kinds");
			setPropertyName(ruleSet.Global.Property.BaseLinkKind_InsertDiagonalFinalModes ,@"Insert the diagonal Mode Kinds");
			// Tooltip with the same shape as HeapKind: " BaseLinkKind '" + code + "'".
			setNodeTooltip(@""" BaseLinkKind "" + ""'"" + sourceBaseLinkKind.Code + ""'""");
			
			
			
			
			// BaseHeapKind gets a single conditional icon, for the code Role.
			beginUpdateKind(ruleSet.Global.Kind.BaseHeapKind);
			addConditionalNodeIcon("sourceBaseHeapKind.Code == \"Role\"", ruleSet.Global.Icon.Role);		
			
			
			
			// Key-related property names of tree Kinds are set while BaseTreeKind is current.
			beginUpdateKind(ruleSet.Global.Kind.BaseTreeKind);
			setName(@"'Kind' ('Base' - 'Tree')");
			setGroupingNodeLabel(@"'Kinds' ('Base' - 'Tree')");
			setPropertyName(ruleSet.Global.Property.BaseTreeKind_KeyCode ,@"Key code");
			setPropertyName(ruleSet.Global.Property.BaseTreeKind_KeyName ,@"Key name");
			setPropertyName(ruleSet.Global.Property.BaseTreeKind_KeyHeader ,@"Key header");
			setPropertyName(ruleSet.Global.Property.BaseTreeKind_KeyDescription ,@"Key description");
			setPropertyName(ruleSet.Global.Property.BaseTreeKind_NodeKeyTextStyle ,@"Node Key text style");
			setPropertyName(ruleSet.Global.Property.BaseTreeKind_NodeKeyTextAlignment ,@"Node Key text alignment");
			
			
			// BaseOnlyKind gets only quoted display and grouping names.
			beginUpdateKind(ruleSet.Global.Kind.BaseOnlyKind);
			setName(@"'Kind' ('Base' - 'Only')");
			setGroupingNodeLabel(@"'Kinds' ('Base' - 'Only')");
			
			
			beginUpdateKind(ruleSet.Global.Kind.BaseStringTreeKind);
			// Verbatim string: the stored condition reads sourceBaseStringTreeKind.Code == "Root".
			addConditionalNodeIcon(@"sourceBaseStringTreeKind.Code == ""Root""", ruleSet.Global.Icon.Service);
			setPropertyName(ruleSet.Global.Property.BaseStringTreeKind_KeyMinLength ,@"Minimum length of the Key");
			setPropertyName(ruleSet.Global.Property.BaseStringTreeKind_KeyMaxLength ,@"Maximum length of the Key");
			setName(@"'Kind' ('Base' - 'Tree') with a string Key");
			setGroupingNodeLabel(@"'Kinds' ('Base' - 'Tree') with a string Key");
			setNodeTooltip(@""" BaseStringTreeKind "" + ""'"" + sourceBaseStringTreeKind.Code + ""'""");
			
			
			// The base tree Kinds below each set a display name, a grouping label and a tooltip "
			// TypeName 'code'". Those with bounded keys also name their min and max properties.
			beginUpdateKind(ruleSet.Global.Kind.BaseIntTreeKind);
			setPropertyName(ruleSet.Global.Property.BaseIntTreeKind_KeyMinValue ,@"Minimum value of the Key");
			setPropertyName(ruleSet.Global.Property.BaseIntTreeKind_KeyMaxValue ,@"Maximum value of the Key");
			setName(@"'Kind' ('Base' - 'Tree') with an integer Key");
			setGroupingNodeLabel(@"'Kinds' ('Base' - 'Tree') with an integer Key");
			setNodeTooltip(@""" BaseIntTreeKind "" + ""'"" + sourceBaseIntTreeKind.Code + ""'""");
			

			// Rank and auto-increment base tree Kinds have no key-bound property names here.
			beginUpdateKind(ruleSet.Global.Kind.BaseRankTreeKind);
			setName(@"'Kind' ('Base' - 'Tree') with a rank Key");
			setGroupingNodeLabel(@"'Kinds' ('Base' - 'Tree') with a rank Key");
			setNodeTooltip(@""" BaseRankTreeKind "" + ""'"" + sourceBaseRankTreeKind.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.BaseAutoIncrementTreeKind);		
			setName(@"'Kind' ('Base' - 'Tree') with an auto-incremented Key");
			setGroupingNodeLabel(@"'Kinds' ('Base' - 'Tree') with an auto-incremented Key");
			setNodeTooltip(@""" BaseAutoIncrementTreeKind "" + ""'"" + sourceBaseAutoIncrementTreeKind.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.BaseDecimalTreeKind);		
			setName(@"'Kind' ('Base' - 'Tree') with a decimal Key");
			setPropertyName(ruleSet.Global.Property.BaseDecimalTreeKind_KeyMinValue ,@"Minimum value of the Key");
			setPropertyName(ruleSet.Global.Property.BaseDecimalTreeKind_KeyMaxValue ,@"Maximum value of the Key");
			setGroupingNodeLabel(@"'Kinds' ('Base' - 'Tree') with a decimal Key");
			setNodeTooltip(@""" BaseDecimalTreeKind "" + ""'"" + sourceBaseDecimalTreeKind.Code + ""'""");
			

			// The date-time base tree Kind also names its accuracy and time-zone properties.
			beginUpdateKind(ruleSet.Global.Kind.BaseDateTimeTreeKind);		
			setName(@"'Kind' ('Base' - 'Tree') with a dateTime Key");
			setPropertyName(ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMinValue ,@"Minimum value of the Key");
			setPropertyName(ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMaxValue ,@"Maximum value of the Key");
			setPropertyName(ruleSet.Global.Property.BaseDateTimeTreeKind_DateTimeTreeKindAccuracy ,@"Accuracy of the Key");
			setPropertyName(ruleSet.Global.Property.BaseDateTimeTreeKind_TimeZoneInvariant ,@"Time zone invariant");
			setGroupingNodeLabel(@"'Kinds' ('Base' - 'Tree') with a dateTime Key");
			setNodeTooltip(@""" BaseDateTimeTreeKind "" + ""'"" + sourceBaseDateTimeTreeKind.Code + ""'""");
						

			// The Modal property name asks whether the parent node is put in read-only mode.
			beginUpdateKind(ruleSet.Global.Kind.BaseOptionalOnlyKind);
			setName(@"'Kind' ('Base' - 'Only' - 'Optional')");
			setGroupingNodeLabel(@"'Kinds' ('Base' - 'Optional')");
			setPropertyName(ruleSet.Global.Property.BaseOptionalOnlyKind_Modal ,@"Put the parent node in ReadOnly mode?");
			setNodeTooltip(@""" BaseOptionalOnlyKind "" + ""'"" + sourceBaseOptionalOnlyKind.Code + ""'""");
						

			// BaseMandatoryOnlyKind: names and tooltip only.
			beginUpdateKind(ruleSet.Global.Kind.BaseMandatoryOnlyKind);
			setName(@"'Kind' ('Base' - 'Only' - 'Mandatory')");
			setGroupingNodeLabel(@"'Kinds' ('Base' - 'Mandatory')");
			setNodeTooltip(@""" BaseMandatoryOnlyKind "" + ""'"" + sourceBaseMandatoryOnlyKind.Code + ""'""");
			

			// setPropertyName ignores the current Kind, so this ModeKind property gets its name no
			// matter which Kind was selected last.
			setPropertyName(ruleSet.Global.Property.ModeKind_Implemented ,@"Is it implemented ?");
			
			// For each base type there are three entries: not implemented (disabled icon), Count
			// == 0 and Count != 0. The disabled condition does not test Count, so for a Kind that
			// is not implemented it holds together with one of the other two.
			beginUpdateKind(ruleSet.Global.Kind.ModeMonoParentKind);
			
			addConditionalNodeIcon(@"sourceModeMonoParentKind.GetBaseKind is BaseStringTreeKind  && (!sourceModeMonoParentKind.Implemented)", ruleSet.Global.Icon.TreeKind_StringKey_dis);
			addConditionalNodeIcon(@"sourceModeMonoParentKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceModeMonoParentKind.GetBaseKind is BaseStringTreeKind)", ruleSet.Global.Icon.TreeKind_StringKey);
			addConditionalNodeIcon(@"sourceModeMonoParentKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceModeMonoParentKind.GetBaseKind is BaseStringTreeKind)", ruleSet.Global.Icon.TreeKind_StringKey_Abstract);
			
			addConditionalNodeIcon(@"sourceModeMonoParentKind.GetBaseKind is BaseRankTreeKind  && (!sourceModeMonoParentKind.Implemented)", ruleSet.Global.Icon.TreeKind_AutoIncrementKey_dis);
			addConditionalNodeIcon(@"sourceModeMonoParentKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceModeMonoParentKind.GetBaseKind is BaseRankTreeKind)", ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon(@"sourceModeMonoParentKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceModeMonoParentKind.GetBaseKind is BaseRankTreeKind)", ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
			
			addConditionalNodeIcon(@"sourceModeMonoParentKind.GetBaseKind is BaseAutoIncrementTreeKind  && (!sourceModeMonoParentKind.Implemented)", ruleSet.Global.Icon.TreeKind_AutoIncrementKey_dis);
			addConditionalNodeIcon(@"sourceModeMonoParentKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceModeMonoParentKind.GetBaseKind is BaseAutoIncrementTreeKind)", ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon(@"sourceModeMonoParentKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceModeMonoParentKind.GetBaseKind is BaseAutoIncrementTreeKind)", ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
			
			addConditionalNodeIcon(@"sourceModeMonoParentKind.GetBaseKind is BaseIntTreeKind  && (!sourceModeMonoParentKind.Implemented)", ruleSet.Global.Icon.TreeKind_IntKey_dis);
			addConditionalNodeIcon(@"sourceModeMonoParentKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceModeMonoParentKind.GetBaseKind is BaseIntTreeKind)", ruleSet.Global.Icon.TreeKind_IntKey);
			addConditionalNodeIcon(@"sourceModeMonoParentKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceModeMonoParentKind.GetBaseKind is BaseIntTreeKind)", ruleSet.Global.Icon.TreeKind_IntKey_Abstract);
			
			// Both Modal values of a Kind that is not implemented map to the same
			// OnlyKind_Optionnal_dis icon (this line and the one three below). The Count pair
			// still tells modal from optional.
			addConditionalNodeIcon(@"(!sourceModeMonoParentKind.Implemented)  && (sourceModeMonoParentKind.GetBaseKind is BaseOptionalOnlyKind)  && !((BaseOptionalOnlyKind)(sourceModeMonoParentKind.GetBaseKind)).Modal ", ruleSet.Global.Icon.OnlyKind_Optionnal_dis);
			addConditionalNodeIcon(@"sourceModeMonoParentKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceModeMonoParentKind.GetBaseKind is BaseOptionalOnlyKind)  && !((BaseOptionalOnlyKind)(sourceModeMonoParentKind.GetBaseKind)).Modal ", ruleSet.Global.Icon.OnlyKind_Optional);
			addConditionalNodeIcon(@"sourceModeMonoParentKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceModeMonoParentKind.GetBaseKind is BaseOptionalOnlyKind)  && !((BaseOptionalOnlyKind)(sourceModeMonoParentKind.GetBaseKind)).Modal ", ruleSet.Global.Icon.OnlyKind_Optional_Abstract);
			addConditionalNodeIcon(@"(!sourceModeMonoParentKind.Implemented)  && (sourceModeMonoParentKind.GetBaseKind is BaseOptionalOnlyKind)  && ((BaseOptionalOnlyKind)(sourceModeMonoParentKind.GetBaseKind)).Modal ", ruleSet.Global.Icon.OnlyKind_Optionnal_dis);
			addConditionalNodeIcon(@"sourceModeMonoParentKind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0  && (sourceModeMonoParentKind.GetBaseKind is BaseOptionalOnlyKind)  && ((BaseOptionalOnlyKind)(sourceModeMonoParentKind.GetBaseKind)).Modal ", ruleSet.Global.Icon.OnlyKind_Modal);
			addConditionalNodeIcon(@"sourceModeMonoParentKind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0  && (sourceModeMonoParentKind.GetBaseKind is BaseOptionalOnlyKind)  && ((BaseOptionalOnlyKind)(sourceModeMonoParentKind.GetBaseKind)).Modal ", ruleSet.Global.Icon.OnlyKind_Modal_Abstract);
			
			// The grouping icon, display name and grouping label are set after the conditional
			// entries. They write other members of the same Kind, so their order relative to those
			// entries does not matter.
			setGroupingNodeIcon(ruleSet.Global.Icon.MonoParentKind);
			setName(@"'Kind' ('Mode' - 'Mono-parent')");
			setGroupingNodeLabel(@"'Kinds' ('Mode' - 'Mono-parent')");
			

			// ModeLinkKind: a fixed icon, a disabled icon when not implemented, three property
			// names and a tooltip.
			beginUpdateKind(ruleSet.Global.Kind.ModeLinkKind);	
			setNodeIcon(ruleSet.Global.Icon.LinkKind);
			setGroupingNodeIcon(ruleSet.Global.Icon.LinkKind);
			addConditionalNodeIcon("!sourceModeLinkKind.Implemented", ruleSet.Global.Icon.LinkKind_dis);
			setPropertyName(ruleSet.Global.Property.ModeLinkKind_BaseLinkKind ,@"Base Link Kind");
			setPropertyName(ruleSet.Global.Property.ModeLinkKind_InsertDirectCores ,@"Insert the direct Cores");
			setPropertyName(ruleSet.Global.Property.ModeLinkKind_DeleteDirectCores ,@"Delete the direct Cores");
			setNodeTooltip(@""" ModeLinkKind "" + ""'"" + sourceModeLinkKind.Code + ""'""");

			
			
			
			// ModeTreeKind gets only quoted display and grouping names.
			beginUpdateKind(ruleSet.Global.Kind.ModeTreeKind);		
			setName(@"'Kind' ('Mode' - 'Tree')");
			setGroupingNodeLabel(@"'Kinds' ('Mode' - 'Tree')");
				
			
			// Second visit to StringTreeKind. Only the tooltip is added; the icons set in the
			// first visit stay in place.
			beginUpdateKind(ruleSet.Global.Kind.StringTreeKind);			
			setNodeTooltip(@""" StringTreeKind "" + ""'"" + sourceStringTreeKind.Code + ""'""");
			

			// The tooltips for the remaining tree Kinds follow the same " TypeName 'code'" shape,
			// one beginUpdateKind each.
			beginUpdateKind(ruleSet.Global.Kind.IntTreeKind);			
			setNodeTooltip(@""" IntTreeKind "" + ""'"" + sourceIntTreeKind.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.RankTreeKind);			
			setNodeTooltip(@""" RankTreeKind "" + ""'"" + sourceRankTreeKind.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.AutoIncrementTreeKind);				
			setNodeTooltip(@""" AutoIncrementTreeKind "" + ""'"" + sourceAutoIncrementTreeKind.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.DecimalTreeKind);			
			setNodeTooltip(@""" DecimalTreeKind "" + ""'"" + sourceDecimalTreeKind.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.DateTimeTreeKind);			
			setNodeTooltip(@""" DateTimeTreeKind "" + ""'"" + sourceDateTimeTreeKind.Code + ""'""");
			

			
			// ModeOnlyKind gets only quoted display and grouping names.
			beginUpdateKind(ruleSet.Global.Kind.ModeOnlyKind);		
			setName(@"'Kind' ('Mode' - 'Only')");
			setGroupingNodeLabel(@"'Kinds' ('Mode' - 'Only')");
			

			beginUpdateKind(ruleSet.Global.Kind.ModeOptionalOnlyKind);		
			// The disabled entry is added before setNodeIcon. The two write different members of
			// the Kind, so their order does not matter.
			addConditionalNodeIcon("!sourceModeOptionalOnlyKind.Implemented", ruleSet.Global.Icon.OnlyKind_Optionnal_dis);
			setNodeIcon(ruleSet.Global.Icon.OnlyKind_Optional);
			setName(@"'Kind' ('Mode' - 'Only' - 'Optional')");
			setGroupingNodeLabel(@"'Kinds' ('Mode' - 'Optional')");
			setNodeTooltip(@""" ModeOptionalOnlyKind "" + ""'"" + sourceModeOptionalOnlyKind.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.ModeMandatoryOnlyKind);	
			// Mandatory counterpart of the optional block above: a disabled icon when not
			// implemented, then the default mandatory icon.
			addConditionalNodeIcon("!sourceModeMandatoryOnlyKind.Implemented", ruleSet.Global.Icon.OnlyKind_Mandatory_dis);
			setNodeIcon(ruleSet.Global.Icon.OnlyKind_Mandatory);
			setName(@"'Kind' ('Mode' - 'Only' - 'Mandatory')");
			setGroupingNodeLabel(@"'Kinds' ('Mode' - 'Mandatory')");			
			setNodeTooltip(@""" ModeMandatoryOnlyKind "" + ""'"" + sourceModeMandatoryOnlyKind.Code + ""'""");
			


			beginUpdateKind(ruleSet.Global.Kind.KeyKind);		
			// Regular string, so the stored expression is BaseLinkKind.Code + " -" + (Version !=
			// "" ? "[" + Version + "]" : "") + "-> " + KeyParentKind.Code. Base L, version 2 and
			// parent P give "L -[2]-> P"; an empty version gives "L --> P".
			setNodeLabel("sourceKeyKind.BaseLinkKind.Code + \" -\" + (sourceKeyKind.Version != \"\" ? \"[\" + sourceKeyKind.Version + \"]\" : \"\") + \"-> \" + sourceKeyKind.KeyParentKind.Code");
			// The name is the BaseLinkKind's string form, then ".KeyKind(", the code and ")", with
			// a trailing space inside the expression.
			setNodeName("(string)sourceKeyKind.BaseLinkKind + \".KeyKind(\"+ sourceKeyKind.Code + \")\" ");
			setNodeIcon(ruleSet.Global.Icon.LinkKind_KeyKind);
			// Property names for KeyKind, including its reverse version and reverse grouping
			// label.
			setPropertyName(ruleSet.Global.Property.KeyKind_KeyParentKind ,@"Key Parent Kind");
			setPropertyName(ruleSet.Global.Property.KeyKind_Header ,@"Header of the Key Parent Node (GridView)");
			setPropertyName(ruleSet.Global.Property.KeyKind_Name ,@"Name");
			setPropertyName(ruleSet.Global.Property.KeyKind_NodeTextStyle ,@"Text style");
			setPropertyName(ruleSet.Global.Property.KeyKind_NodeTextAlignment ,@"Text alignment");
			setPropertyName(ruleSet.Global.Property.KeyKind_ReverseVersion ,@"Reverse version");
			setPropertyName(ruleSet.Global.Property.KeyKind_ReverseGroupingNodeLabel ,@"Reverse grouping Node label");
			

			beginUpdateKind(ruleSet.Global.Kind.ContributionLink);
			// The label is the contributing Kind's code. The name joins the heap Kind and the
			// contributor Kind, so heap H and contributor C give H.ContributionLink(C).
			setNodeLabel("sourceContributionLink.ContributorDsetaClass.Kind.Code");
			setNodeName("(string)sourceContributionLink.BaseHeapKind + \".ContributionLink(\" + (string)sourceContributionLink.ContributorDsetaClass.Kind + \")\"");
			setNodeIcon(ruleSet.Global.Icon.HeapKind_Contributor);
			// Contributions to the Role heap Kind get the role-contributor icon instead of the
			// default contributor icon.
			addConditionalNodeIcon("sourceContributionLink.BaseHeapKind.Code == \"Role\"", ruleSet.Global.Icon.RoleContributor);
			setPropertyName(ruleSet.Global.Property.ContributionLink_NodeTextStyle ,@"Text style");
			setPropertyName(ruleSet.Global.Property.ContributionLink_NodeTextAlignment ,@"Text alignment");
			

			
			beginUpdateKind(ruleSet.Global.Kind.ApplyingOfInheritance);
			// The label puts the layer code first, so layer L1 applied to Orders reads "L1 *
			// Orders". The name below puts the Kind first.
			setNodeLabel(@"sourceApplyingOfInheritance.InheritanceLayer.Code+"" * ""+sourceApplyingOfInheritance.BaseMonoParentKind.Code");
			setNodeName(@"(string)sourceApplyingOfInheritance.BaseMonoParentKind + "".ApplyingOfInheritance("" + (string)sourceApplyingOfInheritance.InheritanceLayer + "")""");
			setNodeIcon(ruleSet.Global.Icon.ApplyingOfInheritance);
			setGroupingNodeIcon(ruleSet.Global.Icon.ApplyingOfInheritance);
			
			// The three typed variants below copy the label and icons of ApplyingOfInheritance but
			// set no name formula of their own.
			beginUpdateKind(ruleSet.Global.Kind.ApplyingOfInheritance_Tree);
			setNodeLabel(@"sourceApplyingOfInheritance_Tree.InheritanceLayer.Code+"" * ""+sourceApplyingOfInheritance_Tree.BaseMonoParentKind.Code");
			setNodeIcon(ruleSet.Global.Icon.ApplyingOfInheritance);
			setGroupingNodeIcon(ruleSet.Global.Icon.ApplyingOfInheritance);
						
			beginUpdateKind(ruleSet.Global.Kind.ApplyingOfInheritance_OptionalOnly);
			setNodeLabel(@"sourceApplyingOfInheritance_OptionalOnly.InheritanceLayer.Code+"" * ""+sourceApplyingOfInheritance_OptionalOnly.BaseMonoParentKind.Code");
			setNodeIcon(ruleSet.Global.Icon.ApplyingOfInheritance);
			setGroupingNodeIcon(ruleSet.Global.Icon.ApplyingOfInheritance);
			
			beginUpdateKind(ruleSet.Global.Kind.ApplyingOfInheritance_MandatoryOnly);
			setNodeLabel(@"sourceApplyingOfInheritance_MandatoryOnly.InheritanceLayer.Code+"" * ""+sourceApplyingOfInheritance_MandatoryOnly.BaseMonoParentKind.Code");
			setNodeIcon(ruleSet.Global.Icon.ApplyingOfInheritance);
			setGroupingNodeIcon(ruleSet.Global.Icon.ApplyingOfInheritance);
			
			beginUpdateKind(ruleSet.Global.Kind.ModeGenesis);
			// Here the Kind comes first: Orders with layer L1 and a prefix contributor rendering
			// as P gives "(Orders * L1) : P".
			setNodeLabel("\"(\" + sourceModeGenesis.ApplyingOfInheritance.BaseMonoParentKind.Code + \" * \" + sourceModeGenesis.ApplyingOfInheritance.InheritanceLayer.Code + \")\"+ \" : \" + sourceModeGenesis.ModePrefix.Contributor");
			setNodeName("(string)sourceModeGenesis.ApplyingOfInheritance.BaseMonoParentKind + \".ModeGenesis(\" + (string)sourceModeGenesis.ApplyingOfInheritance.InheritanceLayer + \")\"");
			setNodeIcon(ruleSet.Global.Icon.ModeGenesis);
			setPropertyName(ruleSet.Global.Property.ModeGenesis_ModePrefix ,@"Mode Prefix");
			setPropertyName(ruleSet.Global.Property.ModeGenesis_ModePrefixValue ,@"ModePrefix value");
			

			beginUpdateKind(ruleSet.Global.Kind.ModePrefix);
			// ModePrefix: the label is the contributor's string form, and the name wraps it as
			// ModePrefix(contributor).
			setNodeLabel("(string)sourceModePrefix.Contributor");
			setNodeName("\"ModePrefix(\" + (string)sourceModePrefix.Contributor + \")\"");
			
			beginUpdateKind(ruleSet.Global.Kind.LinkBetweenModeAndCore);	
			// The name joins the mode and core Kinds' string forms: mode M and core C give
			// M.LinkBetweenModeAndCore(C).
			setNodeName("(string)sourceLinkBetweenModeAndCore.ModeKind + \".LinkBetweenModeAndCore(\" + (string)sourceLinkBetweenModeAndCore.CoreKind + \")\"");
			setName("'Link' between 'Kind' ('Mode') and 'Kind' ('Core')");
			setGroupingNodeLabel("'Links' between 'Kind' ('Mode') and 'Kind' ('Core')");		
			setGroupingNodeIcon(ruleSet.Global.Icon.LinkBetweenModeAndCore);
			
			
			beginUpdateKind(ruleSet.Global.Kind.KeyKindConstraint);	
			// The label formula reads KeyParentKind on both sides of " -> ". The name below uses
			// the ModeLinkKind and the KeyKind.
			setNodeLabel(@"(string) sourceKeyKindConstraint.KeyParentKind + "" -> "" + (string) sourceKeyKindConstraint.KeyParentKind ");
			setNodeName(@"(string)sourceKeyKindConstraint.ModeLinkKind + "".KeyKindConstraint("" + (string) sourceKeyKindConstraint.KeyKind + "")""");
			setNodeIcon(ruleSet.Global.Icon.KeyKindConstraint);
			setPropertyName(ruleSet.Global.Property.KeyKindConstraint_KeyParentKind ,@"Constrained Key Parent Kind");
			
			beginUpdateKind(ruleSet.Global.Kind.Editor);	
			// Editor: label Code, name Editor(Code).
			setNodeLabel(@"sourceEditor.Code");
			setNodeName(@"""Editor("" + sourceEditor.Code + "")""");
			setNodeIcon(ruleSet.Global.Icon.Editor);

			
			// PropertyGroup uses the BaseKind icon by default. The conditional entries below,
			// built from string pieces, test the category of the Kind the group belongs to.
			beginUpdateKind(ruleSet.Global.Kind.PropertyGroup);		
			setNodeIcon(ruleSet.Global.Icon.BaseKind);
			setNodeName(@"(string)sourcePropertyGroup.Kind + "".PropertyGroup("" + (string)sourcePropertyGroup.Config + "")""");
			// Suffixes shared by the conditions below: propertyGroup0 requires no mode-to-core
			// links and propertyGroup1 requires at least one, so each pair that differs only in
			// these suffixes has exactly one member true.
			string propertyGroup0 = @" && sourcePropertyGroup.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0";
			string propertyGroup1 = @" && sourcePropertyGroup.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count != 0";
			addConditionalNodeIcon("sourcePropertyGroup.Kind.IsRoot", ruleSet.Global.Icon.Service);		
			string propertyGroup4 = "sourcePropertyGroup.Kind.IsApplicationStringTreeKind";
			// propertyGroup4 + propertyGroup0 gives
			// "sourcePropertyGroup.Kind.IsApplicationStringTreeKind &&
			// sourcePropertyGroup.Kind.LinksBetweenModeAndCoreBeingCoreKind.Count == 0", which
			// selects the plain string-key icon.
			addConditionalNodeIcon(propertyGroup4 + propertyGroup0, ruleSet.Global.Icon.TreeKind_StringKey);
			addConditionalNodeIcon(propertyGroup4 + propertyGroup1, ruleSet.Global.Icon.TreeKind_StringKey_Abstract);		
			string propertyGroup6 = "sourcePropertyGroup.Kind.IsApplicationIntTreeKind";
			addConditionalNodeIcon(propertyGroup6 + propertyGroup0, ruleSet.Global.Icon.TreeKind_IntKey);
			addConditionalNodeIcon(propertyGroup6 + propertyGroup1, ruleSet.Global.Icon.TreeKind_IntKey_Abstract);

			string propertyGroup8 = "sourcePropertyGroup.Kind.IsApplicationRankTreeKind";
			addConditionalNodeIcon(propertyGroup8 + propertyGroup0, ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon(propertyGroup8 + propertyGroup1, ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
			
			string propertyGroup10 = "sourcePropertyGroup.Kind.IsApplicationAutoIncrementTreeKind";
			addConditionalNodeIcon(propertyGroup10 + propertyGroup0, ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon(propertyGroup10 + propertyGroup1, ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);
			
			
			string propertyGroup12 = "sourcePropertyGroup.Kind.IsApplicationOptionalOnlyKind";
			// propertyGroup13 and propertyGroup14 are the Modal and not-Modal tests on the base
			// Kind. Each already starts with " && ", so they are appended directly.
			string propertyGroup13 = " && ((BaseOptionalOnlyKind)(sourcePropertyGroup.Kind.GetBaseKind)).Modal";
			string propertyGroup14 = " && !((BaseOptionalOnlyKind)(sourcePropertyGroup.Kind.GetBaseKind)).Modal";
			
			// The four optional-Only entries cover each pairing of Modal with the Count test.
			addConditionalNodeIcon(propertyGroup12 + propertyGroup14 + propertyGroup0, ruleSet.Global.Icon.OnlyKind_Optional);
			addConditionalNodeIcon(propertyGroup12 + propertyGroup13 + propertyGroup0, ruleSet.Global.Icon.OnlyKind_Modal);		
			addConditionalNodeIcon(propertyGroup12 + propertyGroup14 + propertyGroup1, ruleSet.Global.Icon.OnlyKind_Optional_Abstract);
			addConditionalNodeIcon(propertyGroup12 + propertyGroup13 + propertyGroup1, ruleSet.Global.Icon.OnlyKind_Modal_Abstract);		
			
			// As with DsetaClass, mandatory Only Kinds are tested with "is MandatoryOnlyKind" on
			// the Kind itself.
			string propertyGroup17 = "sourcePropertyGroup.Kind is MandatoryOnlyKind";
			addConditionalNodeIcon(propertyGroup17 + propertyGroup0, ruleSet.Global.Icon.OnlyKind_Mandatory);
			addConditionalNodeIcon(propertyGroup17 + propertyGroup1, ruleSet.Global.Icon.OnlyKind_Mandatory_Abstract);
			

			string propertyGroup19 = "sourcePropertyGroup.Kind.IsApplicationModeMonoParentKind";
			// propertyGroup20 adds "not implemented" by casting the Kind to ModeKind. It is
			// appended only to conditions that already require IsApplicationModeMonoParentKind, or
			// to the ModeLinkKind test further down.
			string propertyGroup20 = " && !((ModeKind)sourcePropertyGroup.Kind).Implemented";

			// propertyGroup21 fixes the base type to string-key trees. It is then extended with
			// the disabled, Count == 0 or Count != 0 suffix, giving three entries per base type.
			string propertyGroup21 = propertyGroup19 + " && (sourcePropertyGroup.Kind.GetBaseKind is BaseStringTreeKind)";
			addConditionalNodeIcon(propertyGroup21 + propertyGroup20, ruleSet.Global.Icon.TreeKind_StringKey_dis);
			addConditionalNodeIcon(propertyGroup21 + propertyGroup0, ruleSet.Global.Icon.TreeKind_StringKey);
			addConditionalNodeIcon(propertyGroup21 + propertyGroup1, ruleSet.Global.Icon.TreeKind_StringKey_Abstract);
			
			string propertyGroup25 = propertyGroup19 + " && (sourcePropertyGroup.Kind.GetBaseKind is BaseRankTreeKind)";
			addConditionalNodeIcon(propertyGroup25 + propertyGroup20, ruleSet.Global.Icon.TreeKind_AutoIncrementKey_dis);
			addConditionalNodeIcon(propertyGroup25 + propertyGroup0, ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon(propertyGroup25 + propertyGroup1, ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);			
			
			string propertyGroup29 = propertyGroup19 + " && (sourcePropertyGroup.Kind.GetBaseKind is BaseAutoIncrementTreeKind)";
			addConditionalNodeIcon(propertyGroup29 + propertyGroup20, ruleSet.Global.Icon.TreeKind_AutoIncrementKey_dis);
			addConditionalNodeIcon(propertyGroup29 + propertyGroup0, ruleSet.Global.Icon.TreeKind_AutoIncrementKey);
			addConditionalNodeIcon(propertyGroup29 + propertyGroup1, ruleSet.Global.Icon.TreeKind_AutoIncrementKey_Abstract);	
			
			string propertyGroup33 = propertyGroup19 + " && (sourcePropertyGroup.Kind.GetBaseKind is BaseIntTreeKind)";				
			addConditionalNodeIcon(propertyGroup33 + propertyGroup20, ruleSet.Global.Icon.TreeKind_IntKey_dis);
			addConditionalNodeIcon(propertyGroup33 + propertyGroup0, ruleSet.Global.Icon.TreeKind_IntKey);
			addConditionalNodeIcon(propertyGroup33 + propertyGroup1, ruleSet.Global.Icon.TreeKind_IntKey_Abstract);			
			
			// Spelled out, this is "sourcePropertyGroup.Kind.IsApplicationModeMonoParentKind &&
			// !((ModeKind)sourcePropertyGroup.Kind).Implemented &&
			// sourcePropertyGroup.Kind.IsApplicationOptionalOnlyKind &&
			// !((BaseOptionalOnlyKind)(sourcePropertyGroup.Kind.GetBaseKind)).Modal". The " && "
			// literal joins the two prefixes because propertyGroup12 does not start with one.
			addConditionalNodeIcon(propertyGroup19  + propertyGroup20 + " && " + propertyGroup12 + propertyGroup14, ruleSet.Global.Icon.OnlyKind_Optionnal_dis);
			addConditionalNodeIcon(propertyGroup19  + propertyGroup0  + " && " + propertyGroup12 + propertyGroup14, ruleSet.Global.Icon.OnlyKind_Optional);						
			addConditionalNodeIcon(propertyGroup19  + propertyGroup1  + " && " + propertyGroup12 + propertyGroup14, ruleSet.Global.Icon.OnlyKind_Optional_Abstract);

			// Modal counterparts of the three entries above. Unlike the ModeMonoParentKind block,
			// a Kind that is not implemented here gets the distinct OnlyKind_Modal_dis icon.
			addConditionalNodeIcon(propertyGroup19  + propertyGroup20 + " && " + propertyGroup12 + propertyGroup13, ruleSet.Global.Icon.OnlyKind_Modal_dis);
			addConditionalNodeIcon(propertyGroup19  + propertyGroup0  + " && " + propertyGroup12 + propertyGroup13, ruleSet.Global.Icon.OnlyKind_Modal);						
			addConditionalNodeIcon(propertyGroup19  + propertyGroup1  + " && " + propertyGroup12 + propertyGroup13, ruleSet.Global.Icon.OnlyKind_Modal_Abstract);
			
			// Mandatory mode entries: disabled first, then abstract, then plain.
			addConditionalNodeIcon(propertyGroup19  + propertyGroup20 + " && " + propertyGroup17, ruleSet.Global.Icon.OnlyKind_Mandatory_dis);
			addConditionalNodeIcon(propertyGroup19  + propertyGroup1  + " && " + propertyGroup17, ruleSet.Global.Icon.OnlyKind_Mandatory_Abstract);
			addConditionalNodeIcon(propertyGroup19  + propertyGroup0  + " && " + propertyGroup17, ruleSet.Global.Icon.OnlyKind_Mandatory);

	
			//LinkKind
			addConditionalNodeIcon("sourcePropertyGroup.Kind.IsApplicationBaseLinkKind", ruleSet.Global.Icon.LinkKind);
						
			// A ModeLinkKind that is not implemented matches both this entry and the next, which
			// has no Implemented test. This disabled entry is inserted first.
			addConditionalNodeIcon("sourcePropertyGroup.Kind.IsApplicationModeLinkKind" + propertyGroup20, ruleSet.Global.Icon.LinkKind_dis);		
			addConditionalNodeIcon("sourcePropertyGroup.Kind.IsApplicationModeLinkKind", ruleSet.Global.Icon.LinkKind);
		
			//HeapKind
			addConditionalNodeIcon("sourcePropertyGroup.Kind.IsApplicationBaseHeapKind", ruleSet.Global.Icon.HeapKind);		
			// The last PropertyGroup entry checks whether the owning Kind is a role.
			addConditionalNodeIcon("sourcePropertyGroup.Kind.IsRole", ruleSet.Global.Icon.Role);
			
			beginUpdateKind(ruleSet.Global.Kind.Property);
			
			setNodeLabel("sourceProperty.Code");
			// The name joins the owning Kind's string form and the code with a dot, so Kind K and
			// code Total give "K.Total".
			setNodeName("(string)sourceProperty.PropertyGroup.Kind + \".\" + sourceProperty.Code");
			setNodeIcon(ruleSet.Global.Icon.Property);
			setGroupingNodeIcon(ruleSet.Global.Icon.Property);
			setPropertyName(ruleSet.Global.Property.Property_Name ,@"Name used in the PropertyView");
			setPropertyName(ruleSet.Global.Property.Property_Header ,@"Header used in the GridView");
			setPropertyName(ruleSet.Global.Property.Property_Description ,@"Description");
			setPropertyName(ruleSet.Global.Property.Property_Rank ,@"Rank");
			setPropertyName(ruleSet.Global.Property.Property_NodeTextStyle ,@"Text style");
			setPropertyName(ruleSet.Global.Property.Property_NodeTextAlignment ,@"Text alignment");
			setPropertyName(ruleSet.Global.Property.Property_NodeEditor ,@"Specialized editing feature");
			// The Attribute_* property names are set while Property is current, next to the
			// Property_* names.
			setPropertyName(ruleSet.Global.Property.Attribute_DefaultValue ,@"Expression providing the default value");
			setPropertyName(ruleSet.Global.Property.Attribute_UniqueInParent ,@"Must it be unique in the parent Node ?");
			setPropertyName(ruleSet.Global.Property.Attribute_AllowNull ,@"Allow null value");
			
			// Trigger: button icon and a tooltip of the shape " Trigger 'code'".
			beginUpdateKind(ruleSet.Global.Kind.Trigger);	
			setNodeIcon(ruleSet.Global.Icon.Button);
			setNodeTooltip(@""" Trigger "" + ""'"" + sourceTrigger.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.GetterExpression);	
			setNodeIcon(ruleSet.Global.Icon.GetterExpression);
			setGroupingNodeIcon(ruleSet.Global.Icon.GetterExpression);
			// GetterExpression gets node and grouping icons and one property name.
			setPropertyName(ruleSet.Global.Property.GetterExpression_Formula ,@"Formula");
			

			beginUpdateKind(ruleSet.Global.Kind.Field);	
			setNodeIcon(ruleSet.Global.Icon.Field);
			// Field gets an icon and the name of its unique-in-Kind property.
			setPropertyName(ruleSet.Global.Property.Field_UniqueInKind ,@"Must it be unique for the whole Kind ?");
			
			beginUpdateKind(ruleSet.Global.Kind.State);	
			setNodeIcon(ruleSet.Global.Icon.State);
			// The State property names cover its parent Kind, versions, cascade delete,
			// inheritance constraint, one-to-one and reverse naming.
			setPropertyName(ruleSet.Global.Property.State_StateParentKind ,@"Parent State-Kind");
			setPropertyName(ruleSet.Global.Property.State_Version ,@"Version");
			setPropertyName(ruleSet.Global.Property.State_ReverseVersion ,@"Reverse version");
			setPropertyName(ruleSet.Global.Property.State_DeleteCascade ,@"Delete all its child Nodes when deleting the parent State-Node?");
			setPropertyName(ruleSet.Global.Property.State_ConstrainedByInheritance ,@"Constrained by inheritance");
			setPropertyName(ruleSet.Global.Property.State_OneToOne ,@"One to one");
			setPropertyName(ruleSet.Global.Property.State_ReverseName ,@"Reverse name");
			setPropertyName(ruleSet.Global.Property.State_ReverseGroupingNodeLabel ,@"Reverse grouping Node label");
			setNodeTooltip(@""" State "" + ""'"" + sourceState.Code + ""'""");
			
			beginUpdateKind(ruleSet.Global.Kind.StringField);	
			setNodeIcon(ruleSet.Global.Icon.StringField);
			setName(@"'Field' ('String')");
			setGroupingNodeLabel(@"'Fields' ('String')");
			setPropertyName(ruleSet.Global.Property.StringField_MinLength ,@"Minimum length");
			setPropertyName(ruleSet.Global.Property.StringField_MaxLength ,@"Maximum length");
			setPropertyName(ruleSet.Global.Property.StringField_Mask ,@"Mask");
			setPropertyName(ruleSet.Global.Property.StringField_TextBoxLinesCount ,@"TextBox lines count");
			// Property_NodeTextStyle and Property_NodeTextAlignment are given the same text as
			// when Property was current. Both calls assign the same Property objects.
			setPropertyName(ruleSet.Global.Property.Property_NodeTextStyle ,@"Text style");
			setPropertyName(ruleSet.Global.Property.Property_NodeTextAlignment ,@"Text alignment");
			setNodeTooltip(@""" StringField "" + ""'"" + sourceStringField.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.BoolField);	
			setNodeIcon(ruleSet.Global.Icon.BoolField);
			// The field Kinds below share one shape: a type icon, a quoted display name and
			// grouping label, optional bound names, and a tooltip " TypeName 'code'".
			setName(@"'Field' ('Boolean')");
			setGroupingNodeLabel(@"'Fields' ('Boolean')");
			setNodeTooltip(@""" BoolField "" + ""'"" + sourceBoolField.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.IntField);	
			setNodeIcon(ruleSet.Global.Icon.IntField);
			setName(@"'Field' ('Int')");
			setGroupingNodeLabel(@"'Fields' ('Int')");
			setPropertyName(ruleSet.Global.Property.IntField_MinValue ,@"Minimum value");
			setPropertyName(ruleSet.Global.Property.IntField_MaxValue ,@"Maximum value");
			setNodeTooltip(@""" IntField "" + ""'"" + sourceIntField.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.DoubleField);	
			setNodeIcon(ruleSet.Global.Icon.doubleField);
			setName(@"'Field' ('Double')");
			setGroupingNodeLabel(@"'Fields' ('Double')");
			setPropertyName(ruleSet.Global.Property.DoubleField_MinValue ,@"Minimum value");
			setPropertyName(ruleSet.Global.Property.DoubleField_MaxValue ,@"Maximum value");
			setNodeTooltip(@""" DoubleField "" + ""'"" + sourceDoubleField.Code + ""'""");
			


			beginUpdateKind(ruleSet.Global.Kind.DecimalField);	
			// The decimal field uses the doubleField icon, the same as the double field.
			setNodeIcon(ruleSet.Global.Icon.doubleField);
			setName(@"'Field' ('Decimal')");
			setGroupingNodeLabel(@"'Fields' ('Decimal')");
			setPropertyName(ruleSet.Global.Property.DecimalField_MinValue ,@"Minimum value");
			setPropertyName(ruleSet.Global.Property.DecimalField_MaxValue ,@"Maximum value");
			setNodeTooltip(@""" DecimalField "" + ""'"" + sourceDecimalField.Code + ""'""");
			
			
			beginUpdateKind(ruleSet.Global.Kind.DateTimeField);	
			setNodeIcon(ruleSet.Global.Icon.DateTimeField);
			setName(@"'Field' ('DateTime')");
			setGroupingNodeLabel(@"'Fields' ('DateTime')");		
			setPropertyName(ruleSet.Global.Property.DateTimeField_MinValue ,@"Minimum value");
			setPropertyName(ruleSet.Global.Property.DateTimeField_MaxValue ,@"Maximum value");
			setPropertyName(ruleSet.Global.Property.DateTimeField_DateOnly ,@"Truncated as a date (no hour)");
			setPropertyName(ruleSet.Global.Property.DateTimeField_HourOnly ,@"Truncated as an hour (no date)");
			setPropertyName(ruleSet.Global.Property.DateTimeField_TimeZoneInvariant ,@"Time zone invariant");
			setNodeTooltip(@""" DateTimeField "" + ""'"" + sourceDateTimeField.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.RankField);	
			setNodeIcon(ruleSet.Global.Icon.RankField);
			setName(@"'Field' ('Rank')");
			setGroupingNodeLabel(@"'Fields' ('Rank')");					
			setNodeTooltip(@""" RankField "" + ""'"" + sourceRankField.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.IconField);	
			// The icon field uses the ImageField icon and names its use-as-node-icon property.
			setNodeIcon(ruleSet.Global.Icon.ImageField);
			setName(@"'Field' ('Icon')");
			setGroupingNodeLabel(@"'Fields' ('Icon')");		
			setPropertyName(ruleSet.Global.Property.IconField_UseAsNodeIcon ,@"Used as icon of the Node");
			setNodeTooltip(@""" IconField "" + ""'"" + sourceIconField.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.ImageField);	
			// ImageField sets no node icon here, only its max-size property name, display names
			// and tooltip.
			setPropertyName(ruleSet.Global.Property.ImageField_MaxSize ,@"Max size (in bytes)");
			setName(@"'Field' ('Image')");
			setGroupingNodeLabel(@"'Fields' ('Image')");		
			setNodeTooltip(@""" ImageField "" + ""'"" + sourceImageField.Code + ""'""");
			
			beginUpdateKind(ruleSet.Global.Kind.DataTypeGetter);	
			setName(@"'Getter' ('Data Type')");
			setGroupingNodeLabel(@"'Getters' ('Data Type')");		
			// The tooltip leads with the returned data type: type Int and code Total give "Int
			// Getter 'Total'".
			setNodeTooltip(@"sourceDataTypeGetter.ReturnedDataType.Code + "" Getter "" + ""'"" + sourceDataTypeGetter.Code + ""'""");
			

			// NodeGetter gets display names only and no tooltip.
			beginUpdateKind(ruleSet.Global.Kind.NodeGetter);	
			setName(@"'Getter' ('Node')");
			setGroupingNodeLabel(@"'Getters' ('Node')");		

			beginUpdateKind(ruleSet.Global.Kind.NodeListGetter);	
			setName(@"'Getter' ('Node List')");
			setGroupingNodeLabel(@"'Getters' ('Node List')");		
			// The node-list getter tooltip wraps the returned Kind's code: Kind Orders and code
			// All give "NodeList(Orders) Getter 'All'".
			setNodeTooltip(@"""NodeList(""+ sourceNodeListGetter.ReturnedKind.Code + "") Getter "" + ""'"" + sourceNodeListGetter.Code + ""'""");
			

			beginUpdateKind(ruleSet.Global.Kind.SingleNodeGetter);	
			setName(@"'Getter' ('Single Node')");
			setGroupingNodeLabel(@"'Getters' ('Single Node')");		
			// The single-node getter uses the same shape with Node(...) instead of NodeList(...).
			setNodeTooltip(@"""Node("" + sourceSingleNodeGetter.ReturnedKind.Code + "") Getter "" + ""'"" + sourceSingleNodeGetter.Code + ""'""");
			
			
			beginUpdateKind(ruleSet.Global.Kind.View);
			// Kind Orders gives the label "View of the 'Orders' WayVertex". The name below adds
			// the WayVertex Path in parentheses after the Kind.
			setNodeLabel("\"View of the '\" + sourceView.Kind.Code + \"' WayVertex\"");
			setNodeName("(string)sourceView.Kind + \".View(\" + sourceView.WayVertex.Path + \")\"");
			setNodeIcon(ruleSet.Global.Icon.View);
			// Four type tests on the View's Kind pick the tree, only, link or heap view icon. The
			// default View icon is set just above.
			addConditionalNodeIcon("sourceView.Kind is TreeKind", ruleSet.Global.Icon.TreeView);
			addConditionalNodeIcon("sourceView.Kind is OnlyKind", ruleSet.Global.Icon.OnlyView);
			addConditionalNodeIcon("sourceView.Kind is LinkKind", ruleSet.Global.Icon.LinkView);
			addConditionalNodeIcon("sourceView.Kind is HeapKind", ruleSet.Global.Icon.HeapView);
	

			// View_AlternativeDescription is named here and again at the end of this group
			// ("Alternative description"). The later assignment is the one that remains.
			setPropertyName(ruleSet.Global.Property.View_AlternativeDescription ,@"Node type");
			setPropertyName(ruleSet.Global.Property.View_CreateDefaultColumns ,@"Create the default Columns");
			setPropertyName(ruleSet.Global.Property.View_RemoveAllExistingColumns ,@"Remove all the existing Columns");
			setPropertyName(ruleSet.Global.Property.View_AlternativeName ,@"Alternative name");
			setPropertyName(ruleSet.Global.Property.View_AlternativeHeader ,@"Alternative header");
			setPropertyName(ruleSet.Global.Property.View_AlternativeNodeIcon ,@"Alternative Node icon");
			setPropertyName(ruleSet.Global.Property.View_AlternativeNodeLabel ,@"Alternative Node label");
			setPropertyName(ruleSet.Global.Property.View_AlternativeNodeLabelTextStyle ,@"Alternative Node label text style");
			setPropertyName(ruleSet.Global.Property.View_AlternativeNodeTooltip ,@"Alternative Node tooltip");
			setPropertyName(ruleSet.Global.Property.View_AlternativeDescription ,@"Alternative description");
			
			// The four typed view Kinds each get only their own node icon.
			beginUpdateKind(ruleSet.Global.Kind.TreeView);
			setNodeIcon(ruleSet.Global.Icon.TreeView);
			beginUpdateKind(ruleSet.Global.Kind.OnlyView);
			setNodeIcon(ruleSet.Global.Icon.OnlyView);
			beginUpdateKind(ruleSet.Global.Kind.LinkView);
			setNodeIcon(ruleSet.Global.Icon.LinkView);
			beginUpdateKind(ruleSet.Global.Kind.HeapView);
			setNodeIcon(ruleSet.Global.Icon.HeapView);
			
			
			
			beginUpdateKind(ruleSet.Global.Kind.Column);
			// A chain of ?: operators checked in a fixed order, where the first non-null member
			// wins. A Column with only TreeKeyColumn set gives "Tree Key Column". With only
			// KeyParentNodeColumn set and KeyKind code K, it gives "Key Kind: K". If all are null,
			// it gives "Column".
			setNodeLabel("sourceColumn.PropertyColumn != null? sourceColumn.PropertyColumn.Property.Code :sourceColumn.TreeParentNodeColumn != null? \"Tree Parent Node Column\":sourceColumn.TreeKeyColumn != null? \"Tree Key Column\":sourceColumn.OnlyParentNodeColumn != null ? \"Only Parent Node Column\":sourceColumn.ChildLinkNodesColumn != null ? \"Child Link Nodes Column\":sourceColumn.KeyParentNodeColumn != null ? \"Key Kind: \" + sourceColumn.KeyParentNodeColumn.KeyKind.Code:sourceColumn.ContributorNodeColumn != null ? \"Contributor Node Column\":sourceColumn.UniqueChildMergedViewColumn != null ? \"MergedView of:\"+ sourceColumn.UniqueChildMergedViewColumn.ParentView.Kind.Code+\"*\"+sourceColumn.UniqueChildMergedViewColumn.ChildView.Kind.Code:\"Column\"");
			// The name joins the Contributor and the View's Kind: "Column(C, K)".
			setNodeName("\"Column(\" + (string)sourceColumn.Contributor + \", \" + (string)sourceColumn.View.Kind + \")\"");
			setNodeIcon(ruleSet.Global.Icon.Column);
			
			// These conditions cast PropertyColumn to each column subtype and compare the result
			// with null. The getter line joins three such tests with || for one shared icon.
			addConditionalNodeIcon("(FieldColumn)(sourceColumn.PropertyColumn) != null", ruleSet.Global.Icon.FieldColumn);
			addConditionalNodeIcon("(StateColumn)(sourceColumn.PropertyColumn) != null", ruleSet.Global.Icon.StateColumn);
			addConditionalNodeIcon("(TriggerColumn)(sourceColumn.PropertyColumn) != null", ruleSet.Global.Icon.TriggerColumn);
			addConditionalNodeIcon("((SingleNodeGetterExpressionColumn)(sourceColumn.PropertyColumn) != null)||((NodeListGetterExpressionColumn)(sourceColumn.PropertyColumn) != null)||((DataTypeGetterExpressionColumn)(sourceColumn.PropertyColumn) != null)", ruleSet.Global.Icon.ExpressionGetterColumn);
			// The remaining entries test the non-property column members directly.
			// ChildLinkNodesColumn and KeyParentNodeColumn have no conditional entry here.
			addConditionalNodeIcon("sourceColumn.TreeParentNodeColumn != null", ruleSet.Global.Icon.TreeParentNodeColumn);
			addConditionalNodeIcon("sourceColumn.TreeKeyColumn != null", ruleSet.Global.Icon.TreeKeyColumn);
			addConditionalNodeIcon("sourceColumn.OnlyParentNodeColumn != null", ruleSet.Global.Icon.OnlyParentNodeColumn);
			addConditionalNodeIcon("sourceColumn.ContributorNodeColumn != null", ruleSet.Global.Icon.ContributorNodeColumn); 
			addConditionalNodeIcon("sourceColumn.UniqueChildMergedViewColumn != null", ruleSet.Global.Icon.UniqueChildMergedViewColumn); 
			setGroupingNodeIcon(ruleSet.Global.Icon.Column);
			setPropertyName(ruleSet.Global.Property.Column_Rank ,@"Rank");			
			

			
			// The Column_* property names come after the grouping icon and the rank name. All are
			// set while Column is current.
			setPropertyName(ruleSet.Global.Property.Column_AlternativeHeader ,@"Alternative header");
			setPropertyName(ruleSet.Global.Property.Column_AlternativeName ,@"Alternative name");
			setPropertyName(ruleSet.Global.Property.Column_Displayed ,@"Displayed");
			setPropertyName(ruleSet.Global.Property.Column_TextAlignment ,@"Text alignment");
			setPropertyName(ruleSet.Global.Property.Column_TextStyle ,@"Text style");
			setPropertyName(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextAlignment ,@"Text alignment used for header and name");
			setPropertyName(ruleSet.Global.Property.Column_UsedForHeaderAndNameTextStyle ,@"Text style used for header and name");
			setPropertyName(ruleSet.Global.Property.Column_View ,@"View");
			
			beginUpdateKind(ruleSet.Global.Kind.PropertyColumn);
			// PropertyColumn name: the View and Property string forms, V.PropertyColumn(P).
			setNodeName("(string)sourcePropertyColumn.View + \".PropertyColumn(\" + (string)sourcePropertyColumn.Property + \")\"");
			setNodeIcon(ruleSet.Global.Icon.PropertyColumn);
			setPropertyName(ruleSet.Global.Property.PropertyColumn_AllowUpdate ,@"Allow update");
			
			beginUpdateKind(ruleSet.Global.Kind.FieldColumn);		
			// The typed property columns below each label themselves with the bound Property's
			// Code and set an icon and a quoted display name.
			setNodeLabel("sourceFieldColumn.Property.Code");
			setNodeIcon(ruleSet.Global.Icon.FieldColumn);
			setName("'Column bound to a field'");
			
			beginUpdateKind(ruleSet.Global.Kind.StateColumn);
			setNodeLabel("sourceStateColumn.Property.Code");
			setNodeIcon(ruleSet.Global.Icon.StateColumn);
			setName("'Column bound to a state'");
			// StateColumn names its filtering, wrapping, label, selection, combo-box and icon
			// properties.
			setPropertyName(ruleSet.Global.Property.StateColumn_FilteringCondition ,@"Filtering condition");
			setPropertyName(ruleSet.Global.Property.StateColumn_WrappingWayVertex ,@"Wrapping WayVertex");
			setPropertyName(ruleSet.Global.Property.StateColumn_AlternativeNodeLabel ,@"Alternative Node label");
			setPropertyName(ruleSet.Global.Property.StateColumn_SelectableNodes ,@"Selectable Nodes");
			setPropertyName(ruleSet.Global.Property.StateColumn_ComboBoxBehavior ,@"ComboBox behavior");
			setPropertyName(ruleSet.Global.Property.StateColumn_ShowIcon ,@"Show icon in DataGrid");
			
			beginUpdateKind(ruleSet.Global.Kind.TriggerColumn);
			setNodeLabel("sourceTriggerColumn.Property.Code");
			setNodeIcon(ruleSet.Global.Icon.TriggerColumn);
			setName("'Column bound to a button'");
			
			beginUpdateKind(ruleSet.Global.Kind.SingleNodeGetterExpressionColumn);
			setNodeLabel("sourceSingleNodeGetterExpressionColumn.Property.Code");
			setNodeIcon(ruleSet.Global.Icon.ExpressionGetterColumn);
			setName("'Column bound to a getter returning a single node'");
			
			beginUpdateKind(ruleSet.Global.Kind.NodeListGetterExpressionColumn);
			setNodeLabel("sourceNodeListGetterExpressionColumn.Property.Code");
			setNodeIcon(ruleSet.Global.Icon.ExpressionGetterColumn);
			setName("'Column bound to a getter returning a list of nodes'");
			
			beginUpdateKind(ruleSet.Global.Kind.DataTypeGetterExpressionColumn);
			setNodeLabel("sourceDataTypeGetterExpressionColumn.Property.Code");
			setNodeIcon(ruleSet.Global.Icon.ExpressionGetterColumn);
			setName("'Column bound to a getter returning a data type (int, string etc...)'");
			
			beginUpdateKind(ruleSet.Global.Kind.TreeKeyColumn);
			// The label formula is a quoted literal, so each TreeKeyColumn node shows the same
			// fixed text. The name ties it to its TreeView.
			setNodeLabel("\"Tree Key Column\"");
			setNodeName("(string)sourceTreeKeyColumn.TreeView + \".TreeKeyColumn()\"");
			setNodeIcon(ruleSet.Global.Icon.TreeKeyColumn);
			setPropertyName(ruleSet.Global.Property.TreeKeyColumn_AllowUpdate ,@"Allow update");
			
			beginUpdateKind(ruleSet.Global.Kind.TreeParentNodeColumn);
			// Same fixed-label shape for the tree parent column, which also names its combo-box
			// and display properties.
			setNodeLabel("\"Tree Parent Node Column\"");
			setNodeName("(string)sourceTreeParentNodeColumn.TreeView + \".TreeParentNodeColumn()\"");
			setNodeIcon(ruleSet.Global.Icon.TreeParentNodeColumn);
			setPropertyName(ruleSet.Global.Property.TreeParentNodeColumn_WrappingWayVertex ,@"Wrapping WayVertex");
			setPropertyName(ruleSet.Global.Property.TreeParentNodeColumn_DefaultValue ,@"Default value");
			setPropertyName(ruleSet.Global.Property.TreeParentNodeColumn_FilteringCondition ,@"Filtering condition");
			setPropertyName(ruleSet.Global.Property.TreeParentNodeColumn_AlternativeNodeLabel ,@"Alternative Node label");
			setPropertyName(ruleSet.Global.Property.TreeParentNodeColumn_ComboBoxBehavior ,@"ComboBox behavior");
			setPropertyName(ruleSet.Global.Property.TreeParentNodeColumn_ShowIconInDataGrid ,@"Show icon in DataGrid");
			
			beginUpdateKind(ruleSet.Global.Kind.OnlyParentNodeColumn);
			// The only-parent column follows the same shape, tied to its OnlyView.
			setNodeLabel("\"Only Parent Node Column\"");
			setNodeName("(string)sourceOnlyParentNodeColumn.OnlyView + \".OnlyParentNodeColumn()\"");
			setNodeIcon(ruleSet.Global.Icon.OnlyParentNodeColumn);
			setPropertyName(ruleSet.Global.Property.OnlyParentNodeColumn_WrappingWayVertex ,@"Wrapping WayVertex");
			setPropertyName(ruleSet.Global.Property.OnlyParentNodeColumn_DefaultValue ,@"Default value");
			setPropertyName(ruleSet.Global.Property.OnlyParentNodeColumn_FilteringCondition ,@"Filtering condition");
			setPropertyName(ruleSet.Global.Property.OnlyParentNodeColumn_AlternativeNodeLabel ,@"Alternative Node label");
			setPropertyName(ruleSet.Global.Property.OnlyParentNodeColumn_ShowIconInDataGrid ,@"Show icon in DataGrid");
			
			beginUpdateKind(ruleSet.Global.Kind.KeyParentNodeColumn);
			// Key Kind code K gives the label "Key Kind: K", the same text the Column label chain
			// gives for this case.
			setNodeLabel("\"Key Kind: \" + sourceKeyParentNodeColumn.KeyKind.Code");
			setNodeName("(string)sourceKeyParentNodeColumn.LinkView + \".KeyParentNodeColumn(\" + (string)sourceKeyParentNodeColumn.KeyKind + \")\"");
			setNodeIcon(ruleSet.Global.Icon.KeyParentNodeColumn);
			setPropertyName(ruleSet.Global.Property.KeyParentNodeColumn_WrappingWayVertex ,@"Wrapping WayVertex");
			setPropertyName(ruleSet.Global.Property.KeyParentNodeColumn_FilteringCondition ,@"Filtering of selectable Key Parent Nodes (Expression)");
			setPropertyName(ruleSet.Global.Property.KeyParentNodeColumn_DefaultValue ,@"Default value");
			setPropertyName(ruleSet.Global.Property.KeyParentNodeColumn_AlternativeNodeLabel ,@"Alternative Node label");
			setPropertyName(ruleSet.Global.Property.KeyParentNodeColumn_ComboBoxBehavior ,@"ComboBox behavior");
			setPropertyName(ruleSet.Global.Property.KeyParentNodeColumn_ShowIconInDataGrid ,@"Show icon in DataGrid");
			
			beginUpdateKind(ruleSet.Global.Kind.ContributorNodeColumn);
			// Fixed label. The name ties the column to its HeapView.
			setNodeLabel("\"Contributor Node Column\"");
			setNodeName("(string)sourceContributorNodeColumn.HeapView + \".ContributorNodeColumn()\"");
			setNodeIcon(ruleSet.Global.Icon.ContributorNodeColumn);
		
			beginUpdateKind(ruleSet.Global.Kind.ContributorNodeColumnContributor);
			// The label shows the contributing Kind's code reached through the ContributionLink,
			// for example "Contributor: Orders".
			setNodeLabel("\"Contributor: \" + sourceContributorNodeColumnContributor.ContributionLink.ContributorDsetaClass.Kind.Code");
			setNodeName("(string)sourceContributorNodeColumnContributor.ContributorNodeColumn + \".ContributorNodeColumnContributor(\" +  (string)sourceContributorNodeColumnContributor.ContributionLink + \")\"");
			setNodeIcon(ruleSet.Global.Icon.ContributorNodeColumn);
			setPropertyName(ruleSet.Global.Property.ContributorNodeColumnContributor_WrappingWayVertex ,@"Wrapping WayVertex");
			
			beginUpdateKind(ruleSet.Global.Kind.UniqueChildMergedViewColumn);
			setNodeName("(string)sourceUniqueChildMergedViewColumn.ParentView + \".UniqueChildMergedViewColumn(\" +  (string)sourceUniqueChildMergedViewColumn.ChildView + \")\"");
			setNodeIcon(ruleSet.Global.Icon.UniqueChildMergedViewColumn);
			// setReverseGroupingNodeLabel acts on the KeyKind object passed in, here the
			// ParentView KeyKind of this Kind, and does not use currentKindCode.
			setReverseGroupingNodeLabel(ruleSet.Global.KeyKind.UniqueChildMergedViewColumn_ParentView, @"Child Merged View Columns");
			setGroupingNodeIcon(ruleSet.Global.Icon.UniqueChildMergedViewColumn);
			// The label is set last in this block. Parent Kind A and child Kind B give "A * B".
			setNodeLabel("sourceUniqueChildMergedViewColumn.ParentView.Kind.Code+\" * \"+sourceUniqueChildMergedViewColumn.ChildView.Kind.Code");
			
			beginUpdateKind(ruleSet.Global.Kind.ChildLinkNodesColumn);
			// The label is the code of SecondKeyKind. No name formula is set for this Kind here.
			setNodeLabel("sourceChildLinkNodesColumn.SecondKeyKind.Code");
			setNodeIcon(ruleSet.Global.Icon.LinkKind_KeyKind);
			setPropertyName(ruleSet.Global.Property.ChildLinkNodesColumn_WrappingWayVertex ,@"Wrapping WayVertex");
			setPropertyName(ruleSet.Global.Property.ChildLinkNodesColumn_FilteringCondition ,@"Filtering of selectable Key Parent Nodes (Expression)");
			setPropertyName(ruleSet.Global.Property.ChildLinkNodesColumn_DefaultValue ,@"Default value");
			setPropertyName(ruleSet.Global.Property.ChildLinkNodesColumn_AlternativeNodeLabel ,@"Alternative Node label");
			setPropertyName(ruleSet.Global.Property.ChildLinkNodesColumn_SelectableNodes ,@"Selectable Nodes");
			setPropertyName(ruleSet.Global.Property.ChildLinkNodesColumn_ShowIconInDataGrid ,@"Show icon in DataGrid");
			

			
			beginUpdateKind(ruleSet.Global.Kind.Vertex);
			// Vertex: label and name are both its Path.
			setNodeLabel("sourceVertex.Path");
			setNodeName("sourceVertex.Path");
			setNodeIcon(ruleSet.Global.Icon.WayVertex);
			
			beginUpdateKind(ruleSet.Global.Kind.WayVertex);
			
			// Four type tests on the WayVertex pick its icon, plus a fifth entry for a WayVertex
			// whose Views is null.
			addConditionalNodeIcon("sourceWayVertex is TreeWayVertex", ruleSet.Global.Icon.TreeWayVertex);
			addConditionalNodeIcon("sourceWayVertex is OnlyWayVertex", ruleSet.Global.Icon.OnlyWayVertex);
			addConditionalNodeIcon("sourceWayVertex is LinkWayVertex", ruleSet.Global.Icon.LinkWayVertex);
			addConditionalNodeIcon("sourceWayVertex is HeapWayVertex", ruleSet.Global.Icon.HeapWayVertex);
			addConditionalNodeIcon("sourceWayVertex.Views == null", ruleSet.Global.Icon.WayVertex);
			
			setPropertyName(ruleSet.Global.Property.WayVertex_CreateDefaultView ,@"Create default View");
			setPropertyName(ruleSet.Global.Property.WayVertex_CreateDefaultModeViews ,@"Create default mode Views");
			// The Vertex_* property names are set while WayVertex is current, mixed with the
			// WayVertex_* names.
			setPropertyName(ruleSet.Global.Property.Vertex_RemoveChildrenWays ,@"Remove children Ways");
			setPropertyName(ruleSet.Global.Property.WayVertex_ViewsAreReadonly ,@"Views are read-only");
			setPropertyName(ruleSet.Global.Property.WayVertex_BuildChildrenWays ,@"Build children Ways");
			setPropertyName(ruleSet.Global.Property.Vertex_VertexIsReadonly ,@"Vertex is read-only");
			setPropertyName(ruleSet.Global.Property.WayVertex_TargetWayVertex ,@"Target Clone WayVertex");
			
			beginUpdateKind(ruleSet.Global.Kind.GuiVertex);
			
			// GuiVertex gets only conditional icons, one per vertex type, and no default node
			// icon.
			addConditionalNodeIcon("sourceGuiVertex is TreeGuiVertex", ruleSet.Global.Icon.TreeGuiVertex);
			addConditionalNodeIcon("sourceGuiVertex is OnlyGuiVertex", ruleSet.Global.Icon.OnlyGuiVertex);
			addConditionalNodeIcon("sourceGuiVertex is LinkGuiVertex", ruleSet.Global.Icon.LinkGuiVertex);
			addConditionalNodeIcon("sourceGuiVertex is HeapGuiVertex", ruleSet.Global.Icon.HeapGuiVertex);
			
			setName(@"'Vertex referring to a WayVertex'");
			setGroupingNodeLabel(@"'Vertices refering to a WayVertex'");
			setPropertyName(ruleSet.Global.Property.GuiVertex_DuplicateNextReferenceEdges ,@"Duplicate next reference Edges");
			setPropertyName(ruleSet.Global.Property.GuiVertex_FollowNextReferenceEdges ,@"Follow next reference Edges");
			
			// The WayBuilder and GuiWayBuilder property names are set here while GuiVertex is
			// current. setPropertyName does not depend on that.
			setPropertyName(ruleSet.Global.Property.WayBuilder_ParameterKind ,@"Parameter Kind");
			setPropertyName(ruleSet.Global.Property.WayBuilder_NextVertexPathSuffix ,@"Suffix for next Vertex Path");
			setPropertyName(ruleSet.Global.Property.WayBuilder_BuildANewWay ,@"Build a new Way to discover parameter Kind");
			setPropertyName(ruleSet.Global.Property.GuiWayBuilder_ParameterReferenceWayVertex ,@"Parameter reference WayVertex");
			setPropertyName(ruleSet.Global.Property.GuiWayBuilder_ParameterKind ,@"Parameter Kind");
			setPropertyName(ruleSet.Global.Property.GuiWayBuilder_NextVertexPathSuffix ,@"Suffix for next Vertex Path");
			setPropertyName(ruleSet.Global.Property.GuiWayBuilder_BuildANewGuiWay ,@"Build a new Gui Way to show parameter Kind");
			
			beginUpdateKind(ruleSet.Global.Kind.Edge);
			// When the previous vertex is the start vertex, its side is empty: a start edge into
			// Role reads " => Role", and an edge from Access into Role reads "Access => Role".
			setNodeLabel(@"(sourceEdge.PreviousVertex.IsStartVertex ? """" : sourceEdge.PreviousVertex.Kind.Code) + "" => "" + sourceEdge.NextVertex.Kind.Code");
			// The name is Edge(previous->next), using both vertices' string forms.
			setNodeName(@"""Edge("" + (string)sourceEdge.PreviousVertex + ""->"" + (string)sourceEdge.NextVertex + "")""");
			
			// Ten type tests on TypedEdge, five forward and five backward, each with its own icon.
			addConditionalNodeIcon("sourceEdge.TypedEdge is ForwardTreeEdge", ruleSet.Global.Icon.ForwardTreeEdge);
			addConditionalNodeIcon("sourceEdge.TypedEdge is ForwardLinkEdge", ruleSet.Global.Icon.ForwardLinkEdge);
			addConditionalNodeIcon("sourceEdge.TypedEdge is ForwardHeapEdge", ruleSet.Global.Icon.ForwardHeapEdge);
			addConditionalNodeIcon("sourceEdge.TypedEdge is ForwardOnlyEdge", ruleSet.Global.Icon.ForwardOnlyEdge);
			addConditionalNodeIcon("sourceEdge.TypedEdge is ForwardStateEdge", ruleSet.Global.Icon.ForwardStateEdge);
			addConditionalNodeIcon("sourceEdge.TypedEdge is BackwardTreeEdge", ruleSet.Global.Icon.BackwardTreeEdge);
			addConditionalNodeIcon("sourceEdge.TypedEdge is BackwardLinkEdge", ruleSet.Global.Icon.BackwardLinkEdge);
			addConditionalNodeIcon("sourceEdge.TypedEdge is BackwardHeapEdge", ruleSet.Global.Icon.BackwardHeapEdge);
			addConditionalNodeIcon("sourceEdge.TypedEdge is BackwardOnlyEdge", ruleSet.Global.Icon.BackwardOnlyEdge);
			addConditionalNodeIcon("sourceEdge.TypedEdge is BackwardStateEdge", ruleSet.Global.Icon.BackwardStateEdge);

			setPropertyName(ruleSet.Global.Property.Edge_Rank ,@"Rank");
			setPropertyName(ruleSet.Global.Property.Edge_Version ,@"Version");
			setPropertyName(ruleSet.Global.Property.Edge_IsNextVertexHidden ,@"Is next Vertex hidden ?");
			setPropertyName(ruleSet.Global.Property.Edge_AreAllTheNextVerticesHidden ,@"Are all the next Vertices hidden ?");
			
			// The TypedEdge label reaches through its Edge to the two vertices' Kind codes.
			beginUpdateKind(ruleSet.Global.Kind.TypedEdge);
			setNodeLabel("sourceTypedEdge.Edge.PreviousVertex.Kind.Code + \" => \" + sourceTypedEdge.Edge.NextVertex.Kind.Code");
			setNodeIcon(ruleSet.Global.Icon.ForwardEdge);

			// The four ForwardEdge_* alternative properties are named here and again below with
			// lowercase "node". The later names are the ones that remain.
			setPropertyName(ruleSet.Global.Property.ForwardEdge_FilteringCondition ,@"Filtering condition");
			setPropertyName(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeIcon ,@"Alternative grouping Node icon");
			setPropertyName(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeLabel ,@"Alternative grouping Node label");
			setPropertyName(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeToolTip ,@"Alternative grouping Node tooltip");
			setPropertyName(ruleSet.Global.Property.LinkEdge_KeyKind ,@"Key kind");
			setPropertyName(ruleSet.Global.Property.StateEdge_State ,@"State");
			setPropertyName(ruleSet.Global.Property.ForwardEdge_AllowDelete ,@"Allow delete");
			setPropertyName(ruleSet.Global.Property.ForwardEdge_AllowInsert ,@"Allow insert");
			// The second naming of the same four properties. Each assignment replaces the text set
			// a few lines above.
			setPropertyName(ruleSet.Global.Property.ForwardEdge_FilteringCondition ,@"Filtering condition");
			setPropertyName(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeIcon ,@"Alternative grouping node icon");
			setPropertyName(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeLabel ,@"Alternative grouping node label");
			setPropertyName(ruleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeToolTip ,@"Alternative grouping node tooltip");
			
			beginUpdateKind(ruleSet.Global.Kind.ForwardTreeEdge);
		
			
			// Each typed edge Kind below is named TypeName(edge), using the Edge's string form,
			// and gets its own icon and quoted display names.
			setNodeName(@"""ForwardTreeEdge("" + (string)sourceForwardTreeEdge.Edge + "")""");
			setNodeIcon(ruleSet.Global.Icon.ForwardTreeEdge);
			setName(@"'Forward edge to a treekind vertex'");
			setGroupingNodeLabel(@"'Forward edges to a treekind vertex'");

			beginUpdateKind(ruleSet.Global.Kind.BackwardTreeEdge);
			
			setNodeName(@"""BackwardTreeEdge("" + (string)sourceBackwardTreeEdge.Edge + "")""");
			setNodeIcon(ruleSet.Global.Icon.BackwardTreeEdge);
			setName(@"'Backward Edge from a TreeKind Vertex'");
			setGroupingNodeLabel(@"'Backward Edges from a TreeKind Vertex'");

			beginUpdateKind(ruleSet.Global.Kind.ForwardOnlyEdge);
			
			setNodeName(@"""ForwardOnlyEdge("" + (string)sourceForwardOnlyEdge.Edge + "")""");
			setNodeIcon(ruleSet.Global.Icon.ForwardOnlyEdge);
			setName(@"'Forward Edge to an OnlyKind Vertex'");
			setGroupingNodeLabel(@"'Forward Edges to an OnlyKind Vertex'");

			beginUpdateKind(ruleSet.Global.Kind.BackwardOnlyEdge);
			
			setNodeName(@"""BackwardOnlyEdge("" + (string)sourceBackwardOnlyEdge.Edge + "")""");
			setNodeIcon(ruleSet.Global.Icon.BackwardOnlyEdge);
			setName(@"'Backward Edge from an OnlyKind Vertex'");
			setGroupingNodeLabel(@"'Backward Edges from an OnlyKind Vertex'");

			beginUpdateKind(ruleSet.Global.Kind.ForwardLinkEdge);
			
			setNodeName(@"""ForwardLinkEdge("" + (string)sourceForwardLinkEdge.Edge + "")""");
			setNodeIcon(ruleSet.Global.Icon.ForwardLinkEdge);
			setName(@"'Forward Edge to a LinkKind Vertex'");
			setGroupingNodeLabel(@"'Forward Edges to a LinkKind Vertex'");

			beginUpdateKind(ruleSet.Global.Kind.BackwardLinkEdge);
			
			setNodeName(@"""BackwardLinkEdge("" + (string)sourceBackwardLinkEdge.Edge + "")""");
			setNodeIcon(ruleSet.Global.Icon.BackwardLinkEdge);
			setName(@"'Backward Edge from a LinkKind Vertex'");
			setGroupingNodeLabel(@"'Backward Edges from a LinkKind Vertex'");

			beginUpdateKind(ruleSet.Global.Kind.ForwardHeapEdge);
			
			setNodeName(@"""ForwardHeapEdge("" + (string)sourceForwardHeapEdge.Edge + "")""");
			setNodeIcon(ruleSet.Global.Icon.ForwardHeapEdge);
			setName(@"'Forward Edge to a HeapKind Vertex'");
			setGroupingNodeLabel(@"'Forward Edges to a HeapKind Vertex'");

			beginUpdateKind(ruleSet.Global.Kind.BackwardHeapEdge);
			
			setNodeName(@"""BackwardHeapEdge("" + (string)sourceBackwardHeapEdge.Edge + "")""");
			setNodeIcon(ruleSet.Global.Icon.BackwardHeapEdge);
			setName(@"'Backward Edge from a HeapKind Vertex'");
			setGroupingNodeLabel(@"'Backward Edges from a HeapKind Vertex'");

			beginUpdateKind(ruleSet.Global.Kind.ForwardStateEdge);
			
			setNodeName(@"""ForwardStateEdge("" + (string)sourceForwardStateEdge.Edge + "")""");
			setNodeIcon(ruleSet.Global.Icon.ForwardStateEdge);
			setName(@"'Forward Edge to a StateKind Vertex'");
			setGroupingNodeLabel(@"'Forward Edges to a StateKind Vertex'");

			beginUpdateKind(ruleSet.Global.Kind.BackwardStateEdge);
			
			setNodeName(@"""BackwardStateEdge("" + (string)sourceBackwardStateEdge.Edge + "")""");
			setNodeIcon(ruleSet.Global.Icon.BackwardStateEdge);
			setName(@"'Backward Edge from a StateKind Vertex'");
			setGroupingNodeLabel(@"'Backward Edges from a StateKind Vertex'");
			

			
			beginUpdateKind(ruleSet.Global.Kind.Config);
			// Config uses the same "Config(contributor)" text for both label and name.
			setNodeLabel(@"""Config("" + (string)sourceConfig.Contributor + "")""");
			setNodeName(@"""Config("" + (string)sourceConfig.Contributor + "")""");
			setNodeIcon(ruleSet.Global.Icon.BaseKind);
			
			beginUpdateKind(ruleSet.Global.Kind.ConfigPriority);
			setNodeLabel("(string)(sourceConfigPriority.Config)");
			// Role R, rank 1 and Config C give R.ConfigPriority(1,C). The label is only the
			// Config's string form.
			setNodeName(@"(string)sourceConfigPriority.Role + "".ConfigPriority("" + sourceConfigPriority.Rank + "","" +  (string)sourceConfigPriority.Config + "")""");
			setNodeIcon(ruleSet.Global.Icon.RankedConfig);
			setName(@"'Ranked Config of an Access'");
			setGroupingNodeLabel(@"'Ranked Configs of an Access'");
			setPropertyName(ruleSet.Global.Property.ConfigPriority_Config ,@"Config");
			
			beginUpdateKind(ruleSet.Global.Kind.HidingColumn);
			// HidingColumn, BasicColumn and ModifyingColumn each use one wrapping formula for both
			// label and name.
			setNodeLabel(@"""HidingColumn("" + (string)sourceHidingColumn.HiddenDisplayedColumn + "")""");
			setNodeName(@"""HidingColumn("" + (string)sourceHidingColumn.HiddenDisplayedColumn + "")""");
			
			beginUpdateKind(ruleSet.Global.Kind.BasicColumn);
			setNodeLabel(@"""BasicColumn("" + (string)sourceBasicColumn.Column + "")""");
			setNodeName(@"""BasicColumn("" + (string)sourceBasicColumn.Column + "")""");
			
			beginUpdateKind(ruleSet.Global.Kind.ModifyingColumn);
			setNodeLabel(@"""ModifyingColumn("" + (string)sourceModifyingColumn.ModifiedConfiguredColumn + "")""");
			setNodeName(@"""ModifyingColumn("" + (string)sourceModifyingColumn.ModifiedConfiguredColumn + "")""");

			// ------------------- Config Access -----------------------
			beginUpdateKind(ruleSet.Global.Kind.InsertingIncomingEvent);
			// A Kind code of Orders gives "'Orders' Inserting Incoming Event".
			setNodeLabel(@"""'""+sourceInsertingIncomingEvent.Kind.Code+""' Inserting Incoming Event""");
			setNodeName("(string)sourceInsertingIncomingEvent.Kind + \".InsertingIncomingEvent()\"");
			setNodeIcon(ruleSet.Global.Icon.IncomingEventInserting);
			
			beginUpdateKind(ruleSet.Global.Kind.DeletingIncomingEvent);
			setNodeLabel(@"""'""+sourceDeletingIncomingEvent.Kind.Code+""' Deleting Incoming Event""");
			setNodeName("(string)sourceDeletingIncomingEvent.Kind + \".DeletingIncomingEvent()\"");
			setNodeIcon(ruleSet.Global.Icon.DeletingIncomingEvent);
			
			beginUpdateKind(ruleSet.Global.Kind.UpdatingIncomingEvent);
			setNodeLabel(@"""'""+sourceUpdatingIncomingEvent.Kind.Code+""' Updating Incoming Event""");
			setNodeName("(string)sourceUpdatingIncomingEvent.Kind + \".UpdatingIncomingEvent()\"");
			setNodeIcon(ruleSet.Global.Icon.UpdatingIncomingEvent);
			
			beginUpdateKind(ruleSet.Global.Kind.KeyUpdatingIncomingEvent);
			// Unlike the other three events above, the key-updating event is labelled through its
			// TreeKind rather than a Kind member.
			setNodeLabel(@"""'""+sourceKeyUpdatingIncomingEvent.TreeKind.Code+""' Key Updating Incoming Event""");
			setNodeName("(string)sourceKeyUpdatingIncomingEvent.TreeKind + \".KeyUpdatingIncomingEvent()\"");
			setNodeIcon(ruleSet.Global.Icon.KeyUpdatingIncomingEvent);

			beginUpdateKind(ruleSet.Global.Kind.TimeBasedIncomingEvent);
			setNodeLabel(@"sourceTimeBasedIncomingEvent.Name");
			// TimeBasedIncomingEvent: label Name, name TimeBasedIncomingEvent(Name).
			setNodeName(@"""TimeBasedIncomingEvent("" + sourceTimeBasedIncomingEvent.Name + "")""");
			setNodeIcon(ruleSet.Global.Icon.IncomingEventTimeBased);
			setPropertyName(ruleSet.Global.Property.TimeBasedIncomingEvent_Description ,@"Description");

			beginUpdateKind(ruleSet.Global.Kind.CalendarIncomingEvent);
			// The label adds the DateTime in parentheses after the Name, with a trailing space
			// inside the expression. No name formula is set here.
			setNodeLabel(@"sourceCalendarIncomingEvent.Name + "" ("" + sourceCalendarIncomingEvent.DateTime + "")"" ");
			setNodeIcon(ruleSet.Global.Icon.CalendarIncomingEvent);
			setPropertyName(ruleSet.Global.Property.CalendarIncomingEvent_DateTime ,@"DateTime");
		
			beginUpdateKind(ruleSet.Global.Kind.CyclicalIncomingEvent);
			// The label shows the Name and then "(start->end) " from StartsOn and EndsOn.
			setNodeLabel(@"sourceCyclicalIncomingEvent.Name + "" ("" +  sourceCyclicalIncomingEvent.StartsOn + ""->"" + sourceCyclicalIncomingEvent.EndsOn  + "")"" ");
			setNodeIcon(ruleSet.Global.Icon.IncomingEventCyclical);
			setPropertyName(ruleSet.Global.Property.CyclicalIncomingEvent_StartsOn ,@"Starts On");
			setPropertyName(ruleSet.Global.Property.CyclicalIncomingEvent_EndsOn ,@"Ends On");

			beginUpdateKind(ruleSet.Global.Kind.PeriodBasedIncomingEvent);
			setNodeIcon(ruleSet.Global.Icon.IncomingEventCyclical);
			setPropertyName(ruleSet.Global.Property.PeriodBasedIncomingEvent_Period ,@"Period");
	
			beginUpdateKind(ruleSet.Global.Kind.WeekBasedIncomingEvent);
			setNodeIcon(ruleSet.Global.Icon.IncomingEventCyclical);
			// One property name per weekday plus the time of day.
			setPropertyName(ruleSet.Global.Property.WeekBasedIncomingEvent_Monday ,@"Monday");
			setPropertyName(ruleSet.Global.Property.WeekBasedIncomingEvent_Tuesday ,@"Tuesday");
			setPropertyName(ruleSet.Global.Property.WeekBasedIncomingEvent_Wednesday ,@"Wednesday");
			setPropertyName(ruleSet.Global.Property.WeekBasedIncomingEvent_Thursday ,@"Thursday");
			setPropertyName(ruleSet.Global.Property.WeekBasedIncomingEvent_Friday ,@"Friday");
			setPropertyName(ruleSet.Global.Property.WeekBasedIncomingEvent_Saturday ,@"Saturday");
			setPropertyName(ruleSet.Global.Property.WeekBasedIncomingEvent_Sunday ,@"Sunday");
			setPropertyName(ruleSet.Global.Property.WeekBasedIncomingEvent_Time ,@"Time");
	

			beginUpdateKind(ruleSet.Global.Kind.SystemIncomingEvent);		
			setNodeIcon(ruleSet.Global.Icon.SystemIncomingEvent);
			
			beginUpdateKind(ruleSet.Global.Kind.IncomingEvent);		
			setNodeIcon(ruleSet.Global.Icon.IncomingEvent);
			// The first non-null member wins, in this order: key-updating, updating, inserting,
			// deleting, then Property. With only Property set, Kind Orders and property Total give
			// "Orders.Total (Property Updating Incoming Event)". With none set, it gives
			// "(Incoming Event)".
			setNodeLabel("sourceIncomingEvent.KeyUpdatingIncomingEvent != null ? sourceIncomingEvent.KeyUpdatingIncomingEvent.TreeKind.Code + \" (KeyUpdating Incoming Event)\" : sourceIncomingEvent.UpdatingIncomingEvent != null ?  sourceIncomingEvent.UpdatingIncomingEvent.Kind.Code+\" (Updating Incoming Event)\" : sourceIncomingEvent.InsertingIncomingEvent != null ? sourceIncomingEvent.InsertingIncomingEvent.Kind.Code + \"( Inserting Incoming Event)\": sourceIncomingEvent.DeletingIncomingEvent != null ? sourceIncomingEvent.DeletingIncomingEvent.Kind.Code + \" (Deleting Incoming Event)\" :sourceIncomingEvent.Property != null ? sourceIncomingEvent.Property.PropertyGroup.Kind.Code + \".\"+sourceIncomingEvent.Property.Code+ \" (Property Updating Incoming Event)\": \"(Incoming Event)\" ");		
			setNodeName(@"""IncomingEvent("" + (string)sourceIncomingEvent.Contributor + "")""");
			// The conditional icons test the same members as the label chain, except Property.
			// Nothing here rules out more than one being non-null.
			addConditionalNodeIcon("sourceIncomingEvent.KeyUpdatingIncomingEvent != null", ruleSet.Global.Icon.KeyUpdatingIncomingEvent);
			addConditionalNodeIcon("sourceIncomingEvent.UpdatingIncomingEvent != null", ruleSet.Global.Icon.UpdatingIncomingEvent);
			addConditionalNodeIcon("sourceIncomingEvent.InsertingIncomingEvent != null", ruleSet.Global.Icon.IncomingEventInserting);
			addConditionalNodeIcon("sourceIncomingEvent.DeletingIncomingEvent != null", ruleSet.Global.Icon.DeletingIncomingEvent);
			
			beginUpdateKind(ruleSet.Global.Kind.OutgoingAction);	
			// The label is "[order] " followed by the start of the Description from SubString(0,
			// 32). "..." is appended only when the Description's Length is above 33.
			setNodeLabel(@"""["" + sourceOutgoingAction.EvaluationOrder + ""] "" + sourceOutgoingAction.Description.SubString(0, 32) + (sourceOutgoingAction.Description.Length > 33 ? ""..."" : """")");
			// The name joins the IncomingEvent's Contributor and the evaluation order:
			// C.OutgoingAction(3).
			setNodeName(@"(string)sourceOutgoingAction.IncomingEvent.Contributor + "".OutgoingAction("" + sourceOutgoingAction.EvaluationOrder + "")""");
			setNodeIcon(ruleSet.Global.Icon.OutgoingAction);	
			setPropertyName(ruleSet.Global.Property.OutgoingAction_BreaksIfConditionIsTrue ,@"Break if condition is true");
			setPropertyName(ruleSet.Global.Property.OutgoingAction_Condition ,@"Condition to execute");
			setPropertyName(ruleSet.Global.Property.OutgoingAction_Description ,@"Description");
			setPropertyName(ruleSet.Global.Property.OutgoingAction_DataProcessingLocation ,@"Data processing location");
			
			// Message gets only an icon and property names. The three message Kinds below supply
			// their own labels.
			beginUpdateKind(ruleSet.Global.Kind.Message);		
			setNodeIcon(ruleSet.Global.Icon.MessageOutDse);		
			setPropertyName(ruleSet.Global.Property.Message_MessageBoxTitle ,@"Title of the message box");
			setPropertyName(ruleSet.Global.Property.Message_MessageText ,@"Message content");
			setPropertyName(ruleSet.Global.Property.Message_Addressees ,@"Recipients for this message");
			setPropertyName(ruleSet.Global.Property.Message_OnlyTriggeredIfRelatedToAnUserIncomingEvent ,@"Only triggered if related to an User Incoming Event");
			
			beginUpdateKind(ruleSet.Global.Kind.ErrorMessage);
			// Casts the message to OutgoingAction to read EvaluationOrder. The Description is
			// added in parentheses when it is not null.
			setNodeLabel("\"[\"+((OutgoingAction)sourceErrorMessage).EvaluationOrder + \"] Error Message! \"+(sourceErrorMessage.Description != null? (\"(\"+sourceErrorMessage.Description+\")\"):null)");
			// The name adds the MessageBoxTitle after the order, for example
			// C.ErrorMessage(2,Title).
			setNodeName(@"(string)sourceErrorMessage.IncomingEvent.Contributor + "".ErrorMessage("" + sourceErrorMessage.EvaluationOrder +  "","" + sourceErrorMessage.MessageBoxTitle + "")""");
			setNodeIcon(ruleSet.Global.Icon.ErrorMessage);

			
			beginUpdateKind(ruleSet.Global.Kind.InfoMessage);
			
			setNodeLabel("\"[\"+((OutgoingAction)sourceInfoMessage).EvaluationOrder + \"] Info Message! \"+(sourceInfoMessage.Description != null? (\"(\"+sourceInfoMessage.Description+\")\"):null)");
	
			setNodeName(@"(string)sourceInfoMessage.IncomingEvent.Contributor + "".InfoMessage("" + sourceInfoMessage.EvaluationOrder +  "","" + sourceInfoMessage.MessageBoxTitle + "")""");
			setNodeIcon(ruleSet.Global.Icon.InfoMessage);

			beginUpdateKind(ruleSet.Global.Kind.WarningMessage);
			setNodeLabel("\"[\"+((OutgoingAction)sourceWarningMessage).EvaluationOrder + \"] Warning Message! \"+(sourceWarningMessage.Description != null? (\"(\"+sourceWarningMessage.Description+\")\"):null)");	
			setNodeName(@"(string)sourceWarningMessage.IncomingEvent.Contributor + "".WarningMessage("" + sourceWarningMessage.EvaluationOrder +  "","" + sourceWarningMessage.MessageBoxTitle + "")""");
			setNodeIcon(ruleSet.Global.Icon.WarningMessage);

			beginUpdateKind(ruleSet.Global.Kind.OutgoingNodeAction);
			setNodeIcon(ruleSet.Global.Icon.OutgoingAction);
			setPropertyName(ruleSet.Global.Property.OutgoingNodeAction_TargetKind ,@"Target Kind");

			beginUpdateKind(ruleSet.Global.Kind.DeletingOutgoingNodeAction);
			// Order 1, target Orders and Description purge give "[1] Deleting Action on Orders:
			// <purge>". A null Description gives "[1] Deleting Action on Orders".
			setNodeLabel("\"[\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).EvaluationOrder + \"] Deleting Action on \"+((OutgoingNodeAction)sourceDeletingOutgoingNodeAction).TargetKind.Code+(((OutgoingAction)sourceDeletingOutgoingNodeAction).Description != null ? (\": <\"+((OutgoingAction)sourceDeletingOutgoingNodeAction).Description)+\">\":\"\")");	
			setNodeName(@"(string)sourceDeletingOutgoingNodeAction.IncomingEvent.Contributor + "".DeletingOutgoingNodeAction("" +  sourceDeletingOutgoingNodeAction.EvaluationOrder + "","" + (string)sourceDeletingOutgoingNodeAction.TargetKind +  "")""");
			setNodeIcon(ruleSet.Global.Icon.DeletingOutgoingNodeAction);
			setPropertyName(ruleSet.Global.Property.DeletingOutgoingNodeAction_DeletedNodes ,@"Nodes to be deleted");
			
			// InsertingUpdatingOutgoingNodeAction gets only its icon.
			beginUpdateKind(ruleSet.Global.Kind.InsertingUpdatingOutgoingNodeAction);
			setNodeIcon(ruleSet.Global.Icon.InsertingUpdatingOutgoingNodeAction);

			beginUpdateKind(ruleSet.Global.Kind.InsertingOutgoingNodeAction);
			
			// Same label shape as the deleting action, with "Inserting Action on".
			setNodeLabel("\"[\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).EvaluationOrder + \"] Inserting Action on \"+((OutgoingNodeAction)sourceInsertingOutgoingNodeAction).TargetKind.Code+(((OutgoingAction)sourceInsertingOutgoingNodeAction).Description != null ? \": <\"+((OutgoingAction)sourceInsertingOutgoingNodeAction).Description+\">\" :\"\")");
			setNodeName(@"(string)sourceInsertingOutgoingNodeAction.IncomingEvent.Contributor + "".InsertingOutgoingNodeAction("" + sourceInsertingOutgoingNodeAction.EvaluationOrder + "","" + (string)sourceInsertingOutgoingNodeAction.TargetKind +  "")""");
			setNodeIcon(ruleSet.Global.Icon.InsertingOutgoingNodeAction);
			setPropertyName(ruleSet.Global.Property.InsertingOutgoingNodeAction_ReferenceNodes ,@"Nodes to be used as reference");
			setPropertyName(ruleSet.Global.Property.InsertingOutgoingNodeAction_ReferenceValues ,@"Strings to be used as reference");
			setPropertyName(ruleSet.Global.Property.InsertingOutgoingNodeAction_ConvertsToUpdatingIfNodeAlreadyExists ,@"Convert to updating if Node already exists ?");
			// Four type tests on TypedNodeAction pick the tree, only, link or heap inserting icon.
			addConditionalNodeIcon("sourceInsertingOutgoingNodeAction.TypedNodeAction is InsertingTreeNodeAction", ruleSet.Global.Icon.InsertingOutgoingTreeNodeAction);
			addConditionalNodeIcon("sourceInsertingOutgoingNodeAction.TypedNodeAction is InsertingOnlyNodeAction", ruleSet.Global.Icon.InsertingOutgoingOnlyNodeAction);
			addConditionalNodeIcon("sourceInsertingOutgoingNodeAction.TypedNodeAction is InsertingLinkNodeAction", ruleSet.Global.Icon.InsertingOutgoingLinkNodeAction);
			addConditionalNodeIcon("sourceInsertingOutgoingNodeAction.TypedNodeAction is InsertingHeapNodeAction", ruleSet.Global.Icon.InsertingOutgoingHeapNodeAction);
			
			beginUpdateKind(ruleSet.Global.Kind.UpdatingOutgoingNodeAction);			
			// Same label shape with "Updating Action on". Its four type tests below choose among
			// the updating icons.
			setNodeLabel("\"[\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).EvaluationOrder + \"] Updating Action on \"+((OutgoingNodeAction)sourceUpdatingOutgoingNodeAction).TargetKind.Code+(((OutgoingAction)sourceUpdatingOutgoingNodeAction).Description != null ? \": <\"+((OutgoingAction)sourceUpdatingOutgoingNodeAction).Description+\">\":\"\")");
			setNodeName(@"(string)sourceUpdatingOutgoingNodeAction.IncomingEvent.Contributor + "".UpdatingOutgoingNodeAction("" + sourceUpdatingOutgoingNodeAction.EvaluationOrder + "","" + (string)sourceUpdatingOutgoingNodeAction.TargetKind +  "")""");
			setNodeIcon(ruleSet.Global.Icon.UpdatingOutgoingNodeAction);
			setPropertyName(ruleSet.Global.Property.UpdatingOutgoingNodeAction_UpdatedNodes ,@"Nodes to be updated");
			addConditionalNodeIcon("sourceUpdatingOutgoingNodeAction.TypedNodeAction is UpdatingTreeNodeAction", ruleSet.Global.Icon.UpdatingOutgoingTreeNodeAction);
			addConditionalNodeIcon("sourceUpdatingOutgoingNodeAction.TypedNodeAction is UpdatingOnlyNodeAction", ruleSet.Global.Icon.UpdatingOutgoingOnlyNodeAction);
			addConditionalNodeIcon("sourceUpdatingOutgoingNodeAction.TypedNodeAction is UpdatingLinkNodeAction", ruleSet.Global.Icon.UpdatingOutgoingLinkNodeAction);
			addConditionalNodeIcon("sourceUpdatingOutgoingNodeAction.TypedNodeAction is UpdatingHeapNodeAction", ruleSet.Global.Icon.UpdatingOutgoingHeapNodeAction);			
			
			beginUpdateKind(ruleSet.Global.Kind.SqlCallScriptReader);		
			// Order 4, with no Description and a SqlFunction rendering as F, gives "[4]
			// (SqlCallScriptReader)F". The three SQL call Kinds below use the same shape with
			// their own type word.
			setNodeLabel("\"[\" + sourceSqlCallScriptReader.EvaluationOrder + \"] (SqlCallScriptReader)\" + sourceSqlCallScriptReader.SqlFunction + (sourceSqlCallScriptReader.Description != null ? (\": <\"+sourceSqlCallScriptReader.Description)+\">\":\"\")");	
			// The name puts the SqlFunction's SourceKind after the order: C.SqlCallScriptReader(4,
			// K).
			setNodeName(@"(string)sourceSqlCallScriptReader.IncomingEvent.Contributor + "".SqlCallScriptReader("" +  sourceSqlCallScriptReader.EvaluationOrder + "", "" + sourceSqlCallScriptReader.SqlFunction.SourceKind +  "")""");
			setNodeIcon(ruleSet.Global.Icon.SqlScriptReader);			
			
			beginUpdateKind(ruleSet.Global.Kind.SqlCallScriptNonQuery);
			setNodeLabel("\"[\" + sourceSqlCallScriptNonQuery.EvaluationOrder + \"] (SqlCallScriptNonQuery)\" + sourceSqlCallScriptNonQuery.SqlFunction + (sourceSqlCallScriptNonQuery.Description != null ? (\": <\"+sourceSqlCallScriptNonQuery.Description)+\">\":\"\")");	
			setNodeName(@"(string)sourceSqlCallScriptNonQuery.IncomingEvent.Contributor + "".SqlCallScriptNonQuery("" +  sourceSqlCallScriptNonQuery.EvaluationOrder + "", "" + sourceSqlCallScriptNonQuery.SqlFunction.SourceKind +  "")""");
			setNodeIcon(ruleSet.Global.Icon.SqlScriptNonQuery);
			
			beginUpdateKind(ruleSet.Global.Kind.SqlCallProcedureNonQuery);
			setNodeLabel("\"[\" + sourceSqlCallProcedureNonQuery.EvaluationOrder + \"] (SqlCallProcedureNonQuery)\" + sourceSqlCallProcedureNonQuery.SqlFunction + (sourceSqlCallProcedureNonQuery.Description != null ? (\": <\"+sourceSqlCallProcedureNonQuery.Description)+\">\":\"\")");	
			setNodeName(@"(string)sourceSqlCallProcedureNonQuery.IncomingEvent.Contributor + "".SqlCallProcedureNonQuery("" +  sourceSqlCallProcedureNonQuery.EvaluationOrder + "", "" + sourceSqlCallProcedureNonQuery.SqlFunction.SourceKind +  "")""");
			setNodeIcon(ruleSet.Global.Icon.SqlProcedureNonQuery);
			
			beginUpdateKind(ruleSet.Global.Kind.SqlCallProcedureReader);
			setNodeLabel("\"[\" + sourceSqlCallProcedureReader.EvaluationOrder + \"] (SqlCallProcedureReader)\" + sourceSqlCallProcedureReader.SqlFunction + (sourceSqlCallProcedureReader.Description != null ? (\": <\"+sourceSqlCallProcedureReader.Description)+\">\":\"\")");	
			setNodeName(@"(string)sourceSqlCallProcedureReader.IncomingEvent.Contributor + "".SqlCallProcedureReader("" +  sourceSqlCallProcedureReader.EvaluationOrder + "", "" + sourceSqlCallProcedureReader.SqlFunction.SourceKind +  "")""");
			setNodeIcon(ruleSet.Global.Icon.SqlProcedureReader);
			
			beginUpdateKind(ruleSet.Global.Kind.SqlService);
			setNodeIcon(ruleSet.Global.Icon.SqlService);
			// SqlService is labelled by its Name and has no name formula here.
			setNodeLabel("sourceSqlService.Name");

			// SqlFunction is selected but nothing is set before the next beginUpdateKind, so only
			// its existence is checked.
			beginUpdateKind(ruleSet.Global.Kind.SqlFunction);
			
			beginUpdateKind(ruleSet.Global.Kind.SqlScriptReader);		
			setNodeIcon(ruleSet.Global.Icon.SqlScriptReader);
			// The four SQL function Kinds use Name for the label and TypeName(Name) for the name.
			setNodeName(@"""SqlScriptReader("" + sourceSqlScriptReader.Name + "")""");
			setNodeLabel("sourceSqlScriptReader.Name");
			
			beginUpdateKind(ruleSet.Global.Kind.SqlScriptNonQuery);		
			setNodeIcon(ruleSet.Global.Icon.SqlScriptNonQuery);
			setNodeName(@"""SqlScriptNonQuery("" + sourceSqlScriptNonQuery.Name + "")""");
			setNodeLabel("sourceSqlScriptNonQuery.Name");
			
			beginUpdateKind(ruleSet.Global.Kind.SqlProcedureNonQuery);		
			setNodeIcon(ruleSet.Global.Icon.SqlProcedureNonQuery);
			setNodeName(@"""SqlProcedureNonQuery("" + sourceSqlProcedureNonQuery.Name + "")""");
			setNodeLabel("sourceSqlProcedureNonQuery.Name");
			
			beginUpdateKind(ruleSet.Global.Kind.SqlProcedureReader);		
			setNodeIcon(ruleSet.Global.Icon.SqlProcedureReader);
			setNodeName(@"""SqlProcedureReader("" + sourceSqlProcedureReader.Name + "")""");
			setNodeLabel("sourceSqlProcedureReader.Name");
		
			beginUpdateKind(ruleSet.Global.Kind.UpdatingTreeNodeAction);
			// The typed node-action Kinds below are named after their parent action's string form
			// plus ".TypeName()", for example A.UpdatingTreeNodeAction().
			setNodeName(@"(string)sourceUpdatingTreeNodeAction.InsertingUpdatingOutgoingNodeAction + "".UpdatingTreeNodeAction()""");
			setNodeIcon(ruleSet.Global.Icon.UpdatingOutgoingTreeNodeAction);
			
			beginUpdateKind(ruleSet.Global.Kind.UpdatingLinkNodeAction);
			setNodeName(@"(string)sourceUpdatingLinkNodeAction.InsertingUpdatingOutgoingNodeAction + "".UpdatingLinkNodeAction()""");
			setNodeIcon(ruleSet.Global.Icon.UpdatingOutgoingLinkNodeAction);
			
			beginUpdateKind(ruleSet.Global.Kind.UpdatingOnlyNodeAction);
			setNodeName(@"(string)sourceUpdatingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction + "".UpdatingOnlyNodeAction()""");
			setNodeIcon(ruleSet.Global.Icon.UpdatingOutgoingOnlyNodeAction);
						
			beginUpdateKind(ruleSet.Global.Kind.UpdatingHeapNodeAction);
			setNodeName(@"(string)sourceUpdatingHeapNodeAction.InsertingUpdatingOutgoingNodeAction + "".UpdatingHeapNodeAction()""");
			setNodeIcon(ruleSet.Global.Icon.UpdatingOutgoingHeapNodeAction);
					

			
			beginUpdateKind(ruleSet.Global.Kind.InsertingTreeNodeAction);
			setNodeName(@"(string)sourceInsertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction + "".InsertingTreeNodeAction()""");
			setNodeIcon(ruleSet.Global.Icon.InsertingOutgoingTreeNodeAction);
			// Inserting tree and only actions also name their Parent Node property, and the tree
			// one also names its Key value.
			setPropertyName(ruleSet.Global.Property.InsertingTreeNodeAction_ParentNode ,@"Parent Node");
			setPropertyName(ruleSet.Global.Property.InsertingTreeNodeAction_KeyValue ,@"Key value");

			beginUpdateKind(ruleSet.Global.Kind.InsertingOnlyNodeAction);
			setNodeName(@"(string)sourceInsertingOnlyNodeAction.InsertingUpdatingOutgoingNodeAction + "".InsertingOnlyNodeAction()""");
			setNodeIcon(ruleSet.Global.Icon.InsertingOutgoingOnlyNodeAction);
			setPropertyName(ruleSet.Global.Property.InsertingOnlyNodeAction_ParentNode ,@"Parent Node");

			beginUpdateKind(ruleSet.Global.Kind.InsertingLinkNodeAction);
			setNodeName(@"(string)sourceInsertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction + "".InsertingLinkNodeAction()""");
			setNodeIcon(ruleSet.Global.Icon.InsertingOutgoingLinkNodeAction);
			

			beginUpdateKind(ruleSet.Global.Kind.InsertingHeapNodeAction);
			setNodeName(@"(string)sourceInsertingHeapNodeAction.InsertingUpdatingOutgoingNodeAction + "".InsertingHeapNodeAction()""");
			setNodeIcon(ruleSet.Global.Icon.InsertingOutgoingHeapNodeAction);
			// The inserting heap action names its Contributor Node property.
			setPropertyName(ruleSet.Global.Property.InsertingHeapNodeAction_ContributorNode ,@"Contributor Node");

			
			beginUpdateKind(ruleSet.Global.Kind.TreeKeyEvaluator);
			// TreeKeyEvaluator is named after its UpdatingTreeNodeAction and names its Key value
			// property.
			setNodeName(@"(string)sourceTreeKeyEvaluator.UpdatingTreeNodeAction + "".TreeKeyEvaluator()""");
			setNodeIcon(ruleSet.Global.Icon.TreeKeyEvaluator);
			setPropertyName(ruleSet.Global.Property.TreeKeyEvaluator_KeyValue ,@"Key value");

			beginUpdateKind(ruleSet.Global.Kind.KeyKindEvaluator);		
			// Key Kind code K gives "K (Evaluation) ", with a trailing space inside the
			// expression.
			setNodeLabel(@"sourceKeyKindEvaluator.KeyKind.Code + "" (Evaluation)"" ");	
			setNodeName(@"(string)sourceKeyKindEvaluator.InsertingLinkNodeAction + "".KeyKindEvaluator("" + (string)sourceKeyKindEvaluator.KeyKind + "")""");
			setNodeIcon(ruleSet.Global.Icon.KeyKindEvaluator);
			setPropertyName(ruleSet.Global.Property.KeyKindEvaluator_NodeSettingOrder ,@"Rank for this Key Parent Node to be set");
			setPropertyName(ruleSet.Global.Property.KeyKindEvaluator_KeyParentNode ,@"Key Parent Node");
			
			beginUpdateKind(ruleSet.Global.Kind.PropertyEvaluator);	
			// PropertyEvaluator gets an icon and two property names but no formulas.
			setNodeIcon(ruleSet.Global.Icon.PropertyEvaluator);
			setPropertyName(ruleSet.Global.Property.PropertyEvaluator_ValueSettingOrder ,@"Value setting order");
			setPropertyName(ruleSet.Global.Property.PropertyEvaluator_SetOnlyOncePerTransaction ,@"Set only once per transaction");
			
			beginUpdateKind(ruleSet.Global.Kind.TriggerEvaluator);		
			// The trigger, field and state evaluators label themselves with the Property code plus
			// " (Evaluation)". Each is named after its parent action and its Property.
			setNodeLabel(@"sourceTriggerEvaluator.Property.Code+"" (Evaluation)""");		
			setNodeName(@"(string)sourceTriggerEvaluator.InsertingUpdatingOutgoingNodeAction + "".TriggerEvaluator("" + (string)sourceTriggerEvaluator.Property + "")""");
			setNodeIcon(ruleSet.Global.Icon.TriggerEvaluator);

			beginUpdateKind(ruleSet.Global.Kind.FieldEvaluator);		
			setNodeLabel(@"sourceFieldEvaluator.Property.Code+"" (Evaluation)""");		
			setNodeName(@"(string)sourceFieldEvaluator.InsertingUpdatingOutgoingNodeAction + "".FieldEvaluator("" +  (string)sourceFieldEvaluator.Property + "")""");
			setNodeIcon(ruleSet.Global.Icon.FieldEvaluator);
			setPropertyName(ruleSet.Global.Property.FieldEvaluator_FieldValue ,@"Field value");

			beginUpdateKind(ruleSet.Global.Kind.StateEvaluator);		
			setNodeLabel(@"sourceStateEvaluator.Property.Code+"" (Evaluation)""");		
			setNodeName(@"(string)sourceStateEvaluator.InsertingUpdatingOutgoingNodeAction + "".StateEvaluator("" + (string)sourceStateEvaluator.Property + "")""");
			setNodeIcon(ruleSet.Global.Icon.StateEvaluator);
			setPropertyName(ruleSet.Global.Property.StateEvaluator_StateParentNode ,@"State parent Node");
			
			

			beginUpdateKind(ruleSet.Global.Kind.OneToOneEvaluator);		
			// OneToOneEvaluator labels by Kind code and gets no icon here.
			setNodeLabel(@"sourceOneToOneEvaluator.Kind.Code+"" (Evaluation)""");		
			setNodeName(@"(string)sourceOneToOneEvaluator.InsertingUpdatingOutgoingNodeAction + "".OneToOneEvaluator("" + (string)sourceOneToOneEvaluator.Kind + "")""");

			setPropertyName(ruleSet.Global.Property.OneToOneEvaluator_InsertingOrder ,@"Inserting order");
			setPropertyName(ruleSet.Global.Property.OneToOneEvaluator_GeneratePropertyEvaluators ,@"Generate property evaluators");

						
			beginUpdateKind(ruleSet.Global.Kind.Printing);
			// Printing, ClientAddOn and ServerAddOn use one icon for both node and grouping node.
			// The add-ons also name their file property.
			setNodeIcon(ruleSet.Global.Icon.Printing);
			setGroupingNodeIcon(ruleSet.Global.Icon.Printing);
						
			beginUpdateKind(ruleSet.Global.Kind.ClientAddOn);
			setNodeIcon(ruleSet.Global.Icon.AddOn);
			setGroupingNodeIcon(ruleSet.Global.Icon.AddOn);
			setPropertyName(ruleSet.Global.Property.ClientAddOn_FileName ,@"File name");

			beginUpdateKind(ruleSet.Global.Kind.ServerAddOn);
			setNodeIcon(ruleSet.Global.Icon.AddOn);
			setGroupingNodeIcon(ruleSet.Global.Icon.AddOn);
			setPropertyName(ruleSet.Global.Property.ServerAddOn_FileName ,@"File name");
		
			
			
			
			// ============================ DSETA ============================
			beginUpdateKind(ruleSet.Global.Kind.Root);
			// A fixed text must be a quoted literal inside the formula because the label is stored
			// and checked as an expression. The stored text is "Reference data" with the quotes
			// included.
			setNodeLabel(@"""Reference data""");
			setNodeName(@"""Root""");
			setNodeIcon(ruleSet.Global.Icon.Service);
		
			beginUpdateKind(ruleSet.Global.Kind.ServiceInformation);
			// ServiceInformation also uses quoted literals for label and name.
			setNodeLabel(@"""Service informations""");
			setNodeName(@"""Service informations""");
			
			setNodeIcon(ruleSet.Global.Icon.Service);
		}
		

		//_____________________ beginUpdate Kind _________________________
		// check if the Kind exists
		private void beginUpdateKind(Kind kind)
		{
			// The code is stored before the check. If the check throws, currentKindCode already
			// holds the missing code, and all changes made earlier in Init stay in place.
			currentKindCode =  kind.Code;
			// Called with ArgumentException and no message, so Init stops at the first Kind code
			// that Config cannot find.
			if (ruleSet.Root.Config.Kind(currentKindCode) == null)
				throw new System.ArgumentException();
		}
		
		//_____________________ setNodeLabel _______________________________
		private void setNodeLabel(string expression)
		{
			// The formula is assigned before any check, so the Kind holds the new text whatever
			// the check below does.
			ruleSet.Root.Config.Kind(currentKindCode).NodeLabelFormula = expression;
			// Skipped when checking is off or the expression is null.
			if (parser != null && expression != null)
			{
				// Unlike setNodeName and setNodeTooltip, this passes the Role Kind as well as the
				// current Kind, both found by code in the writable node set. The new object is not
				// kept; only its construction is used here.
				new StringRoleSourceExpression(parser, expression, 
				                               writableNodeSet.FindKind("Role"), 
				                               writableNodeSet.FindKind(currentKindCode));
			}
		}
		
		//_____________________ setNodeName _______________________________
		private void setNodeName(string expression)
		{
			// The name formula is stored on the Config Kind before the check.
			ruleSet.Root.Config.Kind(currentKindCode).NodeNameFormula = expression;
			if (parser != null && expression != null)
			{
				// The check uses only the current Kind as its source. The constructed object is
				// not stored.
				new StringSourceExpression(parser, expression, writableNodeSet.FindKind(currentKindCode));
			}
		}

		//_____________________ setNodeTooltip _______________________________
		private void setNodeTooltip(string expression)
		{
			// The tooltip formula is stored, then checked the same way as a name formula.
			ruleSet.Root.Config.Kind(currentKindCode).NodeTooltip = expression;
			if (parser != null && expression != null)
			{
				new StringSourceExpression(parser, expression, writableNodeSet.FindKind(currentKindCode));
			}
		}

	
		

		//_____________________ setName _________________________________
		private void setName(string name)
		{
			// The display name is stored as given, with no check, even when a parser is present.
			ruleSet.Root.Config.Kind(currentKindCode).Name = name;
		}
	


		//_____________________ setHeader _________________________________
		private void setHeader(string header)
		{ 
			// Stores the header as given on the current Kind, with no check.
			ruleSet.Root.Config.Kind(currentKindCode).Header = header;
		}
		
		//_____________________ setKeyHeader _________________________________
		private void setKeyHeader(string header) 
		{ 
			((BaseTreeKind)(ruleSet.Root.Config.Kind(currentKindCode))).KeyHeader = header;
		}

		//_____________________ setGroupingNodeLabel ________________________
		private void setGroupingNodeLabel(string groupingNodeName)
		{
			// The grouping label is plain text stored as given, never parsed.
			ruleSet.Root.Config.Kind(currentKindCode).GroupingNodeLabel = groupingNodeName;
		}
		
		//_____________________ setReverseGroupingNodeLabel ________________________
		private void setReverseGroupingNodeLabel (KeyKind rsKeyKind, string reverseGroupingNodeLabel)
		{
			// Writes to the KeyKind it is passed, so currentKindCode plays no part.
			rsKeyKind.ReverseGroupingNodeLabel = reverseGroupingNodeLabel;
		}

		//____________________ addConditionalNodeIcon _______________________
		// insert a ConditionalNodeIcon
		// condition is an expression if it exists
		private void addConditionalNodeIcon(string condition, Icon icon)
		{
			// Each call inserts a new ConditionalNodeIcon for the icon. Repeated calls add more
			// entries, in call order, and never replace earlier ones.
			ConditionalNodeIcon conditionalNodeIcon = ruleSet.Root.Config.Kind(currentKindCode).InsertConditionalNodeIcon(icon);
			// The condition text is set on the entry returned by the insert call.
			conditionalNodeIcon.Condition = condition;
			// There is no null test on condition here, unlike the formula setters, so each
			// condition goes to the check whenever a parser is present.
			if (parser != null) new BoolSourceExpression(parser, condition, writableNodeSet.FindKind(currentKindCode));
		}

		//_____________________ setNodeIcon _______________________________
		private void setNodeIcon(Icon icon)
		{
			// Sets the plain node icon. Calling it again for the same Kind replaces the earlier
			// icon.
			ruleSet.Root.Config.Kind(currentKindCode).NodeIcon = icon;
		}

		//_____________________ setGroupingNodeIcon _______________________
		private void setGroupingNodeIcon(Icon icon)
		{
			// Sets the grouping node icon, stored as given.
			ruleSet.Root.Config.Kind(currentKindCode).GroupingNodeIcon = icon;
		}


		//_____________________ setPropertyName ___________________
		private void setPropertyName(Property property, string name)
		{
			// Assigns the Property's Name directly. When the same Property is named twice in Init,
			// the later text is what remains.
			property.Name = name;
		}
	}	
}
