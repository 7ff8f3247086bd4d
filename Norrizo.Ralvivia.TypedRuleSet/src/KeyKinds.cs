/*
 * Projects a typed list of key kinds one property at a time. Scalar getters such as Codes, Ranks
 * or Headers return a new list holding one value per element, in enumeration order. Each writable
 * property has a Set...AcrossList method that assigns one value to every element inside a
 * TypedRuleSetBuffer before calling Send. String properties also have a SortBy method that passes
 * String.Compare to the base Sort. Reference getters read each element's related kind, style or
 * alignment directly. The constraint, column and evaluator getters collect LinkNode children under
 * a typedRuleSet.Structure key from every element's Node.
 */
using System;
using System.Collections.Generic;

using Norrizo.Tools;

using Norrizo.Tools.Common;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Every member reads the typedRuleSet passed to the base by the constructors, so derived
  /// collections share this list's rule set.
  /// </summary>
  public class KeyKinds : __TypedRuleSetObjectList <KeyKind>
    {
    internal KeyKinds ( TypedRuleSet typedRuleSet, UniqueLinkedList <KeyKind> enumerator )
      : base ( typedRuleSet, enumerator )
      {
      }
    
    internal KeyKinds ( TypedRuleSet typedRuleSet, List <KeyKind> enumerator )
      : base ( typedRuleSet, enumerator )
      {
      }

    public BaseLinkKinds BaseLinkKinds
      {
      get
        {
        // Adds each BaseLinkKind straight from the property, with no temporary variable and no
        // null check, in enumeration order.
        UniqueLinkedList<BaseLinkKind> baseLinkKinds = new UniqueLinkedList<BaseLinkKind  >( );
        foreach ( KeyKind keyKind in this )
          baseLinkKinds.Add ( keyKind.BaseLinkKind );
        return new BaseLinkKinds ( typedRuleSet, baseLinkKinds );
        }
      }

    public List <string> Codes
      {
      get
        {
        List <string > codeList = new List <string>( );
        // Index i of the result is the Code of the i-th key kind, and an empty list gives an empty
        // result.
        foreach ( KeyKind keyKind in this )
          codeList.Add ( keyKind.Code );
        return codeList;
        }
      }

    public KeyKinds SortByCode ( )
      {
      // Orders by Code with culture-sensitive String.Compare, with a null Code first. The cast
      // requires the base Sort to return a KeyKinds instance.
      return (KeyKinds) Sort ( delegate ( KeyKind keyKind1, KeyKind keyKind2 ) { return String.Compare ( keyKind1.Code, keyKind2.Code ); } );
      }    
    
    public List <int> Ranks
      {
      get
        {
        // Collects each element's integer Rank, one entry per element, in enumeration order.
        List <int > rankList = new List <int>( );
        foreach ( KeyKind keyKind in this )
          rankList.Add ( keyKind.Rank );
        return rankList;
        }
      }

    public void SetRankAcrossList ( int value )
      {
      // Sets the same Rank on every element: with value 5 and three key kinds, Ranks afterwards
      // reads 5, 5, 5. Send runs once, after the loop, and only if no assignment throws.
      using ( TypedRuleSetBuffer bufferedAction = new TypedRuleSetBuffer ( typedRuleSet ) )
        {
        foreach ( KeyKind keyKind in this )
          keyKind.Rank = value;
        bufferedAction.Send ( );
        }
      }

    public List <string> Versions
      {
      get
        {
        List <string > versionList = new List <string>( );
        foreach ( KeyKind keyKind in this )
          versionList.Add ( keyKind.Version );
        return versionList;
        }
      }

    public void SetVersionAcrossList ( string value )
      {
      // Uses the same buffered pattern as SetRankAcrossList, and every element receives the
      // identical Version string.
      using ( TypedRuleSetBuffer bufferedAction = new TypedRuleSetBuffer ( typedRuleSet ) )
        {
        foreach ( KeyKind keyKind in this )
          keyKind.Version = value;
        bufferedAction.Send ( );
        }
      }

    public KeyKinds SortByVersion ( )
      {
      // Compares Version as plain text with String.Compare, not as numbers, so "10" sorts before
      // "9".
      return (KeyKinds) Sort ( delegate ( KeyKind keyKind1, KeyKind keyKind2 ) { return String.Compare ( keyKind1.Version, keyKind2.Version ); } );
      }    
    
    public List <string> Names
      {
      get
        {
        List <string > nameList = new List <string>( );
        foreach ( KeyKind keyKind in this )
          nameList.Add ( keyKind.Name );
        return nameList;
        }
      }

    public void SetNameAcrossList ( string value )
      {
      // Every key kind receives the same Name inside one buffer, and Send is called after the last
      // assignment.
      using ( TypedRuleSetBuffer bufferedAction = new TypedRuleSetBuffer ( typedRuleSet ) )
        {
        foreach ( KeyKind keyKind in this )
          keyKind.Name = value;
        bufferedAction.Send ( );
        }
      }

    public KeyKinds SortByName ( )
      {
      // Orders by Name, placing nulls before any non-null name.
      return (KeyKinds) Sort ( delegate ( KeyKind keyKind1, KeyKind keyKind2 ) { return String.Compare ( keyKind1.Name, keyKind2.Name ); } );
      }    
    
    public List <string> Headers
      {
      get
        {
        List <string > headerList = new List <string>( );
        foreach ( KeyKind keyKind in this )
          headerList.Add ( keyKind.Header );
        return headerList;
        }
      }

    public void SetHeaderAcrossList ( string value )
      {
      // Assigns the same Header to every element inside one TypedRuleSetBuffer, then sends.
      using ( TypedRuleSetBuffer bufferedAction = new TypedRuleSetBuffer ( typedRuleSet ) )
        {
        foreach ( KeyKind keyKind in this )
          keyKind.Header = value;
        bufferedAction.Send ( );
        }
      }

    public KeyKinds SortByHeader ( )
      {
      return (KeyKinds) Sort ( delegate ( KeyKind keyKind1, KeyKind keyKind2 ) { return String.Compare ( keyKind1.Header, keyKind2.Header ); } );
      }    
    
    public List <string> Descriptions
      {
      get
        {
        List <string > descriptionList = new List <string>( );
        foreach ( KeyKind keyKind in this )
          descriptionList.Add ( keyKind.Description );
        return descriptionList;
        }
      }

    public void SetDescriptionAcrossList ( string value )
      {
      // Works like the other setters in this class: one value for all elements, then a single
      // Send.
      using ( TypedRuleSetBuffer bufferedAction = new TypedRuleSetBuffer ( typedRuleSet ) )
        {
        foreach ( KeyKind keyKind in this )
          keyKind.Description = value;
        bufferedAction.Send ( );
        }
      }

    public KeyKinds SortByDescription ( )
      {
      return (KeyKinds) Sort ( delegate ( KeyKind keyKind1, KeyKind keyKind2 ) { return String.Compare ( keyKind1.Description, keyKind2.Description ); } );
      }    
    
    public List <string> ReverseVersions
      {
      get
        {
        List <string > reverseVersionList = new List <string>( );
        foreach ( KeyKind keyKind in this )
          reverseVersionList.Add ( keyKind.ReverseVersion );
        return reverseVersionList;
        }
      }

    public void SetReverseVersionAcrossList ( string value )
      {
      using ( TypedRuleSetBuffer bufferedAction = new TypedRuleSetBuffer ( typedRuleSet ) )
        {
        foreach ( KeyKind keyKind in this )
          keyKind.ReverseVersion = value;
        bufferedAction.Send ( );
        }
      }

    public KeyKinds SortByReverseVersion ( )
      {
      // ReverseVersion strings are compared as text, so the same lexical ordering as SortByVersion
      // applies.
      return (KeyKinds) Sort ( delegate ( KeyKind keyKind1, KeyKind keyKind2 ) { return String.Compare ( keyKind1.ReverseVersion, keyKind2.ReverseVersion ); } );
      }    
    
    public List <string> ReverseGroupingNodeLabels
      {
      get
        {
        List <string > reverseGroupingNodeLabelList = new List <string>( );
        foreach ( KeyKind keyKind in this )
          reverseGroupingNodeLabelList.Add ( keyKind.ReverseGroupingNodeLabel );
        return reverseGroupingNodeLabelList;
        }
      }

    public void SetReverseGroupingNodeLabelAcrossList ( string value )
      {
      // Every element gets the identical ReverseGroupingNodeLabel, written inside the buffer
      // before Send.
      using ( TypedRuleSetBuffer bufferedAction = new TypedRuleSetBuffer ( typedRuleSet ) )
        {
        foreach ( KeyKind keyKind in this )
          keyKind.ReverseGroupingNodeLabel = value;
        bufferedAction.Send ( );
        }
      }

    public KeyKinds SortByReverseGroupingNodeLabel ( )
      {
      return (KeyKinds) Sort ( delegate ( KeyKind keyKind1, KeyKind keyKind2 ) { return String.Compare ( keyKind1.ReverseGroupingNodeLabel, keyKind2.ReverseGroupingNodeLabel ); } );
      }    
    
    public List <bool> CanBeFrozens
      {
      get
        {
        List <bool > canBeFrozenList = new List <bool>( );
        foreach ( KeyKind keyKind in this )
          canBeFrozenList.Add ( keyKind.CanBeFrozen );
        return canBeFrozenList;
        }
      }

    public void SetCanBeFrozenAcrossList ( bool value )
      {
      // Sets CanBeFrozen to the same flag on every element; an empty list makes the loop a no-op,
      // and Send is still called.
      using ( TypedRuleSetBuffer bufferedAction = new TypedRuleSetBuffer ( typedRuleSet ) )
        {
        foreach ( KeyKind keyKind in this )
          keyKind.CanBeFrozen = value;
        bufferedAction.Send ( );
        }
      }

    public Kinds KeyParentKinds
      {
      get
        {
        // Adds each KeyParentKind as returned by the property, with no null filtering, and wraps
        // the collection as Kinds.
        UniqueLinkedList<Kind  > keyParentKinds = new UniqueLinkedList<Kind  >( ); Kind _kind;
        foreach ( KeyKind keyKind in this ){ _kind = keyKind.KeyParentKind; keyParentKinds.Add ( _kind );   }
        return new Kinds ( typedRuleSet, keyParentKinds );
        }
      }

    public TextStyles NodeTextStyles
      {
      get
        {
        // Collects each element's NodeTextStyle in enumeration order into a TextStyles collection
        // on the same rule set.
        UniqueLinkedList<TextStyle  > nodeTextStyles = new UniqueLinkedList<TextStyle  >( ); TextStyle  _textStyle;
        foreach ( KeyKind keyKind in this ){ _textStyle = keyKind.NodeTextStyle; nodeTextStyles.Add ( _textStyle );   }
        return new TextStyles ( typedRuleSet, nodeTextStyles );
        }
      }

    public TextAlignments NodeTextAlignments
      {
      get
        {
        // Follows the same direct read as NodeTextStyles, for the NodeTextAlignment property.
        UniqueLinkedList<TextAlignment> nodeTextAlignments = new UniqueLinkedList<TextAlignment>( ); TextAlignment _nodeTextAlignment;
        foreach ( KeyKind keyKind in this ){ _nodeTextAlignment = keyKind.NodeTextAlignment; nodeTextAlignments.Add ( _nodeTextAlignment );   }
        return new TextAlignments ( typedRuleSet, nodeTextAlignments );
        }
      }

    public KeyKindConstraints KeyKindConstraints
      {
      get
        {
        UniqueLinkedList<KeyKindConstraint> keyKindConstraints = new UniqueLinkedList<KeyKindConstraint>( ); LinkNode _linkNode;
        // Flattens LinkNode children found under the KeyKindConstraint__KeyKind key across all key
        // kinds. Two kinds with one and two constraints yield three, with the first kind's
        // constraint first.
        foreach ( KeyKind keyKind in this ){ foreach ( LinkNode linkNode in keyKind.Node.Children ( typedRuleSet.Structure.KeyKindConstraint__KeyKind ) ){ _linkNode = linkNode; keyKindConstraints.Add ( KeyKindConstraint.New ( typedRuleSet, _linkNode ) );   }   }
        return new KeyKindConstraints ( typedRuleSet, keyKindConstraints );
        }
      }

    public KeyParentNodeColumns KeyParentNodeColumns
      {
      get
        {
        UniqueLinkedList<KeyParentNodeColumn> keyParentNodeColumns = new UniqueLinkedList<KeyParentNodeColumn>( ); LinkNode _linkNode;
        // Uses the same flattening as KeyKindConstraints, with the KeyParentNodeColumn__KeyKind
        // key and the matching factory.
        foreach ( KeyKind keyKind in this ){ foreach ( LinkNode linkNode in keyKind.Node.Children ( typedRuleSet.Structure.KeyParentNodeColumn__KeyKind ) ){ _linkNode = linkNode; keyParentNodeColumns.Add ( KeyParentNodeColumn.New ( typedRuleSet, _linkNode ) );   }   }
        return new KeyParentNodeColumns ( typedRuleSet, keyParentNodeColumns );
        }
      }

    public ChildLinkNodesColumns ChildLinkNodesColumns
      {
      get
        {
        UniqueLinkedList<ChildLinkNodesColumn> childLinkNodesColumns = new UniqueLinkedList<ChildLinkNodesColumn>( ); LinkNode _linkNode;
        // Key kinds without matching children contribute nothing; each child found is wrapped
        // through ChildLinkNodesColumn.New.
        foreach ( KeyKind keyKind in this ){ foreach ( LinkNode linkNode in keyKind.Node.Children ( typedRuleSet.Structure.ChildLinkNodesColumn__KeyKind ) ){ _linkNode = linkNode; childLinkNodesColumns.Add ( ChildLinkNodesColumn.New ( typedRuleSet, _linkNode ) );   }   }
        return new ChildLinkNodesColumns ( typedRuleSet, childLinkNodesColumns );
        }
      }

    public KeyKindEvaluators KeyKindEvaluators
      {
      get
        {
        UniqueLinkedList<KeyKindEvaluator> keyKindEvaluators = new UniqueLinkedList<KeyKindEvaluator>( ); LinkNode _linkNode;
        // Evaluators are gathered per element in enumeration order and returned as one
        // KeyKindEvaluators collection.
        foreach ( KeyKind keyKind in this ){ foreach ( LinkNode linkNode in keyKind.Node.Children ( typedRuleSet.Structure.KeyKindEvaluator__KeyKind ) ){ _linkNode = linkNode; keyKindEvaluators.Add ( KeyKindEvaluator.New ( typedRuleSet, _linkNode ) );   }   }
        return new KeyKindEvaluators ( typedRuleSet, keyKindEvaluators );
        }
      }
    }
  }
