/*
 * Looks up typed rule objects by Guid in WritableNodeSet, for each type name from
 * ContentColumnTextStyle through ExternalFunction. Every method asks WritableNodeSet.FindNodes for
 * nodes of one type name and a list of Guids. Each node returned is passed to the same-named
 * overload that takes a node, and that overload's result is used. Single lookups send a
 * one-element list and return the first match or null. Plural lookups wrap every converted object
 * in a collection type built with this rule set, and keep no state of their own between calls.
 */
using System;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet {
	public partial class TypedRuleSet: IDisposable {
		/// <summary>
		/// Single lookup for the "ContentColumnTextStyle" type name. A Guid with no matching node
		/// yields null from this method rather than an exception, so callers must check the result
		/// before using it.
		/// </summary>
		public ContentColumnTextStyle ContentColumnTextStyle(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("ContentColumnTextStyle", new List<Guid>() { guid });
			// Only nodes[0] is used: if FindNodes returned more than one node for the Guid, the
			// others are ignored, and if it returned none the else branch gives null.
			if (nodes.Count > 0) return ContentColumnTextStyle(nodes[0]);
			else return null;
		}
		/// <summary>
		/// The result has one element per node FindNodes returns, in that order, so its count can
		/// differ from guids.Count. For example, three Guids of which only two match give a
		/// ContributionLinks over two items. No match gives an empty collection, never null.
		/// </summary>
		public ContributionLinks ContributionLinks(List<Guid> guids) {
			var list = new List<ContributionLink>();
			// This type name string must match the one in ContributionLink(Guid); if only one of
			// them were changed, the single and plural lookups would search different node types.
			var nodes = WritableNodeSet.FindNodes("ContributionLink", guids);
			foreach (var node in nodes) list.Add(ContributionLink(node));
			// The collection is built with this rule set as well as the list, so it stays tied to
			// the rule set that produced its items.
			return new ContributionLinks(this, list);
		}
		public ContributionLink ContributionLink(Guid guid) {
			// The Guid is wrapped in a new one-element list because FindNodes takes a list of
			// Guids for both single and plural lookups.
			var nodes = WritableNodeSet.FindNodes("ContributionLink", new List<Guid>() { guid });
			if (nodes.Count > 0) return ContributionLink(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Works like ContributionLinks: each node found for "ContributorNodeColumn" is converted
		/// one at a time through the node overload and added in the order FindNodes yields it.
		/// </summary>
		public ContributorNodeColumns ContributorNodeColumns(List<Guid> guids) {
			var list = new List<ContributorNodeColumn>();
			var nodes = WritableNodeSet.FindNodes("ContributorNodeColumn", guids);
			foreach (var node in nodes) list.Add(ContributorNodeColumn(node));
			return new ContributorNodeColumns(this, list);
		}
		public ContributorNodeColumn ContributorNodeColumn(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("ContributorNodeColumn", new List<Guid>() { guid });
			// The Guid overload calls the node overload of the same name; overload resolution
			// picks it by argument type, so this is not a recursive call.
			if (nodes.Count > 0) return ContributorNodeColumn(nodes[0]);
			else return null;
		}
		/// <summary>
		/// An empty guids list reaches FindNodes unchanged, and whatever it returns decides the
		/// size of the collection; this method adds no check of its own.
		/// </summary>
		public ContributorNodeColumnContributors ContributorNodeColumnContributors(List<Guid> guids) {
			var list = new List<ContributorNodeColumnContributor>();
			var nodes = WritableNodeSet.FindNodes("ContributorNodeColumnContributor", guids);
			foreach (var node in nodes) list.Add(ContributorNodeColumnContributor(node));
			return new ContributorNodeColumnContributors(this, list);
		}
		public ContributorNodeColumnContributor ContributorNodeColumnContributor(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("ContributorNodeColumnContributor", new List<Guid>() { guid });
			// Returns null when FindNodes finds no "ContributorNodeColumnContributor" node for the
			// Guid.
			if (nodes.Count > 0) return ContributorNodeColumnContributor(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Same pattern for "CyclicalIncomingEvent": find nodes, convert each, wrap the list with
		/// this rule set.
		/// </summary>
		public CyclicalIncomingEvents CyclicalIncomingEvents(List<Guid> guids) {
			var list = new List<CyclicalIncomingEvent>();
			var nodes = WritableNodeSet.FindNodes("CyclicalIncomingEvent", guids);
			foreach (var node in nodes) list.Add(CyclicalIncomingEvent(node));
			return new CyclicalIncomingEvents(this, list);
		}
		public CyclicalIncomingEvent CyclicalIncomingEvent(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("CyclicalIncomingEvent", new List<Guid>() { guid });
			// First match only; any further nodes for the same Guid are dropped.
			if (nodes.Count > 0) return CyclicalIncomingEvent(nodes[0]);
			else return null;
		}
		/// <summary>
		/// The local list is new on each call and handed to the DataProcessingLocations
		/// constructor, so separate calls do not share a list.
		/// </summary>
		public DataProcessingLocations DataProcessingLocations(List<Guid> guids) {
			var list = new List<DataProcessingLocation>();
			var nodes = WritableNodeSet.FindNodes("DataProcessingLocation", guids);
			foreach (var node in nodes) list.Add(DataProcessingLocation(node));
			return new DataProcessingLocations(this, list);
		}
		public DataProcessingLocation DataProcessingLocation(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DataProcessingLocation", new List<Guid>() { guid });
			// Null when no "DataProcessingLocation" node matches the Guid.
			if (nodes.Count > 0) return DataProcessingLocation(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Result count equals the number of nodes FindNodes returns for "DataSupervisor", not the
		/// number of Guids passed in.
		/// </summary>
		public DataSupervisors DataSupervisors(List<Guid> guids) {
			var list = new List<DataSupervisor>();
			var nodes = WritableNodeSet.FindNodes("DataSupervisor", guids);
			foreach (var node in nodes) list.Add(DataSupervisor(node));
			return new DataSupervisors(this, list);
		}
		public DataSupervisor DataSupervisor(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DataSupervisor", new List<Guid>() { guid });
			if (nodes.Count > 0) return DataSupervisor(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DataType"; the item type and the collection type both come from the
		/// type name, and the string passed to FindNodes is that same name.
		/// </summary>
		public DataTypes DataTypes(List<Guid> guids) {
			var list = new List<DataType>();
			var nodes = WritableNodeSet.FindNodes("DataType", guids);
			foreach (var node in nodes) list.Add(DataType(node));
			return new DataTypes(this, list);
		}
		public DataType DataType(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DataType", new List<Guid>() { guid });
			// Null when nothing matches; otherwise the node overload's result for the first node.
			if (nodes.Count > 0) return DataType(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Same pattern for "DataTypeGetter"; conversion happens eagerly, so every matching node is
		/// converted before the collection is returned.
		/// </summary>
		public DataTypeGetters DataTypeGetters(List<Guid> guids) {
			var list = new List<DataTypeGetter>();
			var nodes = WritableNodeSet.FindNodes("DataTypeGetter", guids);
			foreach (var node in nodes) list.Add(DataTypeGetter(node));
			return new DataTypeGetters(this, list);
		}
		public DataTypeGetter DataTypeGetter(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DataTypeGetter", new List<Guid>() { guid });
			if (nodes.Count > 0) return DataTypeGetter(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DataTypeGetterExpressionColumn"; the type name string must match the
		/// one in the single lookup below.
		/// </summary>
		public DataTypeGetterExpressionColumns DataTypeGetterExpressionColumns(List<Guid> guids) {
			var list = new List<DataTypeGetterExpressionColumn>();
			var nodes = WritableNodeSet.FindNodes("DataTypeGetterExpressionColumn", guids);
			foreach (var node in nodes) list.Add(DataTypeGetterExpressionColumn(node));
			return new DataTypeGetterExpressionColumns(this, list);
		}
		public DataTypeGetterExpressionColumn DataTypeGetterExpressionColumn(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DataTypeGetterExpressionColumn", new List<Guid>() { guid });
			if (nodes.Count > 0) return DataTypeGetterExpressionColumn(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DateTimeField"; an empty node list yields an empty DateTimeFields,
		/// not null.
		/// </summary>
		public DateTimeFields DateTimeFields(List<Guid> guids) {
			var list = new List<DateTimeField>();
			var nodes = WritableNodeSet.FindNodes("DateTimeField", guids);
			foreach (var node in nodes) list.Add(DateTimeField(node));
			return new DateTimeFields(this, list);
		}
		public DateTimeField DateTimeField(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DateTimeField", new List<Guid>() { guid });
			if (nodes.Count > 0) return DateTimeField(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DateTimeFieldEditor"; items keep the order FindNodes yields them in.
		/// </summary>
		public DateTimeFieldEditors DateTimeFieldEditors(List<Guid> guids) {
			var list = new List<DateTimeFieldEditor>();
			var nodes = WritableNodeSet.FindNodes("DateTimeFieldEditor", guids);
			foreach (var node in nodes) list.Add(DateTimeFieldEditor(node));
			return new DateTimeFieldEditors(this, list);
		}
		public DateTimeFieldEditor DateTimeFieldEditor(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DateTimeFieldEditor", new List<Guid>() { guid });
			if (nodes.Count > 0) return DateTimeFieldEditor(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DateTimeTreeKind", built on the same find, convert and wrap steps as
		/// the others.
		/// </summary>
		public DateTimeTreeKinds DateTimeTreeKinds(List<Guid> guids) {
			var list = new List<DateTimeTreeKind>();
			var nodes = WritableNodeSet.FindNodes("DateTimeTreeKind", guids);
			foreach (var node in nodes) list.Add(DateTimeTreeKind(node));
			return new DateTimeTreeKinds(this, list);
		}
		public DateTimeTreeKind DateTimeTreeKind(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DateTimeTreeKind", new List<Guid>() { guid });
			if (nodes.Count > 0) return DateTimeTreeKind(nodes[0]);
			else return null;
		}
		/// <summary>
		/// The collection name here ends in "Accuracies" while the type name passed to FindNodes
		/// stays singular, "DateTimeTreeKindAccuracy"; the string always uses the singular item
		/// name.
		/// </summary>
		public DateTimeTreeKindAccuracies DateTimeTreeKindAccuracies(List<Guid> guids) {
			var list = new List<DateTimeTreeKindAccuracy>();
			var nodes = WritableNodeSet.FindNodes("DateTimeTreeKindAccuracy", guids);
			foreach (var node in nodes) list.Add(DateTimeTreeKindAccuracy(node));
			return new DateTimeTreeKindAccuracies(this, list);
		}
		public DateTimeTreeKindAccuracy DateTimeTreeKindAccuracy(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DateTimeTreeKindAccuracy", new List<Guid>() { guid });
			if (nodes.Count > 0) return DateTimeTreeKindAccuracy(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DecimalField"; two matching nodes give a collection of two.
		/// </summary>
		public DecimalFields DecimalFields(List<Guid> guids) {
			var list = new List<DecimalField>();
			var nodes = WritableNodeSet.FindNodes("DecimalField", guids);
			foreach (var node in nodes) list.Add(DecimalField(node));
			return new DecimalFields(this, list);
		}
		public DecimalField DecimalField(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DecimalField", new List<Guid>() { guid });
			if (nodes.Count > 0) return DecimalField(nodes[0]);
			else return null;
		}
		public DecimalFieldEditors DecimalFieldEditors(List<Guid> guids) {
			var list = new List<DecimalFieldEditor>();
			var nodes = WritableNodeSet.FindNodes("DecimalFieldEditor", guids);
			foreach (var node in nodes) list.Add(DecimalFieldEditor(node));
			return new DecimalFieldEditors(this, list);
		}
		/// <summary>
		/// Null when no "DecimalFieldEditor" node matches; the first match otherwise.
		/// </summary>
		public DecimalFieldEditor DecimalFieldEditor(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DecimalFieldEditor", new List<Guid>() { guid });
			if (nodes.Count > 0) return DecimalFieldEditor(nodes[0]);
			else return null;
		}
		public DecimalTreeKinds DecimalTreeKinds(List<Guid> guids) {
			var list = new List<DecimalTreeKind>();
			var nodes = WritableNodeSet.FindNodes("DecimalTreeKind", guids);
			foreach (var node in nodes) list.Add(DecimalTreeKind(node));
			return new DecimalTreeKinds(this, list);
		}
		/// <summary>
		/// Single lookup for "DecimalTreeKind", returning null when FindNodes finds nothing.
		/// </summary>
		public DecimalTreeKind DecimalTreeKind(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DecimalTreeKind", new List<Guid>() { guid });
			if (nodes.Count > 0) return DecimalTreeKind(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DeletingIncomingEvent", paired with the single lookup that follows
		/// and using the same type name.
		/// </summary>
		public DeletingIncomingEvents DeletingIncomingEvents(List<Guid> guids) {
			var list = new List<DeletingIncomingEvent>();
			var nodes = WritableNodeSet.FindNodes("DeletingIncomingEvent", guids);
			foreach (var node in nodes) list.Add(DeletingIncomingEvent(node));
			return new DeletingIncomingEvents(this, list);
		}
		public DeletingIncomingEvent DeletingIncomingEvent(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DeletingIncomingEvent", new List<Guid>() { guid });
			if (nodes.Count > 0) return DeletingIncomingEvent(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DeletingOutgoingNodeAction"; each node is converted separately
		/// through the node overload.
		/// </summary>
		public DeletingOutgoingNodeActions DeletingOutgoingNodeActions(List<Guid> guids) {
			var list = new List<DeletingOutgoingNodeAction>();
			var nodes = WritableNodeSet.FindNodes("DeletingOutgoingNodeAction", guids);
			foreach (var node in nodes) list.Add(DeletingOutgoingNodeAction(node));
			return new DeletingOutgoingNodeActions(this, list);
		}
		public DeletingOutgoingNodeAction DeletingOutgoingNodeAction(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DeletingOutgoingNodeAction", new List<Guid>() { guid });
			if (nodes.Count > 0) return DeletingOutgoingNodeAction(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DisplayedColumn", wrapped with this rule set.
		/// </summary>
		public DisplayedColumns DisplayedColumns(List<Guid> guids) {
			var list = new List<DisplayedColumn>();
			var nodes = WritableNodeSet.FindNodes("DisplayedColumn", guids);
			foreach (var node in nodes) list.Add(DisplayedColumn(node));
			return new DisplayedColumns(this, list);
		}
		public DisplayedColumn DisplayedColumn(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DisplayedColumn", new List<Guid>() { guid });
			if (nodes.Count > 0) return DisplayedColumn(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DoubleField"; its count follows the nodes found, not the Guids given.
		/// </summary>
		public DoubleFields DoubleFields(List<Guid> guids) {
			var list = new List<DoubleField>();
			var nodes = WritableNodeSet.FindNodes("DoubleField", guids);
			foreach (var node in nodes) list.Add(DoubleField(node));
			return new DoubleFields(this, list);
		}
		public DoubleField DoubleField(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DoubleField", new List<Guid>() { guid });
			if (nodes.Count > 0) return DoubleField(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DoubleFieldEditor".
		/// </summary>
		public DoubleFieldEditors DoubleFieldEditors(List<Guid> guids) {
			var list = new List<DoubleFieldEditor>();
			var nodes = WritableNodeSet.FindNodes("DoubleFieldEditor", guids);
			foreach (var node in nodes) list.Add(DoubleFieldEditor(node));
			return new DoubleFieldEditors(this, list);
		}
		public DoubleFieldEditor DoubleFieldEditor(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DoubleFieldEditor", new List<Guid>() { guid });
			if (nodes.Count > 0) return DoubleFieldEditor(nodes[0]);
			else return null;
		}
		/// <summary>
		/// The names are used as they stand: "DsetaClass" is both the item type and the type name
		/// passed to FindNodes.
		/// </summary>
		public DsetaClasses DsetaClasses(List<Guid> guids) {
			var list = new List<DsetaClass>();
			var nodes = WritableNodeSet.FindNodes("DsetaClass", guids);
			foreach (var node in nodes) list.Add(DsetaClass(node));
			return new DsetaClasses(this, list);
		}
		public DsetaClass DsetaClass(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DsetaClass", new List<Guid>() { guid });
			if (nodes.Count > 0) return DsetaClass(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DsetaClassFilter", a different type name from "DsetaClassFiltering"
		/// below; each string selects its own node type.
		/// </summary>
		public DsetaClassFilters DsetaClassFilters(List<Guid> guids) {
			var list = new List<DsetaClassFilter>();
			var nodes = WritableNodeSet.FindNodes("DsetaClassFilter", guids);
			foreach (var node in nodes) list.Add(DsetaClassFilter(node));
			return new DsetaClassFilters(this, list);
		}
		public DsetaClassFilter DsetaClassFilter(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DsetaClassFilter", new List<Guid>() { guid });
			if (nodes.Count > 0) return DsetaClassFilter(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "DsetaClassFiltering".
		/// </summary>
		public DsetaClassFilterings DsetaClassFilterings(List<Guid> guids) {
			var list = new List<DsetaClassFiltering>();
			var nodes = WritableNodeSet.FindNodes("DsetaClassFiltering", guids);
			foreach (var node in nodes) list.Add(DsetaClassFiltering(node));
			return new DsetaClassFilterings(this, list);
		}
		public DsetaClassFiltering DsetaClassFiltering(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("DsetaClassFiltering", new List<Guid>() { guid });
			if (nodes.Count > 0) return DsetaClassFiltering(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "Edge"; because the method is named Edges, the Edges(...) inside it
		/// refers to the constructor of the type, which new makes unambiguous.
		/// </summary>
		public Edges Edges(List<Guid> guids) {
			var list = new List<Edge>();
			var nodes = WritableNodeSet.FindNodes("Edge", guids);
			foreach (var node in nodes) list.Add(Edge(node));
			return new Edges(this, list);
		}
		/// <summary>
		/// Null when no "Edge" node matches the Guid.
		/// </summary>
		public Edge Edge(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("Edge", new List<Guid>() { guid });
			if (nodes.Count > 0) return Edge(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "Editor", converted node by node.
		/// </summary>
		public Editors Editors(List<Guid> guids) {
			var list = new List<Editor>();
			var nodes = WritableNodeSet.FindNodes("Editor", guids);
			foreach (var node in nodes) list.Add(Editor(node));
			return new Editors(this, list);
		}
		public Editor Editor(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("Editor", new List<Guid>() { guid });
			if (nodes.Count > 0) return Editor(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "ErrorMessage"; with no matches it returns an empty ErrorMessages.
		/// </summary>
		public ErrorMessages ErrorMessages(List<Guid> guids) {
			var list = new List<ErrorMessage>();
			var nodes = WritableNodeSet.FindNodes("ErrorMessage", guids);
			foreach (var node in nodes) list.Add(ErrorMessage(node));
			return new ErrorMessages(this, list);
		}
		public ErrorMessage ErrorMessage(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("ErrorMessage", new List<Guid>() { guid });
			if (nodes.Count > 0) return ErrorMessage(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "ExternalCall", keeping the order FindNodes returns.
		/// </summary>
		public ExternalCalls ExternalCalls(List<Guid> guids) {
			var list = new List<ExternalCall>();
			var nodes = WritableNodeSet.FindNodes("ExternalCall", guids);
			foreach (var node in nodes) list.Add(ExternalCall(node));
			return new ExternalCalls(this, list);
		}
		public ExternalCall ExternalCall(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("ExternalCall", new List<Guid>() { guid });
			if (nodes.Count > 0) return ExternalCall(nodes[0]);
			else return null;
		}
		/// <summary>
		/// Plural lookup for "ExternalFunction", the last type name in this group.
		/// </summary>
		public ExternalFunctions ExternalFunctions(List<Guid> guids) {
			var list = new List<ExternalFunction>();
			var nodes = WritableNodeSet.FindNodes("ExternalFunction", guids);
			foreach (var node in nodes) list.Add(ExternalFunction(node));
			return new ExternalFunctions(this, list);
		}
		/// <summary>
		/// Single lookup for "ExternalFunction". Like every single lookup here, it returns the
		/// first match or null.
		/// </summary>
		public ExternalFunction ExternalFunction(Guid guid) {
			var nodes = WritableNodeSet.FindNodes("ExternalFunction", new List<Guid>() { guid });
			if (nodes.Count > 0) return ExternalFunction(nodes[0]);
			else return null;
		}
	}
}
