using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Internationalization.Properties;

using WN = Norrizo.Ralvivia.WritableNodeSet;

using Kind = Norrizo.Ralvivia.Data.Kind;
using Node = Norrizo.Ralvivia.Data.Node;
using Key = Norrizo.Ralvivia.Data.Key;
using KeyKind = Norrizo.Ralvivia.Data.KeyKind;
using Field = Norrizo.Ralvivia.Data.Field;
using Trigger = Norrizo.Ralvivia.Data.Trigger;
using State = Norrizo.Ralvivia.Data.State;
using BoolField = Norrizo.Ralvivia.Data.BoolField;
using DateTimeField = Norrizo.Ralvivia.Data.DateTimeField;
using DoubleField = Norrizo.Ralvivia.Data.DoubleField;
using DecimalField = Norrizo.Ralvivia.Data.DecimalField;
using IntField = Norrizo.Ralvivia.Data.IntField;
using RankField = Norrizo.Ralvivia.Data.RankField;
using StringField = Norrizo.Ralvivia.Data.StringField;
using Property = Norrizo.Ralvivia.TypedRuleSet.Property;
using View = Norrizo.Ralvivia.TypedRuleSet.View;
using Kind__ = Norrizo.Ralvivia.TypedRuleSet.Kind;
using Field__ = Norrizo.Ralvivia.TypedRuleSet.Field;
using Trigger__ = Norrizo.Ralvivia.TypedRuleSet.Trigger;
using State__ = Norrizo.Ralvivia.TypedRuleSet.State;
using IntField__ = Norrizo.Ralvivia.TypedRuleSet.IntField;
using DoubleField__ = Norrizo.Ralvivia.TypedRuleSet.DoubleField;
using DecimalField__ = Norrizo.Ralvivia.TypedRuleSet.DecimalField;
using RankField__ = Norrizo.Ralvivia.TypedRuleSet.RankField;
using StringField__ = Norrizo.Ralvivia.TypedRuleSet.StringField;
using AutoIncrementKey = Norrizo.Ralvivia.Data.AutoIncrementKey;
using DateTimeKey = Norrizo.Ralvivia.Data.DateTimeKey;
using DecimalKey = Norrizo.Ralvivia.Data.DecimalKey;
using IntKey = Norrizo.Ralvivia.Data.IntKey;
using LinkKind = Norrizo.Ralvivia.Data.LinkKind;
using RankKey = Norrizo.Ralvivia.Data.RankKey;
using StringKey = Norrizo.Ralvivia.Data.StringKey;
using GetterExpression = Norrizo.Ralvivia.TypedRuleSet.GetterExpression;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
	/// <summary>
	/// Only constructors and the few public mutators below change the fields; the properties expose
	/// them read-only. Which fields are filled depends on the constructor used, so many can stay
	/// null or false.
	/// </summary>
	public class ConfigColumn
	{
    private readonly GuiWayExplorer explorer;
    /// <summary>
    /// Stays null for columns built by the key-feature and getter-expression constructors.
    /// parseFormula, parseDisplayingCondition and parseAlternativeNodeLabel all call FindKind on
    /// it, so those columns cannot parse expressions until ChangeExpression supplies a set.
    /// </summary>
    private WritableNodeSet.WritableNodeSet writableNodeSet = null;
    private string name;
    private readonly bool isDisplayed;
    private readonly string displayingCondition;
    private string editorCode;
    /// <summary>
    /// Holds a BoolRoleSourceExpression for the column's displaying condition, or null when the
    /// Column defines none.
    /// </summary>
    private object parsedDisplayingCondition = null;
		private readonly IWritableNodeBaptizer nodeBaptizer;
    private readonly Column column;
		/// <summary>
		/// Null means no alignment has been chosen. Numeric fields and getters use "?? Right", so
		/// an alignment already taken from the rule set wins and Right only fills the gap.
		/// </summary>
		private HorizontalAlignment? alignment;
		private readonly HorizontalAlignment? headerAlignment;
    private readonly Style rsColumnStyle = null;
		private string header;
    private string description;
    private bool allowUpdate;
    private bool allowUpdateOnInsert;
    private bool isRequieredForInsert;
    private bool isVisibleOnInsert;
    private bool textFilteringEnabled;
    private string formula;
    private Node formulaSourceNode;
    /// <summary>
    /// Holds whichever RoleSourceExpression subtype parseFormula picked for the feature or getter
    /// category, or null when there is no formula or no feature to type it.
    /// </summary>
    private object parsedFormula;
    /// <summary>
    /// Maps each contributor kind to its parsed label expression. GetDisplayName checks the keys in
    /// dictionary order and uses the first whose kind the source node's kind Is.
    /// setAttributesFromColumn replaces the whole dictionary.
    /// </summary>
    private Dictionary<Kind, StringRoleSourceExpression> parsedContributorAlternativeNodeLabels = new Dictionary<Kind, StringRoleSourceExpression>();
    private StringRoleSourceExpression parsedAlternativeNodeLabel;
    private GuiWayNodeSelector nodeSelector;
    private ComboBoxBehavior comboBoxBehavior;
    private DataTypeGetter dataTypeGetterSorter;
    private int textBoxLinesCount = 1;
    private string textBoxMask = null;
    private string confirmation = null;
    private string format = null;
    private bool showIcon;
    private bool alphabeticalSorting;

    private Kind ownerKind;													// Can not be null
    private IKindFeature kindFeature;								// Can be null
		private WN.KeyKind secondKeyKind = null;						// Can be null
    private ColumnCategory category;
    private GetterExpressionCategory getterExpressionCategory;
    /// <summary>
    /// Set only for SingleNode and NodeList getters. parseFormula passes it as the kind that node
    /// getters return, and the displayed-column path uses it to look up a fallback text style.
    /// </summary>
    private WN.Kind getterExpressionReturnedKind;
    private string getterExpressionCode;

    private ConditionalStyleSelector styleSelector = new ConditionalStyleSelector();
    private List<ConfigColumn> nextColumns = new List<ConfigColumn>();
    private Icon icon = null;
    private List<GuiVertex> wrappingWayVertices = new List<GuiVertex>();
    /// <summary>
    /// Set only for MergedView columns, and only when the explorer contains the vertex of the
    /// parent view to merge. GetAdjacentMergedView compares sub vertices against it.
    /// </summary>
    private GuiVertex vertexToMerge;
    private ExpressionParser parser;

    internal ConfigColumn previousColumn;
    private Config rsConfig;

    /// <summary>
    /// Set by SetAttributesFromHiddenColumn to the displayed column whose attributes were copied
    /// into this one.
    /// </summary>
    internal ConfigColumn hiddenOrModifiedColumn;
    private ConfiguredColumn rsConfigColumn;
    public ConfiguredColumn RsConfigColumn
    {
      get { return rsConfigColumn; }
    }
		public GuiWayExplorer Explorer
		{
			get
			{
				return explorer;
			}
		}
    public WritableNodeSet.WritableNodeSet WritableNodeSet
    {
      get
      {
        return writableNodeSet;
      }
    }
		public string Name
		{
			get
			{
				return name;
			}
		}
    public bool IsDisplayed
    {
      get
      {
        return isDisplayed;
      }
    }
    public string DisplayingCondition
    {
      get
      {
        return displayingCondition;
      }
    }
    public object ParsedDisplayingCondition
    {
      get
      {
        return parsedDisplayingCondition;
      }
    }
    public string EditorCode
    {
      get
      {
        return editorCode;
      }
    }
		public IWritableNodeBaptizer NodeBaptizer
		{
			get
			{
				return nodeBaptizer;
			}
		}
    public HorizontalAlignment? Alignment
	  {
		  get
		  {
			  return alignment;
		  }
	  }
    public HorizontalAlignment? HeaderAlignment
	  {
		  get
		  {
			  return headerAlignment;
		  }
	  }
    public Style RsColumnStyle
	  {
		  get
		  {
			  return rsColumnStyle;
		  }
	  }
    public string Header
	  {
		  get
		  {
			  return header;
		  }
	  }
    public string Description
	  {
		  get
		  {
			  return description;
		  }
	  }
	  public bool AllowUpdate
	  {
		  get
		  {
			  return allowUpdate;
		  }
	  }
    public bool AllowUpdateOnInsert
	  {
		  get
		  {
			  return allowUpdateOnInsert;
		  }
	  }
    public bool IsRequieredForInsert
    {
      get
      {
        return isRequieredForInsert;
      }
    }
    public bool IsVisibleOnInsert
	  {
		  get
		  {
			  return isVisibleOnInsert;
		  }
	  }
    public bool TextFilteringEnabled
	  {
		  get
		  {
			  return textFilteringEnabled;
		  }
	  }
    public string Formula
	  {
		  get
		  {
			  return formula;
		  }
	  }
    public object ParsedFormula
	  {
		  get
		  {
			  return parsedFormula;
		  }
	  }
    public Dictionary<Kind, StringRoleSourceExpression> ParsedContributorAlternativeNodeLabel
    {
      get
      {
        return parsedContributorAlternativeNodeLabels;
      }
    }
    public StringRoleSourceExpression ParsedAlternativeNodeLabel
    {
      get
      {
        return parsedAlternativeNodeLabel;
      }
    }
    public INodeSelector NodeSelector
	  {
		  get
		  {
			  return nodeSelector;
		  }
	  }
    public ComboBoxBehavior ComboBoxBehavior
	  {
		  get
		  {
			  return comboBoxBehavior;
		  }
	  }
    public DataTypeGetter DataTypeGetterSorter
    {
      get
      {
        return dataTypeGetterSorter;
      }
    }
    public int TextBoxLinesCount
    {
      get
      {
        return textBoxLinesCount;
      }
    }
    public string TextBoxMask
    {
      get
      {
        return textBoxMask;
      }
    }
    public string Confirmation
    {
      get
      {
        return confirmation;
      }
    }
    public string Format
    {
      get
      {
        return format;
      }
    }
    public bool ShowIcon
    {
      get
      {
        return showIcon;
      }
    }
    public bool AlphabeticalSorting
	  {
		  get
		  {
			  return alphabeticalSorting;
		  }
	  }
    public Kind OwnerKind
	  {
		  get
		  {
			  return ownerKind;
		  }
	  }
    /// <summary>
    /// Casts the Column's contributor through object to UniqueChildMergedViewColumn, so any other
    /// contributor type throws InvalidCastException. The method needs column, which only the
    /// configured-column constructor sets. ToString calls it only for MergedView columns.
    /// </summary>
    public Kind MergedViewKind(BaseTransaction transaction)
    {
      string mergedKindCode = ((UniqueChildMergedViewColumn)(object)column.RsColumn.Contributor).ChildView.Kind.Code;
      return writableNodeSet.NodeSet.FindKind(mergedKindCode, transaction);
    }
    public IKindFeature KindFeature
	  {
		  get
		  {
			  return kindFeature;
		  }
	  }
		/// <summary>
		/// Reads through the related Column, so any column built without one (by the feature or
		/// getter constructors) gets null here. parseAlternativeNodeLabel, parseFormula and
		/// GetDisplayName use this null to fall back to the feature's own parent kind.
		/// </summary>
		public WN.KeyKind SecondKeyKind
		{
			get
			{
        if (column == null)
        {
          return null;
        }
        else 
        {
          return column.SecondKeyKind;
        }
			}
		}
    public ColumnCategory Category
	  {
		  get
		  {
			  return category;
		  }
	  }
    public GetterExpressionCategory GetterExpressionCategory
	  {
		  get
		  {
			  return getterExpressionCategory;
		  }
	  }
    public WN.Kind GetterExpressionReturnedKind
    {
      get
      {
        return getterExpressionReturnedKind;
      }
    }
    public string GetterExpressionCode
	  {
		  get
		  {
			  return getterExpressionCode;
		  }
	  }
    public List<GuiVertex> WrappingWayVertices
	  {
		  get
		  {
			  return wrappingWayVertices;
		  }
	  }
    public ExpressionParser Parser
	  {
		  get
		  {
			  return parser;
		  }
	  }
    public ConditionalStyleSelector StyleSelector
	  {
		  get
		  {
			  return styleSelector;
		  }
	  }
    public ConfigColumn PreviousColumn
	  {
		  get
		  {
			  return previousColumn;
		  }
	  }
    public List<ConfigColumn> NextColumns
	  {
		  get
		  {
			  return nextColumns;
		  }
	  }
    public ConfigColumn HiddenOrModifiedColumn
	  {
		  get
		  {
			  return hiddenOrModifiedColumn;
		  }
	  }
    public Config RsConfig
	  {
		  get
		  {
			  return rsConfig;
		  }
	  }
    public Icon Icon
	  {
		  get
		  {
			  return icon;
		  }
	  }

		/// <summary>
		/// Builds a fixed column named and headed "Mode Prefix" for a key feature. The constructor
		/// sets only the explorer, parser, feature, owner kind and edit flags. writableNodeSet,
		/// nodeBaptizer and nodeSelector stay null, and the combo box always fills.
		/// </summary>
		internal ConfigColumn(GuiWayExplorer explorer, Key feature, InheritanceLayer rsInheritanceLayer)
		{
      this.explorer = explorer;
      parser = explorer.Parser;
      kindFeature = feature;
      category = ColumnCategory.None;
      header = "Mode Prefix";
      name = "Mode Prefix";
      allowUpdateOnInsert = true;
      displayingCondition = null;
      isDisplayed = true;
      allowUpdate = true;
      ownerKind = kindFeature.Kind;
      comboBoxBehavior = ComboBoxBehavior.AlwaysFill;
    }
    /// <summary>
    /// Convenience overload: no editor code, no alternative node label, no wrapping vertex and a
    /// single text box line.
    /// </summary>
    internal ConfigColumn(GuiWayExplorer explorer, IKindFeature feature, string name, string header, bool isDisplayed, BaseTransaction transaction)
			: this(explorer, feature, name, header, null, null, null, isDisplayed, 1, transaction)
		{
		}
    /// <summary>
    /// Convenience overload that passes an editor code and line count, with no alternative label
    /// and no wrapping vertex.
    /// </summary>
    internal ConfigColumn(GuiWayExplorer explorer, IKindFeature feature, string name, string header, string editorCode, bool isDisplayed, int textBoxLinesCount, BaseTransaction transaction)
      : this(explorer, feature, name, header, editorCode, null, null, isDisplayed, textBoxLinesCount, transaction)
    {
    }
    /// <summary>
    /// Convenience overload that keeps the single-line text box default.
    /// </summary>
    internal ConfigColumn(GuiWayExplorer explorer, IKindFeature feature, string name, string header, string editorCode, string alternativeNodeLabel, GuiVertex wrappingVertex, bool isDisplayed, BaseTransaction transaction)
      : this(explorer, feature, name, header, editorCode, alternativeNodeLabel, wrappingVertex, isDisplayed, 1, transaction)
    {
    }
    /// <summary>
    /// Picks the category from the runtime type of the feature, testing Key, Field, Trigger, State
    /// and KeyKind in that order; anything else becomes None. Each branch then copies the
    /// description, format or mask, icon and styles from the matching typed rule-set entry, which
    /// is found by kind code and feature code.
    /// </summary>
    internal ConfigColumn(GuiWayExplorer explorer, IKindFeature feature, string name, string header, string editorCode, string alternativeNodeLabel, GuiVertex wrappingVertex, bool isDisplayed, int textBoxLinesCount, BaseTransaction transaction)
		{
      this.explorer = explorer;
      writableNodeSet = this.explorer.WritableNodeSet;
      parser = explorer.Parser;
      kindFeature = feature;
      ownerKind = kindFeature.Kind;
      this.textBoxLinesCount = textBoxLinesCount;
      this.editorCode = editorCode;
      // The label is parsed before the category branches run. Because column is null here,
      // SecondKeyKind is null, so the parenthood kind comes from casting the feature to
      // IKindRelation. A label given for a non-relation feature therefore throws
      // InvalidCastException.
      if(alternativeNodeLabel != null) 
      {
        parseAlternativeNodeLabel(alternativeNodeLabel, transaction);
      }
			nodeBaptizer = new ColumnNodeBaptizer(this, explorer.NodeLabelBaptizer);
			if(feature is Key)
			{
        category = ColumnCategory.TreeKey;
        // Finds the rule set's base tree kind by the code of the key's tree kind. That entry
        // supplies the description, the key format or mask, and the node-key alignment and style.
        BaseTreeKind rsBaseTreeKind = this.explorer.RuleSet.Root.Config.BaseTreeKind(((Key)feature).GetTreeKind(transaction).GetCode(transaction));
        description = rsBaseTreeKind.KeyDescription;
        // Int, rank, auto-increment, decimal and date-time tree kinds give a key format, and
        // string tree kinds give an input mask instead. Any other base tree kind type throws.
        if(rsBaseTreeKind is BaseIntTreeKind)
        {
          format = ((BaseIntTreeKind)rsBaseTreeKind).KeyFormat;
        }
        else if(rsBaseTreeKind is BaseRankTreeKind)
        {
          format = ((BaseRankTreeKind)rsBaseTreeKind).KeyFormat;
        }
        else if(rsBaseTreeKind is BaseStringTreeKind)
        {
          textBoxMask = ((BaseStringTreeKind)rsBaseTreeKind).Mask;
        }
        else if(rsBaseTreeKind is BaseAutoIncrementTreeKind)
        {
          format = ((BaseAutoIncrementTreeKind)rsBaseTreeKind).KeyFormat;
        }
        else if(rsBaseTreeKind is BaseDecimalTreeKind)
        {
          format = ((BaseDecimalTreeKind)rsBaseTreeKind).KeyFormat;
        }
        else if(rsBaseTreeKind is BaseDateTimeTreeKind)
        {
          format = ((BaseDateTimeTreeKind)rsBaseTreeKind).KeyFormat;
        }
        else
        {
          throw new NotImplementedException("Unhandled type of BaseTreeKind: " + rsBaseTreeKind.GetType().Name);
        }
        // A null rule-set alignment leaves alignment null. For key columns the code applies no
        // Right default.
        TextAlignment nodeKeyTextAlignment = rsBaseTreeKind.NodeKeyTextAlignment;
        if(nodeKeyTextAlignment != null)
        {
          alignment = RuleSetTools.Convert(nodeKeyTextAlignment);
        }
        TextStyle nodeKeyTextStyle = rsBaseTreeKind.NodeKeyTextStyle;
        if(nodeKeyTextStyle != null)
        {
          styleSelector.SetDefaultStyle(RuleSetTools.Convert(nodeKeyTextStyle, Explorer.FontSize));
        }
			}
			else 
			{
				if (feature is Field)
				{
					category = ColumnCategory.Field;
          Field field_ = (Field)feature;
          // Resolves the typed rule-set field in three steps: the owner kind by its code, then
          // that kind's property group, then the field by its code.
          Field__ f = this.explorer.RuleSet.Root.Config.Kind(field_.Kind.GetCode(transaction)).PropertyGroup(this.explorer.RuleSet.Root.Config).Field(field_.GetCode(transaction));
          description = f.Description;
          // Runs before the numeric default below. An explicit NodeTextAlignment therefore
          // survives, and an IntField without one ends up Right-aligned through the "??".
          initStructureStyleAndAlignment(f);
					if ((feature is IntField) || (feature is DoubleField) || (feature is DecimalField) || (feature is RankField))
          {
            if (f is IntField__)
            {
              format = ((IntField__)f).Format;
            }
            else if (f is DoubleField__)
            {
              format = ((DoubleField__)f).Format;
            }
            else if (f is DecimalField__)
            {
              format = ((DecimalField__)f).Format;
            }
            else if (f is RankField__)
            {
              format = ((RankField__)f).Format;
            }
            else if(f is StringField__)
            {
              textBoxMask = ((StringField__)f).Mask;
            }
            alignment = alignment ?? HorizontalAlignment.Right;
					}
				}
				else if (feature is Trigger)
				{
					category = ColumnCategory.Trigger;
					Trigger trigger = (Trigger)feature;
          Trigger__ t = this.explorer.RuleSet.Root.Config.Kind(trigger.Kind.GetCode(transaction)).PropertyGroup(this.explorer.RuleSet.Root.Config).Trigger(trigger.GetCode(transaction));
          description = t.Description;
          // The icon and the confirmation are copied only when the trigger defines them, so these
          // fields stay null otherwise.
          if (t.Icon != null)
          {
            icon = t.Icon;
          }
          if(t.Confirmation != null)
          {
            confirmation = t.Confirmation;
          }
          initStructureStyleAndAlignment(t);
				}
				else if (feature is State)
				{
					category = ColumnCategory.State;
					// The wrapping vertex must be added before createNodeSelector runs, because
					// that method logs an error when a displayed relation column has no wrapping
					// vertices. With a vertex, the selector's source kind is the vertex's kind
					// converted in that vertex explorer's node set. Without one, it is the state
					// kind.
					if (wrappingVertex != null)
					{
						wrappingWayVertices.Add(wrappingVertex);
            nodeSelector = createNodeSelector(null, null, null, wrappingVertex.Explorer.WritableNodeSet.Convert(wrappingVertex.Kind), this.explorer.ErrorBehavior, transaction);
					}
					else
					{
            nodeSelector = createNodeSelector(null, null, null, writableNodeSet.Convert(((State)feature).GetStateKind(transaction)), this.explorer.ErrorBehavior, transaction);
					}
          State__ st = this.explorer.RuleSet.Root.Config.Kind(feature.Kind.GetCode(transaction)).PropertyGroup(this.explorer.RuleSet.Root.Config).State(feature.GetCode(transaction));
          description = st.Description;
          initStructureStyleAndAlignment(st);
				}
				else if(feature is KeyKind)
				{
					category = ColumnCategory.KeyKind;
					LinkKind linkKind = ((KeyKind)feature).LinkKind;
          description = ((KeyKind)feature).GetDescription(transaction);
          // When the link has more than one key kind, the one at index 1 is stored as the second
          // key kind. A link with one key kind leaves the field null.
          if(linkKind.KeyKinds.GetCount(transaction) > 1)
          {
            secondKeyKind = this.WritableNodeSet.Convert(linkKind.KeyKinds[1, transaction]);
          }
					// Same selector choice as for states, except that without a wrapping vertex
					// the key kind's parenthood kind is used as the source.
					if (wrappingVertex != null)
					{
						wrappingWayVertices.Add(wrappingVertex);
            nodeSelector = createNodeSelector(null, null, null, wrappingVertex.Explorer.WritableNodeSet.Convert(wrappingVertex.Kind), this.explorer.ErrorBehavior, transaction);
					}
					else
					{
            nodeSelector = createNodeSelector(null, null, null, writableNodeSet.Convert(((KeyKind)feature).ParenthoodKind), this.explorer.ErrorBehavior, transaction);
					}
        }
				else
				{
					category = ColumnCategory.None;
				}
			}
			this.header = header;
			this.name = name;
      // Trigger columns cannot be set during insert; every other category can.
      allowUpdateOnInsert = category != ColumnCategory.Trigger;
      displayingCondition = null;
      this.isDisplayed = isDisplayed;
			allowUpdate = true;
			ownerKind = kindFeature.Kind;
      // Feature columns fill the combo box after selection, while the key-feature constructor uses
      // AlwaysFill.
      comboBoxBehavior = ComboBoxBehavior.FillAfterSelect;
		}
    /// <summary>
    /// Builds a read-only column for a getter expression: updates are off, both during insert and
    /// afterwards, yet the column is marked required for insert. writableNodeSet, column and
    /// nodeBaptizer are not set, and kindFeature is null, so the category alone identifies the
    /// column.
    /// </summary>
    internal ConfigColumn(GuiWayExplorer explorer, GetterExpression rsGetterExpression, Kind dKind)
    {
      this.explorer = explorer;
      parser = explorer.Parser;
      // The Formula property still returns the unset field at this point, so the getter's own
      // formula is what gets stored.
      formula = this.Formula ?? rsGetterExpression.Formula;
      formulaSourceNode = rsGetterExpression.Node.Node_;
      // Only DataTypeGetter expressions carry a format; other getter types leave it null.
      format = (rsGetterExpression is DataTypeGetter) ? ((DataTypeGetter)rsGetterExpression).Format : null; ;
      kindFeature = null;
      category = ColumnCategory.GetterExpression;
      getterExpressionCategory = WayProcessor.GetGetterExpressionCategory(rsGetterExpression);
      getterExpressionCode = rsGetterExpression.Code;
      allowUpdate = false;
      isRequieredForInsert = true;
      allowUpdateOnInsert = false;
      displayingCondition = null;
      isDisplayed = rsGetterExpression.ShowInViews;
      ownerKind = dKind;
      name = rsGetterExpression.Code;
      header = rsGetterExpression.Header;
      // SingleNode and NodeList getters return nodes, so the returned kind is resolved in the getter
      // node's own writable node set.
      if(this.getterExpressionCategory == GetterExpressionCategory.SingleNode ||
         this.getterExpressionCategory == GetterExpressionCategory.NodeList)
      {
        // Looks up the returned kind by code in the getter node's own writable node set, not in
        // this column's set.
        getterExpressionReturnedKind = ((NodeGetter)rsGetterExpression).Node.WritableNodeSet.FindKind(((NodeGetter)rsGetterExpression).ReturnedKind.Code);
      }
      else if(getterExpressionCategory == GetterExpressionCategory.Decimal || getterExpressionCategory == GetterExpressionCategory.Double || getterExpressionCategory == GetterExpressionCategory.Int)
      {
        // The Right default is applied first. initStructureStyleAndAlignment then overwrites it
        // only if the getter defines a NodeTextAlignment.
        alignment = alignment ?? HorizontalAlignment.Right;
      }
      initStructureStyleAndAlignment(rsGetterExpression);
    }
    /// <summary>
    /// Builds a column from a configured column. The Column mapped from RelatedColumn supplies most
    /// settings; the configured column decides whether it is displayed and adds its own alignment
    /// and styles. If the mapping has no entry, JustPrint logs the problem and returns early, which
    /// leaves column and every later field at its default. Otherwise the constructor throws.
    /// </summary>
    internal ConfigColumn(GuiWayExplorer explorer, ConfiguredColumn rsConfigColumn, Dictionary<TypedRuleSet.Column, Column> columnsMapping, BaseTransaction transaction)
    {
      this.explorer = explorer;
      writableNodeSet = rsConfigColumn.Node.WritableNodeSet;
      parser = explorer.Parser;
			nodeBaptizer = new ColumnNodeBaptizer(this, explorer.NodeLabelBaptizer);
      rsConfig = rsConfigColumn.ConfiguredView.Config;
      this.rsConfigColumn = rsConfigColumn;
      if(!columnsMapping.ContainsKey(rsConfigColumn.RelatedColumn))
      {
        if(explorer.ErrorBehavior == ErrorBehavior.JustPrint)
        {
          Log.DsetaError(string.Format(Resources.WhileReading, rsConfigColumn.Node.Node_.LogLink), string.Format(Resources.GuiWayExplorerColumnNotCorrectlyRead, "RelatedColumn", rsConfigColumn.RelatedColumn.Node.Node_));
          return;
        }    
        else    
        {   
          throw new ApplicationErrorException("GuiWayExplorerColumnNotCorrectlyRead", "RelatedColumn", rsConfigColumn.RelatedColumn.Node.Node_);
        }
      }
      column = columnsMapping[rsConfigColumn.RelatedColumn];
      displayingCondition = column.DisplayingCondition;
      // The displaying condition is parsed against the Column's kind, converted into this
      // configured column's writable node set.
      parsedDisplayingCondition = parseDisplayingCondition(displayingCondition, writableNodeSet.Convert(column.Kind), parser, transaction);
      alignment = column.DefaultAlignment;      
      if (column.RsColumn.UsedForHeaderAndNameTextStyle != null)
      {
        // This header style is sized with the system default font, not the explorer's FontSize
        // used by the other styles.
        rsColumnStyle = RuleSetTools.Convert(column.RsColumn.UsedForHeaderAndNameTextStyle, System.Drawing.SystemFonts.DefaultFont.Size);
      }
      kindFeature = column.KindFeature;
      wrappingWayVertices = new List<GuiVertex>();
      // A wrapping vertex missing from the explorer hides the column but does not stop the loop. A
      // present vertex is added under JustPrint, or when its starting-point kind is compatible
      // with the column's view vertex; otherwise the constructor throws. For example, with three
      // vertices and one missing, two are added and isDisplayed ends false.
      bool allWrappingVerticesPresent = true;
      foreach(WayVertex rsWrappingWayVertex in column.RsWrappingWayVertices)
      {
        if(!explorer.ContainsVertex(RuleSetGuiVertex.GetKey(rsWrappingWayVertex)))
        {
          isDisplayed = false;
          allWrappingVerticesPresent = false;
        }
        else if(explorer.ErrorBehavior == ErrorBehavior.JustPrint || WayProcessor.HaveCompatibleStartingPointKind(rsWrappingWayVertex, column.RsColumn.View.WayVertex, transaction))
        {
          wrappingWayVertices.Add(explorer.GetVertex(RuleSetGuiVertex.GetKey(rsWrappingWayVertex)));
        }
        else
        {
          throw new ApplicationErrorException("GuiWayExplorerNotValidWayVertex", rsWrappingWayVertex.Node.Node_);
        }
      }
      category = column.Category;
      getterExpressionCategory = column.GetterExpressionCategory;
      getterExpressionReturnedKind = column.GetterExpressionReturnedKind;
      getterExpressionCode = column.GetterExpressionCode;
      dataTypeGetterSorter = column.DataTypeGetterSorter;
      comboBoxBehavior = column.ComboBoxBehavior;
      dataTypeGetterSorter = column.DataTypeGetterSorter;
      // The Column's conditional styles are copied in first. The displayed-column branch below
      // then adds its own styles on top of them.
      StyleSelector.InsertRange(column.StyleSelector);
      if(Category == ColumnCategory.MergedView)
      {
        if(explorer.ContainsVertex(RuleSetGuiVertex.GetKey(column.RsParentViewToMerge.WayVertex)))
        {
          vertexToMerge = explorer.GetVertex(RuleSetGuiVertex.GetKey(column.RsParentViewToMerge.WayVertex));
        }
      }

			// setAttributesFromColumn runs while isDisplayed still holds its earlier value (false,
			// unless set otherwise). The missing-vertex log inside createNodeSelector therefore
			// does not fire on this path. Display is then set from whether every wrapping vertex
			// was found.
			if (rsConfigColumn is DisplayedColumn)
			{
        setAttributesFromColumn(transaction);
        isDisplayed = allWrappingVerticesPresent;
        isVisibleOnInsert = true;
				DisplayedColumn displayedColumn = (DisplayedColumn)rsConfigColumn;
        // A text alignment on the configured column overrides the Column's default alignment set
        // earlier.
        if (displayedColumn.TextAlignment != null)
        {
          alignment = RuleSetTools.Convert(displayedColumn.TextAlignment);
        }
        if(displayedColumn.UsedForHeaderAndNameTextAlignment != null)
        {
          headerAlignment = RuleSetTools.Convert(displayedColumn.UsedForHeaderAndNameTextAlignment);
        }
        Style textStyle = null;
        Style textStyleHeaderAndName = null;
        if(displayedColumn.UsedForHeaderAndNameTextStyle != null)
        {
          textStyleHeaderAndName = RuleSetTools.Convert(displayedColumn.UsedForHeaderAndNameTextStyle, explorer.FontSize);
        }
        if (displayedColumn.TextStyle != null) 
				{
          textStyle = RuleSetTools.Convert(displayedColumn.TextStyle, Explorer.FontSize);
				}
        // Without an explicit text style, the style comes from the wrapping vertices' views or
        // from the kind's node label style. The kind is the getter's returned kind when there is
        // one, otherwise the state kind of a State feature; other columns get no fallback.
        if(textStyle == null)
        {
          if(this.getterExpressionReturnedKind != null)
          {
            textStyle = this.getWrappingVertexStyle(getterExpressionReturnedKind, transaction);
          }
          else if(kindFeature is State)
          {
            textStyle = getWrappingVertexStyle(writableNodeSet.Convert(((State)kindFeature).GetStateKind(transaction)), transaction);
          }
				}
        if (textStyle != null)
        {
          styleSelector.InsertContentConditionalStyle(new ParsedColumnStyle(textStyle));
        }
        if(textStyleHeaderAndName != null)
        {
          styleSelector.InsertLabelConditionalStyle(new ParsedColumnStyle(textStyleHeaderAndName));
        }
        // Each label style condition is parsed as a bool over the "Role" source and the Column's
        // kind. A failed parse under JustPrint is logged and that style is skipped. Otherwise it
        // is prefixed with the node and rethrown with "throw;".
        foreach (LabelColumnTextStyle lcts in displayedColumn.RelatedColumn.LabelColumnTextStyles)
        {
          textStyleHeaderAndName = RuleSetTools.Convert(lcts.TextStyle, Explorer.FontSize);
          try
          {
            BoolRoleSourceExpression conditionExpression = new BoolRoleSourceExpression(parser, lcts.Condition, this.WritableNodeSet.FindKind("Role"), this.WritableNodeSet.Convert(column.Kind));
            styleSelector.InsertLabelConditionalStyle(new ParsedColumnStyle(textStyleHeaderAndName, conditionExpression));
          }
          catch (ParsingException ex)
          {
            if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
            {
              Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, lcts.Node.Node_.LogLink, "Condition"), ex.Message);
            }
            else
            {
              ex.Prefix("NodeExpressionParsingFailedMessage", lcts.Node.Node_, "Condition");
              throw;
            }
          }
        }
        // Same parse-and-report handling as for label styles, applied to content styles.
        foreach (ContentColumnTextStyle ccts in displayedColumn.RelatedColumn.ContentColumnTextStyles)
        {
          textStyle = RuleSetTools.Convert(ccts.TextStyle, Explorer.FontSize);
          try
          {
            BoolRoleSourceExpression conditionExpression = new BoolRoleSourceExpression(parser, ccts.Condition, this.WritableNodeSet.FindKind("Role"), this.WritableNodeSet.Convert(column.Kind));
            styleSelector.InsertContentConditionalStyle(new ParsedColumnStyle(textStyle, conditionExpression));
          }
          catch (ParsingException ex)
          {
            if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
            {
              Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, ccts.Node.Node_.LogLink, "Condition"), ex.Message);
            }
            else
            {
              ex.Prefix("NodeExpressionParsingFailedMessage", ccts.Node.Node_, "Condition");
              throw;
            }
          }
        }
				// The defaults from the Column are set after the conditional styles have been
				// inserted.
				styleSelector.SetDefaultStyle(column.DefaultStyle);
        styleSelector.SetDefaultHeaderStyle(column.DefaultHeaderStyle);
			}
			else if (rsConfigColumn is HidingColumn)
			{
        isDisplayed = false;
        isVisibleOnInsert = column.IsMandatory && column.Formula == null;
			}
		}
    /// <summary>
    /// Applies a property's node alignment and node text style only when the rule set defines them,
    /// so earlier values stay otherwise. When the property asks to style the name and header too,
    /// the header style gets the result of style.Clone(), not the same instance.
    /// </summary>
    private void initStructureStyleAndAlignment(Property rsProperty)
    {
      TextAlignment nodeTextAlignment = rsProperty.NodeTextAlignment;
      if(nodeTextAlignment != null)
      {
        alignment = RuleSetTools.Convert(nodeTextAlignment);
      }
      TextStyle nodeTextStyle = rsProperty.NodeTextStyle;
      if (nodeTextStyle != null)
      {
        Style style = RuleSetTools.Convert(nodeTextStyle, Explorer.FontSize);
        styleSelector.SetDefaultStyle(style);
        if (rsProperty.UseTextStyleForNameAndHeader)
        {
          styleSelector.SetDefaultHeaderStyle(style.Clone());
        }
      }
    }
    /// <summary>
    /// Copies the Column's attributes, rebuilds the node selector and parses the label and formula
    /// expressions. It needs column and writableNodeSet to be set, as they are in the
    /// configured-column constructor.
    /// </summary>
    private void setAttributesFromColumn(BaseTransaction transaction)
    {
      name = column.Name;
      header = column.Header;
      description = column.Description;
      editorCode = column.EditorCode;
      allowUpdate = column.AllowUpdate;
      allowUpdateOnInsert = column.AllowUpdateOnInsert;
      isRequieredForInsert = column.IsRequieredForInsert;
      textFilteringEnabled = column.TextFilteringEnabled;
      formula = column.Formula;
      formulaSourceNode = column.FormulaSourceNode;
      ownerKind = column.Kind;
      kindFeature = column.KindFeature;
      // The selector uses the Column's filtering and selectable-nodes expressions, reports errors
      // against the contributor's node, and takes the Column's kind converted into this writable
      // node set as its source.
      nodeSelector = createNodeSelector(
          column.FilteringExpression,
          column.SelectableNodesExpression,
          column.RsColumn.Contributor.Node.Node_,
          writableNodeSet.Convert(column.Kind),
          explorer.ErrorBehavior,
          transaction);
      textBoxLinesCount = column.TextBoxLinesCount;
      textBoxMask = column.TextBoxMask;
      confirmation = column.Confirmation;
      icon = column.Icon;
      format = column.Format;
      showIcon = column.ShowIcon;
      alphabeticalSorting = column.AlphabeticalSorting;

      if(column.AlternativeNodeLabelExpression != null)
      {
        parseAlternativeNodeLabel(column.AlternativeNodeLabelExpression, transaction);
      }

      // Replaces any previous contributor labels. A null expression for a kind is skipped. A
      // failed parse under JustPrint is logged against that kind's tree node and leaves the kind
      // out of the dictionary.
      if (column.ContributorAlternativeNodeLabelExpressions != null)
      {
        parsedContributorAlternativeNodeLabels = new Dictionary<Kind, StringRoleSourceExpression>();
        foreach(Kind kind in column.ContributorAlternativeNodeLabelExpressions.Keys)
        {
          string contributorLabelExpression = column.ContributorAlternativeNodeLabelExpressions[kind];
          if(contributorLabelExpression == null)
          {
            continue;
          }

          WN.Kind source = this.WritableNodeSet.FindKind("Role");
          WN.Kind parenthood = writableNodeSet.Convert(kind);
          try
          {
            StringRoleSourceExpression p = new StringRoleSourceExpression(Parser, contributorLabelExpression, source, parenthood);
            parsedContributorAlternativeNodeLabels.Add(kind, p);
          }
          catch (ParsingException ex)
          {
            Node node = RuleSetTools.GetTreeNodeOfKind(kind, transaction);
            if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
            {
              Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, node.LogLink, "AlternativeNodeLabel"),ex.Message);
            }
            else
            {
              ex.Prefix("NodeExpressionParsingFailedMessage", node, "AlternativeNodeLabel");
              throw ex;
            }
          }
        }
      }

      // Columns with a feature type the formula by the feature. Columns without one (getter
      // expressions) type it by the getter category instead.
      try
      {
        if (kindFeature != null)
        {
          parsedFormula = parseFormula(formula, parser, kindFeature, transaction);
        }
        else
        {
          parsedFormula = parseFormula(formula, parser, GetterExpressionCategory);
        }
      }
      catch(ParsingException ex)
      {
        if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
        {
          Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, formulaSourceNode.LogLink, "Formula/DefaultValue"), ex.Message);
        }
        else
        {
          ex.Prefix("NodeExpressionParsingFailedMessage", formulaSourceNode, "Formula/DefaultValue");
          throw ex;
        }
      }
    }
    /// <summary>
    /// Takes the attributes of the displayed column that this one hides or modifies, and records
    /// that column as hiddenOrModifiedColumn. A null argument is logged under JustPrint and
    /// otherwise throws, without copying anything. The node selector and style selector are
    /// assigned by reference, so both columns share those objects. The formula is parsed again
    /// against this column's own writable node set and owner kind.
    /// </summary>
    public void SetAttributesFromHiddenColumn(ConfigColumn hiddenDisplayedColumn, BaseTransaction transaction)
    {
      if (hiddenDisplayedColumn == null)
      {
        if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
        {
          Log.DsetaError(string.Format(Resources.MissingColumnForConfigColumn, rsConfigColumn.Node.Node_.LogLink));
				}
        else
        {
          throw new ApplicationErrorException("MissingColumnForConfigColumn", this.ToString(transaction));
        }
			}
      else
      {
        name = hiddenDisplayedColumn.Name;
        header = hiddenDisplayedColumn.Header;
        description = hiddenDisplayedColumn.Description;
        editorCode = hiddenDisplayedColumn.EditorCode;
        allowUpdate = hiddenDisplayedColumn.AllowUpdate;
        allowUpdateOnInsert = hiddenDisplayedColumn.AllowUpdateOnInsert;
        isRequieredForInsert = hiddenDisplayedColumn.IsRequieredForInsert;
        textFilteringEnabled = hiddenDisplayedColumn.TextFilteringEnabled;
        formula = hiddenDisplayedColumn.Formula;
        formulaSourceNode = hiddenDisplayedColumn.formulaSourceNode;
        ownerKind = hiddenDisplayedColumn.OwnerKind;
        kindFeature = hiddenDisplayedColumn.KindFeature;
        nodeSelector = hiddenDisplayedColumn.nodeSelector;
        textBoxLinesCount = hiddenDisplayedColumn.TextBoxLinesCount;
        textBoxMask = hiddenDisplayedColumn.TextBoxMask;
        confirmation = hiddenDisplayedColumn.Confirmation;
        format = hiddenDisplayedColumn.format;
        showIcon = hiddenDisplayedColumn.ShowIcon;
        alphabeticalSorting = hiddenDisplayedColumn.alphabeticalSorting;
        styleSelector = hiddenDisplayedColumn.StyleSelector;
        hiddenOrModifiedColumn = hiddenDisplayedColumn;
        try
        {
          if (kindFeature != null)
          {
            parsedFormula = parseFormula(formula, parser, kindFeature, transaction);
          }
          else
          {
            parsedFormula = parseFormula(formula, parser, GetterExpressionCategory);
          }
        }
        catch (ParsingException ex)
        {
          if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
          {
            Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, formulaSourceNode.LogLink, "Formula/DefaultValue"), ex.Message);
          }
          else
          {
            ex.Prefix("NodeExpressionParsingFailedMessage", formulaSourceNode, "Formula/DefaultValue");
            throw ex;
          }
        }
      }
    }
    /// <summary>
    /// The parenthood kind is the second key kind's parenthood when a Column defines one, and
    /// otherwise the feature's parent kind. A parse failure is reported only when column is set.
    /// Without a Column the exception is caught silently and parsedAlternativeNodeLabel stays null.
    /// </summary>
    private void parseAlternativeNodeLabel(string alternativeNodeLabel, BaseTransaction transaction)
    {
      WN.Kind source = this.WritableNodeSet.FindKind("Role");
      WN.Kind parenthood = null;
      if (SecondKeyKind != null)
      {
        parenthood = SecondKeyKind.ParenthoodKind;
      }
      else
      {
        parenthood = this.WritableNodeSet.Convert(((IKindRelation)kindFeature).GetParentKind(transaction));
      }
      try
      {
        parsedAlternativeNodeLabel = new StringRoleSourceExpression(Parser, alternativeNodeLabel, source, parenthood);
      }
      catch (ParsingException ex)
      {
        if (column != null)
        {
          if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
          {
            Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, column.RsColumn.Node.Node_.LogLink, "AlternativeNodeLabel"), ex.Message);
          }
          else
          {
            ex.Prefix("NodeExpressionParsingFailedMessage", column.RsColumn.Node.Node_, "AlternativeNodeLabel");
            throw ex;
          }
        }
      }
    }
    /// <summary>
    /// Returns null when there is no feature or no formula. Otherwise it picks the expression type
    /// from the feature's runtime type, testing in the order shown. For example, an IntKey yields
    /// an IntRoleSourceExpression over the "Role" source and the owner kind. A key kind with a
    /// second key kind yields a node-list expression, and a State or other key kind yields a
    /// single-node expression. Any other feature type throws.
    /// </summary>
    private object parseFormula(string formula, ExpressionParser parser, IKindFeature kindFeature, BaseTransaction transaction)
    {
      if (kindFeature == null || formula == null)
      {
        return null;
      }
      WN.Kind source = writableNodeSet.FindKind("Role");
      WN.Kind parenthood = writableNodeSet.Convert(OwnerKind);
      if (kindFeature is BoolField)
      {
        return new BoolRoleSourceExpression(parser, formula, source, parenthood);
      }
      if (kindFeature is DateTimeField)
      {
        return new DateTimeRoleSourceExpression(parser, formula, source, parenthood);
      }
      if (kindFeature is DoubleField)
      {
        return new DoubleRoleSourceExpression(parser, formula, source, parenthood);
      }
      if (kindFeature is DecimalField)
      {
        return new DecimalRoleSourceExpression(parser, formula, source, parenthood);
      }
			if (kindFeature is State)
			{
        WN.Kind changed = writableNodeSet.Convert(((State)kindFeature).GetStateKind(transaction));
        return new NodeRoleSourceExpression(parser, formula, source, parenthood, changed);
			}
			if (kindFeature is KeyKind)
			{
				if (SecondKeyKind == null)
				{
          WN.Kind changed = writableNodeSet.Convert(((KeyKind)kindFeature).ParenthoodKind);
          return new NodeRoleSourceExpression(parser, formula, source, parenthood, changed);
				}
				else
				{
          WN.Kind changed = SecondKeyKind.ParenthoodKind;
          return new NodeListRoleSourceExpression(parser, formula, source, parenthood, changed);
				}
			}
			if (kindFeature is IntField || kindFeature is IntKey || kindFeature is RankField || kindFeature is RankKey || kindFeature is AutoIncrementKey)
			{
        return new IntRoleSourceExpression(parser, formula, source, parenthood);
			}
			if (kindFeature is DecimalKey)
			{
        return new DecimalRoleSourceExpression(parser, formula, source, parenthood);
			}
			if (kindFeature is DateTimeKey)
			{
        return new DateTimeRoleSourceExpression(parser, formula, source, parenthood);
			}
			if (kindFeature is StringField || kindFeature is StringKey)
			{
        return new StringRoleSourceExpression(parser, formula, source, parenthood);
			}
			throw new NotImplementedException("Unexpected type of feature: " + kindFeature.ToString());
		}
    /// <summary>
    /// Used for columns without a feature. The parenthood kind is the kind of the contributor's
    /// property group, so column must be set and its contributor must be a PropertyColumn. Node
    /// getters pass the returned kind resolved earlier, and an unknown category throws.
    /// </summary>
    private object parseFormula(string formula, ExpressionParser parser, GetterExpressionCategory getterExpressionCategory)
    {
      if (formula == null)
      {
        return null;
      }
      WN.Kind source = writableNodeSet.FindKind("Role");
      Kind__ kind = ((PropertyColumn)column.RsColumn.Contributor).Property.PropertyGroup.Kind;
      WN.Kind parenthood = writableNodeSet.FindKind(kind.Code);
      switch (getterExpressionCategory)
      {
        case GetterExpressionCategory.Bool:
          return new BoolRoleSourceExpression(parser, formula, source, parenthood);
        case GetterExpressionCategory.DateTime:
          return new DateTimeRoleSourceExpression(parser, formula, source, parenthood);
        case GetterExpressionCategory.Double:
          return new DoubleRoleSourceExpression(parser, formula, source, parenthood);
        case GetterExpressionCategory.Decimal:
          return new DecimalRoleSourceExpression(parser, formula, source, parenthood);
        case GetterExpressionCategory.Int:
          return new IntRoleSourceExpression(parser, formula, source, parenthood);
        case GetterExpressionCategory.NodeList:
          return new NodeListRoleSourceExpression(parser, formula, source, parenthood, GetterExpressionReturnedKind);
        case GetterExpressionCategory.SingleNode:
          return new NodeRoleSourceExpression(parser, formula, source, parenthood, GetterExpressionReturnedKind);
        case GetterExpressionCategory.String:
          return new StringRoleSourceExpression(parser, formula, source, parenthood);
        default:
          throw new NotImplementedException("Unknown GetterExpression category.");
      }
    }
    /// <summary>
    /// A null condition yields null. Otherwise the condition is parsed as a bool over the "Role"
    /// kind and the given source kind.
    /// </summary>
    private object parseDisplayingCondition(string displayingCondition, WN.Kind sourceKind, ExpressionParser parser, BaseTransaction transaction)
    {
      if(displayingCondition == null)
      {
        return null;
      }
      WN.Kind source = writableNodeSet.FindKind("Role");
      return new BoolRoleSourceExpression(parser, displayingCondition, source, sourceKind);
    }
    /// <summary>
    /// Replaces the parser before building the new selector, so later parses on this column also
    /// use that parser. The selector is still null for features that are not relations.
    /// </summary>
    public void ChangeNodeSelector(string selectableNodesExpression, string filteringCondition, Node expressionsNodes, WN.Kind sourceKind, ExpressionParser parser, BaseTransaction transaction)
    {
      this.parser = parser;
      nodeSelector = createNodeSelector(filteringCondition, selectableNodesExpression, expressionsNodes, sourceKind, explorer.ErrorBehavior, transaction);
    }
    /// <summary>
    /// The writable node set and parser are swapped before parsing, because parseFormula resolves
    /// kinds in the new set. With no feature, the result is null.
    /// </summary>
    public void ChangeExpression(string formula, WritableNodeSet.WritableNodeSet writable, ExpressionParser parser, BaseTransaction transaction)
    {
      writableNodeSet = writable;
      this.parser = parser;
      this.formula = formula;
      parsedFormula = parseFormula(formula, parser, kindFeature, transaction);
    }
    /// <summary>
    /// For MergedView columns, checks the given sub vertex first, then each next vertex, then the
    /// previous vertex, and returns the first one that wraps vertexToMerge. It returns null for
    /// other categories or when no neighbour matches.
    /// </summary>
    public ISubVertex GetAdjacentMergedView(SubVertex subVertex)
    {
      if(Category != ColumnCategory.MergedView)
      {
        return null;
      }
      if(subVertex.IsWrapperOf(vertexToMerge))
      {
        return subVertex;
      }
      foreach(SubEdge nextEdge in subVertex.NextEdges)
      {
        if(((SubVertex)nextEdge.NextVertex).IsWrapperOf(vertexToMerge))
        {
          return nextEdge.NextVertex;
        }
      }
      if(subVertex.PreviousEdge != null && ((SubVertex)subVertex.PreviousEdge.PreviousVertex).IsWrapperOf(vertexToMerge))
      {
        return subVertex.PreviousEdge.PreviousVertex;
      }
      return null;
    }
    /// <summary>
    /// Node selectors exist only for relation features; every other feature gets null. A displayed
    /// relation column with no wrapping vertex is logged but still receives a selector.
    /// </summary>
    private GuiWayNodeSelector createNodeSelector(string filterExpr, string selectableNodes, Node expressionsNodes, WN.Kind sourceKind, ErrorBehavior errorBehavior, BaseTransaction transaction)
		{
			if (KindFeature is IKindRelation)
			{
        if (IsDisplayed && wrappingWayVertices.Count == 0)
        {
					if (column != null)
					{
						Log.DsetaError("No wrapping way vertex found for column defined by '" + column.RsColumn.Node + "'.");
					}
					else
					{
						Log.DsetaError("No wrapping way vertex found for structure column");
					}
        }
				return new GuiWayNodeSelector(this, filterExpr, selectableNodes, expressionsNodes, sourceKind, errorBehavior, transaction);
			}
			return null;
    }
    /// <summary>
    /// Contributor-list columns return the first non-null label among the contributor kinds that
    /// the source node's kind Is. Relation columns use the single alternative label, and only when
    /// the source node's kind Is the parenthood kind. Every other case returns null, which includes
    /// a null label from the expression.
    /// </summary>
    public string GetDisplayName(WN.Node sourceNode, WN.HeapNode roleNode, BaseTransaction transaction)
    {
      if(kindFeature is ContributorList)
      {
        foreach(Kind kind in parsedContributorAlternativeNodeLabels.Keys)
        {
          if(sourceNode.Kind.Kind_.Is(kind, transaction))
          {
            string label = parsedContributorAlternativeNodeLabels[kind].Evaluate(roleNode, sourceNode, transaction);
            if(label != null)
            {
              return label;
            }
          }
        }
        return null;
      }
      if(!(KindFeature is IKindRelation))
      {
        return null;
      }
      if(sourceNode != null && ParsedAlternativeNodeLabel != null)
      {
        Kind parenthoodKind;
        if(SecondKeyKind != null)
        {
          parenthoodKind = SecondKeyKind.ParenthoodKind.Kind_;
        }
        else
        {
          parenthoodKind = ((IKindRelation)kindFeature).GetParentKind(transaction);
        }
        if(sourceNode.Kind.Kind_.Is(parenthoodKind, transaction))
        {
          string label = ParsedAlternativeNodeLabel.Evaluate(roleNode, sourceNode, transaction);
          if(label != null)
          {
            return label;
          }
        }
      }
      return null;
    }
    /// <summary>
    /// Formats like "Owner.Feature (FeatureType)" when there is a feature. Otherwise it falls back
    /// on the merged view's kind, the getter's property code, or the category name.
    /// </summary>
    public string ToString(BaseTransaction transaction)
    {
      if (KindFeature != null)
      {
        return OwnerKind.GetCode(transaction) + "." + KindFeature.GetCode(transaction) + " (" + KindFeature.GetType().Name + ")";
      }
      else if(Category == ColumnCategory.MergedView)
      {
        return OwnerKind.GetCode(transaction) + "." + MergedViewKind(transaction).GetCode(transaction) + "(UniqueChildMergedViewColumn)";
      }
      else if(Category == ColumnCategory.GetterExpression)
      {
        return "(Getter Expression) " + OwnerKind.GetCode(transaction) + "." + ((PropertyColumn)column.RsColumn.Contributor).Property.Code;
      }
      else
      {
        return OwnerKind.GetCode(transaction) + "." + Category.ToString();
      }
    }

    /// <summary>
    /// First searches the rule-set wrapping vertices for a view on the vertex's own kind that has
    /// an alternative node label style. If none has one, it walks the source kind's core kinds in
    /// reverse topological order and takes the first configured node label style. Returns null when
    /// neither gives a style, and needs rsConfigColumn to be set.
    /// </summary>
    private Style getWrappingVertexStyle(WN.Kind sourceKind, BaseTransaction transaction)
    {
      Config config = rsConfigColumn.TypedRuleSet.Root.Config;
      foreach(GuiVertex gv in wrappingWayVertices)
      {
        if(gv is RuleSetGuiVertex)
        {
          Vertex vertex = ((RuleSetGuiVertex)gv).RsVertex;
          IEnumerable<View> views;
          if(vertex is WayVertex)
          {
            views = ((WayVertex)vertex).Views;
          }
          else if(vertex is TypedRuleSet.GuiVertex)
          {
            views = ((TypedRuleSet.GuiVertex)vertex).ReferencedWayVertex.Views;
          }
          else
          {
            views = new List<View>();
          }
          foreach(View view in views)
          {
            if(object.Equals(view.Kind, vertex.Kind) && view.AlternativeNodeLabelTextStyle != null)
            {
              return RuleSetTools.Convert(view.AlternativeNodeLabelTextStyle, this.explorer.FontSize);
            }
          }
        }
      }
      foreach(Kind kind in sourceKind.Kind_.GetAllCoreKindsTopologicReverse(transaction))
      {
        Kind__ k = config.Kind(kind.GetCode(transaction));
        if(k != null && k.NodeLabelTextStyle != null)
        {
          return RuleSetTools.Convert(k.NodeLabelTextStyle, this.explorer.FontSize);
        }
      }
      return null;
    }
	}
}
