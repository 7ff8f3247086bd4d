/*
 * Typed wrapper for a RootPrivate node that stores an RSA private key as XML text in a field and
 * links back to the rule set's root.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
  using Norrizo.Ralvivia.WritableNodeSet;

  public
    class RootPrivate : __TypedRuleSetObject
  {
    public
      OnlyNode
    OnlyNode
    {
      get
      {
        // Cast of the base Node; New only constructs instances from an OnlyNode, so the cast holds
        // for instances made there.
        return ( OnlyNode )Node;
      }
    }


    protected
    RootPrivate
    (
      TypedRuleSet typedRuleSet,
      OnlyNode rootPrivateOnlyNode
    )
    : base( typedRuleSet, rootPrivateOnlyNode )
    { }


    internal
      static RootPrivate
    New( TypedRuleSet typedRuleSet, OnlyNode rootPrivateOnlyNode )
    {
      if ( rootPrivateOnlyNode == null )
      {
        return null;
      }
      else if
      ( rootPrivateOnlyNode.Is( typedRuleSet.Structure.RootPrivate ) )
      {
        return new RootPrivate( typedRuleSet, rootPrivateOnlyNode );
      }
      else throw new System.ArgumentException( "Unexpected type of OnlyNode." );
    }


    public
      Root
    Root
    {
      get
      {
        // Comes from typedRuleSet itself, not from this node's position in the tree.
        return typedRuleSet.Root;
      }
    }


    public
      string
    RsaPrivateKeyXml
    {
      get
      {
        return
          ( string )OnlyNode[ typedRuleSet.Structure.RootPrivate__RsaPrivateKeyXml ];
      }
      set
      {
        OnlyNode
          [
            typedRuleSet.Structure.RootPrivate__RsaPrivateKeyXml,
            typedRuleSet.RoleNode
          ] = value;
      }
    }
  }
}
