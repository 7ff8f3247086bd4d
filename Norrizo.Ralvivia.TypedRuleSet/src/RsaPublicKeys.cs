#pragma warning disable
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
///<summary>
///The collection of at least zero <see cref="RsaPublicKey"/> related to the same <see cref="TypedRuleSet"/>.
///<para>Lists all the records from table t_rsa_public_key.</para>
///</summary>
public partial class RsaPublicKeys : __TypedRuleSetObjectList<RsaPublicKey>
{
    #region Constructors

    /// <summary>
    /// Both overloads only hand the owning rule set and the records to the base list. The
    /// related-record properties in these collections build their results through the
    /// UniqueLinkedList form.
    /// </summary>
    internal RsaPublicKeys(TypedRuleSet typedRuleSet, UniqueLinkedList<RsaPublicKey> enumerator)
    : base(typedRuleSet, enumerator) { }
    internal RsaPublicKeys(TypedRuleSet typedRuleSet, List<RsaPublicKey> enumerator)
    : base(typedRuleSet, enumerator) { }
    #endregion
    #region Foreign Key Properties

    ///<summary>
    ///All <see cref="Root"/> related to this <see cref="RsaPublicKeys" />.
    ///<para>
    ///The foreign key is structured horizontally. Each terminal node has exactly one <see cref="Root"/> entity.
    ///<br />Foreign Key 'fk_t_rsa_public_key_id_root'.
    ///</para>
    ///</summary>
    public Root Root
    {
        get
        {
            // This comes from the rule set, not from the records, so the same Root is returned
            // even when this collection is empty.
            return typedRuleSet.Root;
        }
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="RsaPublicKey"/>'s
    ///<see cref="RsaPublicKeyXml" /> values.
    ///<br />Argeed: This property is read-only.
    ///<para>Holds XML Serialized RSA key.</para>
    ///<para>(Note: This documentation applies to all <see cref="RsaPublicKey.RsaPublicKeyXml" /> properties)</para>
    ///</summary>
    public List<string> RsaPublicKeyXmls
    {
        get
        {
            // A new list is built on every read, with one entry per record in enumeration order.
            // Editing it never changes a record, and an empty collection gives an empty list.
            List<string> rsaPublicKeyXmls = new List<string>();
            foreach (RsaPublicKey rsaPublicKey in this)
                rsaPublicKeyXmls.Add(rsaPublicKey.RsaPublicKeyXml);
            return rsaPublicKeyXmls;
        }
    }

    ///<summary>
    ///Sets <see cref="RsaPublicKey.RsaPublicKeyXml" /> to a specific value for all
    ///<see cref="RsaPublicKeys"/>.
    ///<para>Holds XML Serialized RSA key.</para>
    ///<para>(Note: This documentation applies to all <see cref="RsaPublicKey.RsaPublicKeyXml" /> properties)</para>
    ///</summary>
    public void SetRsaPublicKeyXmlAcrossList(string value)
    {
        using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        {
            // Every assignment is made while the buffer is open, and Send follows them, so the
            // changes go out as one buffered update.
            foreach (RsaPublicKey rsaPublicKey in this)
                rsaPublicKey.RsaPublicKeyXml = value;
            // Send is reached only after the loop completes. If an assignment throws, Send is
            // skipped, but the using block still disposes the buffer. With no records, Send still
            // runs.
            typedRuleSetBuffer.Send();
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of RsaPublicKeys containing
    ///all <see cref="RsaPublicKey"/> sorted by RsaPublicKeyXml.
    ///</summary>
    public RsaPublicKeys SortByRsaPublicKeyXml()
    {
        return Sort(delegate(RsaPublicKey rsaPublicKey1, RsaPublicKey rsaPublicKey2)
        {
            // string.Compare is culture-sensitive. A null key sorts before any string, and two
            // nulls compare equal.
            return string.Compare(rsaPublicKey1.RsaPublicKeyXml, rsaPublicKey2.RsaPublicKeyXml);
        }) as RsaPublicKeys;
    }
    #endregion
}
}
