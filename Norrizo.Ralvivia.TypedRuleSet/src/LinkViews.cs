/*
 * Gives a list of LinkView objects bulk accessors: getters that read one member from every view
 * and gather the results, setters that write one value to every view inside a single
 * TypedRuleSetBuffer, and sorts keyed on a string member. Scalar members come back as plain List
 * objects with one entry per view, in list order. Related objects come back wrapped in their own
 * list classes, built on UniqueLinkedList and sharing the typedRuleSet inherited from the base
 * list. The last three getters walk each view's Node and wrap every matching child node.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class LinkViews : __TypedRuleSetObjectList<LinkView>
  {
    /// <summary>
    /// Both constructors pass the rule set and the backing collection straight to the base class;
    /// they differ only in whether that collection is a UniqueLinkedList or a List.
    /// </summary>
    internal LinkViews(TypedRuleSet typedRuleSet, UniqueLinkedList<LinkView> enumerator) : base(typedRuleSet, enumerator) { }
    internal LinkViews(TypedRuleSet typedRuleSet, List<LinkView> enumerator) : base(typedRuleSet, enumerator) { }

    #region list proxy
    public WayVertices WayVertices
    {
      get
      {
        // Each view's WayVertex is added in list order, and the result is bound to the same
        // typedRuleSet as this list.
        UniqueLinkedList<WayVertex> ret = new UniqueLinkedList<WayVertex>();
        foreach( LinkView o in this )
          ret.Add( o.WayVertex );
        return new WayVertices( typedRuleSet, ret );
      }
    }
    public Kinds Kinds
    {
      get
      {
        UniqueLinkedList<Kind> ret = new UniqueLinkedList<Kind>();
        foreach( LinkView o in this )
          ret.Add( o.Kind );
        return new Kinds( typedRuleSet, ret );
      }
    }
    public List<bool?> ReadOnlies
    {
      get
      {
        // Entries are bool?, so a view without a value appears as null. The count always equals
        // the number of views, and duplicates are kept.
        List<bool?> ret = new List<bool?>();
        foreach( LinkView o in this )
          ret.Add( o.ReadOnly );
        return ret;
      }
    }
    public void SetReadOnlyAcrossList( bool? value )
    {
      // The buffer is opened before the first assignment so that every write in the loop falls
      // under one buffer. Send runs only if every setter returns; if one throws, Send is skipped,
      // but the using block still disposes the buffer.
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( LinkView o in this )
          o.ReadOnly = value;
        typedRuleSetBuffer.Send();
      }
    }
    public List<string> AlternativeNames
    {
      get
      {
        // Null names are kept as null entries, so index i still matches the i-th view.
        List<string> ret = new List<string>();
        foreach( LinkView o in this )
          ret.Add( o.AlternativeName );
        return ret;
      }
    }
    public void SetAlternativeNameAcrossList( string value )
    {
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( LinkView o in this )
          o.AlternativeName = value;
        typedRuleSetBuffer.Send();
      }
    }
    public LinkViews SortByAlternativeName()
    {
      // Sort is inherited, and its result is cast back to LinkViews. string.Compare is
      // culture-sensitive and orders null before any string, so for names "b", null and "a" the
      // comparer ranks null below "a", and "a" below "b".
      return ( LinkViews )Sort( delegate( LinkView linkView1, LinkView linkView2 )
      {
        return ( string.Compare( linkView1.AlternativeName, linkView2.AlternativeName ) );
      }
      );
    }
    public List<string> AlternativeHeaders
    {
      get
      {
        List<string> ret = new List<string>();
        foreach( LinkView o in this )
          ret.Add( o.AlternativeHeader );
        return ret;
      }
    }
    public void SetAlternativeHeaderAcrossList( string value )
    {
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( LinkView o in this )
          o.AlternativeHeader = value;
        typedRuleSetBuffer.Send();
      }
    }
    public LinkViews SortByAlternativeHeader()
    {
      // This is the same comparer pattern as the name sort, keyed on AlternativeHeader.
      return ( LinkViews )Sort( delegate( LinkView linkView1, LinkView linkView2 )
      {
        return ( string.Compare( linkView1.AlternativeHeader, linkView2.AlternativeHeader ) );
      }
      );
    }
    public List<string> AlternativeNodeLabels
    {
      get
      {
        List<string> ret = new List<string>();
        foreach( LinkView o in this )
          ret.Add( o.AlternativeNodeLabel );
        return ret;
      }
    }
    public void SetAlternativeNodeLabelAcrossList( string value )
    {
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( LinkView o in this )
          o.AlternativeNodeLabel = value;
        typedRuleSetBuffer.Send();
      }
    }
    public LinkViews SortByAlternativeNodeLabel()
    {
      // This is the same comparer pattern, keyed on AlternativeNodeLabel.
      return ( LinkViews )Sort( delegate( LinkView linkView1, LinkView linkView2 )
      {
        return ( string.Compare( linkView1.AlternativeNodeLabel, linkView2.AlternativeNodeLabel ) );
      }
      );
    }
    public List<string> AlternativeNodeTooltips
    {
      get
      {
        List<string> ret = new List<string>();
        foreach( LinkView o in this )
          ret.Add( o.AlternativeNodeTooltip );
        return ret;
      }
    }
    public void SetAlternativeNodeTooltipAcrossList( string value )
    {
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( LinkView o in this )
          o.AlternativeNodeTooltip = value;
        typedRuleSetBuffer.Send();
      }
    }
    public LinkViews SortByAlternativeNodeTooltip()
    {
      // This is the same comparer pattern, keyed on AlternativeNodeTooltip.
      return ( LinkViews )Sort( delegate( LinkView linkView1, LinkView linkView2 )
      {
        return ( string.Compare( linkView1.AlternativeNodeTooltip, linkView2.AlternativeNodeTooltip ) );
      }
      );
    }
    public List<string> AlternativeDescriptions
    {
      get
      {
        List<string> ret = new List<string>();
        foreach( LinkView o in this )
          ret.Add( o.AlternativeDescription );
        return ret;
      }
    }
    public void SetAlternativeDescriptionAcrossList( string value )
    {
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( LinkView o in this )
          o.AlternativeDescription = value;
        typedRuleSetBuffer.Send();
      }
    }
    public LinkViews SortByAlternativeDescription()
    {
      // This is the same comparer pattern, keyed on AlternativeDescription.
      return ( LinkViews )Sort( delegate( LinkView linkView1, LinkView linkView2 )
      {
        return ( string.Compare( linkView1.AlternativeDescription, linkView2.AlternativeDescription ) );
      }
      );
    }
    public List<bool> CollapsedByDefaults
    {
      get
      {
        // CollapsedByDefault is a plain bool, so unlike ReadOnlies this list never holds null.
        List<bool> ret = new List<bool>();
        foreach( LinkView o in this )
          ret.Add( o.CollapsedByDefault );
        return ret;
      }
    }
    public void SetCollapsedByDefaultAcrossList( bool value )
    {
      // The write is buffered and sent the same way as in SetReadOnlyAcrossList.
      using( TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer( typedRuleSet ) )
      {
        foreach( LinkView o in this )
          o.CollapsedByDefault = value;
        typedRuleSetBuffer.Send();
      }
    }
    public Icons AlternativeNodeIcons
    {
      get
      {
        UniqueLinkedList<Icon> ret = new UniqueLinkedList<Icon>();
        foreach( LinkView o in this )
        {
          // Whatever each view returns is added as it is, including null when a view has no icon.
          Icon tmp = o.AlternativeNodeIcon;
          ret.Add( tmp );
        }
        return new Icons( typedRuleSet, ret );
      }
    }
    public TextStyles AlternativeNodeLabelTextStyles
    {
      get
      {
        UniqueLinkedList<TextStyle> ret = new UniqueLinkedList<TextStyle>();
        foreach( LinkView o in this )
        {
          // As with the icons, each view's style is added unchanged.
          TextStyle tmp = o.AlternativeNodeLabelTextStyle;
          ret.Add( tmp );
        }
        return new TextStyles( typedRuleSet, ret );
      }
    }
    public ViewConditionalNodeIcons ViewConditionalNodeIcons
    {
      get
      {
        UniqueLinkedList<ViewConditionalNodeIcon> ret = new UniqueLinkedList<ViewConditionalNodeIcon>();
        foreach( LinkView o in this )
        {
          // Only children that match the ViewConditionalNodeIcon entry of the rule set's Structure
          // are taken. Each one becomes a new wrapper through New, so a view with three such
          // children adds three entries and a view with none adds nothing.
          foreach( TreeNode tmp in o.Node.Children( typedRuleSet.Structure.ViewConditionalNodeIcon ) )
          {
            ret.Add( ViewConditionalNodeIcon.New( typedRuleSet, tmp ) );
          }
        }
        return new ViewConditionalNodeIcons( typedRuleSet, ret );
      }
    }
    public ViewConditionalNodeLabelStyles ViewConditionalNodeLabelStyles
    {
      get
      {
        UniqueLinkedList<ViewConditionalNodeLabelStyle> ret = new UniqueLinkedList<ViewConditionalNodeLabelStyle>();
        foreach( LinkView o in this )
        {
          // This is the same walk as for the icons, filtered on the ViewConditionalNodeLabelStyle
          // entry.
          foreach( TreeNode tmp in o.Node.Children( typedRuleSet.Structure.ViewConditionalNodeLabelStyle ) )
          {
            ret.Add( ViewConditionalNodeLabelStyle.New( typedRuleSet, tmp ) );
          }
        }
        return new ViewConditionalNodeLabelStyles( typedRuleSet, ret );
      }
    }
    public KeyParentNodeColumns KeyParentNodeColumns
    {
      get
      {
        UniqueLinkedList<KeyParentNodeColumn> ret = new UniqueLinkedList<KeyParentNodeColumn>();
        foreach( LinkView o in this )
        {
          // The children are filtered on the KeyParentNodeColumn__LinkView entry. The loop
          // variable is typed LinkNode rather than TreeNode, so foreach casts each child, and a
          // child that is not a LinkNode throws InvalidCastException.
          foreach( LinkNode tmp in o.Node.Children( typedRuleSet.Structure.KeyParentNodeColumn__LinkView ) )
          {
            // Each matching child is wrapped through KeyParentNodeColumn.New with the same rule
            // set.
            ret.Add( KeyParentNodeColumn.New( typedRuleSet, tmp ) );
          }
        }
        return new KeyParentNodeColumns( typedRuleSet, ret );
      }
    }
    #endregion
  }
}
