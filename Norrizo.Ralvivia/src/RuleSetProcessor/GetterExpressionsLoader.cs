/*
 * Turns getter definitions from a typed rule set into expression-layer GetterExpression objects
 * and hands them to the rule set's ExpressionParser to load, parse, unload or reload. The public
 * entry points work at three scopes: one getter, one kind, or a set of base kinds, which is the
 * rule set's configured BaseKinds unless the caller passes its own. Each entry point first builds
 * fresh expression objects through the private newGetterExpression overloads and then makes one
 * parser call. Those overloads find kinds in the WritableNodeSet by code and map the getter's
 * return type to an expression DataType. The ErrorBehavior argument reaches the parser only as a
 * boolean, which is true for JustPrint and false for every other value.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.WritableNodeSet;
using DataType = Norrizo.Ralvivia.Expression.Functions.DataType;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    public static class GetterExpressionsLoader
    {
        /// <summary>
        /// Handles a single getter: it builds its expression object and passes it to the parser,
        /// with the print flag set only for ErrorBehavior.JustPrint.
        /// </summary>
        public static void LoadAndParse(TypedRuleSet.GetterExpression rsGetterExpression, ErrorBehavior errorBehavior)
        {
            TypedRuleSet.TypedRuleSet ruleSet = rsGetterExpression.TypedRuleSet;
            Expression.GetterExpression getterExpression = newGetterExpression(rsGetterExpression);
            if (errorBehavior == ErrorBehavior.JustPrint)
            {
                ruleSet.ExpressionParser.LoadAndParseGetterExpression(getterExpression, true);
            }
            else
            {
                ruleSet.ExpressionParser.LoadAndParseGetterExpression(getterExpression, false);
            }
        }

        public static void Unload(TypedRuleSet.GetterExpression rsGetterExpression, ErrorBehavior errorBehavior)
        {
            TypedRuleSet.TypedRuleSet ruleSet = rsGetterExpression.TypedRuleSet;
            // Unload builds a new expression object from the getter definition in the same way
            // LoadAndParse does and gives that object to the parser.
            Expression.GetterExpression getterExpression = newGetterExpression(rsGetterExpression);
            if (errorBehavior == ErrorBehavior.JustPrint)
            {
                ruleSet.ExpressionParser.UnloadGetterExpression(getterExpression, true);
            }
            else
            {
                ruleSet.ExpressionParser.UnloadGetterExpression(getterExpression, false);
            }
        }

        public static void ReloadAndParse(TypedRuleSet.GetterExpression rsGetterExpression, ErrorBehavior errorBehavior)
        {
            TypedRuleSet.TypedRuleSet ruleSet = rsGetterExpression.TypedRuleSet;
            Expression.GetterExpression getterExpression = newGetterExpression(rsGetterExpression);
            if (errorBehavior == ErrorBehavior.JustPrint)
            {
                ruleSet.ExpressionParser.ReloadAndParseGetterExpression(getterExpression, true);
            }
            else
            {
                ruleSet.ExpressionParser.ReloadAndParseGetterExpression(getterExpression, false);
            }
        }

        /// <summary>
        /// Works on one kind: the node-set kind is found by the rule-set kind's code and passed to
        /// the parser together with all of that kind's getters, so the parser receives the kind
        /// separately from the list.
        /// </summary>
        public static void LoadAndParse(TypedRuleSet.Kind rsKind, ErrorBehavior errorBehavior)
        {
            WritableNodeSet.Kind kind = rsKind.TypedRuleSet.WritableNodeSet.FindKind(rsKind.Code);
            List<Expression.GetterExpression> gettersExpressions = getGetterExpressionsFromKind(rsKind);
            if (errorBehavior == ErrorBehavior.JustPrint)
            {
                rsKind.TypedRuleSet.ExpressionParser.LoadAndParseGetterExpressions(gettersExpressions, kind, true);
            }
            else
            {
                rsKind.TypedRuleSet.ExpressionParser.LoadAndParseGetterExpressions(gettersExpressions, kind, false);
            }
        }

        /// <summary>
        /// Covers every base kind in the rule set's root config, and each of their mode kinds, in a
        /// single parser call; the print flag is computed inline instead of through an if/else.
        /// </summary>
        public static void LoadAndParse(TypedRuleSet.TypedRuleSet ruleSet, ErrorBehavior errorBehavior)
        {
            List<Expression.GetterExpression> gettersExpressions = getGetterExpressionsFromKinds(ruleSet.Root.Config.BaseKinds);
            ruleSet.ExpressionParser.LoadAndParseGetterExpressions(gettersExpressions, errorBehavior == ErrorBehavior.JustPrint);
        }

        /// <summary>
        /// Same gathering of getters as the whole-rule-set LoadAndParse, but this calls the
        /// parser's load-only method, so no parse step is requested here.
        /// </summary>
        public static void Load(TypedRuleSet.TypedRuleSet ruleSet, ErrorBehavior errorBehavior)
        {
            List<Expression.GetterExpression> gettersExpressions = getGetterExpressionsFromKinds(ruleSet.Root.Config.BaseKinds);
            ruleSet.ExpressionParser.LoadGetterExpressions(gettersExpressions, errorBehavior == ErrorBehavior.JustPrint);
        }

        public static void LoadAndParse(TypedRuleSet.TypedRuleSet ruleSet, IEnumerable<TypedRuleSet.BaseKind> rsBaseKinds, ErrorBehavior errorBehavior)
        {
            List<Expression.GetterExpression> gettersExpressions = getGetterExpressionsFromKinds(rsBaseKinds);
            ruleSet.ExpressionParser.LoadAndParseGetterExpressions(gettersExpressions, errorBehavior == ErrorBehavior.JustPrint);
        }

        /// <summary>
        /// Calls only the parser's parse step for the getters of the given base kinds.
        /// </summary>
        public static void Parse(TypedRuleSet.TypedRuleSet ruleSet, IEnumerable<TypedRuleSet.BaseKind> rsBaseKinds, ErrorBehavior errorBehavior)
        {
            List<Expression.GetterExpression> gettersExpressions = getGetterExpressionsFromKinds(rsBaseKinds);
            ruleSet.ExpressionParser.ParseGetterExpressions(gettersExpressions, errorBehavior == ErrorBehavior.JustPrint);
        }

        /// <summary>
        /// Node getters are added before data-type getters, so the list keeps that order; a kind
        /// with no getters yields an empty list, not null.
        /// </summary>
        private static List<Expression.GetterExpression> getGetterExpressionsFromKind(TypedRuleSet.Kind rsKind)
        {
            List<Expression.GetterExpression> gettersExpressions = new List<Expression.GetterExpression>();
            foreach (NodeGetter nodeGetter in rsKind.PropertyGroups.NodeGetters)
            {
                gettersExpressions.Add(newGetterExpression(nodeGetter));
            }

            foreach (DataTypeGetter dataTypeGetter in rsKind.PropertyGroups.DataTypeGetters)
            {
                gettersExpressions.Add(newGetterExpression(dataTypeGetter));
            }

            return gettersExpressions;
        }

        /// <summary>
        /// Flattens base kinds into one list: for each base kind, every kind returned by
        /// RuleSetTools.GetAllModeKinds contributes its getters. Nothing removes repeats, so a base
        /// kind passed twice adds its getters twice.
        /// </summary>
        private static List<Expression.GetterExpression> getGetterExpressionsFromKinds(IEnumerable<TypedRuleSet.BaseKind> rsBaseKinds)
        {
            List<Expression.GetterExpression> gettersExpression = new List<Expression.GetterExpression>();
            foreach (TypedRuleSet.BaseKind baseKind in rsBaseKinds)
            {
                foreach (TypedRuleSet.Kind rsKind in RuleSetTools.GetAllModeKinds(baseKind))
                {
                    gettersExpression.AddRange(getGetterExpressionsFromKind(rsKind));
                }
            }
            return gettersExpression;
        }

        /// <summary>
        /// Dispatches on the runtime subtype, testing DataTypeGetter before NodeGetter; any other
        /// subtype throws NotImplementedException, so a new getter subtype needs its own branch
        /// here.
        /// </summary>
        private static Expression.GetterExpression newGetterExpression(TypedRuleSet.GetterExpression rsGetterExpression)
        {
            if (rsGetterExpression is DataTypeGetter)
            {
                return newGetterExpression((DataTypeGetter)rsGetterExpression);
            }
            else if (rsGetterExpression is NodeGetter)
            {
                return newGetterExpression((NodeGetter)rsGetterExpression);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Finds the owning kind by the code of the getter's property-group kind, then maps the
        /// returned data type by Equals against the rule set's global data types.
        /// </summary>
        private static Expression.GetterExpression newGetterExpression(DataTypeGetter rsDataTypeGetter)
        {
            TypedRuleSet.TypedRuleSet ruleSet = rsDataTypeGetter.TypedRuleSet;
            WritableNodeSet.WritableNodeSet nodeSet = ruleSet.WritableNodeSet;
            WritableNodeSet.Kind kind = nodeSet.FindKind(rsDataTypeGetter.PropertyGroup.Kind.Code);
            DataType getterType;
            // Six types are mapped: Bool, Int, Double, Decimal, String and DateTime. For example,
            // a getter whose ReturnedDataType equals ruleSet.Global.DataType.Int gets
            // DataType.Int, and any other type throws.
            if (rsDataTypeGetter.ReturnedDataType.Equals(ruleSet.Global.DataType.Bool))
            {
                getterType = DataType.Bool;
            }
            else if (rsDataTypeGetter.ReturnedDataType.Equals(ruleSet.Global.DataType.Int))
            {
                getterType = DataType.Int;
            }
            else if (rsDataTypeGetter.ReturnedDataType.Equals(ruleSet.Global.DataType.Double))
            {
                getterType = DataType.Double;
            }
            else if (rsDataTypeGetter.ReturnedDataType.Equals(ruleSet.Global.DataType.Decimal))
            {
                getterType = DataType.Decimal;
            }
            else if (rsDataTypeGetter.ReturnedDataType.Equals(ruleSet.Global.DataType.String))
            {
                getterType = DataType.String;
            }
            else if (rsDataTypeGetter.ReturnedDataType.Equals(ruleSet.Global.DataType.DateTime))
            {
                getterType = DataType.DateTime;
            }
            else
            {
                throw new NotImplementedException("Unexpected DataType.");
            }
            // The expression object gets the mapped type, the getter's code, the owning node-set
            // kind, the getter's node, its formula and description, and the rule set's parser.
            return new Expression.GetterExpression(getterType,
                rsDataTypeGetter.Code, kind, rsDataTypeGetter.Node.Node_,
                rsDataTypeGetter.Formula, rsDataTypeGetter.Description, ruleSet.ExpressionParser);
        }

        /// <summary>
        /// Node getters need two lookups by code: the kind that owns the getter and the kind it
        /// returns, which sets the result type.
        /// </summary>
        private static Expression.GetterExpression newGetterExpression(NodeGetter rsNodeGetter)
        {
            TypedRuleSet.TypedRuleSet ruleSet = rsNodeGetter.TypedRuleSet;
            WritableNodeSet.WritableNodeSet nodeSet = ruleSet.WritableNodeSet;
            WritableNodeSet.Kind kind = nodeSet.FindKind(rsNodeGetter.PropertyGroup.Kind.Code);
            WritableNodeSet.Kind returnedKind = nodeSet.FindKind(rsNodeGetter.ReturnedKind.Code);
            DataType getterType;
            // A SingleNodeGetter gets a node data type and a NodeListGetter gets a node-list data
            // type, both built for the returned kind and the rule set's parser; any other
            // NodeGetter subtype throws.
            if (rsNodeGetter is SingleNodeGetter)
            {
                getterType = DataType.GetNodeDataType(returnedKind, ruleSet.ExpressionParser);
            }
            else if (rsNodeGetter is NodeListGetter)
            {
                getterType = DataType.GetNodeListDataType(returnedKind, ruleSet.ExpressionParser);
            }
            else
            {
                throw new NotImplementedException("Unexpected NodeGetter mode.");
            }
            // Built the same way as the data-type case, with the node or node-list type in place
            // of a scalar type.
            return new Expression.GetterExpression(getterType,
                rsNodeGetter.Code, kind, rsNodeGetter.Node.Node_,
                rsNodeGetter.Formula, rsNodeGetter.Description, ruleSet.ExpressionParser);
        }

    }
}
