/*
 * Looks up rule-set records by key and hands each one back as a typed object bound to this
 * TypedRuleSet instance. Most methods pass the key parts, in order, to a per-record table on
 * this.Structure through FindTreeNodeByPK, FindLinkNodeByPK or FindOnlyNodeByPK, then wrap the
 * found node with that type's static New(this, node). Column, Config and DsetaClass instead turn
 * one contributor string into a node through WritableNodeSet.ConvertToNode, and FindConfigByName
 * matches on the Config__Name attribute. The kind, vertex, edge and node-action lookups that call
 * _InterfaceManager build their object there and cast it to the requested type. No method keeps
 * state of its own; each reads Structure, WritableNodeSet or _InterfaceManager from the rest of
 * the class.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
	public partial class TypedRuleSet : System.IDisposable {
		/// <summary>
		/// The digit on each parameter name is its position in the table's primary key, and
		/// arguments go to the finder in that order. Here the int rank comes first and the config
		/// and kind strings follow. Because most key parts are strings, swapping two of them still
		/// compiles but searches for a different key.
		/// </summary>
		public ClientAddOnRoleKind ClientAddOnRoleKind( int clientAddOnRank0, string configContributorToString1, string kindCode2 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New( this, this.Structure.ClientAddOnRoleKind.FindLinkNodeByPK( clientAddOnRank0, configContributorToString1, kindCode2 ));

		/// <summary>
		/// The type is written with its full namespace because inside this class the bare name
		/// Color resolves to this method, and Color.New on a method group would not compile. Every
		/// method here that calls a type's New names it the same way for the same reason.
		/// </summary>
		public Color Color( string colorCode0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.Color.New( this, this.Structure.Color.FindTreeNodeByPK( colorCode0 ));

		/// <summary>
		/// Column takes one contributor string rather than a composite key, and no Structure table
		/// is used: ConvertToNode maps the string to a node directly. The explicit cast to HeapNode
		/// fails at run time if the returned node is of another type.
		/// </summary>
		public Column Column( string columnContributorToString ) => Norrizo.Ralvivia.TypedRuleSet.Column.New( this, ( Norrizo.Ralvivia.WritableNodeSet.HeapNode )this.WritableNodeSet.ConvertToNode( columnContributorToString ));

		/// <summary>
		/// A single code string is the whole key, so one argument selects the node.
		/// </summary>
		public ComboBoxBehavior ComboBoxBehavior( string comboBoxBehaviorCode0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ComboBoxBehavior.New( this, this.Structure.ComboBoxBehavior.FindTreeNodeByPK( comboBoxBehaviorCode0 ));

		/// <summary>
		/// The int evaluation order is the last key part, so one config and kind can hold several
		/// icon rules told apart only by that number. For example, keys (c, k, 1) and (c, k, 2)
		/// find two separate nodes.
		/// </summary>
		public ConditionalNodeIcon ConditionalNodeIcon( string configContributorToString0, string kindCode1, int conditionalNodeIconEvaluationOrder2 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New( this, this.Structure.ConditionalNodeIcon.FindTreeNodeByPK( configContributorToString0, kindCode1, conditionalNodeIconEvaluationOrder2 ));

		/// <summary>
		/// The key has the same shape as ConditionalNodeIcon's: config, kind, then an int
		/// evaluation order. It is searched in the ConditionalNodeLabelStyle table instead.
		/// </summary>
		public ConditionalNodeLabelStyle ConditionalNodeLabelStyle( string configContributorToString0, string kindCode1, int conditionalNodeLabelStyleEvaluationOrder2 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New( this, this.Structure.ConditionalNodeLabelStyle.FindTreeNodeByPK( configContributorToString0, kindCode1, conditionalNodeLabelStyleEvaluationOrder2 ));

		/// <summary>
		/// This takes the same route as Column: the contributor string becomes a node through
		/// ConvertToNode and is cast to HeapNode before Config.New wraps it.
		/// </summary>
		public Config Config( string configContributorToString ) => Norrizo.Ralvivia.TypedRuleSet.Config.New( this, ( Norrizo.Ralvivia.WritableNodeSet.HeapNode )this.WritableNodeSet.ConvertToNode( configContributorToString ));

		/// <summary>
		/// This matches by attribute value instead of by key. The attribute descriptor
		/// Structure.Config__Name and the given name go to WritableNodeSet, and the result then
		/// takes the same HeapNode cast and Config.New path as Config(string).
		/// </summary>
		public Config FindConfigByName( string name ) => Norrizo.Ralvivia.TypedRuleSet.Config.New( this, ( Norrizo.Ralvivia.WritableNodeSet.HeapNode )this.WritableNodeSet.FindNodeByUniqueInKindAttribute( this.Structure.Config__Name, name ));

		/// <summary>
		/// The key is a role contributor followed by an int rank, so one role can have several
		/// priority entries ordered by that number.
		/// </summary>
		public ConfigPriority ConfigPriority( string roleContributorToString0, int configPriorityRank1 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ConfigPriority.New( this, this.Structure.ConfigPriority.FindTreeNodeByPK( roleContributorToString0, configPriorityRank1 ));

		/// <summary>
		/// Seven key parts: the first six have the same names and order as ConfiguredView's key,
		/// with an int creation order appended. Config contributor strings sit at positions 0, 3
		/// and 5 and kind codes at 1 and 4, so a misplaced argument is not caught by the compiler.
		/// </summary>
		public ConfiguredColumn ConfiguredColumn( string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4, string configContributorToString5, int configuredColumnCreationOrder6 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ConfiguredColumn.New( this, this.Structure.ConfiguredColumn.FindTreeNodeByPK( configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, configuredColumnCreationOrder6 ));

		/// <summary>
		/// The six-part key is searched with FindLinkNodeByPK. ConfiguredColumn and DisplayedColumn
		/// prefix their own keys with these same six parts.
		/// </summary>
		public ConfiguredView ConfiguredView( string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4, string configContributorToString5 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ConfiguredView.New( this, this.Structure.ConfiguredView.FindLinkNodeByPK( configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5 ));

		/// <summary>
		/// The key is the column contributor followed by an int evaluation order; the same column
		/// can therefore own several text styles.
		/// </summary>
		public ContentColumnTextStyle ContentColumnTextStyle( string columnContributorToString0, int contentColumnTextStyleEvaluationOrder1 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ContentColumnTextStyle.New( this, this.Structure.ContentColumnTextStyle.FindTreeNodeByPK( columnContributorToString0, contentColumnTextStyleEvaluationOrder1 ));

		/// <summary>
		/// The three key parts are a config, a base heap kind code and a DsetaClass contributor.
		/// The same last two appear at the end of ContributorNodeColumnContributor's key.
		/// </summary>
		public ContributionLink ContributionLink( string configContributorToString0, string baseHeapKindCode1, string dsetaClassContributorToString2 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ContributionLink.New( this, this.Structure.ContributionLink.FindLinkNodeByPK( configContributorToString0, baseHeapKindCode1, dsetaClassContributorToString2 ));

		/// <summary>
		/// FindOnlyNodeByPK is used with a five-part key, which is the first five parts of
		/// ConfiguredView's key.
		/// </summary>
		public ContributorNodeColumn ContributorNodeColumn( string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumn.New( this, this.Structure.ContributorNodeColumn.FindOnlyNodeByPK( configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4 ));

		/// <summary>
		/// Eight key parts: the first six match ConfiguredView's key, and the last two (base heap
		/// kind code, DsetaClass contributor) match the tail of ContributionLink's key.
		/// </summary>
		public ContributorNodeColumnContributor ContributorNodeColumnContributor( string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4, string configContributorToString5, string baseHeapKindCode6, string dsetaClassContributorToString7 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor.New( this, this.Structure.ContributorNodeColumnContributor.FindLinkNodeByPK( configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, baseHeapKindCode6, dsetaClassContributorToString7 ));

		/// <summary>
		/// The key is a single event name rather than a code or contributor.
		/// </summary>
		public CyclicalIncomingEvent CyclicalIncomingEvent( string cyclicalIncomingEventName0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.CyclicalIncomingEvent.New( this, this.Structure.CyclicalIncomingEvent.FindTreeNodeByPK( cyclicalIncomingEventName0 ));

		public DataProcessingLocation DataProcessingLocation( string dataProcessingLocationCode0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DataProcessingLocation.New( this, this.Structure.DataProcessingLocation.FindTreeNodeByPK( dataProcessingLocationCode0 ));

		public DataSupervisor DataSupervisor( string dataSupervisorName0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DataSupervisor.New( this, this.Structure.DataSupervisor.FindTreeNodeByPK( dataSupervisorName0 ));

		/// <summary>
		/// The key is a single data type code.
		/// </summary>
		public DataType DataType( string dataTypeCode0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DataType.New( this, this.Structure.DataType.FindTreeNodeByPK( dataTypeCode0 ));

		/// <summary>
		/// The key follows the field-like shape also used by DateTimeField, DecimalField,
		/// DoubleField, Field and GetterExpression: config, kind, a second config, then the
		/// record's own code.
		/// </summary>
		public DataTypeGetter DataTypeGetter( string configContributorToString0, string kindCode1, string configContributorToString2, string dataTypeGetterCode3 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter.New( this, this.Structure.DataTypeGetter.FindTreeNodeByPK( configContributorToString0, kindCode1, configContributorToString2, dataTypeGetterCode3 ));

		/// <summary>
		/// Nine key parts: ConfiguredView's six, then kind, config and property code. FieldColumn
		/// uses the identical parameter list against its own table.
		/// </summary>
		public DataTypeGetterExpressionColumn DataTypeGetterExpressionColumn( string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4, string configContributorToString5, string kindCode6, string configContributorToString7, string propertyCode8 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DataTypeGetterExpressionColumn.New( this, this.Structure.DataTypeGetterExpressionColumn.FindLinkNodeByPK( configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, kindCode6, configContributorToString7, propertyCode8 ));

		public DateTimeField DateTimeField( string configContributorToString0, string kindCode1, string configContributorToString2, string dateTimeFieldCode3 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DateTimeField.New( this, this.Structure.DateTimeField.FindTreeNodeByPK( configContributorToString0, kindCode1, configContributorToString2, dateTimeFieldCode3 ));

		public DateTimeFieldEditor DateTimeFieldEditor( string dateTimeFieldEditorCode0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor.New( this, this.Structure.DateTimeFieldEditor.FindTreeNodeByPK( dateTimeFieldEditorCode0 ));

		/// <summary>
		/// Instead of a type's own New, the found node goes to _InterfaceManager.KindNew. Its
		/// result is cast to DateTimeTreeKind, and the cast fails at run time if the created object
		/// is of another type.
		/// </summary>
		public DateTimeTreeKind DateTimeTreeKind( string configContributorToString0, string dateTimeTreeKindCode1 ) => (DateTimeTreeKind)_InterfaceManager.KindNew( this, this.Structure.DateTimeTreeKind.FindTreeNodeByPK( configContributorToString0, dateTimeTreeKindCode1 ));

		public DateTimeTreeKindAccuracy DateTimeTreeKindAccuracy( string dateTimeTreeKindAccuracyName0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DateTimeTreeKindAccuracy.New( this, this.Structure.DateTimeTreeKindAccuracy.FindTreeNodeByPK( dateTimeTreeKindAccuracyName0 ));

		/// <summary>
		/// The key shape is the same as DateTimeField's, but it is searched in the DecimalField
		/// table.
		/// </summary>
		public DecimalField DecimalField( string configContributorToString0, string kindCode1, string configContributorToString2, string decimalFieldCode3 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DecimalField.New( this, this.Structure.DecimalField.FindTreeNodeByPK( configContributorToString0, kindCode1, configContributorToString2, decimalFieldCode3 ));

		public DecimalFieldEditor DecimalFieldEditor( string decimalFieldEditorCode0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DecimalFieldEditor.New( this, this.Structure.DecimalFieldEditor.FindTreeNodeByPK( decimalFieldEditorCode0 ));

		/// <summary>
		/// This follows the same KindNew-and-cast path as DateTimeTreeKind, keyed by config and the
		/// decimal tree kind code.
		/// </summary>
		public DecimalTreeKind DecimalTreeKind( string configContributorToString0, string decimalTreeKindCode1 ) => (DecimalTreeKind)_InterfaceManager.KindNew( this, this.Structure.DecimalTreeKind.FindTreeNodeByPK( configContributorToString0, decimalTreeKindCode1 ));

		/// <summary>
		/// FindOnlyNodeByPK with config and kind as the whole key, so each config and kind pair
		/// maps to one deleting event node.
		/// </summary>
		public DeletingIncomingEvent DeletingIncomingEvent( string configContributorToString0, string kindCode1 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New( this, this.Structure.DeletingIncomingEvent.FindOnlyNodeByPK( configContributorToString0, kindCode1 ));

		/// <summary>
		/// The key pairs an incoming event contributor with an int evaluation order. ErrorMessage
		/// and ExternalCall use the same pairing against their own tables.
		/// </summary>
		public DeletingOutgoingNodeAction DeletingOutgoingNodeAction( string incomingEventContributorToString0, int deletingOutgoingNodeActionEvaluationOrder1 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DeletingOutgoingNodeAction.New( this, this.Structure.DeletingOutgoingNodeAction.FindTreeNodeByPK( incomingEventContributorToString0, deletingOutgoingNodeActionEvaluationOrder1 ));

		/// <summary>
		/// The parameter list is identical to ConfiguredColumn's, with the int creation order last;
		/// only the table searched differs.
		/// </summary>
		public DisplayedColumn DisplayedColumn( string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4, string configContributorToString5, int displayedColumnCreationOrder6 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DisplayedColumn.New( this, this.Structure.DisplayedColumn.FindTreeNodeByPK( configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, displayedColumnCreationOrder6 ));

		public DoubleField DoubleField( string configContributorToString0, string kindCode1, string configContributorToString2, string doubleFieldCode3 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DoubleField.New( this, this.Structure.DoubleField.FindTreeNodeByPK( configContributorToString0, kindCode1, configContributorToString2, doubleFieldCode3 ));

		public DoubleFieldEditor DoubleFieldEditor( string doubleFieldEditorCode0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DoubleFieldEditor.New( this, this.Structure.DoubleFieldEditor.FindTreeNodeByPK( doubleFieldEditorCode0 ));

		/// <summary>
		/// DsetaClass is resolved like Column and Config: one contributor string through
		/// ConvertToNode, then a HeapNode cast.
		/// </summary>
		public DsetaClass DsetaClass( string dsetaClassContributorToString ) => Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New( this, ( Norrizo.Ralvivia.WritableNodeSet.HeapNode )this.WritableNodeSet.ConvertToNode( dsetaClassContributorToString ));

		/// <summary>
		/// The key is a config contributor plus the filter code. DsetaClassFiltering repeats these
		/// two parts after a DsetaClass contributor.
		/// </summary>
		public DsetaClassFilter DsetaClassFilter( string configContributorToString0, string dsetaClassFilterCode1 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DsetaClassFilter.New( this, this.Structure.DsetaClassFilter.FindTreeNodeByPK( configContributorToString0, dsetaClassFilterCode1 ));

		public DsetaClassFiltering DsetaClassFiltering( string dsetaClassContributorToString0, string configContributorToString1, string dsetaClassFilterCode2 ) =>
			Norrizo.Ralvivia.TypedRuleSet.DsetaClassFiltering.New( this, this.Structure.DsetaClassFiltering.FindLinkNodeByPK( dsetaClassContributorToString0, configContributorToString1, dsetaClassFilterCode2 ));

		/// <summary>
		/// Six key parts in two groups of the same shape: config, kind and vertex path, then a
		/// previous config, kind and vertex path. Edge is searched with FindLinkNodeByPK, while the
		/// Forward and Heap edge lookups below take the same six parts through FindOnlyNodeByPK.
		/// </summary>
		public Edge Edge( string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5 ) =>
			Norrizo.Ralvivia.TypedRuleSet.Edge.New( this, this.Structure.Edge.FindLinkNodeByPK( configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5 ));

		public Editor Editor( string editorCode0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.Editor.New( this, this.Structure.Editor.FindTreeNodeByPK( editorCode0 ));

		public ErrorMessage ErrorMessage( string incomingEventContributorToString0, int errorMessageEvaluationOrder1 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ErrorMessage.New( this, this.Structure.ErrorMessage.FindTreeNodeByPK( incomingEventContributorToString0, errorMessageEvaluationOrder1 ));

		/// <summary>
		/// The key is the incoming event contributor and an int evaluation order, as for
		/// ErrorMessage.
		/// </summary>
		public ExternalCall ExternalCall( string incomingEventContributorToString0, int externalCallEvaluationOrder1 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ExternalCall.New( this, this.Structure.ExternalCall.FindTreeNodeByPK( incomingEventContributorToString0, externalCallEvaluationOrder1 ));

		/// <summary>
		/// The key is config, external service base name and function name. Function takes the same
		/// three-part shape against its own table.
		/// </summary>
		public ExternalFunction ExternalFunction( string configContributorToString0, string externalServiceBaseName1, string externalFunctionName2 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ExternalFunction.New( this, this.Structure.ExternalFunction.FindTreeNodeByPK( configContributorToString0, externalServiceBaseName1, externalFunctionName2 ));

		/// <summary>
		/// ExternalService and ExternalServiceBase both use config plus a name, but they search
		/// different tables.
		/// </summary>
		public ExternalService ExternalService( string configContributorToString0, string externalServiceName1 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ExternalService.New( this, this.Structure.ExternalService.FindTreeNodeByPK( configContributorToString0, externalServiceName1 ));

		public ExternalServiceBase ExternalServiceBase( string configContributorToString0, string externalServiceBaseName1 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ExternalServiceBase.New( this, this.Structure.ExternalServiceBase.FindTreeNodeByPK( configContributorToString0, externalServiceBaseName1 ));

		public Field Field( string configContributorToString0, string kindCode1, string configContributorToString2, string fieldCode3 ) =>
			Norrizo.Ralvivia.TypedRuleSet.Field.New( this, this.Structure.Field.FindTreeNodeByPK( configContributorToString0, kindCode1, configContributorToString2, fieldCode3 ));

		/// <summary>
		/// The parameter list is identical to DataTypeGetterExpressionColumn's, ending in a
		/// property code; only the table searched differs.
		/// </summary>
		public FieldColumn FieldColumn( string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4, string configContributorToString5, string kindCode6, string configContributorToString7, string propertyCode8 ) =>
			Norrizo.Ralvivia.TypedRuleSet.FieldColumn.New( this, this.Structure.FieldColumn.FindLinkNodeByPK( configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, kindCode6, configContributorToString7, propertyCode8 ));

		public FieldEditor FieldEditor( string fieldEditorCode0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.FieldEditor.New( this, this.Structure.FieldEditor.FindTreeNodeByPK( fieldEditorCode0 ));

		/// <summary>
		/// The first two key parts have the same names and types as HeapNodeAction's key, followed
		/// by config, kind, config and property code.
		/// </summary>
		public FieldEvaluator FieldEvaluator( string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, string configContributorToString2, string kindCode3, string configContributorToString4, string propertyCode5 ) =>
			Norrizo.Ralvivia.TypedRuleSet.FieldEvaluator.New( this, this.Structure.FieldEvaluator.FindLinkNodeByPK( incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3, configContributorToString4, propertyCode5 ));

		public FontFamily FontFamily( string fontFamilyCode0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.FontFamily.New( this, this.Structure.FontFamily.FindTreeNodeByPK( fontFamilyCode0 ));

		public FontStyle FontStyle( string fontStyleCode0 ) =>
			Norrizo.Ralvivia.TypedRuleSet.FontStyle.New( this, this.Structure.FontStyle.FindTreeNodeByPK( fontStyleCode0 ));

		/// <summary>
		/// ForwardEdge is built by _InterfaceManager.TypedEdgeNew and cast, unlike ForwardHeapEdge
		/// and the other Forward variants, which use their own New. The cast fails at run time if
		/// the created object is not a ForwardEdge.
		/// </summary>
		public ForwardEdge ForwardEdge( string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5 ) => (ForwardEdge)_InterfaceManager.TypedEdgeNew( this, this.Structure.ForwardEdge.FindOnlyNodeByPK( configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5 ));

		/// <summary>
		/// The six-part key is the same as ForwardEdge's; only the table and the wrapper type
		/// change.
		/// </summary>
		public ForwardHeapEdge ForwardHeapEdge( string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ForwardHeapEdge.New( this, this.Structure.ForwardHeapEdge.FindOnlyNodeByPK( configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5 ));

		public ForwardLinkEdge ForwardLinkEdge( string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ForwardLinkEdge.New( this, this.Structure.ForwardLinkEdge.FindOnlyNodeByPK( configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5 ));

		public ForwardOnlyEdge ForwardOnlyEdge( string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ForwardOnlyEdge.New( this, this.Structure.ForwardOnlyEdge.FindOnlyNodeByPK( configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5 ));

		public ForwardStateEdge ForwardStateEdge( string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ForwardStateEdge.New( this, this.Structure.ForwardStateEdge.FindOnlyNodeByPK( configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5 ));

		/// <summary>
		/// This is the last Forward variant. Its key and lookup match the others, but the node is
		/// wrapped by ForwardTreeEdge.New.
		/// </summary>
		public ForwardTreeEdge ForwardTreeEdge( string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5 ) =>
			Norrizo.Ralvivia.TypedRuleSet.ForwardTreeEdge.New( this, this.Structure.ForwardTreeEdge.FindOnlyNodeByPK( configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5 ));

		/// <summary>
		/// The key shape is the same as ExternalFunction's: config, external service base name,
		/// then the function name.
		/// </summary>
		public Function Function( string configContributorToString0, string externalServiceBaseName1, string functionName2 ) =>
			Norrizo.Ralvivia.TypedRuleSet.Function.New( this, this.Structure.Function.FindTreeNodeByPK( configContributorToString0, externalServiceBaseName1, functionName2 ));

		public GetterExpression GetterExpression( string configContributorToString0, string kindCode1, string configContributorToString2, string getterExpressionCode3 ) =>
			Norrizo.Ralvivia.TypedRuleSet.GetterExpression.New( this, this.Structure.GetterExpression.FindTreeNodeByPK( configContributorToString0, kindCode1, configContributorToString2, getterExpressionCode3 ));

		/// <summary>
		/// The node goes to _InterfaceManager.VertexNew and is cast to GuiVertex. HeapGuiVertex
		/// below uses the same key shape but its own New.
		/// </summary>
		public GuiVertex GuiVertex( string configContributorToString0, string kindCode1, string guiVertexPath2 ) => (GuiVertex)_InterfaceManager.VertexNew( this, this.Structure.GuiVertex.FindTreeNodeByPK( configContributorToString0, kindCode1, guiVertexPath2 ));

		/// <summary>
		/// Only three parts (config, kind and vertex path) form the key, found through
		/// FindOnlyNodeByPK.
		/// </summary>
		public GuiWayBuilder GuiWayBuilder( string configContributorToString0, string kindCode1, string vertexPath2 ) =>
			Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder.New( this, this.Structure.GuiWayBuilder.FindOnlyNodeByPK( configContributorToString0, kindCode1, vertexPath2 ));

		/// <summary>
		/// Like ForwardEdge, this goes through TypedEdgeNew with a cast, using the same six-part
		/// edge key.
		/// </summary>
		public HeapEdge HeapEdge( string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5 ) => (HeapEdge)_InterfaceManager.TypedEdgeNew( this, this.Structure.HeapEdge.FindOnlyNodeByPK( configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5 ));

		/// <summary>
		/// Four key parts: the incoming event and evaluation order that key HeapNodeAction, then
		/// config and kind.
		/// </summary>
		public HeapEvaluator HeapEvaluator( string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, string configContributorToString2, string kindCode3 ) =>
			Norrizo.Ralvivia.TypedRuleSet.HeapEvaluator.New( this, this.Structure.HeapEvaluator.FindLinkNodeByPK( incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3 ));

		/// <summary>
		/// Eight key parts extend HeapEvaluator's four with config, kind, config and attribute
		/// code. Note the final part is an attribute code, where FieldEvaluator ends in a property
		/// code.
		/// </summary>
		public HeapFieldEvaluator HeapFieldEvaluator( string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, string configContributorToString2, string kindCode3, string configContributorToString4, string kindCode5, string configContributorToString6, string attributeCode7 ) =>
			Norrizo.Ralvivia.TypedRuleSet.HeapFieldEvaluator.New( this, this.Structure.HeapFieldEvaluator.FindLinkNodeByPK( incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3, configContributorToString4, kindCode5, configContributorToString6, attributeCode7 ));

		public HeapGuiVertex HeapGuiVertex( string configContributorToString0, string kindCode1, string heapGuiVertexPath2 ) =>
			Norrizo.Ralvivia.TypedRuleSet.HeapGuiVertex.New( this, this.Structure.HeapGuiVertex.FindTreeNodeByPK( configContributorToString0, kindCode1, heapGuiVertexPath2 ));

		/// <summary>
		/// The found node goes to _InterfaceManager.KindNew and is cast to HeapKind. The cast fails
		/// at run time if the created object is of another type.
		/// </summary>
		public HeapKind HeapKind( string configContributorToString0, string heapKindCode1 ) => (HeapKind)_InterfaceManager.KindNew( this, this.Structure.HeapKind.FindTreeNodeByPK( configContributorToString0, heapKindCode1 ));

		/// <summary>
		/// The node found through FindOnlyNodeByPK is built by _InterfaceManager.TypedNodeActionNew
		/// and cast to HeapNodeAction. Its two-part key is the prefix that HeapEvaluator,
		/// HeapFieldEvaluator and FieldEvaluator keys start with.
		/// </summary>
		public HeapNodeAction HeapNodeAction( string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1 ) => (HeapNodeAction)_InterfaceManager.TypedNodeActionNew( this, this.Structure.HeapNodeAction.FindOnlyNodeByPK( incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1 ));
	}
}
