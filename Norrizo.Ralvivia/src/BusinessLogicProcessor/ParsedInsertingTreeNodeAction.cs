/*
 * Checks and pre-parses an action that inserts child nodes into a tree, then runs it against live
 * nodes. The constructor resolves the target tree kind and rejects unusable abstract kinds. It
 * then parses the parent-node expression and one key-value expression, string or int depending on
 * the kind's key. ProtectedExecute evaluates the reference nodes and, for each one, evaluates the
 * parent and the key and picks the concrete kind. It then either updates an existing child or
 * inserts a new one through the parent's buffer. For a new child it sets attributes and one-to-one
 * nodes, sends the buffer and fires triggers on the result.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using KindLink = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using TreeKind = Norrizo.Ralvivia.WritableNodeSet.TreeKind;
using AutoIncrementKey = Norrizo.Ralvivia.WritableNodeSet.AutoIncrementKey;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using RankKey = Norrizo.Ralvivia.WritableNodeSet.RankKey;
using StringKey = Norrizo.Ralvivia.WritableNodeSet.StringKey;
using LogTools = Norrizo.Tools.Common.LogTools;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
   /// <summary>
   /// Parsed form of an InsertingTreeNodeAction that adds tree-specific parts, a parent-node
   /// expression and a key-value expression, on top of the node-inserting base class.
   /// </summary>
   public class ParsedInsertingTreeNodeAction : ParsedInsertingNodeAction
   {
      private InsertingTreeNodeAction insertingTreeNodeAction;
      /// <summary>
      /// Evaluated once per reference node in ProtectedExecute; it must yield a non-null node or
      /// execution throws.
      /// </summary>
      private NodeRoleSourceRefExpression parsedParentNode;
      /// <summary>
      /// Only one of the two key expressions is parsed: the string one when the key is a StringKey,
      /// the int one for every other key type, including rank and auto-increment keys.
      /// </summary>
      private StringRoleSourceRefExpression parsedStringKeyValue;
      private IntRoleSourceRefExpression parsedIntKeyValue;
      /// <summary>
      /// Taken from the structure and possibly abstract; in that case the concrete kind is chosen
      /// per parent at execution time.
      /// </summary>
      private TreeKind insertedKind;

      /// <summary>
      /// Hands the inserting-updating outgoing action to the base class so its shared logic works
      /// on this action's target.
      /// </summary>
      protected override OutgoingAction OutgoingAction
      {
         get { return insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction; }
      }

      public ParsedInsertingTreeNodeAction(InsertingTreeNodeAction insertingTreeNodeAction, RuleSetProcessor.ErrorBehavior errorBehavior, BaseTransaction transaction)
         : base(insertingTreeNodeAction, errorBehavior, transaction)
      {
         insertedKind = writableNodeSet.Structure.TreeKind(insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code);
         // The buffered kind, read through the transaction, supplies parent kind and parent
         // relation metadata that the structure kind is not asked for here.
         Data.TreeKind bufferedInsertedKind = (Data.TreeKind) writableNodeSet.NodeSet.FindKind(insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code, transaction);

         this.insertingTreeNodeAction = insertingTreeNodeAction;

         // An abstract kind is resolved later from the parent's kind, and that only works when
         // each non-abstract parent mode kind allows exactly one child kind on this relation.
         // Checking here makes a bad rule set fail at parse time rather than during execution.
         if (insertedKind.IsAbstract)
         {
            foreach (Data.Kind bufferedParentKind in bufferedInsertedKind.GetParentKind(transaction).GetAllModeKinds(transaction))
            {
               if (!bufferedParentKind.GetIsAbstract(transaction))
               {
                  TreeParentRelation bufferedParentRelation = bufferedInsertedKind.GetParentRelation(transaction);

                  // Rejected when the parent allows zero or several child kinds on the relation,
                  // or when its single child kind is itself abstract. For example, a parent
                  // allowing two child kinds gives no unique concrete kind to insert.
                  if (bufferedParentKind.ChildConstraints.GetTreeChildren(bufferedParentRelation, transaction).Count != 1 ||
                      bufferedParentKind.ChildConstraints.GetTreeChildren(bufferedParentRelation, transaction)[0].GetIsAbstract(transaction))
                  {
                     // JustPrint only adds a log line; the exception below is thrown under every
                     // error behavior.
                     if (errorBehavior == RuleSetProcessor.ErrorBehavior.JustPrint)
                     {
                        Log.RalviviaError(string.Format(Resources.BusinessLogicCantUseAbsractKindWithParentModeKindAllowingMultipleChildKindsException,
                                                     insertingTreeNodeAction.Node.Node_.LogLink,
                                                     this.insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code,
                                                     bufferedParentKind.GetCode(transaction)));
                     }
                     throw new ApplicationErrorException("BusinessLogicCantUseAbsractKindWithParentModeKindAllowingMultipleChildKindsException", insertingTreeNodeAction.Node.Node_, this.insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code, bufferedParentKind.GetCode(transaction));
                  }
               }
            }
         }

         try
         {
            // The expected result kind is the inserted kind's parent kind, so the parser can check
            // that the expression yields a suitable parent.
            parsedParentNode =
               new NodeRoleSourceRefExpression(parser,
                                               insertingTreeNodeAction.ParentNode,
                                               writableNodeSet.Structure.Kind("Role"),
                                               ParsedOutgoingAction.FindSourceKind(writableNodeSet, insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction),
                                               parsedReferenceNodes.ReturnedKind,
                                               writableNodeSet.Structure.Kind(bufferedInsertedKind.GetParentKind(transaction).GetCode(transaction)));
         }
         catch (ParsingException parsingException)
         {
            if (errorBehavior == RuleSetProcessor.ErrorBehavior.JustPrint)
            {
               Log.RalviviaError(string.Format(Resources.NodeExpressionParsingFailedMessage, this.insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_.LogLink, "ParentNode"), parsingException.Message);
            }
            // Adds which field failed ("ParentNode") to the exception, then rethrows it with its
            // original stack.
            parsingException.Prefix("NodeExpressionParsingFailedMessage", this.insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_, "ParentNode");
            throw;
         }

         try
         {
            // The key type decides which typed expression parses KeyValue, and ProtectedExecute
            // repeats the same test to pick the matching field.
            if (insertedKind.Key is StringKey)
            {
               parsedStringKeyValue =
                  new StringRoleSourceRefExpression(parser,
                                                    insertingTreeNodeAction.KeyValue,
                                                    writableNodeSet.Structure.Kind("Role"),
                                                    ParsedOutgoingAction.FindSourceKind(writableNodeSet, insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction),
                                                    parsedReferenceNodes.ReturnedKind);
            }
            else
            {
               parsedIntKeyValue =
                  new IntRoleSourceRefExpression(parser,
                                                 insertingTreeNodeAction.KeyValue,
                                                 writableNodeSet.Structure.Kind("Role"),
                                                 ParsedOutgoingAction.FindSourceKind(writableNodeSet, insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction),
                                                 parsedReferenceNodes.ReturnedKind);
            }
         }
         catch (ParsingException parsingException)
         {
            if (errorBehavior == RuleSetProcessor.ErrorBehavior.JustPrint)
            {
               Log.RalviviaError(string.Format(Resources.NodeExpressionParsingFailedMessage, this.insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_.LogLink, "KeyValue"), parsingException.Message);
            }
            parsingException.Prefix("NodeExpressionParsingFailedMessage", this.insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_, "KeyValue");
            throw;
         }
      }

      /// <summary>
      /// Returns the single tree child kind that the parent kind allows on the inserted kind's
      /// parent relation. When the count is not one, it falls back to insertedKind, which may still
      /// be abstract. The constructor's check guarantees a single concrete child for non-abstract
      /// parent mode kinds.
      /// </summary>
      private TreeKind insertedTreeKindFromParentKind(Kind parentKind, BaseTransaction transaction)
      {
         var children = parentKind.Kind_.ChildConstraints.GetTreeChildren(insertedKind.TreeKind_.GetParentRelation(transaction), transaction);
         if (children.Count == 1)
         {
            return writableNodeSet.Structure.TreeKind(children[0].GetCode(transaction));
         }
         else
         {
            return insertedKind;
         }
      }

      /// <summary>
      /// For each evaluated reference node, evaluates parent and key, validates them, then updates
      /// or inserts the child. Each expression gets its own ExecutionTree so its evaluation can be
      /// logged separately.
      /// </summary>
      public override void ProtectedExecute(bool isUserAction, KindLink roleNode, Node sourceNode, BaseTransaction transaction)
      {
         ExecutionTree executionTree = new ExecutionTree();

         UniqueLinkedList<Node> referenceNodes = parsedReferenceNodes.Evaluate(roleNode, sourceNode, executionTree, transaction);
         // A null result becomes a list holding one null, so the loop still runs once with
         // referenceNode null.
         if (referenceNodes == null)
         {
            referenceNodes = new UniqueLinkedList<Node>();
            referenceNodes.Add(null);
         }
         Log.RalviviaDebug("ReferenceNodes = " + executionTree.ToStringResult(), executionTree.ToString());

         foreach (Node referenceNode in referenceNodes)
         {
            using (Log.RalviviaDebugIndentor("ReferenceNode = '" + referenceNode + "'"))
            {
               ExecutionTree parentNodeExecutionTree = new ExecutionTree();
               Node parentNode = parsedParentNode.Evaluate(roleNode, sourceNode, referenceNode, parentNodeExecutionTree, transaction);
               Log.RalviviaDebug("ParentNode = " + parentNodeExecutionTree.ToStringResult(), parentNodeExecutionTree.ToString());
               if (parentNode == null)
               {
                  throw new ApplicationErrorException("BusinessLogicParentNodeEvaluatedToNullException",
                                                      insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_,
                                                      insertedKind.Code);
               }

               ExecutionTree keyValueExecutionTree = new ExecutionTree();
               object keyValue;
               if (insertedKind.Key is StringKey)
               {
                  keyValue = parsedStringKeyValue.Evaluate(roleNode, sourceNode, referenceNode, keyValueExecutionTree, transaction);
               }
               else
               {
                  keyValue = parsedIntKeyValue.Evaluate(roleNode, sourceNode, referenceNode, keyValueExecutionTree, transaction);
               }
               Log.RalviviaDebug("KeyValue = " + keyValueExecutionTree.ToStringResult(), "BusinessLogic", keyValueExecutionTree.ToString(), LogTools.LogIcon.Default);
               // A null key is accepted only for rank and auto-increment keys; for string keys and
               // other int keys it is an error.
               if (keyValue == null
                   && !(insertedKind.Key is RankKey)
                   && !(insertedKind.Key is AutoIncrementKey))
               {
                  throw new ApplicationErrorException("BusinessLogicKeyValueEvaluatedToNullException",
                                                      insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_);
               }

               // Example: the abstract kind A under a parent whose kind allows only child kind B
               // becomes B; a concrete kind is used as is.
               TreeKind effectiveInsertedKind = insertedKind.IsAbstract ? insertedTreeKindFromParentKind(parentNode.Kind, transaction) : insertedKind;
               // The existing-child lookup uses the base kind, so a child stored under a related
               // kind with the same key is also found.
               Node insertedNode = parentNode.Child((TreeKind) effectiveInsertedKind.BaseKind, keyValue);
               // Rank-keyed kinds never take the update path, so an insert is performed even when
               // a child with that key was found.
               if (insertedNode != null
                   && !(insertedKind.Key is RankKey))
               {
                  // With conversion enabled the found node is updated and its one-to-one nodes are
                  // processed with the flag set to true; without it, the duplicate is an error.
                  if (this.insertingTreeNodeAction.InsertingOutgoingNodeAction.ConvertsToUpdatingIfNodeAlreadyExists)
                  {
                     UpdateNode(roleNode, sourceNode, referenceNode, insertedNode, transaction);
                     insertOneToOneNodes(roleNode, sourceNode, referenceNode, insertedNode, true, transaction);
                  }
                  else
                  {
                     throw new ApplicationErrorException("BusinessLogicInsertingAlreadyExistingNodeException", insertedNode.Node_, insertingTreeNodeAction.Node.Node_);
                  }
               }
               else
               {
                  // The insert goes into a buffered copy of the parent. Source and reference are
                  // cloned into the same input buffer so that attribute and one-to-one expressions
                  // read the buffered state.
                  insertedNode = parentNode.GetBufferedNode().InsertChild(effectiveInsertedKind, keyValue);
                  Node sourceClone = sourceNode.GetBufferedNode(insertedNode.InputBuffer);
                  // When no reference nodes were evaluated, referenceNode is null here, so the
                  // reference clone stays null as well.
                  Node referenceClone = referenceNode == null ? null : referenceNode.GetBufferedNode(insertedNode.InputBuffer);
                  SetAttributes(roleNode, sourceClone, referenceClone, insertedNode, transaction);
                  insertOneToOneNodes(roleNode, sourceClone, referenceClone, insertedNode,transaction);
                  // After the buffer is sent, the child is looked up again on the parent node
                  // itself, and triggers are clicked on that result rather than on the buffered
                  // node.
                  insertedNode.InputBuffer.Send(roleNode);

                  Node sourceInsertedNode = parentNode.Child(effectiveInsertedKind, keyValue);
                  ClickTriggers(roleNode, sourceInsertedNode);
               }
            }
         }
      }

      /// <summary>
      /// Builds a one-line description of the action's settings, such as target kind, order,
      /// reference nodes, key, parent and conversion flag, read from the source action rather than
      /// from the parsed expressions.
      /// </summary>
      public override string ToString(BaseTransaction transaction)
      {
         return "InsertingTreeOutgoingAction(" +
                "Kind=" + insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code + ";" +
                "EvaluationOrder=" + insertingTreeNodeAction.InsertingUpdatingOutgoingNodeAction.EvaluationOrder + ";" +
                "ReferenceNodes=" + insertingTreeNodeAction.InsertingOutgoingNodeAction.ReferenceNodes + ";" +
                "KeyValue=" + insertingTreeNodeAction.KeyValue + ";" +
                "ParentNode=" + insertingTreeNodeAction.ParentNode + ";" +
                "ConvertsToUpdatingIfNodeAlreadyExists=" + insertingTreeNodeAction.InsertingOutgoingNodeAction.ConvertsToUpdatingIfNodeAlreadyExists +
                ")";
      }

   }
}
