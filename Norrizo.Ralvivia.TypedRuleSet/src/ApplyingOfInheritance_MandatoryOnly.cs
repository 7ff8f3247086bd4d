/*
 * Wraps a link node of the typed rule set that has been checked to be of the
 * ApplyingOfInheritance_MandatoryOnly structure type, and exposes its related nodes as typed
 * objects. New validates the node before it is wrapped. Every kind property reads the same key
 * node and differs only in the type it casts the KindNew result to. Mode geneses come from the
 * node's children under the ModeGenesis__ApplyingOfInheritance link, either one looked up by a
 * mode kind or all of them filtered by type.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using System;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class ApplyingOfInheritance_MandatoryOnly : ApplyingOfInheritance
  {

//Constructor

    protected ApplyingOfInheritance_MandatoryOnly(TypedRuleSet typedRuleSet, LinkNode applyingOfInheritance_MandatoryOnlyLinkNode)
      : base(typedRuleSet, applyingOfInheritance_MandatoryOnlyLinkNode)
    {
    }

    /// <summary>
    /// Callers outside subclasses obtain instances here, because the constructor is protected.
    /// </summary>
    internal static ApplyingOfInheritance_MandatoryOnly New(TypedRuleSet typedRuleSet, LinkNode applyingOfInheritance_MandatoryOnlyLinkNode)
    {
      // as with FirstOrDefault
      if (applyingOfInheritance_MandatoryOnlyLinkNode == null)
        return null;

      if (applyingOfInheritance_MandatoryOnlyLinkNode.Is(typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly))
        return new ApplyingOfInheritance_MandatoryOnly(typedRuleSet, applyingOfInheritance_MandatoryOnlyLinkNode);

      // A non-null node that fails the Is check is rejected, so a wrapper never holds a node of
      // another structure type.
      throw new ArgumentException("Unexpected type of LinkNode.");
    }

//Base Kind

    public BaseMandatoryOnlyKind BaseMandatoryOnlyKind
    {
      get
      {
        // All six kind getters read this same key node. If a getter's cast target does not match
        // the runtime type that KindNew returns, that getter throws InvalidCastException.
        var node = LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
        // Nothing is stored in this object, so each read calls KindNew again.
        var kind = _InterfaceManager.KindNew(typedRuleSet, node);
        return (BaseMandatoryOnlyKind)kind;
      }
    }

    public MandatoryOnlyKind MandatoryOnlyKind
    {
      get
      {
        var node = LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
        var kind = _InterfaceManager.KindNew(typedRuleSet, node);
        return (MandatoryOnlyKind)kind;
      }
    }

    public OnlyKind OnlyKind
    {
      get
      {
        var node = LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
        var kind = _InterfaceManager.KindNew(typedRuleSet, node);
        return (OnlyKind)kind;
      }
    }

    public MonoParentKind MonoParentKind
    {
      get
      {
        var node = LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
        var kind = _InterfaceManager.KindNew(typedRuleSet, node);
        return (MonoParentKind)kind;
      }
    }

    public Kind Kind
    {
      get
      {
        var node = LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
        // Unlike its siblings, this getter returns the KindNew result as Kind without a cast, so
        // it does not depend on a narrower runtime type.
        var kind = _InterfaceManager.KindNew(typedRuleSet, node);
        return kind;
      }
    }

    public BaseOnlyKind BaseOnlyKind
    {
      get
      {
        var node = LinkNode.KeyNode(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind);
        var kind = _InterfaceManager.KindNew(typedRuleSet, node);
        return (BaseOnlyKind)kind;
      }
    }

//ModeGenesis

    public ModeGenesis_MandatoryOnly_MandatoryOnly ModeGenesis_MandatoryOnly_MandatoryOnly(ModeMandatoryOnlyKind modeMandatoryOnlyKind)
    {
      // The child under the ModeGenesis__ApplyingOfInheritance link is picked by the given kind's
      // node. A null modeMandatoryOnlyKind throws NullReferenceException when its Node is read.
      var linkNode = Node.Child(typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance, modeMandatoryOnlyKind.Node);
      var modeGenesis_MandatoryOnly_MandatoryOnly = Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_MandatoryOnly_MandatoryOnly.New(typedRuleSet, linkNode);
      return modeGenesis_MandatoryOnly_MandatoryOnly;
    }

    public ModeGeneses_MandatoryOnly_MandatoryOnly ModeGeneses_MandatoryOnly_MandatoryOnly
    {
      get
      {
        var modeGenesis_MandatoryOnly_MandatoryOnlyList = new List<ModeGenesis_MandatoryOnly_MandatoryOnly>();
        // The explicit LinkNode type in the foreach casts each child. Children that fail the type
        // check below are skipped without error, so the returned collection may be empty.
        foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance))
        {
          if (linkNode.Is(typedRuleSet.Structure.ModeGenesis_MandatoryOnly_MandatoryOnly))
          {
            modeGenesis_MandatoryOnly_MandatoryOnlyList.Add(Norrizo.Ralvivia.TypedRuleSet.ModeGenesis_MandatoryOnly_MandatoryOnly.New(typedRuleSet, linkNode));
          }
        }
        return new ModeGeneses_MandatoryOnly_MandatoryOnly(typedRuleSet, modeGenesis_MandatoryOnly_MandatoryOnlyList);
      }
    }
  }
  // class Structure.ApplyingOfInheritance_MandatoryOnly
}
