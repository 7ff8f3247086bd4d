/*
 * Generates C# source for a read-only typed property whose value comes from evaluating a getter
 * expression node of the rule set. Static helpers inspect such a node: they sort it into one of
 * three categories by comparing its kind with the rule set's getter kinds, and they work out the
 * C# type text it yields. writePropertyGetter uses the stored category together with the inherited
 * Kind, Parent, Name and DataType. The getter body it emits evaluates the expression inside a
 * readable transaction, then wraps or casts the result. No setter is emitted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.NodeSetTyper
{
    class TypedGetterExpression : TypedProperty
    {
        public TypedGetterExpression(TypedKind kind,TypedKind returnedKind, string dataType, string name, string plural, string description, GetterCategory category) :
            base(kind,returnedKind,dataType, name, plural, description)
        {
            this.category = category;
        }

        /// <summary>
        /// Fixed at construction; selects which of the getter body shapes writePropertyGetter
        /// emits.
        /// </summary>
        GetterCategory category;

        public static TypedKind GetReturnedKind(TreeNode getterExpressionNode, TypedNodeSet nodeSet)
        {
            // Looks up the node's "Returned" state under the rule set's Kind kind; a getter
            // without one yields null instead of a typed kind.
            TreeNode returnedNode = (TreeNode)getterExpressionNode[getterExpressionNode.Kind.State(nodeSet.RuleSet.Kind.Kind_, "Returned")];
            if (returnedNode != null)
            {
                return nodeSet.GetTypedKind(returnedNode);
            }
            else return null;
        }

        public static GetterCategory GetGetterExpressionCategory(Norrizo.Ralvivia.Data.TreeNode getterExpressionNode, WritableRuleSet ruleSet, BaseTransaction transaction)
        {
            // Only the DataTypeGetter and SingleNodeGetter kinds are matched explicitly; any other
            // kind falls through to NodeList.
            if (getterExpressionNode.GetKind(transaction) == ruleSet.DataTypeGetter.Kind_)
            {
                return GetterCategory.DataType;
            }
            else if (getterExpressionNode.GetKind(transaction) == ruleSet.SingleNodeGetter.Kind_)
            {
                return GetterCategory.SingleNode;
            }
            else
            {
                return GetterCategory.NodeList;
            }
        }

        public static string GetGetterExpressionTypeAsString(Norrizo.Ralvivia.Data.TreeNode getterExpressionNode, WritableRuleSet ruleSet, BaseTransaction transaction)
        {
            if (getterExpressionNode.GetKind(transaction) == ruleSet.DataTypeGetter.Kind_)
            {
                // For data type getters, the returned data type node's key picks the C# type name.
                // For example, key "Decimal" gives "decimal?". Any key not listed below throws
                // NotImplementedException.
                Norrizo.Ralvivia.Data.TreeNode returnedDataTypeNode = (Norrizo.Ralvivia.Data.TreeNode) getterExpressionNode.GetNode(getterExpressionNode.GetKind(transaction).States[ruleSet.DataType.Kind_,"Returned", transaction],transaction);
                if ((string)returnedDataTypeNode.GetKey(transaction) == "Int")
                {
                    return "int?";
                }
                if ((string)returnedDataTypeNode.GetKey(transaction) == "Double")
                {
                    return "double?";
                }
                if ((string)returnedDataTypeNode.GetKey(transaction) == "Decimal")
                {
                    return "decimal?";
                } if ((string)returnedDataTypeNode.GetKey(transaction) == "Bool")
                {
                    // Bool stays non-nullable, unlike the other value types; this pairs with the
                    // bool branch of writePropertyGetter, which checks the evaluated bool? for
                    // null and throws.
                    return "bool";
                }
                if ((string)returnedDataTypeNode.GetKey(transaction) == "String")
                {
                    return "string";
                }
                if ((string)returnedDataTypeNode.GetKey(transaction) == "DateTime")
                {
                    return "DateTime?";
                }
                throw new NotImplementedException("Unexpected ReturnedType");
            }
            // The other two categories read "Returned" under the Kind kind rather than under
            // DataType.
            Norrizo.Ralvivia.Data.TreeNode returnedNode = (Norrizo.Ralvivia.Data.TreeNode)getterExpressionNode.GetNode(getterExpressionNode.GetKind(transaction).States[ruleSet.Kind.Kind_, "Returned", transaction],transaction);

            // A single node getter is typed by the returned kind's key. A node list getter is
            // typed by that kind's plural name, after converting the node into the writable node
            // set.
            if (getterExpressionNode.GetKind(transaction) == ruleSet.SingleNodeGetter.Kind_)
            {
                return (string)returnedNode.GetKey(transaction);
            }
            else
            {
                // NodeList getter
                return TypedKind.GetPlural((TreeNode)ruleSet.Root.WritableNodeSet.Convert(returnedNode), ruleSet);
            }
        }

        protected override void writePropertyGetter(Norrizo.Tools.Common.FileWriter writer)
        {
            // Path to the evaluator object. For kind code "Order" and name "Total" it reads
            // "this.<ServiceVariable>.Global.Order.TotalExpression".
            String getterExpressionGetEvaluator = "this."+Kind.ServiceVariable + ".Global." + Kind.Code + "." + Name + "Expression";
            String argument;
            // Root kinds pass only "transaction" to Evaluate; other kinds pass "this.Node,
            // transaction".
            if (Kind.IsRootKind)
            {
                argument = "";
            }
            else
            {
                argument = "this.Node";
            }
            if (String.IsNullOrEmpty(argument))
            {
                argument += "transaction";
            }
            else
            {
                argument += ", transaction";
            }

            // Each emitted getter opens its own ReadableUsableTransaction in a using statement, so
            // evaluation runs inside it and the transaction is disposed before the result is
            // wrapped or returned.
            String transactionCode = "using (global::" + typeof(ReadableUsableTransaction).FullName + " transaction = new global::" + typeof(ReadableUsableTransaction).FullName + "(this."+Kind.ServiceVariable+".WritableNodeSet.NodeSet))";

            String constructor;
            // Expression that wraps a raw node into the typed class. Interface parents go through
            // the interface manager's new method with a cast; other parents call
            // Namespace.Code.New.
            if (Parent == null)
            {
                constructor = "";
            }
            else if (Parent.IsInterface)
            {
                constructor = "(" + Parent.Code + ")" + Parent.GetInterfaceManagerNewMethod();
            }else
            {
                constructor = Kind.NameSpace+"."+Parent.Code+".New";
            }

            if (category == GetterCategory.SingleNode)
            {
                if (Parent != null)
                {
                    // The node variable is declared before the using block so it stays in scope
                    // after the transaction closes.
                    writer.WriteLine(Parent.GetWritableNodeClassAndVariable()+";");
                    writer.WriteLine(transactionCode);
                    using (new CodeBlock(writer))
                    {
                        writer.WriteLine(Parent.GetWritableNodeVariable() + " = (" + Parent.GetWritableNodeClass(true) + ") " + getterExpressionGetEvaluator + ".Evaluate("+argument+");");
                    }
                    // The wrapper receives the service class and the evaluated node.
                    string constructorParameters = "this."+Kind.ServiceClass+", " + Parent.GetWritableNodeVariable();
                    writer.WriteLine("return " + constructor + "(" + constructorParameters + ");");
                }
            }
            else if (category == GetterCategory.NodeList)
            {
                if (Parent != null)
                {
                    // Emitted code collects wrapped items into a List of the parent type and hands
                    // it, with the service class, to a new DataType instance.
                    writer.WriteLine("List<" + Parent.Code + "> list = new List<" + Parent.Code + ">();");
                    String variables = Parent.GetWritableNodeVariable() + "sList";
                    String type = "IEnumerable<global::"+typeof(Node).FullName+">";
                    writer.WriteLine(type+" " + variables + ";");
                    writer.WriteLine(transactionCode);
                    using (new CodeBlock(writer))
                    {
                        writer.WriteLine(variables + " = " + getterExpressionGetEvaluator + ".Evaluate("+argument+");");
                    }
                    // The loop is emitted after the transaction block, so wrapping happens once
                    // the transaction is disposed.
                    writer.WriteLine("foreach (" + Parent.GetWritableNodeClassAndVariable() + " in " + variables + ")");

                    using (new CodeBlock(writer))
                    {
                        string constructorParameters = "this."+Kind.ServiceClass+", " + Parent.GetWritableNodeVariable();
                        writer.WriteLine("list.Add(" + constructor + "(" + constructorParameters + "));");
                    }
                    writer.WriteLine("return new " + DataType + "(this."+Kind.ServiceClass+", list);");
                }
            }
            else if(DataType == "bool")
            {
                // The evaluator's result is held as bool? because evaluation may yield null. A
                // null result makes the emitted getter throw ApplicationErrorException, since the
                // property is typed as plain bool.
                writer.WriteLine("bool? result;");
                writer.WriteLine(transactionCode);
                using (new CodeBlock(writer))
                {

                    writer.WriteLine("result = " + getterExpressionGetEvaluator + " .Evaluate("+argument+");");
                }
                writer.WriteLine("if (result.HasValue)");
                using (new CodeBlock(writer))
                {
                    writer.WriteLine("return result.Value;");
                }
                writer.WriteLine("else");
                using (new CodeBlock(writer))
                {
                    writer.WriteLine("throw new "+typeof(ApplicationErrorException).FullName+"(\"Evaluation of bool " + Name + " should not return null\");");
                }
            }
            else
            {
                // Remaining data types are cast straight to DataType, for example "(int?)" or
                // "string".
                writer.WriteLine(transactionCode);
                using (new CodeBlock(writer))
                {
                    writer.WriteLine("return (" + DataType + ")" + getterExpressionGetEvaluator + ".Evaluate("+argument+");");
                }
            }
        }

        /// <summary>
        /// Intentionally empty, in line with NeedsSetter returning false.
        /// </summary>
        protected override void writePropertySetter(Norrizo.Tools.Common.FileWriter writer)
        {
        }

        public override bool NeedsGetter
        {
            get { return true; }
        }

        public override bool NeedsSetter
        {
            get { return false; }
        }

        public override string Suffix
        {
            get
            {
                return "GetterExpression";
            }
        }
    }
}
