#pragma warning disable
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
///<summary>
///The collection of at least zero <see cref="ExternalServiceBase"/> related to the same <see cref="TypedRuleSet"/>.
///<para>Lists all the records from table t_external_service_base.</para>
///</summary>
public partial class ExternalServiceBases : __TypedRuleSetObjectList<ExternalServiceBase>
{
    #region Constructors

    /// <summary>
    /// Both constructors only forward the rule set and the records to the base list.
    /// </summary>
    internal ExternalServiceBases(TypedRuleSet typedRuleSet, UniqueLinkedList<ExternalServiceBase> enumerator)
    : base(typedRuleSet, enumerator) { }
    internal ExternalServiceBases(TypedRuleSet typedRuleSet, List<ExternalServiceBase> enumerator)
    : base(typedRuleSet, enumerator) { }
    #endregion
    #region Foreign Key Properties

    ///<summary>
    ///All <see cref="Config"/> related to this <see cref="ExternalServiceBases" />.
    ///<br />Foreign Key 'fk_t_external_service_base_id_config'.
    ///</summary>
    public Configs Configs
    {
        get
        {
            // One Config is added per record, in record order, without a null check. The
            // collection is rebuilt on each read.
            UniqueLinkedList<Config> configs = new UniqueLinkedList<Config>();
            foreach (ExternalServiceBase externalServiceBase in this)
                configs.Add(externalServiceBase.Config);
            return new Configs(typedRuleSet, configs);
        }
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="ExternalServiceBase"/>'s
    ///<see cref="Name" /> values.
    ///<br />Argeed: This property is read-only.
    ///</summary>
    public List<string> Names
    {
        get
        {
            // This returns a snapshot of the names in enumeration order, with nulls kept as they
            // are.
            List<string> names = new List<string>();
            foreach (ExternalServiceBase externalServiceBase in this)
                names.Add(externalServiceBase.Name);
            return names;
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of ExternalServiceBases containing
    ///all <see cref="ExternalServiceBase"/> sorted by Name.
    ///</summary>
    public ExternalServiceBases SortByName()
    {
        return Sort(delegate(ExternalServiceBase externalServiceBase1, ExternalServiceBase externalServiceBase2)
        {
            // Names are ordered with culture-sensitive comparison. A null name comes first.
            return string.Compare(externalServiceBase1.Name, externalServiceBase2.Name);
        }) as ExternalServiceBases;
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///All <see cref="Function"/> related to this <see cref="ExternalServiceBases" />.
    ///<para>Finds all Function, without duplicates, having at least one Function parent belonging to the ExternalServiceBases.</para>
    ///<para><b>Vertical mapping. It can contain duplicates or thousands, even milions of items,
    ///depending of the size of your database. Call MakeDistinct() to make sure they are distinct.</b></para>
    ///</summary>
    public Functions Functions
    {
        get
        {
            UniqueLinkedList<Function> functions = new UniqueLinkedList<Function>();
            foreach (ExternalServiceBase externalServiceBase in this)
            {
                // Children returns every Function-kind child of the record, possibly several. A
                // record with none adds nothing.
                NodeList childNodes = externalServiceBase.Node.Children(typedRuleSet.Structure.Function);
                foreach (TreeNode childNode in childNodes)
                    functions.Add(Function.New(typedRuleSet, childNode));
            }
            return new Functions(typedRuleSet, functions);
        }
    }
    #endregion
}
}
