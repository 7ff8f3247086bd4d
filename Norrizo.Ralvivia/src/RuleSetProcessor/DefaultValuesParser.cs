/*
 * Turns the text default value of each attribute into a typed static expression and stores it on
 * the attribute. The public entry points set the scope: either selected rule-set kinds together
 * with all their mode kinds, or every kind in the node set. Both go through the private parse,
 * which visits each kind's own attributes and calls the per-attribute Parse. That method picks the
 * expression class from the attribute class and uses the ErrorBehavior to decide whether a parsing
 * failure is logged or rethrown.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization;
using Attribute = Norrizo.Ralvivia.Data.Attribute;
using BaseKind = Norrizo.Ralvivia.TypedRuleSet.BaseKind;
using BoolField = Norrizo.Ralvivia.Data.BoolField;
using DateTimeField = Norrizo.Ralvivia.Data.DateTimeField;
using DecimalField = Norrizo.Ralvivia.Data.DecimalField;
using DoubleField = Norrizo.Ralvivia.Data.DoubleField;
using FileField = Norrizo.Ralvivia.Data.FileField;
using IntField = Norrizo.Ralvivia.Data.IntField;
using Kind = Norrizo.Ralvivia.Data.Kind;
using RankField = Norrizo.Ralvivia.Data.RankField;
using State = Norrizo.Ralvivia.Data.State;
using StringField = Norrizo.Ralvivia.Data.StringField;
using TreeNode = Norrizo.Ralvivia.Data.TreeNode;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
  public class DefaultValuesParser
  {
    #region Parse(3)

    public static void Parse (IEnumerable <BaseKind> rsBaseKinds, WritableNodeSet.WritableNodeSet writableNodeSet, ExpressionParser parser,
      BaseTransaction transaction, ErrorBehavior errorBehavior)
    {
      foreach (BaseKind rsBaseKind in rsBaseKinds) {
        // Each rule-set kind is looked up by code in the node set and expanded to all of its mode
        // kinds, so one rule-set kind can lead to attributes of several data kinds being parsed.
        foreach (Kind kind in writableNodeSet.NodeSet.FindKind (rsBaseKind.Code, transaction).GetAllModeKinds (transaction))
          parse (writableNodeSet, parser, kind, transaction, errorBehavior);
      }
    }

    #endregion

    #region Parse (4)

    public static void Parse (WritableNodeSet.WritableNodeSet writableNodeSet, ExpressionParser parser, BaseTransaction transaction,
      ErrorBehavior errorBehavior)
    {
      foreach (Kind dKind in writableNodeSet.NodeSet.GetKinds (transaction))
        parse (writableNodeSet, parser, dKind, transaction, errorBehavior);
    }

    #endregion

    #region parse (5)

    private static void parse (WritableNodeSet.WritableNodeSet writableNodeSet, ExpressionParser parser, Kind dKind,
      BaseTransaction transaction, ErrorBehavior errorBehavior)
    {
      foreach (Attribute attribute in dKind.GetOwnAttributes (transaction))
        Parse (writableNodeSet, parser, transaction, attribute, errorBehavior);
    }

    #endregion

    #region Parse (5)

    public static void Parse (WritableNodeSet.WritableNodeSet writableNodeSet, ExpressionParser parser, BaseTransaction transaction,
      Attribute attribute, ErrorBehavior errorBehavior)
    {
      // A null default also clears any parsed value stored earlier, so a removed default does not
      // leave a stale expression behind.
      if (attribute.GetDefaultValue (transaction) == null)
        attribute.SetParsedDefaultValue (null, transaction);
      else {
        try {
          // A State default is parsed against the kind that the writable structure returns for the
          // state kind's code; further down, IntField and RankField share the int expression.
          if (attribute is State) {
            NodeStaticExpression defaultValue = new NodeStaticExpression (parser, attribute.GetDefaultValue (transaction),
              writableNodeSet.Structure.Kind (((State) attribute).GetStateKind (transaction).GetCode (transaction)));
            attribute.SetParsedDefaultValue (defaultValue, transaction);
          } else if (attribute is StringField) {
            StringStaticExpression defaultValue = new StringStaticExpression (parser, attribute.GetDefaultValue (transaction));
            attribute.SetParsedDefaultValue (defaultValue, transaction);
          } else if (attribute is IntField || attribute is RankField) {
            IntStaticExpression defaultValue = new IntStaticExpression (parser, attribute.GetDefaultValue (transaction));
            attribute.SetParsedDefaultValue (defaultValue, transaction);
          } else if (attribute is DoubleField) {
            DoubleStaticExpression defaultValue = new DoubleStaticExpression (parser, attribute.GetDefaultValue (transaction));
            attribute.SetParsedDefaultValue (defaultValue, transaction);
          } else if (attribute is DecimalField) {
            DecimalStaticExpression defaultValue = new DecimalStaticExpression (parser, attribute.GetDefaultValue (transaction));
            attribute.SetParsedDefaultValue (defaultValue, transaction);
          } else if (attribute is BoolField) {
            BoolStaticExpression defaultValue = new BoolStaticExpression (parser, attribute.GetDefaultValue (transaction));
            attribute.SetParsedDefaultValue (defaultValue, transaction);
          } else if (attribute is DateTimeField) {
            DateTimeStaticExpression defaultValue = new DateTimeStaticExpression (parser, attribute.GetDefaultValue (transaction));
            attribute.SetParsedDefaultValue (defaultValue, transaction);
          } else if (attribute is FileField) {
            ObjectStaticExpression defaultValue = new ObjectStaticExpression (parser, attribute.GetDefaultValue (transaction));
            attribute.SetParsedDefaultValue (defaultValue, transaction);
          } else {
            // ArgumentException is not a ParsingException, so an unsupported attribute class
            // escapes the catch below and propagates whatever the errorBehavior is.
            throw new ArgumentException ("Unknown type of attribute");
          }
        } catch (ParsingException ex) {
          // The attribute's tree node supplies the log link that points the message at the
          // property that failed.
          TreeNode treeNode = RuleSetTools.GetTreeNodeOfProperty (attribute, transaction);
          // With JustPrint the failure is only logged, and the callers' loops move on to the next
          // attribute. Any other behavior prefixes the exception with the same message key, link
          // and property name and rethrows it, which ends the whole pass.
          if (errorBehavior == ErrorBehavior.JustPrint)
            Log.RalviviaError (
              string.Format (Norrizo.Ralvivia.Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage,
                treeNode.LogLink, "DefaultValue"), ex.Message);
          else {
            ex.Prefix ("NodeExpressionParsingFailedMessage", treeNode.LogLink, "DefaultValue");
            throw ex;
          }
        }
      }
    }

    #endregion
  }
}
