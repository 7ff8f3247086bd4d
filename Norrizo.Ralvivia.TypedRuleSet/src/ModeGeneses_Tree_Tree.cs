#pragma warning disable
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
///<summary>
///The collection of at least zero <see cref="ModeGenesis_Tree_Tree"/> related to the same <see cref="TypedRuleSet"/>.
///<para>Lists all the records from table t_mode_genesis inner joined with t_mode_genesis on (t_mode_genesis.id_mode_genesis_parent = t_mode_genesis.id_mode_genesis).</para>
///</summary>
public partial class ModeGeneses_Tree_Tree : __TypedRuleSetObjectList<ModeGenesis_Tree_Tree>
{
    #region Constructors

    /// <summary>
    /// Both constructors only pass the rule set and the records to the base list. The parent
    /// properties below use the UniqueLinkedList overload.
    /// </summary>
    internal ModeGeneses_Tree_Tree(TypedRuleSet typedRuleSet, UniqueLinkedList<ModeGenesis_Tree_Tree> enumerator)
    : base(typedRuleSet, enumerator) { }
    internal ModeGeneses_Tree_Tree(TypedRuleSet typedRuleSet, List<ModeGenesis_Tree_Tree> enumerator)
    : base(typedRuleSet, enumerator) { }
    #endregion
    #region Foreign Key Properties

    ///<summary>
    ///All <see cref="ModeMonoParentKind"/> related to this <see cref="ModeGeneses_Tree_Tree" />.
    ///<br />Foreign Key 'fk_t_mode_genesis_id_mode_mono_parent_k'.
    ///</summary>
    public ModeMonoParentKinds ModeMonoParentKinds
    {
        get
        {
            // One parent is added per record, in record order, with no null check. A record whose
            // ModeMonoParentKind is null contributes that null as is.
            UniqueLinkedList<ModeMonoParentKind> modeMonoParentKinds = new UniqueLinkedList<ModeMonoParentKind>();
            foreach (ModeGenesis_Tree_Tree modeGenesis_Tree_Tree in this)
                modeMonoParentKinds.Add(modeGenesis_Tree_Tree.ModeMonoParentKind);
            return new ModeMonoParentKinds(typedRuleSet, modeMonoParentKinds);
        }
    }

    ///<summary>
    ///All <see cref="ApplyingOfInheritance"/> related to this <see cref="ModeGeneses_Tree_Tree" />.
    ///<br />Foreign Key 'fk_t_mode_genesis_id_applying_of_inh'.
    ///</summary>
    public ApplyingOfInheritances ApplyingOfInheritances
    {
        get
        {
            // This follows the same pattern. The result is rebuilt on every read and wraps the
            // parents in a new collection bound to the same rule set.
            UniqueLinkedList<ApplyingOfInheritance> applyingOfInheritances = new UniqueLinkedList<ApplyingOfInheritance>();
            foreach (ModeGenesis_Tree_Tree modeGenesis_Tree_Tree in this)
                applyingOfInheritances.Add(modeGenesis_Tree_Tree.ApplyingOfInheritance);
            return new ApplyingOfInheritances(typedRuleSet, applyingOfInheritances);
        }
    }

    ///<summary>
    ///All <see cref="ModePrefix"/> related to this <see cref="ModeGeneses_Tree_Tree" />.
    ///<br />Foreign Key 'fk_t_mode_genesis_id_mode_prefix'.
    ///</summary>
    public ModePrefixes ModePrefixes
    {
        get
        {
            UniqueLinkedList<ModePrefix> modePrefixes = new UniqueLinkedList<ModePrefix>();
            foreach (ModeGenesis_Tree_Tree modeGenesis_Tree_Tree in this)
            {
                // Reading into a local first changes nothing. The prefix is added exactly as the
                // record returns it, null included.
                ModePrefix modePrefix = modeGenesis_Tree_Tree.ModePrefix;
                modePrefixes.Add(modePrefix);
            }
            return new ModePrefixes(typedRuleSet, modePrefixes);
        }
    }
    #endregion
}
}
