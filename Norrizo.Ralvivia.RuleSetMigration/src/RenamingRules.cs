/*
 * Declares serializable rule objects that only carry the codes a migration needs to map old schema
 * names to new ones: properties, fields, states, kinds, and link kinds that became tree kinds.
 * They hold public fields and have no behaviour beyond ToString and Clone. ToString builds a
 * readable label tagged [RENAME] or [REPLACE]. Clone builds a new instance from the same field
 * values. Each class has a parameterless constructor that chains to the full one with empty
 * strings, so no field starts as null.
 */
using System;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    #region PropertyRenamingRule

    /// <summary>
    /// The property OldCode of the kind OldKindCode is called NewCode in the target version.
    /// </summary>
    [Serializable]
    public class PropertyRenamingRule : UpdatingRule
    {
        public string OldKindCode;
        public string OldCode;
        public string NewCode;

        public PropertyRenamingRule()
            : this("", "", "")
        {
        }

        public PropertyRenamingRule(string oldKindCode, string oldCode, string newCode)
        {
            OldKindCode = oldKindCode;
            OldCode = oldCode;
            NewCode = newCode;
        }

        /// <summary>
        /// For example, ("Order", "Qty", "Quantity") prints "[RENAME] Property
        /// Order.Qty-&gt;Quantity".
        /// </summary>
        public override string ToString()
        {
            return "[RENAME] Property " + OldKindCode + "." + OldCode + "->" + NewCode;
        }

        public override object Clone()
        {
            // Strings are immutable, so passing the same references gives a clone that no later
            // change to this rule's fields can affect.
            return new PropertyRenamingRule(OldKindCode, OldCode, NewCode);
        }
    }

    #endregion

    #region FieldRenamingRule

    /// <summary>
    /// Carries the same three codes as PropertyRenamingRule; only its type and the Field tag in
    /// ToString set it apart.
    /// </summary>
    [Serializable]
    public class FieldRenamingRule : PropertyRenamingRule
    {
        public FieldRenamingRule()
            : this("", "", "")
        {
        }

        public FieldRenamingRule(string oldKindCode, string oldCode, string newCode)
            : base(oldKindCode, oldCode, newCode)
        {
        }

        public override string ToString()
        {
            return "[RENAME] Field " + OldKindCode + "." + OldCode + "->" + NewCode;
        }

        /// <summary>
        /// Overridden so that a clone stays a FieldRenamingRule, because the inherited Clone would
        /// return a PropertyRenamingRule.
        /// </summary>
        public override object Clone()
        {
            return new FieldRenamingRule(OldKindCode, OldCode, NewCode);
        }
    }

    #endregion

    #region StateRenamingRule

    /// <summary>
    /// The state of the kind OldKindCode, known by its state kind and version, becomes the state of
    /// the given new state kind and version.
    /// </summary>
    [Serializable]
    public class StateRenamingRule : UpdatingRule
    {
        public string OldKindCode;
        public string OldStateKindCode;
        public string OldVersion;
        public string NewStateKindCode;
        public string NewVersion;

        public StateRenamingRule()
            : this("", "", "", "", "")
        {
        }

        public StateRenamingRule(string oldKindCode, string oldStateKindCode, string oldVersion, string newStateKindCode, string newVersion)
        {
            OldKindCode = oldKindCode;
            OldStateKindCode = oldStateKindCode;
            OldVersion = oldVersion;
            NewStateKindCode = newStateKindCode;
            NewVersion = newVersion;
        }

        public override string ToString()
        {
            // Version and state kind code are joined with no separator. For example, OldKindCode
            // "Order", OldVersion "2" and OldStateKindCode "Open", renamed to version "3" and
            // "Opened", prints "[RENAME] State Order.2Open->3Opened".
            return "[RENAME] State " + OldKindCode + "." + OldVersion + OldStateKindCode + "->" + NewVersion + NewStateKindCode;
        }

        public override object Clone()
        {
            // The arguments follow the constructor's order, with the old state kind before the old
            // version; since all are strings, a swap here would compile without error.
            return new StateRenamingRule(OldKindCode, OldStateKindCode, OldVersion, NewStateKindCode, NewVersion);
        }
    }

    #endregion

    #region KindRenamingRule

    /// <summary>
    /// The kind OldCode is called NewCode in the target version.
    /// </summary>
    [Serializable]
    public class KindRenamingRule : UpdatingRule
    {
        public string OldCode;
        public string NewCode;

        public KindRenamingRule()
            : this("", "")
        {
        }

        public KindRenamingRule(string oldCode, string newCode)
        {
            OldCode = oldCode;
            NewCode = newCode;
        }

        public override string ToString()
        {
            return "[RENAME] Kind " + OldCode + "->" + NewCode;
        }

        public override object Clone()
        {
            // The clone keeps the same old and new codes, and neither rule affects the other
            // afterwards.
            return new KindRenamingRule(OldCode, NewCode);
        }
    }

    #endregion

    #region LinkKindToTreeKindWithStateRule

    /// <summary>
    /// The link kind KindCode became a tree kind of the same code, under the parent of one key kind,
    /// with a state (NewStateVersion, NewStateKindCode) pointing where the other key kind pointed.
    /// </summary>
    [Serializable]
    public class LinkKindToTreeKindWithStateRule : UpdatingRule
    {
        /// <summary>
        /// KindCode serves as both the old link kind code and the new tree kind code, since the
        /// kind keeps its code.
        /// </summary>
        public string KindCode;
        public string NewStateVersion;
        public string NewStateKindCode;

        public LinkKindToTreeKindWithStateRule()
            : this("", "", "")
        {
        }

        public LinkKindToTreeKindWithStateRule(string kindCode, string newStateVersion, string newStateKindCode)
        {
            KindCode = kindCode;
            NewStateVersion = newStateVersion;
            NewStateKindCode = newStateKindCode;
        }

        public override string ToString()
        {
            // Version "1" and state kind "Owner" on kind "Assign" print "[REPLACE] Link kind
            // Assign with tree kind and state 1Owner", again with no separator.
            return "[REPLACE] Link kind " + KindCode + " with tree kind and state " + NewStateVersion + NewStateKindCode;
        }

        public override object Clone()
        {
            // Copies the three codes in constructor order, kind, version, then state kind, which
            // differs from the order in the class's summary.
            return new LinkKindToTreeKindWithStateRule(KindCode, NewStateVersion, NewStateKindCode);
        }
    }

    #endregion
}
