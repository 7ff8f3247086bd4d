/*
 * Configs is a list of Config objects that offers combined views across all of its members. Each
 * property loops over the Configs in list order. It either reads one value per Config
 * (Contributor, Name) or gathers the child nodes of one structure type from every Config's node.
 * Those child nodes are turned into typed objects in one of two ways: through
 * _InterfaceManager.KindNew followed by a cast, or through the target type's static New. They are
 * added to a fresh UniqueLinkedList, which is wrapped in the matching collection type and bound to
 * the same typedRuleSet. Nothing is cached, so every get rebuilds its result from the current
 * nodes.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet {

public class Configs : __TypedRuleSetObjectList<Config>
{
  /// <summary>
  /// Both constructors are internal, so only code in this assembly can build a Configs. Each one
  /// just passes the owning rule set and the backing sequence to the base list, which supplies the
  /// typedRuleSet field and the enumeration that every property below relies on.
  /// </summary>
  internal Configs(TypedRuleSet typedRuleSet, UniqueLinkedList<Config> enumerator) : base(typedRuleSet, enumerator){}
  internal Configs(TypedRuleSet typedRuleSet, System.Collections.Generic.List<Config> enumerator) : base(typedRuleSet, enumerator){}
  /// <summary>
  /// This is a lazy iterator: nothing runs until the caller enumerates it, and each enumeration
  /// walks the list again. If the list changes between two enumerations, the two runs see different
  /// contents.
  /// </summary>
  public System.Collections.Generic.IEnumerable<__TypedRuleSetObject> Contributors
  {
    get
    {
      foreach (Config item in this)
      {
        // Values are passed through unfiltered, so a Config whose Contributor is null yields null,
        // and the result has exactly one entry per Config, in list order.
        var value = item.Contributor;
        yield return value;
      }
    }
  }

  /// <summary>
  /// Keeps only the contributors that are Root, skipping every other contributor type. With no
  /// matching Configs it still returns a Roots object, built over an empty list.
  /// </summary>
  public Roots RootsContributors
  {
    get
    {
      var z = new UniqueLinkedList<Root>();
      foreach (Config item in this)
      {
        // An 'is' test is false for null, so Configs without a contributor are skipped here
        // without an exception. The property is read twice, once for the test and once for the
        // cast, so both reads must return the same object for the cast to succeed.
        if(item.Contributor is Root) z.Add((Root)item.Contributor);
      }
      // The wrapper is bound to this list's typedRuleSet, so the result belongs to the same rule
      // set as these Configs.
      return(new Roots(typedRuleSet, z));
    }
  }
  /// <summary>
  /// Uses the same type-test filter as RootsContributors, but for Administrator. For example, three
  /// Configs whose contributors are an Administrator, a Root and null produce a list holding only
  /// the first.
  /// </summary>
  public Administrators AdministratorsContributors
  {
    get
    {
      var z = new UniqueLinkedList<Administrator>();
      foreach (Config item in this)
      {
        if(item.Contributor is Administrator) z.Add((Administrator)item.Contributor);
      }
      return(new Administrators(typedRuleSet, z));
    }
  }
  /// <summary>
  /// Uses the same filter again, this time for DataSupervisor. The result is built eagerly, unlike
  /// the lazy Contributors iterator.
  /// </summary>
  public DataSupervisors DataSupervisorsContributors
  {
    get
    {
      var z = new UniqueLinkedList<DataSupervisor>();
      foreach (Config item in this)
      {
        if(item.Contributor is DataSupervisor) z.Add((DataSupervisor)item.Contributor);
      }
      return(new DataSupervisors(typedRuleSet, z));
    }
  }
  /// <summary>
  /// Builds a new List on each call, with one entry per Config in list order. Null names are kept,
  /// and an empty Configs gives an empty list. Changing the returned list does not touch the
  /// Configs.
  /// </summary>
  public System.Collections.Generic.List<string> Names
  {
    get
    {
      var r = new System.Collections.Generic.List<string>();
      foreach (Config item in this)
      {
        r.Add(item.Name);
      }
      return(r);
    }
  }
  /// <summary>
  /// Orders the Configs by Name using the base Sort with a comparison delegate. The result is cast
  /// back to Configs, so this only works while Sort returns an object of that type; any other type
  /// makes the cast throw InvalidCastException.
  /// </summary>
  public Configs SortByName()
  {
      // string.Compare(string, string) compares with the current culture and is case-sensitive,
      // and a null name sorts before any string. For example, "beta", null and "Alpha" come out as
      // null, "Alpha", "beta".
      return((Configs)Sort((config1, config2) => string.Compare(config1.Name, config2.Name)));
  }
  /// <summary>
  /// This is the first of the child-collection properties. For each Config it asks the Config's
  /// node for its children of the Theme structure type and wraps each one with Theme.New. Items are
  /// added Config by Config and then child by child: two Configs with two and one Theme children
  /// give three adds, in the order A1, A2, B1.
  /// </summary>
  public Themes Themes
  {
    get
    {
      var r = new UniqueLinkedList<Theme>();
      foreach (Config item in this)
      {
        // Children's result is cast to NodeList, and the typed foreach variable inserts a cast for
        // each element, so a result that is not a NodeList, or an element that is not a TreeNode,
        // throws InvalidCastException.
        foreach (WritableNodeSet.TreeNode Themetn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.Theme))
          r.Add(Theme.New(typedRuleSet, Themetn));
      }
      // Each get creates new Theme wrappers, so two calls do not return the same wrapper
      // instances.
      return(new Themes(typedRuleSet, r));
    }
  }
  /// <summary>
  /// KindNew's result is added without a cast, so its return type must convert to Kind at compile
  /// time. The narrower Kind properties below do cast it, because there the concrete type is only
  /// known at run time.
  /// </summary>
  public Kinds Kinds
  {
    get
    {
      var r = new UniqueLinkedList<Kind>();
      foreach (Config item in this)
      {
        // KindNew takes the rule set as well as the node, so the returned object is tied to the
        // same rule set as this list.
        foreach (WritableNodeSet.TreeNode Kindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.Kind))
          r.Add(_InterfaceManager.KindNew(typedRuleSet, Kindtn));
      }
      return(new Kinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// The cast to MonoParentKind assumes KindNew builds that type for a MonoParentKind node; any
  /// other type makes the cast throw InvalidCastException for the whole property.
  /// </summary>
  public MonoParentKinds MonoParentKinds
  {
    get
    {
      var r = new UniqueLinkedList<MonoParentKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode MonoParentKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.MonoParentKind))
          r.Add((MonoParentKind)_InterfaceManager.KindNew(typedRuleSet, MonoParentKindtn));
      }
      return(new MonoParentKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the KindNew-and-cast path for TreeKind children. StringTreeKinds, IntTreeKinds,
  /// RankTreeKinds, AutoIncrementTreeKinds, DecimalTreeKinds and DateTimeTreeKinds below all follow
  /// the same pattern with their own structure type.
  /// </summary>
  public TreeKinds TreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<TreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode TreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.TreeKind))
          r.Add((TreeKind)_InterfaceManager.KindNew(typedRuleSet, TreeKindtn));
      }
      return(new TreeKinds(typedRuleSet, r));
    }
  }
  public StringTreeKinds StringTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<StringTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode StringTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.StringTreeKind))
          r.Add((StringTreeKind)_InterfaceManager.KindNew(typedRuleSet, StringTreeKindtn));
      }
      return(new StringTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// The Base* tree-kind properties here and below use the static New of the target type instead of
  /// KindNew, so they need no cast and cannot throw InvalidCastException at the add.
  /// </summary>
  public BaseStringTreeKinds BaseStringTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseStringTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseStringTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseStringTreeKind))
          r.Add(BaseStringTreeKind.New(typedRuleSet, BaseStringTreeKindtn));
      }
      return(new BaseStringTreeKinds(typedRuleSet, r));
    }
  }
  public IntTreeKinds IntTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<IntTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode IntTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.IntTreeKind))
          r.Add((IntTreeKind)_InterfaceManager.KindNew(typedRuleSet, IntTreeKindtn));
      }
      return(new IntTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for the BaseIntTreeKind structure type.
  /// </summary>
  public BaseIntTreeKinds BaseIntTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseIntTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseIntTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseIntTreeKind))
          r.Add(BaseIntTreeKind.New(typedRuleSet, BaseIntTreeKindtn));
      }
      return(new BaseIntTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the KindNew-and-cast path for the RankTreeKind structure type.
  /// </summary>
  public RankTreeKinds RankTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<RankTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode RankTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.RankTreeKind))
          r.Add((RankTreeKind)_InterfaceManager.KindNew(typedRuleSet, RankTreeKindtn));
      }
      return(new RankTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for BaseRankTreeKind children.
  /// </summary>
  public BaseRankTreeKinds BaseRankTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseRankTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseRankTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseRankTreeKind))
          r.Add(BaseRankTreeKind.New(typedRuleSet, BaseRankTreeKindtn));
      }
      return(new BaseRankTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the KindNew-and-cast path for the AutoIncrementTreeKind structure type.
  /// </summary>
  public AutoIncrementTreeKinds AutoIncrementTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<AutoIncrementTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode AutoIncrementTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.AutoIncrementTreeKind))
          r.Add((AutoIncrementTreeKind)_InterfaceManager.KindNew(typedRuleSet, AutoIncrementTreeKindtn));
      }
      return(new AutoIncrementTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for BaseAutoIncrementTreeKind children.
  /// </summary>
  public BaseAutoIncrementTreeKinds BaseAutoIncrementTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseAutoIncrementTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseAutoIncrementTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseAutoIncrementTreeKind))
          r.Add(BaseAutoIncrementTreeKind.New(typedRuleSet, BaseAutoIncrementTreeKindtn));
      }
      return(new BaseAutoIncrementTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the KindNew-and-cast path for the DecimalTreeKind structure type.
  /// </summary>
  public DecimalTreeKinds DecimalTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<DecimalTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode DecimalTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.DecimalTreeKind))
          r.Add((DecimalTreeKind)_InterfaceManager.KindNew(typedRuleSet, DecimalTreeKindtn));
      }
      return(new DecimalTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for BaseDecimalTreeKind children.
  /// </summary>
  public BaseDecimalTreeKinds BaseDecimalTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseDecimalTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseDecimalTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseDecimalTreeKind))
          r.Add(BaseDecimalTreeKind.New(typedRuleSet, BaseDecimalTreeKindtn));
      }
      return(new BaseDecimalTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the KindNew-and-cast path for the DateTimeTreeKind structure type.
  /// </summary>
  public DateTimeTreeKinds DateTimeTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<DateTimeTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode DateTimeTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.DateTimeTreeKind))
          r.Add((DateTimeTreeKind)_InterfaceManager.KindNew(typedRuleSet, DateTimeTreeKindtn));
      }
      return(new DateTimeTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for BaseDateTimeTreeKind children.
  /// </summary>
  public BaseDateTimeTreeKinds BaseDateTimeTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseDateTimeTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseDateTimeTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseDateTimeTreeKind))
          r.Add(BaseDateTimeTreeKind.New(typedRuleSet, BaseDateTimeTreeKindtn));
      }
      return(new BaseDateTimeTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// BaseTreeKind children go through KindNew with a cast, unlike the typed Base* tree kinds above,
  /// which use static New.
  /// </summary>
  public BaseTreeKinds BaseTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseTreeKind))
          r.Add((BaseTreeKind)_InterfaceManager.KindNew(typedRuleSet, BaseTreeKindtn));
      }
      return(new BaseTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// ModeTreeKind uses its own static New, so no cast is needed here.
  /// </summary>
  public ModeTreeKinds ModeTreeKinds
  {
    get
    {
      var r = new UniqueLinkedList<ModeTreeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode ModeTreeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.ModeTreeKind))
          r.Add(ModeTreeKind.New(typedRuleSet, ModeTreeKindtn));
      }
      return(new ModeTreeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// OnlyKinds, MandatoryOnlyKinds, OptionalOnlyKinds, BaseOnlyKinds and ModeOnlyKinds all use
  /// KindNew and cast the result to the requested type, matching them by their own structure type.
  /// </summary>
  public OnlyKinds OnlyKinds
  {
    get
    {
      var r = new UniqueLinkedList<OnlyKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode OnlyKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.OnlyKind))
          r.Add((OnlyKind)_InterfaceManager.KindNew(typedRuleSet, OnlyKindtn));
      }
      return(new OnlyKinds(typedRuleSet, r));
    }
  }
  public MandatoryOnlyKinds MandatoryOnlyKinds
  {
    get
    {
      var r = new UniqueLinkedList<MandatoryOnlyKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode MandatoryOnlyKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.MandatoryOnlyKind))
          r.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(typedRuleSet, MandatoryOnlyKindtn));
      }
      return(new MandatoryOnlyKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for BaseMandatoryOnlyKind children.
  /// </summary>
  public BaseMandatoryOnlyKinds BaseMandatoryOnlyKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseMandatoryOnlyKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseMandatoryOnlyKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseMandatoryOnlyKind))
          r.Add(BaseMandatoryOnlyKind.New(typedRuleSet, BaseMandatoryOnlyKindtn));
      }
      return(new BaseMandatoryOnlyKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for ModeMandatoryOnlyKind children.
  /// </summary>
  public ModeMandatoryOnlyKinds ModeMandatoryOnlyKinds
  {
    get
    {
      var r = new UniqueLinkedList<ModeMandatoryOnlyKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode ModeMandatoryOnlyKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.ModeMandatoryOnlyKind))
          r.Add(ModeMandatoryOnlyKind.New(typedRuleSet, ModeMandatoryOnlyKindtn));
      }
      return(new ModeMandatoryOnlyKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the KindNew-and-cast path for the OptionalOnlyKind structure type.
  /// </summary>
  public OptionalOnlyKinds OptionalOnlyKinds
  {
    get
    {
      var r = new UniqueLinkedList<OptionalOnlyKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode OptionalOnlyKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.OptionalOnlyKind))
          r.Add((OptionalOnlyKind)_InterfaceManager.KindNew(typedRuleSet, OptionalOnlyKindtn));
      }
      return(new OptionalOnlyKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for BaseOptionalOnlyKind children.
  /// </summary>
  public BaseOptionalOnlyKinds BaseOptionalOnlyKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseOptionalOnlyKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseOptionalOnlyKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseOptionalOnlyKind))
          r.Add(BaseOptionalOnlyKind.New(typedRuleSet, BaseOptionalOnlyKindtn));
      }
      return(new BaseOptionalOnlyKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for ModeOptionalOnlyKind children.
  /// </summary>
  public ModeOptionalOnlyKinds ModeOptionalOnlyKinds
  {
    get
    {
      var r = new UniqueLinkedList<ModeOptionalOnlyKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode ModeOptionalOnlyKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.ModeOptionalOnlyKind))
          r.Add(ModeOptionalOnlyKind.New(typedRuleSet, ModeOptionalOnlyKindtn));
      }
      return(new ModeOptionalOnlyKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the KindNew-and-cast path for the BaseOnlyKind structure type.
  /// </summary>
  public BaseOnlyKinds BaseOnlyKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseOnlyKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseOnlyKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseOnlyKind))
          r.Add((BaseOnlyKind)_InterfaceManager.KindNew(typedRuleSet, BaseOnlyKindtn));
      }
      return(new BaseOnlyKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the KindNew-and-cast path for the ModeOnlyKind structure type.
  /// </summary>
  public ModeOnlyKinds ModeOnlyKinds
  {
    get
    {
      var r = new UniqueLinkedList<ModeOnlyKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode ModeOnlyKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.ModeOnlyKind))
          r.Add((ModeOnlyKind)_InterfaceManager.KindNew(typedRuleSet, ModeOnlyKindtn));
      }
      return(new ModeOnlyKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// Both BaseMonoParentKind and ModeMonoParentKind go through KindNew with a cast, unlike the
  /// Base/Mode variants of the Only, Link and Heap kinds, which use static New.
  /// </summary>
  public BaseMonoParentKinds BaseMonoParentKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseMonoParentKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseMonoParentKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseMonoParentKind))
          r.Add((BaseMonoParentKind)_InterfaceManager.KindNew(typedRuleSet, BaseMonoParentKindtn));
      }
      return(new BaseMonoParentKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the KindNew-and-cast path for the ModeMonoParentKind structure type.
  /// </summary>
  public ModeMonoParentKinds ModeMonoParentKinds
  {
    get
    {
      var r = new UniqueLinkedList<ModeMonoParentKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode ModeMonoParentKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.ModeMonoParentKind))
          r.Add((ModeMonoParentKind)_InterfaceManager.KindNew(typedRuleSet, ModeMonoParentKindtn));
      }
      return(new ModeMonoParentKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// LinkKind children are built through KindNew and cast, while BaseLinkKind and ModeLinkKind
  /// below use their static New.
  /// </summary>
  public LinkKinds LinkKinds
  {
    get
    {
      var r = new UniqueLinkedList<LinkKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode LinkKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.LinkKind))
          r.Add((LinkKind)_InterfaceManager.KindNew(typedRuleSet, LinkKindtn));
      }
      return(new LinkKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for BaseLinkKind children.
  /// </summary>
  public BaseLinkKinds BaseLinkKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseLinkKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseLinkKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseLinkKind))
          r.Add(BaseLinkKind.New(typedRuleSet, BaseLinkKindtn));
      }
      return(new BaseLinkKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for ModeLinkKind children.
  /// </summary>
  public ModeLinkKinds ModeLinkKinds
  {
    get
    {
      var r = new UniqueLinkedList<ModeLinkKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode ModeLinkKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.ModeLinkKind))
          r.Add(ModeLinkKind.New(typedRuleSet, ModeLinkKindtn));
      }
      return(new ModeLinkKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the KindNew-and-cast path for the HeapKind structure type.
  /// </summary>
  public HeapKinds HeapKinds
  {
    get
    {
      var r = new UniqueLinkedList<HeapKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode HeapKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.HeapKind))
          r.Add((HeapKind)_InterfaceManager.KindNew(typedRuleSet, HeapKindtn));
      }
      return(new HeapKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for BaseHeapKind children.
  /// </summary>
  public BaseHeapKinds BaseHeapKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseHeapKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseHeapKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseHeapKind))
          r.Add(BaseHeapKind.New(typedRuleSet, BaseHeapKindtn));
      }
      return(new BaseHeapKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// BaseKind and ModeKind are gathered through KindNew and cast, each matched by its own structure
  /// type.
  /// </summary>
  public BaseKinds BaseKinds
  {
    get
    {
      var r = new UniqueLinkedList<BaseKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode BaseKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.BaseKind))
          r.Add((BaseKind)_InterfaceManager.KindNew(typedRuleSet, BaseKindtn));
      }
      return(new BaseKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the KindNew-and-cast path for the ModeKind structure type.
  /// </summary>
  public ModeKinds ModeKinds
  {
    get
    {
      var r = new UniqueLinkedList<ModeKind>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode ModeKindtn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.ModeKind))
          r.Add((ModeKind)_InterfaceManager.KindNew(typedRuleSet, ModeKindtn));
      }
      return(new ModeKinds(typedRuleSet, r));
    }
  }
  /// <summary>
  /// InheritanceLayer, DsetaClassFilter, ExternalServiceBase, ExternalService and SqlService are
  /// not kinds, so each is wrapped by its own static New.
  /// </summary>
  public InheritanceLayers InheritanceLayers
  {
    get
    {
      var r = new UniqueLinkedList<InheritanceLayer>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode InheritanceLayertn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.InheritanceLayer))
          r.Add(InheritanceLayer.New(typedRuleSet, InheritanceLayertn));
      }
      return(new InheritanceLayers(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for DsetaClassFilter children.
  /// </summary>
  public DsetaClassFilters DsetaClassFilters
  {
    get
    {
      var r = new UniqueLinkedList<DsetaClassFilter>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode DsetaClassFiltertn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.DsetaClassFilter))
          r.Add(DsetaClassFilter.New(typedRuleSet, DsetaClassFiltertn));
      }
      return(new DsetaClassFilters(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for ExternalServiceBase children.
  /// </summary>
  public ExternalServiceBases ExternalServiceBases
  {
    get
    {
      var r = new UniqueLinkedList<ExternalServiceBase>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode ExternalServiceBasetn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.ExternalServiceBase))
          r.Add(ExternalServiceBase.New(typedRuleSet, ExternalServiceBasetn));
      }
      return(new ExternalServiceBases(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for ExternalService children.
  /// </summary>
  public ExternalServices ExternalServices
  {
    get
    {
      var r = new UniqueLinkedList<ExternalService>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode ExternalServicetn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.ExternalService))
          r.Add(ExternalService.New(typedRuleSet, ExternalServicetn));
      }
      return(new ExternalServices(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This is the static New path for SqlService children.
  /// </summary>
  public SqlServices SqlServices
  {
    get
    {
      var r = new UniqueLinkedList<SqlService>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.TreeNode SqlServicetn in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.SqlService))
          r.Add(SqlService.New(typedRuleSet, SqlServicetn));
      }
      return(new SqlServices(typedRuleSet, r));
    }
  }
  /// <summary>
  /// Unlike the properties above, these children are matched by the PropertyGroup__Config structure
  /// type and enumerated as LinkNode rather than TreeNode, so an element of any other node type
  /// throws InvalidCastException.
  /// </summary>
  public PropertyGroups PropertyGroups
  {
    get
    {
      var r = new UniqueLinkedList<PropertyGroup>();
      foreach (Config item in this)
      {
        // PropertyGroup.New receives the LinkNode itself, not a TreeNode.
        foreach (WritableNodeSet.LinkNode PropertyGroupln in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.PropertyGroup__Config))
          r.Add(PropertyGroup.New(typedRuleSet, PropertyGroupln));
      }
      return(new PropertyGroups(typedRuleSet, r));
    }
  }
  /// <summary>
  /// This follows the same link-node pattern as PropertyGroups, using the ConfiguredView__Config
  /// structure type and ConfiguredView.New.
  /// </summary>
  public ConfiguredViews ConfiguredViews
  {
    get
    {
      var r = new UniqueLinkedList<ConfiguredView>();
      foreach (Config item in this)
      {
        foreach (WritableNodeSet.LinkNode ConfiguredViewln in (WritableNodeSet.NodeList)item.Node.Children(typedRuleSet.Structure.ConfiguredView__Config))
          r.Add(ConfiguredView.New(typedRuleSet, ConfiguredViewln));
      }
      return(new ConfiguredViews(typedRuleSet, r));
    }
  }
} // Configs

} // namespace Norrizo.Dseta.TypedRuleSet
