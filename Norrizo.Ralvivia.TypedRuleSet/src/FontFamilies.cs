#pragma warning disable
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
///<summary>
///The collection of at least zero <see cref="FontFamily"/> related to the same <see cref="TypedRuleSet"/>.
///<para>Lists all the records from table t_font_family.</para>
///</summary>
public partial class FontFamilies : __TypedRuleSetObjectList<FontFamily>
{
    #region Constructors

    /// <summary>
    /// Both constructors only forward the rule set and the records to the base list.
    /// </summary>
    internal FontFamilies(TypedRuleSet typedRuleSet, UniqueLinkedList<FontFamily> enumerator)
    : base(typedRuleSet, enumerator) { }
    internal FontFamilies(TypedRuleSet typedRuleSet, List<FontFamily> enumerator)
    : base(typedRuleSet, enumerator) { }
    #endregion
    #region Foreign Key Properties

    ///<summary>
    ///All <see cref="Root"/> related to this <see cref="FontFamilies" />.
    ///<para>
    ///The foreign key is structured horizontally. Each terminal node has exactly one <see cref="Root"/> entity.
    ///<br />Foreign Key 'fk_t_font_family_id_root'.
    ///</para>
    ///</summary>
    public Root Root
    {
        get
        {
            // This is taken from the rule set, not the records, so it does not depend on what this
            // collection holds, and it is returned even when the collection is empty.
            return typedRuleSet.Root;
        }
    }
    #endregion
    #region Property Accessors

    ///<summary>
    ///Represents the ordered list of all <see cref="FontFamily"/>'s
    ///<see cref="Code" /> values.
    ///<br />Argeed: This property is read-only.
    ///</summary>
    public List<string> Codes
    {
        get
        {
            // A fresh list of codes is built per read, in record order. Editing it changes no
            // FontFamily.
            List<string> codes = new List<string>();
            foreach (FontFamily fontFamily in this)
                codes.Add(fontFamily.Code);
            return codes;
        }
    }
    #endregion
    #region Find Methods

    ///<summary>
    ///Returns a new instance of FontFamilies containing
    ///all <see cref="FontFamily"/> sorted by Code.
    ///</summary>
    public FontFamilies SortByCode()
    {
        return Sort(delegate(FontFamily fontFamily1, FontFamily fontFamily2)
        {
            // The comparison is culture-sensitive. A null Code sorts before any string.
            return string.Compare(fontFamily1.Code, fontFamily2.Code);
        }) as FontFamilies;
    }
    #endregion
}
}
