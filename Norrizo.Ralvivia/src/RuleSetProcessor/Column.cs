/*
 * Turns one rule-set column definition into a flat description of a grid column. That description
 * holds the display name and header, the edit and insert flags, the formula, styles and alignment,
 * and the data-model feature the column reads or writes. The three constructors chain into the
 * last one. It resolves the column's kind, then branches on the runtime type of the column's
 * contributor, looking up data-model kinds through the node set within the given transaction. Each
 * branch sets its category fields and then fills an empty name and header from a sequence of
 * fallbacks. After construction the class itself changes only the VTV vertex list, through
 * AddCandidateVtvVertex. ColumnTypeString later reads the category and kind feature to name the
 * column's value type.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using Norrizo.Ralvivia.Multithreading;
using System;
using System.Drawing;
using AutoIncrementKey = Norrizo.Ralvivia.WritableNodeSet.AutoIncrementKey;
using DecimalField = Norrizo.Ralvivia.TypedRuleSet.DecimalField;
using DoubleField = Norrizo.Ralvivia.TypedRuleSet.DoubleField;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using IntField = Norrizo.Ralvivia.TypedRuleSet.IntField;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using RankField = Norrizo.Ralvivia.TypedRuleSet.RankField;
using RankKey = Norrizo.Ralvivia.WritableNodeSet.RankKey;
using StringField = Norrizo.Ralvivia.TypedRuleSet.StringField;
using StringKey = Norrizo.Ralvivia.WritableNodeSet.StringKey;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;

namespace Norrizo.Ralvivia.RuleSetProcessor 
{
	/// <summary>
	/// Read-mostly view of a rule-set column, resolved against the data model. All state except the
	/// VTV candidate list is set in the constructor. Which fields carry meaning depends on
	/// Category; fields a branch does not touch keep the defaults set at the start of the
	/// constructor, or the type default.
	/// </summary>
	public class Column 
	{
		/// <summary>
		/// Starts as FillAfterSelect and keeps that value for contributor types that do not set it.
		/// The state, tree parent, only parent and key parent branches replace it with the
		/// converted setting from their rule-set column. Being readonly, it can only change inside
		/// the constructor.
		/// </summary>
		private readonly ComboBoxBehavior comboBoxBehavior =    ComboBoxBehavior.FillAfterSelect;
        /// <summary>
        /// Empty after construction; entries arrive only through AddCandidateVtvVertex. The getter
        /// hands out this same list, so anything a caller adds through it also shows up here.
        /// </summary>
        private readonly List<VtvWayExplorer.VtvVertex> vtvWrappingWayVertices = new List<VtvWayExplorer.VtvVertex>();
        /// <summary>
        /// Created empty for every column and never filled by this class; callers reach it through
        /// StyleSelector.
        /// </summary>
        private ConditionalStyleSelector styleSelector = new ConditionalStyleSelector();

        /// <summary>
        /// Source definition; the constructor reads its contributor, view, node and typed rule set
        /// to derive every other field.
        /// </summary>
        private readonly TypedRuleSet.Column rsColumn;
        /// <summary>
        /// Code of the underlying data-model feature, such as a field code, key code, parent kind
        /// code or getter code. Several branches use it as the last fallback for an empty name or
        /// header.
        /// </summary>
        private readonly string oldName;
        /// <summary>
        /// Header from the underlying definition rather than from the column; set in every branch
        /// that sets oldName.
        /// </summary>
        private readonly string oldHeader;
        private readonly bool isOverriding;
        private readonly string name;
        private readonly string header;
        private readonly string description;
        private readonly string displayingCondition;
        private readonly string formula;
        private readonly Data.Node formulaSourceNode;
        private readonly string editorCode;
        /// <summary>
        /// Maps each contributor data kind to its alternative node label expression. Only the
        /// Contributor branch creates it; for other categories it stays null.
        /// </summary>
        private readonly Dictionary<Data.Kind, string> contributorsAlternativeNodeLabelExpressions;
        private readonly string alternativeNodeLabelExpression;
        private readonly bool textFilteringEnabled;
        private readonly string filteringExpression;
        private readonly string selectableNodesExpression;
        private readonly bool allowUpdate;
        private readonly bool allowUpdateOnInsert;
        private readonly bool isRequiredForInsert;
        private readonly int textBoxLinesCount;
        private readonly string textBoxMask;
        private readonly string confirmation;
        private readonly TypedRuleSet.Icon icon;
        private readonly string format;
        private readonly bool showIcon;
        private readonly bool alphabeticalSorting;
        /// <summary>
        /// Getter used to sort selectable nodes; set only by the state, parent, key parent and
        /// child link node branches.
        /// </summary>
        private readonly DataTypeGetter dataTypeGetterSorter;
        /// <summary>
        /// Candidate way vertices from WayProcessor.GetCandidateVertices; this is computed as the
        /// constructor's last step for every contributor type.
        /// </summary>
        private readonly List<WayVertex> rsWrappingWayVertices;
        /// <summary>
        /// Child view to merge, set only for the MergedView category.
        /// </summary>
        private readonly TypedRuleSet.View rsParentViewToMerge;
        /// <summary>
        /// True unless a branch finds that the related kind can be reached by a direct edge from
        /// the view's way vertex, or the branch forces false, as child link nodes do.
        /// </summary>
        private readonly bool isPropertyInVtv;
        private readonly ColumnCategory category;
        private readonly GetterExpressionCategory getterExpressionCategory;
        /// <summary>
        /// Writable-node-set kind that a single-node or node-list getter expression returns; left
        /// unset for data-type getters and every other category.
        /// </summary>
        private readonly WritableNodeSet.Kind getterExpressionReturnedKind;
        private readonly string getterExpressionCode;
        private readonly Data.Kind kind;
        /// <summary>
        /// Data-model object behind the column. For fields and states it is the field or state, and
        /// for triggers the trigger. It is the key for tree keys, the parent relation for tree and
        /// only parents, the key kind for key parents and child link nodes, and the contributor
        /// kinds for contributors. Getter expressions set it to null.
        /// </summary>
        private readonly IKindFeature kindFeature;
        /// <summary>
        /// Writable key kind on the other side of a two-key link, set only for ChildLinkNodes
        /// columns.
        /// </summary>
        private readonly WritableNodeSet.KeyKind secondKeyKind;
        /// <summary>
        /// Raw mandatory flag; IsMandatory filters it further.
        /// </summary>
        private readonly bool isMandatory;
        private readonly HorizontalAlignment? defaultAlignment;
        private readonly Style defaultStyle;
        private readonly Style defaultHeaderStyle;
        /// <summary>
        /// Point size passed to RuleSetTools.Convert whenever a rule-set text style is turned into
        /// a Style.
        /// </summary>
        private float fontSize;

		public Norrizo.Ralvivia.TypedRuleSet.Column RsColumn 
		{
			get 
			{
				return this.rsColumn;
			}
		}
		public string Name
		{
			get
			{
				return this.name;
			}
		}
		public string Header
		{
			get
			{
				return this.header;
			}
		}

        public bool IsOverriding
        {
            get 
            {
                return this.isOverriding; 
            }
        }
        public string Description
        {
            get
            {
                return this.description;
            }
        }
        public string EditorCode 
        {
            get 
            {
                return this.editorCode;
            }
        }
        public string DisplayingCondition
        {
            get
            {
                return this.displayingCondition;
            }
        }
        public string Formula
        {
            get
            {
                return this.formula;
            }
        }
        public Data.Node FormulaSourceNode
        {
            get
            {
                return this.formulaSourceNode; 
            }
        }
        public Dictionary<Data.Kind, string> ContributorAlternativeNodeLabelExpressions
        {
            get 
            {
                return this.contributorsAlternativeNodeLabelExpressions;
            }
        }
        public string AlternativeNodeLabelExpression
        {
            get 
            {
                return this.alternativeNodeLabelExpression;
            }
        }
        public bool TextFilteringEnabled
        {
            get 
            {
                return this.textFilteringEnabled;
            }
        }
        public string FilteringExpression
        {
            get 
            {
                return this.filteringExpression;
            }
        }
        public string SelectableNodesExpression
        {
            get 
            {
                return this.selectableNodesExpression;
            }
        }
        public ComboBoxBehavior ComboBoxBehavior
        {
            get 
            {
                return this.comboBoxBehavior;
            }
        }
        public DataTypeGetter DataTypeGetterSorter
        {
            get 
            {
                return this.dataTypeGetterSorter;
            }
        }

        public bool AllowUpdate
        {
            get 
            { 
                return this.allowUpdate;
            }
        }
        public bool AllowUpdateOnInsert
        {
            get 
            {
                return this.allowUpdateOnInsert;
            }
        }
     	public bool IsRequieredForInsert
		{
			get
			{
				return this.isRequiredForInsert;
			}
		}
        public int TextBoxLinesCount
        {
            get 
            {
                return this.textBoxLinesCount;
            }
        }
        public string TextBoxMask
        {
            get 
            {
                return this.textBoxMask; 
            }
        }
        public string Confirmation
        {
            get 
            {
                return this.confirmation;
            }
        }
        public TypedRuleSet.Icon Icon
        {
            get 
            {
                return this.icon;
            }
        }
        public string Format
        {
            get 
            {
                return this.format;
            }
        }
        public bool ShowIcon
    	{
            get 
            {
            	return this.showIcon;
            }
        }
        public bool AlphabeticalSorting
        {
            get 
            {
                return this.alphabeticalSorting;
            }
        }
		/// <summary>
		/// Exposes the candidate list as IEnumerable, so callers cannot add to it through this
		/// property.
		/// </summary>
		public IEnumerable<WayVertex> RsWrappingWayVertices 
		{
			get 
			{
				return this.rsWrappingWayVertices;
			}
		}
		/// <summary>
		/// Returns the live list, not a copy; additions through the list are seen by every holder
		/// of this Column.
		/// </summary>
		public List<VtvWayExplorer.VtvVertex> VtvWrappingWayVertices 
		{
			get 
			{
				return this.vtvWrappingWayVertices;
			}
		}

        public TypedRuleSet.View RsParentViewToMerge
        {
            get 
            {
                return this.rsParentViewToMerge;
            }
        }
        public bool IsPropertyInVtv
        {
            get 
            {
                return this.isPropertyInVtv;
            }
        }
        public ColumnCategory Category
        {
            get 
            {
                return this.category;
            }
        }
        public GetterExpressionCategory GetterExpressionCategory
        {
            get 
            {
                return this.getterExpressionCategory;
            }
        }
        public WritableNodeSet.Kind GetterExpressionReturnedKind
        {
            get 
            {
                return this.getterExpressionReturnedKind;
            }
        }
        public string GetterExpressionCode
        {
            get 
            {
                return this.getterExpressionCode;
            }
        }
		public Data.Kind Kind 
		{
			get 
			{
				return this.kind;
			}
		}
		public IKindFeature KindFeature 
		{
			get 
			{
				return this.kindFeature;
			}
		}
		public WritableNodeSet.KeyKind SecondKeyKind 
		{
			get 
			{
				return this.secondKeyKind;
			}
		}
        /// <summary>
        /// Tree key columns always store isMandatory = true. This getter still reports false when
        /// the kind feature is a RankKey, so a rank-keyed tree key column never counts as
        /// mandatory. For every other feature it returns the stored flag unchanged.
        /// </summary>
        public bool IsMandatory
        {
            get 
            {
                return this.isMandatory && !(this.kindFeature is RankKey);
            }
        }
        public HorizontalAlignment? DefaultAlignment
        {
            get 
            {
                return this.defaultAlignment;
            }
        }
        public Style DefaultStyle 
        {
            get 
            {
                return this.defaultStyle;
            }
        }
        public Style DefaultHeaderStyle
        {
            get 
            {
                return this.defaultHeaderStyle;
            }
        }
        public ConditionalStyleSelector StyleSelector
        {
            get
            {
                return this.styleSelector;
            }
        }

		/// <summary>
		/// Names the column's value type for the Field, State, Trigger and TreeKey categories. Any
		/// other category reaches the final else and throws ApplicationErrorException. Field asks
		/// the data-model field for its data type and nullability within the transaction. State
		/// returns the code of the state's parent kind.
		/// </summary>
		public string ColumnTypeString(BaseTransaction transaction) 
		{
			if (this.Category == ColumnCategory.Field) 
			{
				// The cast relies on the Field branch of the constructor, which stores the
				// data-model field as the kind feature.
				Data.Field field =	(Data.Field) this.KindFeature;
				return Tools.Common.Tools.FieldTypeString(field.GetDataType(transaction), field.GetAllowNull(transaction));
			}
			else if (this.Category == ColumnCategory.State) 
				return ((TypedRuleSet.State) ((StateColumn) this.rsColumn.Contributor).Property).StateParentKind.Code;
			else if (this.Category == ColumnCategory.Trigger) 
				return "void";
			else if (this.Category == ColumnCategory.TreeKey) 
			{
				// Tree keys are typed by the kind's key: a StringKey gives "string", and any other
				// key, such as an int, rank or auto-increment key, gives the nullable "int?".
				TreeKind treeKind = (TreeKind) this.Kind;
				if (treeKind.GetKey(transaction) is StringKey) 
				{
					return "string";
				}
				else 
				{
					return "int?";
				}
			}
			else
				throw new ApplicationErrorException("UnknownType", "ColumnCategory"); 
		}

		/// <summary>
		/// Overload for a column that does not override; it delegates with isOverriding set to
		/// false.
		/// </summary>
		public Column (TypedRuleSet.Column rsColumn, ErrorBehavior errorBehavior, BaseTransaction transaction) : this(rsColumn, false, errorBehavior, transaction)
        {
        }
        /// <summary>
        /// Uses the point size of the WinForms default control font for styles that are converted
        /// later.
        /// </summary>
        public Column(TypedRuleSet.Column rsColumn, bool isOverriding, ErrorBehavior errorBehavior, BaseTransaction transaction) : this(rsColumn, isOverriding, errorBehavior, Control.DefaultFont.SizeInPoints, transaction)
        {
        }
        /// <summary>
        /// Builds every derived value. Kind is resolved first because several branches cast it,
        /// then the branch chosen by the contributor type runs, and the candidate way vertices are
        /// computed last. Lookups go through the node set with the given transaction, and an
        /// unknown kind, field or state surfaces from those lookups.
        /// </summary>
        public Column(TypedRuleSet.Column rsColumn, bool isOverriding, ErrorBehavior errorBehavior, float fontSize, BaseTransaction transaction)
        {
            TypedRuleSet.TypedRuleSet typedRuleSet = rsColumn.TypedRuleSet;

            this.isOverriding = isOverriding;
            this.rsColumn = rsColumn;
            WritableNodeSet.WritableNodeSet writableNodeSet = rsColumn.Node.WritableNodeSet;
            NodeSet nodeSet = rsColumn.Node.WritableNodeSet.NodeSet;

            // An explicit alternative name or header on the rule-set column wins; each branch
            // fills these only when they are null or empty.
            this.name = rsColumn.AlternativeName;
            this.header = rsColumn.AlternativeHeader;
            this.displayingCondition = rsColumn.DisplayingCondition;

            // Defaults that every branch may override. Branches that do not set a given field
            // leave these values in place; for example, textBoxLinesCount stays 1 outside string
            // fields.
            this.alternativeNodeLabelExpression = null;
            this.textFilteringEnabled = false;
            this.filteringExpression = null;
            this.selectableNodesExpression = null;
            this.isPropertyInVtv = true;
            this.textBoxLinesCount = 1;
            this.textBoxMask = null;
            this.confirmation = null;
            this.format = null;
            this.showIcon = false;
            this.alphabeticalSorting = false; 
            this.fontSize = fontSize;
            this.defaultHeaderStyle = null;

            // Resolved before the branches because the tree key, tree parent, only parent and
            // contributor branches cast this.Kind to TreeKind, OnlyKind or HeapKind.
            this.kind = RuleSetTools.GetColumnKind(this.rsColumn).Kind_;

            // Property-based contributors (getter expressions, fields, states, triggers) share
            // this block. The tree, key, link, contributor and merged-view checks that follow are
            // separate if statements, not an else chain.
            if (rsColumn.Contributor is PropertyColumn) 
            {
                PropertyColumn propertyColumn = (PropertyColumn) rsColumn.Contributor;
                // Data-model kind that owns the property group, looked up by code; the field,
                // state and trigger branches index their features through it.
                Data.Kind propertyGroupKind = nodeSet.FindKind(propertyColumn.Property.PropertyGroup.Kind.Code, transaction);
                // The column's own formula and source node are taken first; the getter branch
                // below falls back to the getter expression's only when these are null.
                this.formula = ((PropertyColumn) propertyColumn).Formula;
                this.formulaSourceNode = propertyColumn.Node.Node_;
                this.description = propertyColumn.Property.Description;
                if (propertyColumn.Property.NodeTextAlignment != null) 
                {
                    this.defaultAlignment = RuleSetTools.Convert(propertyColumn.Property.NodeTextAlignment);
                }
                if (propertyColumn.Property.NodeTextStyle != null) 
                {
                    this.defaultStyle = RuleSetTools.Convert(propertyColumn.Property.NodeTextStyle, this.fontSize);
                    if (propertyColumn.Property.UseTextStyleForNameAndHeader) 
                    {
                        // The header style is derived only when the property asks to style name
                        // and header alike; otherwise defaultHeaderStyle stays null from the
                        // defaults above.
                        this.defaultHeaderStyle = this.defaultStyle.Clone();
                    }
                }
                if (propertyColumn.Property.NodeEditor != null) 
                {
                    this.editorCode = propertyColumn.Property.NodeEditor.Code;
                }


                // The three getter-expression column types are read-only computed columns. They
                // get no kind feature, cannot be updated, and are marked required for insert
                // without being editable on insert.
                if (propertyColumn is SingleNodeGetterExpressionColumn || propertyColumn is NodeListGetterExpressionColumn || propertyColumn is DataTypeGetterExpressionColumn)
                {
                    GetterExpression getterExpression = (GetterExpression) propertyColumn.Property;
                    // Null coalescing keeps the column-level formula when present. For example, a
                    // column formula plus a getter formula keeps the column's; a null column
                    // formula takes the getter's.
                    this.formula = this.Formula ?? getterExpression.Formula;
                    this.formulaSourceNode = this.FormulaSourceNode ?? getterExpression.Node.Node_;

                    this.kindFeature = null;
                    this.category = ColumnCategory.GetterExpression;
                    // Decides between SingleNode, NodeList and data-type getters; the returned
                    // kind and the icon flag are filled only for the first two.
                    this.getterExpressionCategory = WayProcessor.GetGetterExpressionCategory(getterExpression);
                    this.getterExpressionCode = propertyColumn.Property.Code;
                    this.allowUpdate = false;
                    this.isRequiredForInsert = true;
                    this.allowUpdateOnInsert = false;
                    this.oldName = getterExpression.Code;
                    this.oldHeader = getterExpression.Header;


                    if (this.getterExpressionCategory == GetterExpressionCategory.SingleNode || this.getterExpressionCategory == GetterExpressionCategory.NodeList)
                    {
                        // The returned kind is found in the writable node set by the NodeGetter's
                        // returned kind code, so the property must be a NodeGetter in these two
                        // categories.
                        this.getterExpressionReturnedKind = propertyColumn.Node.WritableNodeSet.FindKind(((NodeGetter)propertyColumn.Property).ReturnedKind.Code);
                        if (propertyColumn is SingleNodeGetterExpressionColumn)
                        {
                            this.showIcon = ((SingleNodeGetterExpressionColumn)propertyColumn).ShowIcon;
                        }
                        else if (propertyColumn is NodeListGetterExpressionColumn)
                        {
                            this.showIcon = ((NodeListGetterExpressionColumn)propertyColumn).ShowIcon;
                        }
                    }
                    if (propertyColumn is DataTypeGetterExpressionColumn)
                    {
                        this.format = ((DataTypeGetter)propertyColumn.Property).Format;
                        // A numeric return type (decimal, double or int) right-aligns the column
                        // only when the property gave no explicit alignment. Example: an int
                        // getter without NodeTextAlignment becomes Right, and a string getter
                        // stays null.
                        if (defaultAlignment == null)
                        {
                            TypedRuleSet.DataType returnedDataType = ((DataTypeGetterExpressionColumn)propertyColumn).DataTypeGetter.ReturnedDataType;
                            if (returnedDataType.IsDecimal || returnedDataType.IsDouble || returnedDataType.IsInt)
                            {
                                this.defaultAlignment = HorizontalAlignment.Right;
                            }
                        }
                    }
                }
                else if (propertyColumn.Property is TypedRuleSet.Attribute)
                {

                    if (propertyColumn is FieldColumn)
                    {
                        FieldColumn fieldColumn = (FieldColumn)propertyColumn;
                        // Field columns resolve the data-model field by the property code, and
                        // read its mandatory flag from that same lookup.
                        this.kindFeature = propertyGroupKind.Fields[fieldColumn.Property.Code, transaction];
                        this.isMandatory = propertyGroupKind.Fields[fieldColumn.Property.Code, transaction].GetIsMandatory(transaction);
                        this.category = ColumnCategory.Field;
                        // Nested ternary on the view's nullable ReadOnly. If ReadOnly is true, the
                        // column cannot be updated. If it is false, the column can be updated
                        // whatever the column says. If it is unset, the column's own AllowUpdate
                        // decides. The state, trigger and tree key branches use the same rule.
                        this.allowUpdate = !rsColumn.View.ReadOnly.HasValue || !rsColumn.View.ReadOnly.Value ? !rsColumn.View.ReadOnly.HasValue || rsColumn.View.ReadOnly.Value ? ((PropertyColumn)rsColumn.Contributor).AllowUpdate : true : false;
                        // A non-nullable field with no default value and no formula must be
                        // supplied on insert, so it is required and editable on insert even in a
                        // read-only view. Otherwise insert editability follows AllowUpdate and the
                        // field is optional.
                        if (!((Data.Field)this.kindFeature).GetAllowNull(transaction) && ((Data.Attribute)this.kindFeature).GetDefaultValue(transaction) == null && this.formula == null)
                        {
                            this.isRequiredForInsert = true;
                            this.allowUpdateOnInsert = true;
                        }
                        else
                        {
                            this.allowUpdateOnInsert = this.AllowUpdate;
                            this.isRequiredForInsert = false;
                        }
                        // Line count and input mask apply only to string fields; other types keep
                        // 1 line and no mask.
                        if (fieldColumn.Property is StringField)
                        {
                            this.textBoxLinesCount = ((StringField)fieldColumn.Property).TextBoxLinesCount;
                            this.textBoxMask = ((StringField)fieldColumn.Property).Mask;
                        }
                        // Only int, double, decimal and rank fields supply a display format; any
                        // other field type leaves format null.
                        if (fieldColumn.Property is IntField)
                        {
                            this.format = ((IntField)fieldColumn.Property).Format;
                        }
                        else if (fieldColumn.Property is DoubleField)
                        {
                            this.format = ((DoubleField)fieldColumn.Property).Format;
                        }
                        else if (fieldColumn.Property is DecimalField)
                        {
                            this.format = ((DecimalField)fieldColumn.Property).Format;
                        }
                        else if (fieldColumn.Property is RankField)
                        {
                            this.format = ((RankField)fieldColumn.Property).Format;
                        }
                        this.oldName = this.KindFeature.GetCode(transaction);
                        this.oldHeader = fieldColumn.Property.Header;
                    }
                    else if (rsColumn.Contributor is StateColumn)
                    {
                        StateColumn stateColumn = (StateColumn)rsColumn.Contributor;
                        Data.Kind stateParentKind = nodeSet.FindKind(((TypedRuleSet.State)stateColumn.Property).StateParentKind.Code, transaction);
                        // States are indexed by their parent kind and version, not by code; the
                        // same lookup is repeated to read the mandatory flag.
                        this.kindFeature = propertyGroupKind.States[stateParentKind, ((TypedRuleSet.State)stateColumn.Property).Version, transaction];
                        this.isMandatory = propertyGroupKind.States[stateParentKind, ((TypedRuleSet.State)stateColumn.Property).Version, transaction].GetIsMandatory(transaction);
                        this.category = ColumnCategory.State;
                        this.alternativeNodeLabelExpression = stateColumn.AlternativeNodeLabel;
                        this.textFilteringEnabled = stateColumn.TextFilteringEnabled;
                        this.filteringExpression = stateColumn.FilteringCondition;
                        this.selectableNodesExpression = stateColumn.SelectableNodes;
                        // State columns carry the node-picker settings: label expression, text
                        // filtering, filter and selectable-node expressions, combo behavior,
                        // sorter, icon and alphabetical sort.
                        this.comboBoxBehavior = RuleSetTools.Convert(stateColumn.ComboBoxBehavior);
                        this.dataTypeGetterSorter = stateColumn.SortByDataTypeGetter;
                        this.showIcon = stateColumn.ShowIcon;
                        this.alphabeticalSorting = stateColumn.AlphabeticalSorting;
                        this.allowUpdate = !rsColumn.View.ReadOnly.HasValue || !rsColumn.View.ReadOnly.Value ? !rsColumn.View.ReadOnly.HasValue || rsColumn.View.ReadOnly.Value ? ((PropertyColumn)rsColumn.Contributor).AllowUpdate : true : false;
                        // Same insert rule as for fields: a non-nullable state with no default and
                        // no formula becomes required and insert-editable, and otherwise insert
                        // editability follows AllowUpdate.
                        if (!((Data.State)this.kindFeature).GetAllowNull(transaction) && ((Data.State)this.kindFeature).GetDefaultValue(transaction) == null && this.formula == null)
                        {
                            this.isRequiredForInsert = true;
                            this.allowUpdateOnInsert = true;
                        }
                        else
                        {
                            this.allowUpdateOnInsert = this.AllowUpdate;
                            this.isRequiredForInsert = false;
                        }
                        this.oldName = this.KindFeature.GetCode(transaction);
                        this.oldHeader = stateColumn.Property.Header;
                    }
                }
                else if (rsColumn.Contributor is TriggerColumn) 
                {
                    // Triggers are never filled in on insert; allowUpdate follows the same view
                    // ReadOnly rule as fields and states.
                    TriggerColumn triggerColumn = (TriggerColumn) rsColumn.Contributor;
                    this.kindFeature = propertyGroupKind.Triggers[triggerColumn.Property.Code, transaction];
                    this.isMandatory = propertyGroupKind.Triggers[triggerColumn.Property.Code, transaction].GetIsMandatory(transaction);
                    this.category = ColumnCategory.Trigger;
                    this.confirmation = ((TypedRuleSet.Trigger) triggerColumn.Property).Confirmation;
                    this.icon = ((TypedRuleSet.Trigger)triggerColumn.Property).Icon;
                    this.oldName = this.KindFeature.GetCode(transaction);
                    this.oldHeader = triggerColumn.Property.Header;
                    this.allowUpdate = !rsColumn.View.ReadOnly.HasValue || !rsColumn.View.ReadOnly.Value ? !rsColumn.View.ReadOnly.HasValue || rsColumn.View.ReadOnly.Value ? ((PropertyColumn)rsColumn.Contributor).AllowUpdate : true : false;
                    this.allowUpdateOnInsert = false;
                    this.isRequiredForInsert = false;
                }
            
                // Name falls back to the property name and header to the property header. If the
                // header is still empty, the last check falls back to the property name. Example:
                // an empty alternative header with a property header "Total" gives "Total".
                if (String.IsNullOrEmpty(this.name))
                {
                    this.name = propertyColumn.Property.Name;
                }
                if (String.IsNullOrEmpty(this.header))
                {
                    this.header = propertyColumn.Property.Header;
                }

                if (String.IsNullOrEmpty(this.name))
                {
                    this.name = propertyColumn.Property.Name;
                }
                if (String.IsNullOrEmpty(this.header))
                {
                    this.header = propertyColumn.Property.Name;
                }
            }
            // Tree key columns map to the kind's key. Update rights follow the view ReadOnly rule
            // with the TreeKeyColumn's own AllowUpdate.
            if (rsColumn.Contributor is TreeKeyColumn) 
            {
                this.oldName = ((TreeKind)this.Kind).GetKey(transaction).GetCode(transaction);
                // The old header comes from the base tree kind of the view's way vertex, cast to
                // BaseTreeKind.
                this.oldHeader = ((BaseTreeKind)this.rsColumn.View.WayVertex.Kind.GetBaseKind).KeyHeader;
                this.kindFeature = ((TreeKind)this.Kind).GetKey(transaction);
                this.category = ColumnCategory.TreeKey;
                this.formula = ((TreeKeyColumn)rsColumn.Contributor).Formula;
                this.formulaSourceNode = rsColumn.Contributor.Node.Node_;
                this.allowUpdate = !rsColumn.View.ReadOnly.HasValue || !rsColumn.View.ReadOnly.Value ? !rsColumn.View.ReadOnly.HasValue || rsColumn.View.ReadOnly.Value ? ((TreeKeyColumn)rsColumn.Contributor).AllowUpdate : true : false;
                Data.Key kindKey = ((TreeKind)this.Kind).GetKey(transaction);
                // Rank and auto-increment keys and keys with a formula are filled without user
                // input, so they are insert-editable only when already updatable. Example: an
                // auto-increment key in a read-only view gives false, and a plain string key
                // without a formula gives true.
                this.allowUpdateOnInsert = this.allowUpdate || !(kindKey is RankKey || kindKey is AutoIncrementKey || this.Formula != null);
                // Rank and auto-increment keys are the only tree keys not required for insert;
                // every other key is required.
                this.isRequiredForInsert = !(kindKey is RankKey || kindKey is AutoIncrementKey);
                this.isMandatory = true;
                // The rule-set config supplies the base tree kind by the data kind's base kind
                // code; description, format, mask, fallback names and key styles all come from it.
                BaseTreeKind baseKind = this.rsColumn.TypedRuleSet.Root.Config.BaseTreeKind(this.Kind.GetBaseKind(transaction).GetCode(transaction));
                this.description = baseKind.KeyDescription;
                // Int and rank base kinds give a key format, and string base kinds give an input
                // mask; other base kinds leave both unset.
                if (baseKind is BaseIntTreeKind)
                {
                    this.format = ((BaseIntTreeKind)baseKind).KeyFormat;
                }
                else if (baseKind is BaseRankTreeKind)
                {
                    this.format = ((BaseRankTreeKind)baseKind).KeyFormat;
                }
                else if (baseKind is BaseStringTreeKind)
                {
                    this.textBoxMask = ((BaseStringTreeKind)baseKind).Mask;
                }

                // Fallback chain for name: alternative name, then the base kind's KeyName, then
                // the key's code. The header chain uses KeyHeader and then the key code.
                if (this.name == null || this.name == "")
                {
                    this.name = baseKind.KeyName;
                }
                if (this.name == null || this.name == "")
                {
                    this.name = this.oldName;
                }
                if (this.header == null || this.header == "")
                {
                    this.header = baseKind.KeyHeader;
                }
                if (this.header == null || this.header == "")
                {
                    this.header = this.oldName;
                }


                if (baseKind.NodeKeyTextStyle != null)
                {
                    this.defaultStyle = RuleSetTools.Convert(baseKind.NodeKeyTextStyle, this.fontSize);
                }

                if (baseKind.NodeKeyTextAlignment != null)
                {
                    this.defaultAlignment = RuleSetTools.Convert(baseKind.NodeKeyTextAlignment);
                }
            }
            // A tree parent column points to the kind's parent relation. It cannot be updated
            // after insert but must be set on insert, and its default value is stored as the
            // formula.
            if (rsColumn.Contributor is TreeParentNodeColumn) 
            {
                TreeParentNodeColumn treeParentNodeColumn = (TreeParentNodeColumn) rsColumn.Contributor;
                this.kindFeature = ((TreeKind)this.Kind).GetParentRelation(transaction);
                Data.Kind parentKind = ((IKindRelation)this.kindFeature).GetParentKind(transaction);
                this.oldName = parentKind.GetCode(transaction);
                this.oldHeader = ((MonoParentKind)this.rsColumn.View.WayVertex.Kind.GetBaseKind).ParentKind.Header;
                this.category = ColumnCategory.TreeParent;
                this.allowUpdate = false;
                this.allowUpdateOnInsert = true;
                // The parent is kept out of the VTV when WayProcessor reports it reachable by a
                // direct edge from the view's way vertex.
                this.isPropertyInVtv =! WayProcessor.KindIsAccessbileByDirectEdge(this.rsColumn.View.WayVertex, parentKind, transaction);
                this.alternativeNodeLabelExpression = treeParentNodeColumn.AlternativeNodeLabel;
                this.isRequiredForInsert = true;
                this.formula = treeParentNodeColumn.DefaultValue;
                this.formulaSourceNode = treeParentNodeColumn.Node.Node_;
                this.filteringExpression = treeParentNodeColumn.FilteringCondition;
                this.selectableNodesExpression = treeParentNodeColumn.SelectableNodes;
                this.comboBoxBehavior = RuleSetTools.Convert(treeParentNodeColumn.ComboBoxBehavior);
                this.dataTypeGetterSorter = treeParentNodeColumn.SortByDataTypeGetter;
                this.showIcon = treeParentNodeColumn.ShowIconInDataGrid;
                // Name and header first fall back to the parent kind's name and header on the
                // view's MonoParentKind, then to the parent kind's code.
                if (this.name == null || this.name=="")
                {
                    this.name = ((MonoParentKind)this.rsColumn.View.WayVertex.Kind.GetBaseKind).ParentKind.Name;
                }
                if (this.header == null || this.header == "")
                {
                    this.header = ((MonoParentKind)this.rsColumn.View.WayVertex.Kind.GetBaseKind).ParentKind.Header;
                }
                if (this.name == null || this.name == "")
                {
                    this.name = this.oldName;
                }
                if (this.header == null || this.header == "")
                {
                    this.header = this.oldName;
                }
            }
            // Same layout as the tree parent branch but for OnlyKind. It sets no formula and no
            // formula source node, so those stay as the earlier code left them.
            if (rsColumn.Contributor is OnlyParentNodeColumn) 
            {
                OnlyParentNodeColumn onlyParentNodeColumn = (OnlyParentNodeColumn) rsColumn.Contributor;
                this.kindFeature = ((OnlyKind)this.Kind).GetParentRelation(transaction);
                Data.Kind parentKind = ((IKindRelation)this.kindFeature).GetParentKind(transaction);
                this.oldName = parentKind.GetCode(transaction);
                this.oldHeader = ((MonoParentKind)this.rsColumn.View.WayVertex.Kind.GetBaseKind).ParentKind.Header;
                this.category = ColumnCategory.OnlyParent;
                this.allowUpdate = false;
                this.allowUpdateOnInsert = true;
                this.isPropertyInVtv =! WayProcessor.KindIsAccessbileByDirectEdge(this.rsColumn.View.WayVertex, parentKind, transaction);
                this.alternativeNodeLabelExpression = onlyParentNodeColumn.AlternativeNodeLabel;
                this.isRequiredForInsert = true;
                this.filteringExpression = onlyParentNodeColumn.FilteringCondition;
                this.selectableNodesExpression = onlyParentNodeColumn.SelectableNodes;
                this.comboBoxBehavior = RuleSetTools.Convert(onlyParentNodeColumn.ComboBoxBehavior);
                this.dataTypeGetterSorter = onlyParentNodeColumn.SortByDataTypeGetter;
                this.showIcon = onlyParentNodeColumn.ShowIconInDataGrid;

                // Same fallback chain as tree parents: the parent kind's name and header from the
                // view's MonoParentKind, then the parent kind's code.
                if (this.name == null || this.name == "")
                {
                    this.name = ((MonoParentKind)this.rsColumn.View.WayVertex.Kind.GetBaseKind).ParentKind.Name;
                }
                if (this.header == null || this.header == "")
                {
                    this.header = ((MonoParentKind)this.rsColumn.View.WayVertex.Kind.GetBaseKind).ParentKind.Header;
                }
                if (this.name == null || this.name == "")
                {
                    this.name = this.oldName;
                }
                if (this.header == null || this.header == "")
                {
                    this.header = this.oldName;
                }

            }
            // A key parent column maps to a key kind of a link kind. The key kind is found by the
            // key parent kind and version and taken from the data-model link kind found by code.
            if (rsColumn.Contributor is KeyParentNodeColumn)
            {
                KeyParentNodeColumn keyParentNodeColumn = (KeyParentNodeColumn)rsColumn.Contributor;
                this.oldName = keyParentNodeColumn.KeyKind.Name;
                this.oldHeader = keyParentNodeColumn.KeyKind.Header;
                Data.LinkKind linkKind = (Data.LinkKind)nodeSet.FindKind(keyParentNodeColumn.KeyKind.BaseLinkKind.Code, transaction);
                Data.Kind keyParentKind = nodeSet.FindKind(keyParentNodeColumn.KeyKind.KeyParentKind.Code, transaction);
                Norrizo.Ralvivia.Data.KeyKind keyKind = linkKind.KeyKinds[keyParentKind, keyParentNodeColumn.KeyKind.Version, transaction];
                this.kindFeature = keyKind;
                this.category = ColumnCategory.KeyKind;
                this.alternativeNodeLabelExpression = keyParentNodeColumn.AlternativeNodeLabel;
                this.textFilteringEnabled = keyParentNodeColumn.TextFilteringEnabled;
                this.filteringExpression = keyParentNodeColumn.FilteringCondition;
                this.selectableNodesExpression = keyParentNodeColumn.SelectableNodes;
                this.comboBoxBehavior = RuleSetTools.Convert(keyParentNodeColumn.ComboBoxBehavior);
                this.dataTypeGetterSorter = keyParentNodeColumn.SortByDataTypeGetter;
                this.showIcon = keyParentNodeColumn.ShowIconInDataGrid;
                // Reachability is checked against the key kind's parenthood kind rather than the
                // key parent kind.
                this.isPropertyInVtv = !WayProcessor.KindIsAccessbileByDirectEdge(this.rsColumn.View.WayVertex, keyKind.ParenthoodKind, transaction);
                this.allowUpdate = false;
                this.allowUpdateOnInsert = true;
                this.isRequiredForInsert = true;
                this.description = keyKind.GetDescription(transaction);
                this.formula = keyParentNodeColumn.DefaultValue;
                this.formulaSourceNode = keyParentNodeColumn.Node.Node_;

                // Name and header fall back to the key kind's name and header. oldName and
                // oldHeader hold the same values, so the last checks give the same result.
                if (this.name == null || this.name == "")
                {
                    this.name = keyParentNodeColumn.KeyKind.Name;
                }
                if (this.header == null || this.header == "")
                {
                    this.header = keyParentNodeColumn.KeyKind.Header;
                }
                if (this.name == null || this.name == "")
                {
                    this.name = keyParentNodeColumn.KeyKind.Name;
                }
                if (this.header == null || this.header == "")
                {
                    this.header = keyParentNodeColumn.KeyKind.Header;
                }
                if (this.name == null || this.name == "")
                {
                    this.name = this.oldName;
                }
                if (this.header == null || this.header == "")
                {
                    this.header = this.oldName;
                }
                // Style and alignment come from the key kind's own text settings and are left
                // unset when it has none.
                if (keyParentNodeColumn.KeyKind.NodeTextStyle != null)
                {
                    this.defaultStyle = RuleSetTools.Convert(keyParentNodeColumn.KeyKind.NodeTextStyle, this.fontSize);
                }

                if (keyParentNodeColumn.KeyKind.NodeTextAlignment != null)
                {
                    this.defaultAlignment = RuleSetTools.Convert(keyParentNodeColumn.KeyKind.NodeTextAlignment);
                }
            

            } 
            // Child link nodes work across a link kind with exactly two key kinds. The column owns
            // one key kind; the other becomes secondKeyKind. Any other key kind count throws
            // TwoKeyKindsForChildLinkNodesColumn.
            if (rsColumn.Contributor is ChildLinkNodesColumn)
            {
                ChildLinkNodesColumn childLinkNodesColumn = (ChildLinkNodesColumn)rsColumn.Contributor;
            
                if (childLinkNodesColumn.KeyKind.BaseLinkKind.KeyKinds.Count != 2)
                {
                    throw new ApplicationErrorException("TwoKeyKindsForChildLinkNodesColumn", childLinkNodesColumn.KeyKind.BaseLinkKind.Node.Node_);
                }
                // Takes the first key kind not equal to the column's own. Example: a link with key
                // kinds A and B and a column on A stores B's writable key kind and uses B's parent
                // grouping label as oldName.
                foreach (TypedRuleSet.KeyKind tmpKeyKind in childLinkNodesColumn.KeyKind.BaseLinkKind.KeyKinds) 
                {
                    if (!tmpKeyKind.Equals(childLinkNodesColumn.KeyKind))
                    {
                        WritableNodeSet.LinkKind linkKind = (WritableNodeSet.LinkKind)writableNodeSet.FindKind(tmpKeyKind.BaseLinkKind.Code);
                        Norrizo.Ralvivia.WritableNodeSet.Kind keyParentKind = writableNodeSet.FindKind(tmpKeyKind.KeyParentKind.Code);
                        Norrizo.Ralvivia.WritableNodeSet.KeyKind keyKind = linkKind.KeyKind(keyParentKind, tmpKeyKind.Version);
                        this.secondKeyKind = keyKind;
                        this.oldName = tmpKeyKind.KeyParentKind.GroupingNodeLabel;
                        this.oldHeader = "RAAAAAAAAAAHHHHHHHHHHHHHH";
                        this.description = tmpKeyKind.KeyParentKind.Description;
                        break;
                    }
                }
                // Still null when no key kind differed from the column's own, for example when
                // both entries compare equal; this throws NullSecondKeyKind.
                if (this.secondKeyKind == null)
                {
                    throw new ApplicationErrorException("NullSecondKeyKind", childLinkNodesColumn.Node.Node_);
                }


                // The column's own key kind is resolved through the data-model node set, unlike
                // secondKeyKind, which comes from the writable node set.
                Data.LinkKind linkKind2 = (Data.LinkKind)nodeSet.FindKind(childLinkNodesColumn.KeyKind.BaseLinkKind.Code, transaction);
                Data.Kind keyParentKind2 = nodeSet.FindKind(childLinkNodesColumn.KeyKind.KeyParentKind.Code, transaction);

                Norrizo.Ralvivia.Data.KeyKind keyKind2 = linkKind2.KeyKinds[keyParentKind2, childLinkNodesColumn.KeyKind.Version, transaction];
                this.kindFeature = keyKind2;
                this.category = ColumnCategory.ChildLinkNodes;
                this.formula = childLinkNodesColumn.DefaultValue;
                this.formulaSourceNode = childLinkNodesColumn.Node.Node_;
                this.alternativeNodeLabelExpression = childLinkNodesColumn.AlternativeNodeLabel;
                this.textFilteringEnabled = childLinkNodesColumn.TextFilteringEnabled;
                this.filteringExpression = childLinkNodesColumn.FilteringCondition;
                this.selectableNodesExpression = childLinkNodesColumn.SelectableNodes;
                this.showIcon = childLinkNodesColumn.ShowIconInDataGrid;
                this.dataTypeGetterSorter = childLinkNodesColumn.SortByDataTypeGetter;
                // Always kept out of the VTV, updatable and required for insert, whatever the
                // view's ReadOnly setting.
                this.isPropertyInVtv = false;
                this.allowUpdate = true;
                this.allowUpdateOnInsert = true;
                this.isRequiredForInsert = true;
                // Name and header fall back to the other key parent's grouping label stored in
                // oldName.
                if (this.name == null || this.name == "")
                {
                    this.name = this.oldName;
                }
                if (this.header == null || this.header == "")
                {
                    this.header = this.oldName;
                }

            }
            // Contributor columns of a HeapKind use the kind's contributor kinds as the feature
            // and collect a label expression for each contributor kind.
            if (rsColumn.Contributor is ContributorNodeColumn) 
            {
                ContributorNodeColumn contributorNodeColumn = (ContributorNodeColumn) rsColumn.Contributor;

                this.category = ColumnCategory.Contributor;
                this.kindFeature = ((HeapKind) this.Kind).GetContributorKinds(transaction);
                this.oldName = "Contributor";
                this.oldHeader = this.oldName;
                this.contributorsAlternativeNodeLabelExpressions = new Dictionary<Data.Kind, string>();
                // Contributors without a kind are skipped. Dictionary.Add throws if two
                // contributors resolve to the same data kind. Style and alignment are overwritten
                // on each pass, so the last contributor with a setting wins.
                foreach (ContributorNodeColumnContributor contributorNodeColumnContributor in contributorNodeColumn.ContributorNodeColumnContributors) 
                {
                    Norrizo.Ralvivia.TypedRuleSet.Kind contributorKind = contributorNodeColumnContributor.ContributionLink.ContributorDsetaClass.KindContributor;
                    if (contributorKind != null) 
                    {
                        Data.Kind kindContributor = typedRuleSet.WritableNodeSet.NodeSet.FindKind(contributorKind.Code, transaction);
                        this.contributorsAlternativeNodeLabelExpressions.Add(kindContributor, contributorNodeColumnContributor.AlternativeNodeLabel);
                    }
                    if (contributorNodeColumnContributor.ContributionLink.NodeTextStyle != null)
                    {
                        this.defaultStyle = RuleSetTools.Convert(contributorNodeColumnContributor.ContributionLink.NodeTextStyle, this.fontSize);
                    }

                    if (contributorNodeColumnContributor.ContributionLink.NodeTextAlignment != null)
                    {
                        this.defaultAlignment = RuleSetTools.Convert(contributorNodeColumnContributor.ContributionLink.NodeTextAlignment);
                    }


                }

                // A single contributor kind reachable by a direct edge keeps the whole column out
                // of the VTV; with none reachable, it stays true from the defaults.
                foreach (Norrizo.Ralvivia.Data.Kind contributorKindData in ((HeapKind)this.Kind).GetContributorKinds(transaction)[transaction])
                {
                    if (WayProcessor.KindIsAccessbileByDirectEdge(this.rsColumn.View.WayVertex, contributorKindData, transaction))
                    {
                        this.isPropertyInVtv = false;
                        break;
                    }
                }
                this.allowUpdate = false;
                this.allowUpdateOnInsert = true;
                this.isRequiredForInsert = true;
                this.showIcon = contributorNodeColumn.ShowIconInDataGrid;

                // The literal "Contributor" is the fallback, the same text as oldName, so the
                // second pair of checks gives the same result.
                if (this.name == null || this.name == "")
                {
                    this.name = "Contributor";
                }
                if (this.header == null || this.header == "")
                {
                    this.header = "Contributor";
                }
                if (this.name == null || this.name == "")
                {
                    this.name = this.oldName;
                }
                if (this.header == null || this.header == "")
                {
                    this.header = this.oldName;
                }
            }
            // Merged view columns record only the category and the child view; every other field
            // keeps its default or type value.
            if (rsColumn.Contributor is UniqueChildMergedViewColumn) 
            {
                this.category = ColumnCategory.MergedView;
                this.rsParentViewToMerge = ((UniqueChildMergedViewColumn) rsColumn.Contributor).ChildView;
            }
            // Runs for every contributor type, including those that matched no branch above.
            this.rsWrappingWayVertices = WayProcessor.GetCandidateVertices(rsColumn, transaction);
        }

		/// <summary>
		/// Adds a VTV vertex found for this column after construction; there is no check for
		/// duplicates, so adding a vertex twice lists it twice.
		/// </summary>
		internal void AddCandidateVtvVertex(VtvWayExplorer.VtvVertex vtvVertex) 
		{
			this.vtvWrappingWayVertices.Add(vtvVertex);
		}

    }

}
