using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  // PlugInRoleKindList
  /// <summary>
  /// Liste de PlugInRoleKind
  /// </summary>
  public class PlugInRoleKinds : __TypedRuleSetObjectList<PlugInRoleKind>
  {
    // Constructeurs
    /// <summary>
    /// Constructeur principal (Export)
    /// </summary>
    /// <param name="typedRuleSet">Assemblage de l'objet</param>
    /// <param name="enumerator">Enumerateur</param>
    internal PlugInRoleKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<PlugInRoleKind> enumerator) : base(typedRuleSet, enumerator) { }
    /// <summary>
    /// Constructeur alternatif (Export)
    /// </summary>
    /// <param name="typedRuleSet">Assemblage de l'objet</param>
    /// <param name="enumerator">Enumerateur</param>
    internal PlugInRoleKinds(TypedRuleSet typedRuleSet, List<PlugInRoleKind> enumerator) : base(typedRuleSet, enumerator) { }

    // Accès aux propriétés
    /// <summary>
    /// Accès à la extension
    /// </summary>
    public PlugIns PlugIns
    {
      get
      {
        // One PlugIn per role kind is added as returned, with no null check. The wrapper is bound
        // to the same typedRuleSet as this list.
        UniqueLinkedList<PlugIn> enumerator = new UniqueLinkedList<PlugIn>();
        foreach(PlugInRoleKind item in this)
          enumerator.Add(item.PlugIn);
        return new PlugIns(typedRuleSet, enumerator);
      }
    }

    /// <summary>
    /// Accès à la genre a rôle
    /// </summary>
    public Kinds Kinds
    {
      get
      {
        // Same pattern for Kind. An empty list yields an empty Kinds bound to the same
        // typedRuleSet.
        UniqueLinkedList<Kind> enumerator = new UniqueLinkedList<Kind>();
        foreach(PlugInRoleKind item in this)
          enumerator.Add(item.Kind);
        return new Kinds(typedRuleSet, enumerator);
      }
    }
  }
}
