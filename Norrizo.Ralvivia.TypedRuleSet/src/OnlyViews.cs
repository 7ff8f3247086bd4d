/*
 * Provides list-wide access to the settings of OnlyView items that belong to one TypedRuleSet.
 * Getters walk the views in order: nullable flags, strings and booleans come back as plain Lists
 * aligned with the views. Way vertices, kinds, icons, text styles and child objects come back
 * wrapped in typed lists bound to the same typedRuleSet. Each Set...AcrossList writes one value to
 * all views inside a TypedRuleSetBuffer and calls Send after the loop. Each SortBy method compares
 * one string field with string.Compare, and the child-object getters read the view's node tree,
 * not view properties.
 */
using System.Collections.Generic;
using _System = System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class OnlyViews : __TypedRuleSetObjectList<OnlyView>
  {
    /// <summary>
    /// Both constructors pass the rule set and source sequence straight to the base class; being
    /// internal, they can only be called from this assembly.
    /// </summary>
    internal OnlyViews(TypedRuleSet typedRuleSet, UniqueLinkedList<OnlyView> enumerator) : base(typedRuleSet, enumerator) { }
    internal OnlyViews(TypedRuleSet typedRuleSet, List<OnlyView> enumerator) : base(typedRuleSet, enumerator) { }

    public WayVertices WayVertices
    {
      get
      {
        UniqueLinkedList<WayVertex> result = new UniqueLinkedList<WayVertex>();

        foreach (OnlyView item in this)
        {
          // One way vertex per view is added to a UniqueLinkedList before wrapping; the wrapper
          // gets the same typedRuleSet as this list.
          result.Add(item.WayVertex);
        }

        return new WayVertices(typedRuleSet, result);
      }
    }

    public Kinds Kinds
    {
      get
      {
        UniqueLinkedList<Kind> result = new UniqueLinkedList<Kind>();

        foreach (OnlyView item in this)
        {
          result.Add(item.Kind);
        }

        return new Kinds(typedRuleSet, result);
      }
    }

    public List<bool?> ReadOnlies
    {
      get
      {
        // Nullable entries keep the three states apart: views set to true, null and false give
        // [true, null, false].
        List<bool?> result = new List<bool?>();

        foreach (OnlyView item in this)
        {
          result.Add(item.ReadOnly);
        }

        return result;
      }
    }

    public void SetReadOnlyAcrossList(bool? value)
    {
      // Writing null sets ReadOnly to null on every view. Send only runs once the loop finishes,
      // so a throwing setter skips it while the using block still disposes the buffer; an empty
      // list still opens the buffer and calls Send.
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (OnlyView item in this)
        {
          item.ReadOnly = value;
        }

        buffer.Send();
      }
    }

    public List<string> AlternativeNames
    {
      get
      {
        List<string> result = new List<string>();

        foreach (OnlyView item in this)
        {
          result.Add(item.AlternativeName);
        }

        return result;
      }
    }

    public void SetAlternativeNameAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (OnlyView item in this)
        {
          item.AlternativeName = value;
        }

        buffer.Send();
      }
    }

    public OnlyViews SortByAlternativeName()
    {
      // string.Compare uses the current culture and puts null below any string, so names null,
      // "b", "a" sort as null, "a", "b". The cast expects Sort to return an OnlyViews.
      return (OnlyViews)Sort((OnlyView onlyView1, OnlyView onlyView2) => string.Compare(onlyView1.AlternativeName, onlyView2.AlternativeName));
    }

    public List<string> AlternativeHeaders
    {
      get
      {
        List<string> result = new List<string>();

        foreach (OnlyView item in this)
        {
          result.Add(item.AlternativeHeader);
        }

        return result;
      }
    }

    public void SetAlternativeHeaderAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (OnlyView item in this)
        {
          item.AlternativeHeader = value;
        }

        buffer.Send();
      }
    }

    public OnlyViews SortByAlternativeHeader()
    {
      // Same ordering rules as SortByAlternativeName, keyed on AlternativeHeader.
      return (OnlyViews)Sort((OnlyView onlyView1, OnlyView onlyView2) => string.Compare(onlyView1.AlternativeHeader, onlyView2.AlternativeHeader));
    }

    public List<string> AlternativeNodeLabels
    {
      get
      {
        List<string> result = new List<string>();

        foreach (OnlyView item in this)
        {
          result.Add(item.AlternativeNodeLabel);
        }

        return result;
      }
    }

    public void SetAlternativeNodeLabelAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (OnlyView item in this)
        {
          item.AlternativeNodeLabel = value;
        }

        buffer.Send();
      }
    }

    public OnlyViews SortByAlternativeNodeLabel()
    {
      // Same ordering rules as SortByAlternativeName, keyed on AlternativeNodeLabel.
      return (OnlyViews)Sort((OnlyView onlyView1, OnlyView onlyView2) => string.Compare(onlyView1.AlternativeNodeLabel, onlyView2.AlternativeNodeLabel));
    }

    public List<string> AlternativeNodeTooltips
    {
      get
      {
        List<string> result = new List<string>();

        foreach (OnlyView item in this)
        {
          result.Add(item.AlternativeNodeTooltip);
        }

        return result;
      }
    }

    public void SetAlternativeNodeTooltipAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (OnlyView item in this)
        {
          item.AlternativeNodeTooltip = value;
        }

        buffer.Send();
      }
    }

    public OnlyViews SortByAlternativeNodeTooltip()
    {
      return (OnlyViews)Sort((OnlyView onlyView1, OnlyView onlyView2) => string.Compare(onlyView1.AlternativeNodeTooltip, onlyView2.AlternativeNodeTooltip));
    }

    public List<string> AlternativeDescriptions
    {
      get
      {
        List<string> result = new List<string>();

        foreach (OnlyView item in this)
        {
          result.Add(item.AlternativeDescription);
        }

        return result;
      }
    }

    public void SetAlternativeDescriptionAcrossList(string value)
    {
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (OnlyView item in this)
        {
          item.AlternativeDescription = value;
        }

        buffer.Send();
      }
    }

    public OnlyViews SortByAlternativeDescription()
    {
      // Same ordering rules as SortByAlternativeName, keyed on AlternativeDescription.
      return (OnlyViews)Sort((OnlyView onlyView1, OnlyView onlyView2) => string.Compare(onlyView1.AlternativeDescription, onlyView2.AlternativeDescription));
    }

    public List<bool> CollapsedByDefaults
    {
      get
      {
        List<bool> result = new List<bool>();

        foreach (OnlyView item in this)
        {
          result.Add(item.CollapsedByDefault);
        }

        return result;
      }
    }

    public void SetCollapsedByDefaultAcrossList(bool value)
    {
      // One buffer covers the whole loop, and Send runs only after every view has been assigned.
      using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(this.typedRuleSet))
      {
        foreach (OnlyView item in this)
        {
          item.CollapsedByDefault = value;
        }

        buffer.Send();
      }
    }

    public Icons AlternativeNodeIcons
    {
      get
      {
        UniqueLinkedList<Icon> result = new UniqueLinkedList<Icon>();
        Icon alternativeNodeIcon;

        foreach (OnlyView item in this)
        {
          // The icon is added without a null check, so whatever AlternativeNodeIcon returns for a
          // view is passed straight to Add.
          alternativeNodeIcon = item.AlternativeNodeIcon;
          result.Add(alternativeNodeIcon);
        }

        return new Icons(this.typedRuleSet, result);
      }
    }

    public TextStyles AlternativeNodeLabelTextStyles
    {
      get
      {
        UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle>();
        TextStyle alternativeNodeLabelTextStyle;

        foreach (OnlyView item in this)
        {
          alternativeNodeLabelTextStyle = item.AlternativeNodeLabelTextStyle;
          result.Add(alternativeNodeLabelTextStyle);
        }

        return new TextStyles(this.typedRuleSet, result);
      }
    }

    public OnlyParentNodeColumns OnlyParentNodeColumns
    {
      get
      {
        UniqueLinkedList<OnlyParentNodeColumn> result = new UniqueLinkedList<OnlyParentNodeColumn>();
        OnlyNode onlyNode;

        foreach (OnlyView item in this)
        {
          // A view without an OnlyParentNodeColumn child gives null and is skipped, so the result
          // may hold fewer columns than there are views.
          onlyNode = item.Node.Child(this.typedRuleSet.Structure.OnlyParentNodeColumn);
          if (onlyNode != null) { result.Add(OnlyParentNodeColumn.New(this.typedRuleSet, onlyNode)); }
        }

        return new OnlyParentNodeColumns(this.typedRuleSet, result);
      }
    }

    public ViewConditionalNodeIcons ViewConditionalNodeIcons
    {
      get
      {
        UniqueLinkedList<ViewConditionalNodeIcon> result = new UniqueLinkedList<ViewConditionalNodeIcon>();
        TreeNode treeNode;

        foreach (OnlyView item in this)
        {
          // Every child under the ViewConditionalNodeIcon key becomes one entry, so a view can add
          // zero or many: views with 2 and 0 such children give 2 icons. Each child is cast to
          // TreeNode, which throws InvalidCastException for any other node type.
          foreach (Node child in item.Node.Children(this.typedRuleSet.Structure.ViewConditionalNodeIcon))
          {
            treeNode = (TreeNode)child;
            result.Add(ViewConditionalNodeIcon.New(this.typedRuleSet, treeNode));
          }
        }

        return new ViewConditionalNodeIcons(this.typedRuleSet, result);
      }
    }

    public ViewConditionalNodeLabelStyles ViewConditionalNodeLabelStyles
    {
      get
      {
        UniqueLinkedList<ViewConditionalNodeLabelStyle> result = new UniqueLinkedList<ViewConditionalNodeLabelStyle>();
        TreeNode treeNode;

        foreach (OnlyView item in this)
        {
          // Follows the same per-child pattern as ViewConditionalNodeIcons under the
          // ViewConditionalNodeLabelStyle key; a child that is not a TreeNode makes the cast
          // throw.
          foreach (Node child in item.Node.Children(this.typedRuleSet.Structure.ViewConditionalNodeLabelStyle))
          {
            treeNode = (TreeNode)child;
            result.Add(ViewConditionalNodeLabelStyle.New(this.typedRuleSet, treeNode));
          }
        }

        // With no matching children in any view, this is an empty ViewConditionalNodeLabelStyles.
        return new ViewConditionalNodeLabelStyles(this.typedRuleSet, result);
      }
    }
  }
}
