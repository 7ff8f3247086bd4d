/*
 * A PropertyRenamingRule shown as a trigger rename; it adds only its ToString label and a Clone
 * that copies all three codes into a new rule.
 */
using System;

namespace Norrizo.Ralvivia.RuleSetMigration
{

    #region TriggerRenamingRule

    [Serializable]
    public class TriggerRenamingRule : PropertyRenamingRule
    {
        public TriggerRenamingRule()
            : this("", "", "")
        {
        }

        public TriggerRenamingRule(string oldKindCode, string oldCode, string newCode)
            : base(oldKindCode, oldCode, newCode)
        {
        }


        public override string ToString()
        {
            // Example: kind Order, old code OnSave and new code OnStore give "[RENAME] Trigger
            // Order.OnSave->OnStore".
            return "[RENAME] Trigger " + OldKindCode + "." + OldCode + "->" + NewCode;
        }

        #region ICloneable Members

        public override object Clone()
        {
            return new TriggerRenamingRule(OldKindCode, OldCode, NewCode);
        }

        #endregion
    }


    #endregion
}
