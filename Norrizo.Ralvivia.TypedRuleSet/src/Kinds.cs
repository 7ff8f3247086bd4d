namespace Norrizo.Ralvivia.TypedRuleSet
{
  using System;
  using System.Collections.Generic;
  using Norrizo.Ralvivia.WritableNodeSet;
  using Norrizo.Tools.Common;

  /// <summary>
  /// Isolated elements (relations to one): Each Kind node is contained by one unique node within the cheaper enumerator.<br />
  /// </summary>
  public class Kinds : __TypedRuleSetObjectList<Kind>
  {
    #region Constructors

    /// <summary>
    /// This constructor takes a unique list, the form the relation getters build, and forwards it
    /// unchanged to the base. It is internal, so only this assembly creates a Kinds.
    /// </summary>
    internal Kinds(
      TypedRuleSet typedRuleSet, UniqueLinkedList<Kind> enumerator)
      : base(typedRuleSet, enumerator) { }

    /// <summary>
    /// This overload takes a plain List, which can hold repeated kinds, and passes it to the base
    /// as is.
    /// </summary>
    internal Kinds(
      TypedRuleSet typedRuleSet, List<Kind> enumerator)
      : base(typedRuleSet, enumerator) { }
    #endregion

    #region Configs
    /// <summary>
    /// Isolated elements (relations to one): Each target Config node is contained by one unique node within the cheaper enumerator.<br />
    /// </summary>
    public Configs Configs
    {
      get 
      {
        // Each kind contributes its one Config. A Config shared by several kinds is held once in
        // the unique list, so the result can be shorter than this list and its positions do not
        // line up with the kinds.
        UniqueLinkedList<Config> enumerator = new UniqueLinkedList<Config>();
        foreach (Kind item in this)
        {
          enumerator.Add(item.Config);
        }
        return new Configs(this.typedRuleSet, enumerator);
      }
    }
    #endregion

    #region Code
    /// <summary>
    /// Gets the code of all containing object instances.<br />
    /// </summary>
    public List<string> Codes
    {
      get 
      {
        // The list gets one value per member in list order, so index i matches the i-th kind.
        // Repeated values and nulls are kept, unlike the relation properties, which gather into
        // unique lists.
        List<string> result = new List<string>();
        foreach (Kind item in this)
        {
          result.Add(item.Code);
        }
        return result;
      }
    }

    /// <summary>
    /// Sorts the containing objects by criteria Code.<br />
    /// </summary>
    /// <returns>Returns the same list.<br /></returns>
    public Kinds SortByCode()
    {
      // The cast back to Kinds relies on the base Sort returning this same instance, reordered.
      // Any other returned type would make the cast throw.
      return (Kinds) this.Sort(delegate(Kind kind1, Kind kind2)
      {
        // string.Compare with two string arguments uses the current culture, so the order can
        // differ between machines with different culture settings. A null Code sorts before any
        // non-null one, and two nulls compare as equal.
        return string.Compare(kind1.Code, kind2.Code);
      });
    }
  
    #endregion

    #region AreTypedConstantsGenerated
    /// <summary>
    /// Unit action for all contained object instances: Get the AreTypedConstantsGenerated.<br />
    /// Keeps the same order of elements.
    /// </summary>
    /// <returns>The list of values in the same order as contained elements.</returns>
    public System.Collections.Generic.List<bool> AreTypedConstantsGenerateds
    {
      get 
      {
        // The list holds one flag per member in list order. For three kinds it always has three
        // entries, even when all three flags are equal.
        List<bool> result = new List<bool>();
        foreach (Kind item in this)
        {
          result.Add(item.AreTypedConstantsGenerated);
        }
        return result;
      }
    }

    /// <summary>
    /// Special unit action for all contained object instances: Set the AreTypedConstantsGenerated.<br />
    /// As a special case, the unit changes are applied to each instance in the list and the written changes are sent to the server in one block only.
    /// </summary>
    /// <param name="value">The new value that is set to all.</param>
    public void SetAreTypedConstantsGeneratedAcrossList(bool value)
    {
      // The buffer is opened before any assignment so that each setter's write is held back and
      // then goes to the server in one block. The loop must stay inside this using block; a write
      // made outside it is not part of the batch.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (Kind item in this)
        {
          item.AreTypedConstantsGenerated = value;
        }
        // Send comes after the last assignment so that every member's change travels together. If
        // a setter throws partway through, Send is skipped and the using block only disposes the
        // buffer. On an empty list, Send still runs with nothing assigned.
        typedRuleSetBuffer.Send();
      }
    }
    #endregion

    #region Name
    /// <summary>
    /// Unit action for all contained object instances: Get the Name.<br />
    /// Keeps the same order of elements.
    /// </summary>
    /// <returns>The list of values in the same order as contained elements.</returns>
    public System.Collections.Generic.List<string> Names
    {
      get 
      {
        List<string> result = new List<string>();
        foreach (Kind item in this)
        {
          result.Add(item.Name);
        }
        return result;
      }
    }

    /// <summary>
    /// Special unit action for all contained object instances: Set the Name.<br />
    /// As a special case, the unit changes are applied to each instance in the list and the written changes are sent to the server in one block only.
    /// </summary>
    /// <param name="value">The new value that is set to all.</param>
    public void SetNameAcrossList(string value)
    {
      // Every kind receives the same name. A null value is handed on unchanged to each Name
      // setter, and any check on it lies in that setter.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (Kind item in this)
        {
          item.Name = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sorts the containing objects by criteria Name.<br />
    /// </summary>
    /// <returns>Returns the same list.<br /></returns>
    public Kinds SortByName()
    {
      return (Kinds) this.Sort(delegate(Kind kind1, Kind kind2)
      {
        // The culture and null rules are the same as in SortByCode.
        return string.Compare(kind1.Name, kind2.Name);
      });
    }
  
    #endregion

    #region NodeNameFormula
    /// <summary>
    /// Unit action for all contained object instances: Get the NodeNameFormula.<br />
    /// Keeps the same order of elements.
    /// </summary>
    /// <returns>The list of values in the same order as contained elements.</returns>
    public System.Collections.Generic.List<string> NodeNameFormulas
    {
      get 
      {
        List<string> result = new List<string>();
        foreach (Kind item in this)
        {
          result.Add(item.NodeNameFormula);
        }
        return result;
      }
    }

    /// <summary>
    /// Special unit action for all contained object instances: Set the NodeNameFormula.<br />
    /// As a special case, the unit changes are applied to each instance in the list and the written changes are sent to the server in one block only.
    /// </summary>
    /// <param name="value">The new value that is set to all.</param>
    public void SetNodeNameFormulaAcrossList(string value)
    {
      // The batching is the same as in SetAreTypedConstantsGeneratedAcrossList: all formulas are
      // assigned first and then sent once.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (Kind item in this)
        {
          item.NodeNameFormula = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sorts the containing objects by criteria NodeNameFormula.<br />
    /// </summary>
    /// <returns>Returns the same list.<br /></returns>
    public Kinds SortByNodeNameFormula()
    {
      return (Kinds) this.Sort(delegate(Kind kind1, Kind kind2)
      {
        // The culture and null rules are the same as in SortByCode.
        return string.Compare(kind1.NodeNameFormula, kind2.NodeNameFormula);
      });
    }
  
    #endregion

    #region Header
    /// <summary>
    /// Unit action for all contained object instances: Get the Header.<br />
    /// Keeps the same order of elements.
    /// </summary>
    /// <returns>The list of values in the same order as contained elements.</returns>
    public System.Collections.Generic.List<string> Headers
    {
      get 
      {
        List<string> result = new List<string>();
        foreach (Kind item in this)
        {
          result.Add(item.Header);
        }
        return result;
      }
    }

    /// <summary>
    /// Special unit action for all contained object instances: Set the Header.<br />
    /// As a special case, the unit changes are applied to each instance in the list and the written changes are sent to the server in one block only.
    /// </summary>
    /// <param name="value">The new value that is set to all.</param>
    public void SetHeaderAcrossList(string value)
    {
      // The batching is the same as in SetAreTypedConstantsGeneratedAcrossList: all headers are
      // assigned first and then sent once.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (Kind item in this)
        {
          item.Header = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sorts the containing objects by criteria Header.<br />
    /// </summary>
    /// <returns>Returns the same list.<br /></returns>
    public Kinds SortByHeader()
    {
      return (Kinds) this.Sort(delegate(Kind kind1, Kind kind2)
      {
        // The culture and null rules are the same as in SortByCode.
        return string.Compare(kind1.Header, kind2.Header);
      });
    }
  
    #endregion

    #region Description
    /// <summary>
    /// Unit action for all contained object instances: Get the Description.<br />
    /// Keeps the same order of elements.
    /// </summary>
    /// <returns>The list of values in the same order as contained elements.</returns>
    public System.Collections.Generic.List<string> Descriptions
    {
      get 
      {
        List<string> result = new List<string>();
        foreach (Kind item in this)
        {
          result.Add(item.Description);
        }
        return result;
      }
    }

    /// <summary>
    /// Special unit action for all contained object instances: Set the Description.<br />
    /// As a special case, the unit changes are applied to each instance in the list and the written changes are sent to the server in one block only.
    /// </summary>
    /// <param name="value">The new value that is set to all.</param>
    public void SetDescriptionAcrossList(string value)
    {
      // The batching is the same as in SetAreTypedConstantsGeneratedAcrossList. A null value
      // reaches each Description setter unchanged.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (Kind item in this)
        {
          item.Description = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sorts the containing objects by criteria Description.<br />
    /// </summary>
    /// <returns>Returns the same list.<br /></returns>
    public Kinds SortByDescription()
    {
      return (Kinds) this.Sort(delegate(Kind kind1, Kind kind2)
      {
        // The culture and null rules are the same as in SortByCode.
        return string.Compare(kind1.Description, kind2.Description);
      });
    }
  
    #endregion

    #region NodeLabelFormula
    /// <summary>
    /// Unit action for all contained object instances: Get the NodeLabelFormula.<br />
    /// Keeps the same order of elements.
    /// </summary>
    /// <returns>The list of values in the same order as contained elements.</returns>
    public System.Collections.Generic.List<string> NodeLabelFormulas
    {
      get 
      {
        List<string> result = new List<string>();
        foreach (Kind item in this)
        {
          result.Add(item.NodeLabelFormula);
        }
        return result;
      }
    }

    /// <summary>
    /// Special unit action for all contained object instances: Set the NodeLabelFormula.<br />
    /// As a special case, the unit changes are applied to each instance in the list and the written changes are sent to the server in one block only.
    /// </summary>
    /// <param name="value">The new value that is set to all.</param>
    public void SetNodeLabelFormulaAcrossList(string value)
    {
      // The batching is the same as in SetAreTypedConstantsGeneratedAcrossList: all label formulas
      // are assigned first and then sent once.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (Kind item in this)
        {
          item.NodeLabelFormula = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sorts the containing objects by criteria NodeLabelFormula.<br />
    /// </summary>
    /// <returns>Returns the same list.<br /></returns>
    public Kinds SortByNodeLabelFormula()
    {
      return (Kinds) this.Sort(delegate(Kind kind1, Kind kind2)
      {
        // The culture and null rules are the same as in SortByCode.
        return string.Compare(kind1.NodeLabelFormula, kind2.NodeLabelFormula);
      });
    }
  
    #endregion

    #region NodeTooltip
    /// <summary>
    /// Unit action for all contained object instances: Get the NodeTooltip.<br />
    /// Keeps the same order of elements.
    /// </summary>
    /// <returns>The list of values in the same order as contained elements.</returns>
    public System.Collections.Generic.List<string> NodeTooltips
    {
      get 
      {
        List<string> result = new List<string>();
        foreach (Kind item in this)
        {
          result.Add(item.NodeTooltip);
        }
        return result;
      }
    }

    /// <summary>
    /// Special unit action for all contained object instances: Set the NodeTooltip.<br />
    /// As a special case, the unit changes are applied to each instance in the list and the written changes are sent to the server in one block only.
    /// </summary>
    /// <param name="value">The new value that is set to all.</param>
    public void SetNodeTooltipAcrossList(string value)
    {
      // The batching is the same as in SetAreTypedConstantsGeneratedAcrossList: all tooltips are
      // assigned first and then sent once.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (Kind item in this)
        {
          item.NodeTooltip = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sorts the containing objects by criteria NodeTooltip.<br />
    /// </summary>
    /// <returns>Returns the same list.<br /></returns>
    public Kinds SortByNodeTooltip()
    {
      return (Kinds) this.Sort(delegate(Kind kind1, Kind kind2)
      {
        // The culture and null rules are the same as in SortByCode.
        return string.Compare(kind1.NodeTooltip, kind2.NodeTooltip);
      });
    }
  
    #endregion

    #region GroupingNodeCode
    /// <summary>
    /// Unit action for all contained object instances: Get the GroupingNodeCode.<br />
    /// Keeps the same order of elements.
    /// </summary>
    /// <returns>The list of values in the same order as contained elements.</returns>
    public System.Collections.Generic.List<string> GroupingNodeCodes
    {
      get 
      {
        List<string> result = new List<string>();
        foreach (Kind item in this)
        {
          result.Add(item.GroupingNodeCode);
        }
        return result;
      }
    }

    /// <summary>
    /// Special unit action for all contained object instances: Set the GroupingNodeCode.<br />
    /// As a special case, the unit changes are applied to each instance in the list and the written changes are sent to the server in one block only.
    /// </summary>
    /// <param name="value">The new value that is set to all.</param>
    public void SetGroupingNodeCodeAcrossList(string value)
    {
      // The batching is the same as in SetAreTypedConstantsGeneratedAcrossList: all grouping codes
      // are assigned first and then sent once.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (Kind item in this)
        {
          item.GroupingNodeCode = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sorts the containing objects by criteria GroupingNodeCode.<br />
    /// </summary>
    /// <returns>Returns the same list.<br /></returns>
    public Kinds SortByGroupingNodeCode()
    {
      return (Kinds) this.Sort(delegate(Kind kind1, Kind kind2)
      {
        // The culture and null rules are the same as in SortByCode.
        return string.Compare(kind1.GroupingNodeCode, kind2.GroupingNodeCode);
      });
    }
  
    #endregion

    #region GroupingNodeLabel
    /// <summary>
    /// Unit action for all contained object instances: Get the GroupingNodeLabel.<br />
    /// Keeps the same order of elements.
    /// </summary>
    /// <returns>The list of values in the same order as contained elements.</returns>
    public System.Collections.Generic.List<string> GroupingNodeLabels
    {
      get 
      {
        List<string> result = new List<string>();
        foreach (Kind item in this)
        {
          result.Add(item.GroupingNodeLabel);
        }
        return result;
      }
    }

    /// <summary>
    /// Special unit action for all contained object instances: Set the GroupingNodeLabel.<br />
    /// As a special case, the unit changes are applied to each instance in the list and the written changes are sent to the server in one block only.
    /// </summary>
    /// <param name="value">The new value that is set to all.</param>
    public void SetGroupingNodeLabelAcrossList(string value)
    {
      // The batching is the same as in SetAreTypedConstantsGeneratedAcrossList: all grouping
      // labels are assigned first and then sent once.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (Kind item in this)
        {
          item.GroupingNodeLabel = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    /// <summary>
    /// Sorts the containing objects by criteria GroupingNodeLabel.<br />
    /// </summary>
    /// <returns>Returns the same list.<br /></returns>
    public Kinds SortByGroupingNodeLabel()
    {
      return (Kinds) this.Sort(delegate(Kind kind1, Kind kind2)
      {
        // The culture and null rules are the same as in SortByCode.
        return string.Compare(kind1.GroupingNodeLabel, kind2.GroupingNodeLabel);
      });
    }
  
    #endregion

    #region IsReferenceData
    /// <summary>
    /// Unit action for all contained object instances: Get the IsReferenceData.<br />
    /// Keeps the same order of elements.
    /// </summary>
    /// <returns>The list of values in the same order as contained elements.</returns>
    public System.Collections.Generic.List<bool> IsReferenceDatas
    {
      get 
      {
        List<bool> result = new List<bool>();
        foreach (Kind item in this)
        {
          result.Add(item.IsReferenceData);
        }
        return result;
      }
    }

    /// <summary>
    /// Special unit action for all contained object instances: Set the IsReferenceData.<br />
    /// As a special case, the unit changes are applied to each instance in the list and the written changes are sent to the server in one block only.
    /// </summary>
    /// <param name="value">The new value that is set to all.</param>
    public void SetIsReferenceDataAcrossList(bool value)
    {
      // The batching is the same as in SetAreTypedConstantsGeneratedAcrossList: every kind gets
      // the same flag in one block.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (Kind item in this)
        {
          item.IsReferenceData = value;
        }
        typedRuleSetBuffer.Send();
      }
    }
    #endregion

    #region NodeIcons
    /// <summary>
    /// Real each unique object instances (relations to one): Each Icon node is contained by exactly one unique node within the other number enumerator.<br />
    /// </summary>
    public Icons NodeIcons
    {
      get 
      {
        // An icon shared by several kinds appears once, so the count of icons can be lower than
        // the count of kinds. For example, three kinds using one icon give a single entry.
        UniqueLinkedList<Icon> uniqueSet = new UniqueLinkedList<Icon>();
        foreach (Kind item in this)
        {
          Icon of = item.NodeIcon;
          uniqueSet.Add(of);
        }
        return new Icons(this.typedRuleSet, uniqueSet);
      }
    }

    #endregion

    #region NodeLabelTextStyles
    /// <summary>
    /// Real each unique object instances (relations to one): Each TextStyle node is contained by exactly one unique node within the other number enumerator.<br />
    /// </summary>
    public TextStyles NodeLabelTextStyles
    {
      get 
      {
        // Shared text styles appear once, so this result does not line up index-wise with the
        // kinds.
        UniqueLinkedList<TextStyle> uniqueSet = new UniqueLinkedList<TextStyle>();
        foreach (Kind item in this)
        {
          TextStyle of = item.NodeLabelTextStyle;
          uniqueSet.Add(of);
        }
        return new TextStyles(this.typedRuleSet, uniqueSet);
      }
    }

    #endregion

    #region GroupingNodeIcons
    /// <summary>
    /// Real each unique object instances (relations to one): Each Icon node is contained by exactly one unique node within the other number enumerator.<br />
    /// </summary>
    public Icons GroupingNodeIcons
    {
      get 
      {
        // The grouping icon is gathered the same way as NodeIcons, so shared icons appear once.
        UniqueLinkedList<Icon> uniqueSet = new UniqueLinkedList<Icon>();
        foreach (Kind item in this)
        {
          Icon of = item.GroupingNodeIcon;
          uniqueSet.Add(of);
        }
        return new Icons(this.typedRuleSet, uniqueSet);
      }
    }

    #endregion

    #region GroupingNodeLabelTextStyles
    /// <summary>
    /// Real each unique object instances (relations to one): Each TextStyle node is contained by exactly one unique node within the other number enumerator.<br />
    /// </summary>
    public TextStyles GroupingNodeLabelTextStyles
    {
      get 
      {
        // Shared grouping label styles appear once, as with NodeLabelTextStyles.
        UniqueLinkedList<TextStyle> uniqueSet = new UniqueLinkedList<TextStyle>();
        foreach (Kind item in this)
        {
          TextStyle of = item.GroupingNodeLabelTextStyle;
          uniqueSet.Add(of);
        }
        return new TextStyles(this.typedRuleSet, uniqueSet);
      }
    }

    #endregion

    #region StorageModes
    /// <summary>
    /// Real each unique object instances (relations to one): Each StorageMode node is contained by exactly one unique node within the other number enumerator.<br />
    /// </summary>
    public StorageModes StorageModes
    {
      get 
      {
        // Kinds sharing a StorageMode add it once, so the result can be shorter than this list.
        UniqueLinkedList<StorageMode> uniqueSet = new UniqueLinkedList<StorageMode>();
        foreach (Kind item in this)
        {
          StorageMode of = item.StorageMode;
          uniqueSet.Add(of);
        }
        return new StorageModes(this.typedRuleSet, uniqueSet);
      }
    }

    #endregion

    #region DsetaClasses
    /// <summary>
    /// Impure partial elements (relations to one): Each DsetaClass node is contained by exactly one unique node within the other number enumerator.<br />
    /// </summary>
    public DsetaClasses DsetaClasses
    {
      get 
      {
        UniqueLinkedList<DsetaClass> mySet = new UniqueLinkedList<DsetaClass>();
        HeapNode myNode;
        foreach (Kind item in this)
        {
          myNode = item.Node.Child(typedRuleSet.Structure.DsetaClass);
          // Child gives null for a kind that has no DsetaClass child, and such kinds are skipped.
          // The result can therefore hold fewer entries than this list, and it is empty when no
          // kind has one.
          if (myNode != null)
          {
            mySet.Add(DsetaClass.New(this.typedRuleSet, myNode));
          }
        }
        return new DsetaClasses(this.typedRuleSet, mySet);
      }
    }
    #endregion

    #region ConditionalNodeIcons
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public ConditionalNodeIcons ConditionalNodeIcons
    {
      get 
      {
        UniqueLinkedList<ConditionalNodeIcon> returnValue = new UniqueLinkedList<ConditionalNodeIcon>();
        TreeNode tree;
        foreach (Kind item in this)
        {
          // The children of all kinds are merged into one result, kind by kind. A kind with no
          // such children adds nothing, and an empty list of kinds gives an empty result.
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
          {
            // The cast throws InvalidCastException if a child under this structure entry is not a
            // TreeNode. Nothing here catches it, so one such child fails the whole property.
            tree = ((TreeNode) node);
            returnValue.Add(ConditionalNodeIcon.New(this.typedRuleSet, tree));
          }
        }
        return new ConditionalNodeIcons(this.typedRuleSet, returnValue);
      }
    }
    #endregion

    #region ConditionalNodeLabelStyles
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
    {
      get 
      {
        UniqueLinkedList<ConditionalNodeLabelStyle> returnValue = new UniqueLinkedList<ConditionalNodeLabelStyle>();
        TreeNode tree;
        foreach (Kind item in this)
        {
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
          {
            tree = ((TreeNode) node);
            returnValue.Add(ConditionalNodeLabelStyle.New(this.typedRuleSet, tree));
          }
        }
        return new ConditionalNodeLabelStyles(this.typedRuleSet, returnValue);
      }
    }
    #endregion

    #region Vertices
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public Vertices Vertices
    {
      get 
      {
        UniqueLinkedList<Vertex> returnValue = new UniqueLinkedList<Vertex>();
        TreeNode tree;
        foreach (Kind item in this)
        {
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.Vertex))
          {
            tree = ((TreeNode) node);
            returnValue.Add(_InterfaceManager.VertexNew(this.typedRuleSet, tree));
          }
        }
        return new Vertices(this.typedRuleSet, returnValue);
      }
    }
    #endregion

    #region WayVertices
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public WayVertices WayVertices
    {
      get 
      {
        UniqueLinkedList<WayVertex> returnValue = new UniqueLinkedList<WayVertex>();
        TreeNode tree;
        foreach (Kind item in this)
        {
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.WayVertex))
          {
            tree = ((TreeNode) node);
            // VertexNew returns a Vertex. The cast assumes it builds a WayVertex for every node
            // found under the WayVertex structure entry. If it returns any other Vertex type,
            // InvalidCastException is thrown and the whole getter fails.
            returnValue.Add((WayVertex) _InterfaceManager.VertexNew(this.typedRuleSet, tree));
          }
        }
        return new WayVertices(this.typedRuleSet, returnValue);
      }
    }
    #endregion

    #region GuiVertices
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public GuiVertices GuiVertices
    {
      get 
      {
        UniqueLinkedList<GuiVertex> returnValue = new UniqueLinkedList<GuiVertex>();
        TreeNode tree;
        foreach (Kind item in this)
        {
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.GuiVertex))
          {
            tree = ((TreeNode) node);
            // Same assumption as for WayVertices: the cast throws InvalidCastException unless
            // VertexNew yields a GuiVertex for a node under the GuiVertex entry.
            returnValue.Add((GuiVertex) _InterfaceManager.VertexNew(this.typedRuleSet, tree));
          }
        }
        return new GuiVertices(this.typedRuleSet, returnValue);
      }
    }
    #endregion

    #region InsertingIncomingEvents
    /// <summary>
    /// Impure partial elements (relations to one): Each InsertingIncomingEvent node is contained by exactly one unique node within the other number enumerator.<br />
    /// </summary>
    public InsertingIncomingEvents InsertingIncomingEvents
    {
      get 
      {
        UniqueLinkedList<InsertingIncomingEvent> mySet = new UniqueLinkedList<InsertingIncomingEvent>();
        OnlyNode myNode;
        foreach (Kind item in this)
        {
          // A kind without this child yields null and adds nothing, so the result may be shorter
          // than this list or empty.
          myNode = item.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
          if (myNode != null)
          {
            mySet.Add(InsertingIncomingEvent.New(this.typedRuleSet, myNode));
          }
        }
        return new InsertingIncomingEvents(this.typedRuleSet, mySet);
      }
    }
    #endregion

    #region DeletingIncomingEvents
    /// <summary>
    /// Impure partial elements (relations to one): Each DeletingIncomingEvent node is contained by exactly one unique node within the other number enumerator.<br />
    /// </summary>
    public DeletingIncomingEvents DeletingIncomingEvents
    {
      get 
      {
        UniqueLinkedList<DeletingIncomingEvent> mySet = new UniqueLinkedList<DeletingIncomingEvent>();
        OnlyNode myNode;
        foreach (Kind item in this)
        {
          // A kind without this child is skipped, as for InsertingIncomingEvents.
          myNode = item.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
          if (myNode != null)
          {
            mySet.Add(DeletingIncomingEvent.New(this.typedRuleSet, myNode));
          }
        }
        return new DeletingIncomingEvents(this.typedRuleSet, mySet);
      }
    }
    #endregion

    #region UpdatingIncomingEvents
    /// <summary>
    /// Impure partial elements (relations to one): Each UpdatingIncomingEvent node is contained by exactly one unique node within the other number enumerator.<br />
    /// </summary>
    public UpdatingIncomingEvents UpdatingIncomingEvents
    {
      get 
      {
        UniqueLinkedList<UpdatingIncomingEvent> mySet = new UniqueLinkedList<UpdatingIncomingEvent>();
        OnlyNode myNode;
        foreach (Kind item in this)
        {
          // A kind without this child is skipped, as for InsertingIncomingEvents.
          myNode = item.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
          if (myNode != null)
          {
            mySet.Add(UpdatingIncomingEvent.New(this.typedRuleSet, myNode));
          }
        }
        return new UpdatingIncomingEvents(this.typedRuleSet, mySet);
      }
    }
    #endregion

    #region Printings
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public Printings Printings
    {
      get 
      {
        UniqueLinkedList<Printing> returnValue = new UniqueLinkedList<Printing>();
        TreeNode tree;
        foreach (Kind item in this)
        {
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.Printing))
          {
            tree = ((TreeNode) node);
            returnValue.Add(Printing.New(this.typedRuleSet, tree));
          }
        }
        return new Printings(this.typedRuleSet, returnValue);
      }
    }
    #endregion

    #region LinksBetweenModeAndCore
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind
    {
      get 
      {
        UniqueLinkedList<LinkBetweenModeAndCore> returnValue = new UniqueLinkedList<LinkBetweenModeAndCore>();
        LinkNode link;
        foreach (Kind item in this)
        {
          // Only children under the __CoreKind structure entry are read. Links that reach a kind
          // through any other entry are not part of this result.
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
          {
            // The cast throws InvalidCastException if a child under this entry is not a LinkNode,
            // and nothing here catches it. The same holds for every link-based property below.
            link = ((LinkNode) node);
            returnValue.Add(LinkBetweenModeAndCore.New(this.typedRuleSet, link));
          }
        }
        return new LinksBetweenModeAndCore(this.typedRuleSet, returnValue);
      }
    }
    #endregion

    #region PropertyGroups
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public PropertyGroups PropertyGroups
    {
      get 
      {
        UniqueLinkedList<PropertyGroup> returnValue = new UniqueLinkedList<PropertyGroup>();
        LinkNode link;
        foreach (Kind item in this)
        {
          // Links are read only under the PropertyGroup__Kind entry. Each one becomes a
          // PropertyGroup wrapper in the merged result.
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.PropertyGroup__Kind))
          {
            link = ((LinkNode) node);
            returnValue.Add(PropertyGroup.New(this.typedRuleSet, link));
          }
        }
        return new PropertyGroups(this.typedRuleSet, returnValue);
      }
    }
    #endregion

    #region ClientAddOnRoleKinds
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public ClientAddOnRoleKinds ClientAddOnRoleKinds
    {
      get 
      {
        UniqueLinkedList<ClientAddOnRoleKind> returnValue = new UniqueLinkedList<ClientAddOnRoleKind>();
        LinkNode link;
        foreach (Kind item in this)
        {
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.ClientAddOnRoleKind__Kind))
          {
            link = ((LinkNode) node);
            returnValue.Add(ClientAddOnRoleKind.New(this.typedRuleSet, link));
          }
        }
        return new ClientAddOnRoleKinds(this.typedRuleSet, returnValue);
      }
    }
    #endregion

    #region PlugInRoleKinds
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public PlugInRoleKinds PlugInRoleKinds
    {
      get 
      {
        UniqueLinkedList<PlugInRoleKind> returnValue = new UniqueLinkedList<PlugInRoleKind>();
        LinkNode link;
        foreach (Kind item in this)
        {
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.PlugInRoleKind__Kind))
          {
            link = ((LinkNode) node);
            returnValue.Add(PlugInRoleKind.New(this.typedRuleSet, link));
          }
        }
        return new PlugInRoleKinds(this.typedRuleSet, returnValue);
      }
    }
    #endregion

    #region PublicRoleKinds
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public PublicRoleKinds PublicRoleKinds
    {
      get 
      {
        UniqueLinkedList<PublicRoleKind> returnValue = new UniqueLinkedList<PublicRoleKind>();
        LinkNode link;
        foreach (Kind item in this)
        {
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.PublicRoleKind__Kind))
          {
            link = ((LinkNode) node);
            returnValue.Add(PublicRoleKind.New(this.typedRuleSet, link));
          }
        }
        return new PublicRoleKinds(this.typedRuleSet, returnValue);
      }
    }
    #endregion

    #region Views
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public Views Views
    {
      get 
      {
        UniqueLinkedList<View> returnValue = new UniqueLinkedList<View>();
        LinkNode link;
        foreach (Kind item in this)
        {
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.View__Kind))
          {
            link = ((LinkNode) node);
            returnValue.Add(View.New(this.typedRuleSet, link));
          }
        }
        return new Views(this.typedRuleSet, returnValue);
      }
    }
    #endregion

    #region OneToOneEvaluators
    /// <summary>
    /// Union of contained list of references to enumerate only once and no duplicates.<br />
    /// </summary>
    public OneToOneEvaluators OneToOneEvaluators
    {
      get 
      {
        UniqueLinkedList<OneToOneEvaluator> returnValue = new UniqueLinkedList<OneToOneEvaluator>();
        LinkNode link;
        foreach (Kind item in this)
        {
          foreach (Node node in item.Node.Children(typedRuleSet.Structure.OneToOneEvaluator__Kind))
          {
            link = ((LinkNode) node);
            returnValue.Add(OneToOneEvaluator.New(this.typedRuleSet, link));
          }
        }
        return new OneToOneEvaluators(this.typedRuleSet, returnValue);
      }
    }
    #endregion

  }
}
