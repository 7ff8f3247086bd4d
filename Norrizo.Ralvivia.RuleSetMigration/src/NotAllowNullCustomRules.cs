/*
 * Provides migration rules that run after the target node set is built and rewrite its values in
 * place. Two of them fill null min and max fields with fixed defaults through one shared helper.
 * The third replaces each non-null Access password with the value returned by
 * SecurityProvider.CreateStoredHashedPassword. Each rule does nothing in init and all its work in
 * finalize, reading and writing only the target node set through the target transaction. Errors
 * are not thrown out of finalize; they come back as Critical entries in the returned message list,
 * which is empty when every step succeeded.
 */
using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    #region StringFieldLengthsNotAllowNullCustomRule

    /// <summary>
    /// Uses the shared helper for two fields, and only null values are written: a StringField node
    /// with MinLength null and MaxLength 50 ends with MinLength 0 and MaxLength 50.
    /// </summary>
    [Serializable]
    public class StringFieldLengthsNotAllowNullCustomRule : CustomRule
    {
        public StringFieldLengthsNotAllowNullCustomRule()
            : base("Replaced StringField min and max lengths null with default values (0 and 32).")
        {
        }

        public override List<ProgressionInformationsEventArgs> init(NodeSet sourceNodeSet, NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            return new List<ProgressionInformationsEventArgs>();
        }

        public override List<ProgressionInformationsEventArgs> finalize(NodeSet sourceNodeSet, NodeSet targetNodeSet, UpdatingRulesDictionary dictionary, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<ProgressionInformationsEventArgs> ret = new List<ProgressionInformationsEventArgs>();
            // The two calls are independent because the helper catches its own errors, so a
            // failure on MinLength still lets MaxLength be filled, and each failure adds its own
            // message to ret.
            KeyMinMaxValuesNotAllowNullCustomRule.ReplaceNullValues(targetNodeSet, "StringField", "MinLength", 0, targetTransaction, ret);
            KeyMinMaxValuesNotAllowNullCustomRule.ReplaceNullValues(targetNodeSet, "StringField", "MaxLength", 32, targetTransaction, ret);
            return ret;
        }

        public override object Clone()
        {
            // The rule holds no state of its own, so a fresh instance is an equivalent copy.
            return new StringFieldLengthsNotAllowNullCustomRule();
        }
    }

    #endregion

    #region KeyMinMaxValuesNotAllowNullCustomRule

    /// <summary>
    /// Fills null key bounds of the int, decimal and DateTime tree kinds with the limits of that
    /// type, except the int minimum, which gets 0 rather than int.MinValue.
    /// </summary>
    [Serializable]
    public class KeyMinMaxValuesNotAllowNullCustomRule : CustomRule
    {
        public KeyMinMaxValuesNotAllowNullCustomRule()
            : base("Replaced Key min and max values null with the bounds of their type.")
        {
        }

        public override List<ProgressionInformationsEventArgs> init(NodeSet sourceNodeSet, NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            return new List<ProgressionInformationsEventArgs>();
        }

        public override List<ProgressionInformationsEventArgs> finalize(NodeSet sourceNodeSet, NodeSet targetNodeSet, UpdatingRulesDictionary dictionary, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<ProgressionInformationsEventArgs> ret = new List<ProgressionInformationsEventArgs>();
            // Six independent calls: any exception inside one call is reported by that call alone,
            // so the later kinds and bounds are still processed.
            ReplaceNullValues(targetNodeSet, "BaseIntTreeKind", "KeyMinValue", 0, targetTransaction, ret);
            ReplaceNullValues(targetNodeSet, "BaseIntTreeKind", "KeyMaxValue", int.MaxValue, targetTransaction, ret);
            ReplaceNullValues(targetNodeSet, "BaseDecimalTreeKind", "KeyMinValue", decimal.MinValue, targetTransaction, ret);
            ReplaceNullValues(targetNodeSet, "BaseDecimalTreeKind", "KeyMaxValue", decimal.MaxValue, targetTransaction, ret);
            ReplaceNullValues(targetNodeSet, "BaseDateTimeTreeKind", "KeyMinValue", DateTime.MinValue, targetTransaction, ret);
            ReplaceNullValues(targetNodeSet, "BaseDateTimeTreeKind", "KeyMaxValue", DateTime.MaxValue, targetTransaction, ret);
            return ret;
        }

        /// <summary>
        /// Writes the default value in the field of every node of the kind where it is null. A failure
        /// stops this field only and is given back as a Critical message.
        /// </summary>
        internal static void ReplaceNullValues(NodeSet nodeSet, string kindCode, string fieldCode, object defaultValue, BaseTransaction transaction, List<ProgressionInformationsEventArgs> messages)
        {
            // The lookup and the loop share one try, so an exception from finding the kind or
            // field, or from any single node, ends the work for this field. Nodes already handled
            // are not revisited, and the caller's next field is unaffected.
            try
            {
                Kind kind = nodeSet.FindKind(kindCode, transaction);
                Field field = kind.Fields[fieldCode, transaction];
                foreach (Node node in kind.GetAllNodes(transaction))
                {
                    // Only nulls are replaced, so existing bounds are kept and running the rule a
                    // second time changes nothing more.
                    if (node.GetValue(field, transaction) == null)
                        node.SetValue(field, defaultValue, transaction);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is kept; the kind and field codes being processed are
                // not added to it.
                messages.Add(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Critical, ex.Message));
            }
        }

        public override object Clone()
        {
            return new KeyMinMaxValuesNotAllowNullCustomRule();
        }
    }

    #endregion

    #region EncryptPasswordsCustomRule

    /// <summary>
    /// Every non-null Password value is treated as clear text, so the rule assumes the field still
    /// holds clear passwords when finalize runs. An empty string is not null and is hashed as well.
    /// </summary>
    [Serializable]
    public class EncryptPasswordsCustomRule : CustomRule
    {
        public EncryptPasswordsCustomRule()
            : base("Replaced the clear Access passwords with their salted hash.")
        {
        }

        public override List<ProgressionInformationsEventArgs> init(NodeSet sourceNodeSet, NodeSet targetNodeSet, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            return new List<ProgressionInformationsEventArgs>();
        }

        public override List<ProgressionInformationsEventArgs> finalize(NodeSet sourceNodeSet, NodeSet targetNodeSet, UpdatingRulesDictionary dictionary, BaseTransaction sourceTransaction, BaseTransaction targetTransaction)
        {
            List<ProgressionInformationsEventArgs> ret = new List<ProgressionInformationsEventArgs>();
            try
            {
                Kind access = targetNodeSet.FindKind("Access", targetTransaction);
                Field password = access.Fields["Password", targetTransaction];
                foreach (Node node in access.GetAllNodes(targetTransaction))
                {
                    // The cast throws if the stored value is not a string; the catch turns that
                    // into a Critical message and ends the loop.
                    string clearPassword = (string)node.GetValue(password, targetTransaction);
                    if (clearPassword != null)
                        node.SetValue(password, SecurityProvider.CreateStoredHashedPassword(clearPassword), targetTransaction);
                }
            }
            catch (Exception ex)
            {
                ret.Add(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Critical, ex.Message));
            }
            return ret;
        }

        public override object Clone()
        {
            return new EncryptPasswordsCustomRule();
        }
    }

    #endregion
}
