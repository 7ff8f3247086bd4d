/*
 * Builds, on first request, the list of configuration columns for a structure view over either one
 * rule-set kind or one inheritance layer. ConfigColumns picks one of the two createColumns
 * overloads by which constructor filled its field, and caches the result in structureColumns. The
 * kind path resolves the matching data kind through the explorer's node set. It adds optional
 * debug columns, then key columns, then one column per field, visible trigger, state or getter
 * expression of each implemented mode kind. The layer path adds at most a single key column.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using Field = Norrizo.Ralvivia.TypedRuleSet.Field;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using LinkKind = Norrizo.Ralvivia.Data.LinkKind;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using Property = Norrizo.Ralvivia.TypedRuleSet.Property;
using State = Norrizo.Ralvivia.TypedRuleSet.State;
using StringField = Norrizo.Ralvivia.TypedRuleSet.StringField;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;
using Trigger = Norrizo.Ralvivia.TypedRuleSet.Trigger;
using GetterExpression = Norrizo.Ralvivia.TypedRuleSet.GetterExpression;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
  public class StructureGuiView : GuiView
  {
    readonly bool showDebugColumns;
    /// <summary>
    /// Null until ConfigColumns first runs; after that the same list is returned, so later rule-set
    /// changes are not picked up.
    /// </summary>
    List<ConfigColumn> structureColumns;

    /// <summary>
    /// Each constructor sets only one of these two fields, and ConfigColumns tests rsKind first.
    /// </summary>
    Kind rsKind;
    InheritanceLayer rsInheritanceLayer;

    public override StringRoleSourceExpression AlternativeNodeLabel { get { return null; } }
    public override Icon RsAlternativeNodeIcon { get { return null; } }
    public override bool CollapsedByDefault { get { return false; } }
    /// <summary>
    /// A new empty list on each get; this view's columns are built only through ConfigColumns.
    /// </summary>
    public override IEnumerable<Column> Columns { get { return new List<Column>(); } }

    public override List<ConfigColumn> ConfigColumns(BaseTransaction transaction)
    {
      if (structureColumns == null)
      {
        if (rsKind != null)
          createColumns(rsKind, transaction); 
        else
          createColumns(rsInheritanceLayer, transaction);

      }
      return structureColumns;
    }

    public StructureGuiView(GuiWayExplorer explorer, Kind rsKind, bool showDebugColumns)
      : base(explorer)
    {
      this.showDebugColumns = showDebugColumns;
      this.rsKind = rsKind;
    }

    public StructureGuiView(GuiWayExplorer explorer, InheritanceLayer rsInheritanceLayer, bool showDebugColumns)
      : base(explorer)
    {
      this.showDebugColumns = showDebugColumns;
      this.rsInheritanceLayer = rsInheritanceLayer;
    }


    void createColumns(InheritanceLayer rsInheritanceLayer, BaseTransaction transaction)
    {
      structureColumns = new List<ConfigColumn>();

      // The layer's code names the data kind whose key becomes the single column.
      Data.Kind kKind = explorer.NodeSet.FindKind(rsInheritanceLayer.Code, transaction);

      // OnlyKind ne peut avoir que le mode normal
      if (kKind is OnlyKind)
        return;

      ConfigColumn kindColumn = new ConfigColumn(explorer, ((TreeKind)kKind).GetKey(transaction), rsInheritanceLayer);
      structureColumns.Add(kindColumn);

    }


    void createColumns(Kind rsKind, BaseTransaction transaction)
    {
      structureColumns = new List<ConfigColumn>();

      Data.Kind kKind = explorer.NodeSet.FindKind(rsKind.Code, transaction);

      // Debug columns are added first, so they come before the key and property columns.
      if (showDebugColumns)
      {
        createDebugColumns(kKind, transaction);
      }

      if (kKind is TreeKind)
      {
        // As in the view columns, an unset key name or header falls back to the key's code.
        string keyCode = ((TreeKind)kKind).GetKey(transaction).GetCode(transaction);
        string keyName = ((BaseTreeKind)rsKind.GetBaseKind).KeyName;
        string keyHeader = ((BaseTreeKind)rsKind.GetBaseKind).KeyHeader;
        // With keyName "" and a key code of "Id", both the name and the header become "Id".
        ConfigColumn kindColumn = new ConfigColumn(explorer, ((TreeKind)kKind).GetKey(transaction), keyName == null || keyName == "" ? keyCode : keyName, keyHeader == null || keyHeader == "" ? keyCode : keyHeader, true, transaction);
        structureColumns.Add(kindColumn);
      }

      else if (kKind is LinkKind)
      {
        IEnumerable<KeyKind> keyKinds;
        // Without a base kind, a link kind gets no key columns.
        if (rsKind.GetBaseKind == null)
          keyKinds = new List<KeyKind>();
        else
          keyKinds = ((BaseLinkKind)rsKind.GetBaseKind).KeyKinds;
        foreach (KeyKind keyKind in keyKinds)
        {
          Data.Kind sourceKind = explorer.NodeSet.FindKind(keyKind.KeyParentKind.Code, transaction);
          // A parent code of "Client" gives the source text "sourceClient.ToString()".
          string ourceText = "source" + keyKind.KeyParentKind.Code + ".ToString()";
          // The link key is looked up by the parent's data kind together with the key kind's
          // version.
          ConfigColumn keyColumn = new ConfigColumn(explorer, ((LinkKind)kKind).KeyKinds[sourceKind, keyKind.Version, transaction], keyKind.Name
                                                , keyKind.Header, null, ourceText, null, true, transaction);
          structureColumns.Add(keyColumn);
        }
      }

      // Mode kinds that are not implemented get no columns.
      foreach (Kind structureModeKind in RuleSetTools.GetAllModeKinds(rsKind))
      {
        if (RuleSetTools.IsImplementedKind(structureModeKind) == false)
          continue;

        // Properties are looked up on each mode kind's own data kind, not on kKind.
        Data.Kind dKind = explorer.NodeSet.FindKind(structureModeKind.Code, transaction);

        foreach (Property rulesetProperty in structureModeKind.PropertyGroups.Properties)
        {
          if (rulesetProperty is Field)
          {
            Field field = (Field)rulesetProperty;
            ConfigColumn column = new ConfigColumn(explorer, dKind.Fields[field.Code, transaction], field.Name, field.Header
                  , field.NodeEditor != null ? field.NodeEditor.Code : null, true
                  , (rulesetProperty is StringField) ? ((StringField)rulesetProperty).TextBoxLinesCount : 1
                  , transaction);
            structureColumns.Add(column);
          }
          else if (rulesetProperty is Trigger)
          {
            Trigger trigger = (Trigger)rulesetProperty;
            // Hidden triggers get no column, so the ShowInViews value passed below is always true.
            if (trigger.ShowInViews)
            {
              ConfigColumn triggerColumn = new ConfigColumn(explorer, dKind.Triggers[trigger.Code, transaction], trigger.Name, trigger.Header, trigger.ShowInViews, transaction);
              structureColumns.Add(triggerColumn);
            }
          }
          else if (rulesetProperty is State)
          {
            State state = (State)rulesetProperty;
            Data.Kind sourceKind = explorer.NodeSet.FindKind(state.StateParentKind.Code, transaction);
            string ourceText = "source" + state.StateParentKind.Code + ".ToString()";
            // Like link keys, a state is looked up by its parent's data kind and its version.
            ConfigColumn stateColumn = new ConfigColumn(explorer, dKind.States[sourceKind, state.Version, transaction], state.Name, state.Header, null, ourceText, null, true, transaction);
            structureColumns.Add(stateColumn);
          }
          else if (rulesetProperty is GetterExpression)
          {
            GetterExpression getterExpression = (GetterExpression)rulesetProperty;
            ConfigColumn column = new ConfigColumn(explorer, getterExpression, dKind);
            structureColumns.Add(column);
          }
        }
      }
    }

    /// <summary>
    /// Adds a Guid column, then at most one relation column: the parent relation for a non-root
    /// tree kind or an OnlyKind, or the contributor kinds for a HeapKind. A root tree kind gets
    /// only the Guid column. Column names come from rsKind's base kind, which the kind overload
    /// provides.
    /// </summary>
    void createDebugColumns(Data.Kind dKind, BaseTransaction transaction)
    {
      ConfigColumn guidColumn = new ConfigColumn(explorer, new GuidFeature(dKind), "Guid", "Guid", true, transaction);
      structureColumns.Add(guidColumn);

      if (dKind is TreeKind && !dKind.IsRoot)
      {
        ConfigColumn kindColumn = new ConfigColumn(explorer, ((TreeKind)dKind).GetParentRelation(transaction), ((BaseTreeKind)rsKind.GetBaseKind).ParentKind.Name, ((BaseTreeKind)rsKind.GetBaseKind).ParentKind.Header, true, transaction);
        structureColumns.Add(kindColumn);
      }
      else if (dKind is OnlyKind)
      {
        ConfigColumn kindColumn = new ConfigColumn(explorer, ((OnlyKind)dKind).GetParentRelation(transaction), ((BaseOnlyKind)rsKind.GetBaseKind).ParentKind.Name, ((BaseOnlyKind)rsKind.GetBaseKind).ParentKind.Header, true, transaction);
        structureColumns.Add(kindColumn);
      }
      else if (dKind is HeapKind)
      {

        ConfigColumn contributorsColumn = new ConfigColumn(explorer, ((HeapKind)dKind).GetContributorKinds(transaction), "Contributor", "Contributor", true, transaction);
        structureColumns.Add(contributorsColumn);

      }
    }

  }
}
