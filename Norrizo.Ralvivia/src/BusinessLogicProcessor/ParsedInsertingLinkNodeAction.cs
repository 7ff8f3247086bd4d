/*
 * Runs a rule that inserts link nodes. For each evaluated reference node, it evaluates one parent
 * per key kind and checks each parent's kind. It then either inserts a new link under the first
 * parent, or, if a link already exists for those parents, updates it or throws, depending on the
 * rule's flag. The constructor checks the rule up front: an abstract target must have a
 * non-abstract mode kind, and each key kind of the target needs an evaluator. For an abstract
 * target, the concrete kind is chosen at run time from the actual parents.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using KeyKind=Norrizo.Ralvivia.WritableNodeSet.KeyKind;
using LinkKind=Norrizo.Ralvivia.WritableNodeSet.LinkKind;
using Node=Norrizo.Ralvivia.WritableNodeSet.Node;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedInsertingLinkNodeAction:ParsedInsertingNodeAction
	{
		private InsertingLinkNodeAction insertingLinkNodeAction;
		/// <summary>
		/// One parsed evaluator per key kind, filled in the constructor and keyed by each
		/// evaluator's KeyKind, so two evaluators for the same key kind make Dictionary.Add throw.
		/// </summary>
		private Dictionary<KeyKind,ParsedKeyKindEvaluator> parsedKeyKindTypedNodeActions=new Dictionary<KeyKind,ParsedKeyKindEvaluator>();
		/// <summary>
		/// Structural view of the rule's target link kind, which may be abstract.
		/// </summary>
		private LinkKind insertedKind;

		protected override OutgoingAction OutgoingAction
		{
			get
			{
				return insertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction;
			}
		}

		public ParsedInsertingLinkNodeAction(InsertingLinkNodeAction insertingLinkNodeAction,ErrorBehavior errorBehavior,BaseTransaction transaction
		):base(insertingLinkNodeAction,errorBehavior,transaction)
		{
			// Two views of the same kind code: the structural one is used at run time and the data
			// one is used to enumerate mode kinds.
			insertedKind=writableNodeSet.Structure.LinkKind(insertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code);
			Data.LinkKind insertedLinkKind=(Data.LinkKind)writableNodeSet.FindKind(insertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code).Kind_;
			// An abstract kind can only be inserted through a mode kind that is not abstract; if
			// none exists, no execution could succeed, so the rule is rejected while being parsed.
			if(insertedKind.IsAbstract)
			{
				bool foundAChild=false;
				foreach(Data.LinkKind linkKind in insertedLinkKind.GetAllModeKinds(transaction)) if(!linkKind.GetIsAbstract(transaction))
				{
					foundAChild=true;
					break;
				}
				if(!foundAChild)
				{
					// With JustPrint the error is logged before it is thrown; other behaviours
					// only throw.
					if(errorBehavior==ErrorBehavior.JustPrint) Log.DsetaError(string.Format(Resources.BusinessLogicCantUseAbsractKindWithoutImplementableModeException,
						insertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_.LogLink,insertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code
					));
					throw new ApplicationErrorException("BusinessLogicCantUseAbsractKindWithoutImplementableModeException",
						insertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction.Node.Node_,insertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code
					);
				}
			}
			
			this.insertingLinkNodeAction=insertingLinkNodeAction;
			
			// Evaluators are built before the completeness check below, which looks them up by key
			// kind.
			foreach(KeyKindEvaluator keyKindEvaluator in this.insertingLinkNodeAction.KeyKindEvaluators)
			{
				ParsedKeyKindEvaluator parsedKeyKindEvaluator=new ParsedKeyKindEvaluator(keyKindEvaluator,
					insertingLinkNodeAction,parsedReferenceNodes.ReturnedKind,errorBehavior,transaction);
				parsedKeyKindTypedNodeActions.Add(parsedKeyKindEvaluator.KeyKind,parsedKeyKindEvaluator);
			}
			// Each key kind of the target must have an evaluator; evaluators for key kinds the
			// target lacks are not rejected here.
			foreach(KeyKind keyKind in insertedKind.KeyKinds)
			{
				if(!parsedKeyKindTypedNodeActions.ContainsKey(keyKind))
				{
					if(errorBehavior==ErrorBehavior.JustPrint) Log.DsetaError(string.Format(Resources.BusinessLogicMissingKeyKindEvaluator,insertedKind.Kind_.ToString(transaction),keyKind));
					throw new ApplicationErrorException("BusinessLogicMissingKeyKindEvaluator",insertedKind.Kind_.ToString(transaction),keyKind);
				}
			}
		}

		/// <summary>
		/// Finds a concrete mode kind for the abstract target from the actual parent nodes, using
		/// the kind's parent constraints. Any exception, including the one raised when no mode
		/// matches, is logged at debug level and turned into null, which the caller reports as no
		/// target kind for that parent combination.
		/// </summary>
		private LinkKind insertedLinkKindFromKeyKinds(List<Data.Node> parentNodes,BaseTransaction transaction)
		{
			try
			{
				Data.LinkKind foundLinkKind=((Data.LinkKind)insertedKind).LinkParentConstraints.FindModeLinkKind(parentNodes,transaction);
				if(foundLinkKind==null) throw new ApplicationErrorException("BusinessLogicCantFoundImplementableModeAtRunTimeException",insertingLinkNodeAction.Node.Node_,insertedKind.Code);
				return writableNodeSet.Structure.LinkKind(foundLinkKind.GetCode(transaction));
			}
			catch(Exception exception)
			{
				Log.DsetaDebug(exception.ToString());
				return null;
			}
		}

		/// <summary>
		/// An exception for one reference node leaves the loop; the finally block only disposes the
		/// debug indentor.
		/// </summary>
		public override void ProtectedExecute(bool isUserAction,HeapNode roleNode,Node sourceNode,BaseTransaction transaction)
		{
			ExecutionTree executionTree=new ExecutionTree();
			UniqueLinkedList<Node> referenceNodesFather=parsedReferenceNodes.Evaluate(roleNode,sourceNode,executionTree,transaction);
			// With no reference nodes, a single null entry lets the loop run once.
			if(referenceNodesFather==null)
			{
				referenceNodesFather=new UniqueLinkedList<Node>();
				referenceNodesFather.Add(null);
			}
			
			Log.DsetaDebug("ReferenceNodes = "+executionTree.ToStringResult(),executionTree.ToString());
			// Sized by evaluator count and reused for every reference node; slot i holds the
			// parent for the i-th key kind.
			LinkKeyKindNode[] parentLinkKeyKindNodes=new LinkKeyKindNode[parsedKeyKindTypedNodeActions.Count];
			Data.Node[] parentNodes=new Data.Node[parsedKeyKindTypedNodeActions.Count];
			
			foreach(Node referenceNode in referenceNodesFather)
			{
				// Indents debug output for this reference node until it is disposed in finally.
				IDisposable referenceDebugIndentor=Log.DsetaDebugIndentor("ReferenceNode = '"+(referenceNode==null?"null":referenceNode.ToString())+"'");
				try
				{
					//returns the parent nodes it will use to create
					List<Data.Node> transactionParentNodes=new List<Data.Node>();
					int i=0;
					KeyKind keyParentNode=null;
					// Key kinds are walked in the data kind's order, and the first one is the key
					// under which the link is later looked up and inserted.
					foreach(Data.KeyKind keyKind in ((Data.LinkKind)insertedKind).KeyKinds[transaction])
					{
						// Maps the data key kind to the structural key kind that indexes the
						// evaluators.
						KeyKind insertedKeyKind=insertedKind.KeyKind(keyKind.ParenthoodKind,keyKind.GetVersion(transaction));
						if(i==0) keyParentNode=insertedKeyKind;
						ExecutionTree keyNodeExecutionTree=new ExecutionTree();
						Node parentNode=parsedKeyKindTypedNodeActions[insertedKeyKind].ParsedKeyNode.Evaluate(roleNode,sourceNode,referenceNode,keyNodeExecutionTree,transaction);
						if(parentNode==null) throw new ApplicationErrorException("BusinessLogicKeyNodeEvaluatedToNullException",
							insertingLinkNodeAction.Node.Node_,insertedKeyKind.ToString(transaction),parsedKeyKindTypedNodeActions[insertedKeyKind].ParsedKeyNode.Expression,referenceNode==null?null:referenceNode.Node_);
						Log.DsetaDebug("KeyNode["+keyKind.ToString()+"] = "+keyNodeExecutionTree.ToStringResult(),"BusinessLogic",keyNodeExecutionTree.ToString(),Norrizo.Tools.Common.LogTools.LogIcon.Default);
						// The evaluated parent must be of the key's parenthood kind; otherwise the
						// error carries the expression and reference node.
						if(!parentNode.Node_.Is(keyKind.ParenthoodKind,transaction)) throw new ApplicationErrorException("BusinessLogicKeyParentNodeKindMismatchException",
							parentNode.Node_,keyKind.ToString(),parsedKeyKindTypedNodeActions[insertedKeyKind].ParsedKeyNode.Expression,referenceNode==null?null:referenceNode.Node_);
						// Resolving again through the node GUID in this transaction catches a
						// parent that evaluated but has no node in the transaction.
						parentLinkKeyKindNodes[i]=new LinkKeyKindNode(keyKind,NodeGuid.Get(parentNode,transaction));
						if(parentLinkKeyKindNodes[i].NodeGuid.GetNode(transaction)==null) throw new ApplicationErrorException(
							"BusinessLogicKeyNodeEvaluatedToNullException",insertingLinkNodeAction.Node.Node_,keyKind.ToString(transaction),parsedKeyKindTypedNodeActions[insertedKeyKind].KeyKindEvaluator.KeyParentNode,referenceNode==null?null:referenceNode.Node_);
						parentNodes[i]=parentLinkKeyKindNodes[i].NodeGuid.GetNode(transaction);
						transactionParentNodes.Add(parentLinkKeyKindNodes[i].NodeGuid.GetNode(transaction));
						i++;
					}
					
					//we create the link
					LinkKind usedInsertedKind=insertedKind.IsAbstract?insertedLinkKindFromKeyKinds(transactionParentNodes,transaction):insertedKind;
					if(usedInsertedKind==null) throw new ApplicationErrorException("BusinessLogicNoTargetKindForParentsCombinationException",insertingLinkNodeAction.Node.Node_);
					Node firstParent=writableNodeSet.Convert(parentLinkKeyKindNodes[0].NodeGuid.GetNode(transaction));
					// For example, three key kinds give the first parent plus two others; one key
					// kind gives an empty array.
					Node[] otherParents=new Node[parentLinkKeyKindNodes.Length-1];
					for(int j=1;j<parentLinkKeyKindNodes.Length;j++) otherParents[j-1]=writableNodeSet.Convert(parentLinkKeyKindNodes[j].NodeGuid.GetNode(transaction));
					// A link with the same parents already existing decides between update and
					// insert.
					Node existingNode=firstParent.Child(keyParentNode,otherParents);
					if(existingNode!=null)
					{
						if(insertingLinkNodeAction.InsertingOutgoingNodeAction.ConvertsToUpdatingIfNodeAlreadyExists)
						{
							// The existing link gets its attributes updated, then its one-to-one
							// nodes.
							UpdateNode(roleNode,sourceNode,referenceNode,existingNode,transaction);
							insertOneToOneNodes(roleNode,sourceNode,referenceNode,existingNode,true,transaction);
						}
						else throw new ApplicationErrorException("BusinessLogicInsertingAlreadyExistingNodeException",existingNode.Node_,insertingLinkNodeAction.Node.Node_);
					}
					else
					{
						// The new link is inserted through the first parent's buffered node.
						// Source and reference nodes are taken through the same input buffer, and
						// attributes and one-to-one nodes are set before the buffer is sent for
						// the role.
						Node insertedNode=firstParent.GetBufferedNode().InsertChild(usedInsertedKind,keyParentNode,otherParents);
						Node insertedNodePointingSource=sourceNode.GetBufferedNode(insertedNode.InputBuffer);
						Node insertedNodePointingReference=referenceNode==null?null:referenceNode.GetBufferedNode(insertedNode.InputBuffer);
						SetAttributes(roleNode,insertedNodePointingSource,insertedNodePointingReference,insertedNode,transaction);
						insertOneToOneNodes(roleNode,insertedNodePointingSource,insertedNodePointingReference,insertedNode,transaction);
						insertedNode.InputBuffer.Send(roleNode);
						// After the send, the link is looked up again from its parents, and
						// triggers are clicked on that node.
						Node nodeFromDb=firstParent.Child(keyParentNode,otherParents);
						ClickTriggers(roleNode,nodeFromDb);
					}
				}
				finally
				{
					if(referenceDebugIndentor!=null) referenceDebugIndentor.Dispose();
				}
			}
		}

		public override string ToString(BaseTransaction transaction)
		{
			string keyNodesString="";
			// Appends each key kind with its unparsed parent expression.
			foreach(KeyKind keyKind in parsedKeyKindTypedNodeActions.Keys) keyNodesString+=";keyNode["+keyKind.ToString(transaction)+"]="+parsedKeyKindTypedNodeActions[keyKind].KeyKindEvaluator.KeyParentNode;
			return "InsertingLinkTypedNodeAction(Kind="+insertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction.TargetKind.Code+
				";EvaluationOrder="+insertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction.EvaluationOrder+
				";ReferenceNodes="+insertingLinkNodeAction.InsertingOutgoingNodeAction.ReferenceNodes+
				keyNodesString+";ConvertsToUpdatingIfNodeAlreadyExists="+insertingLinkNodeAction.InsertingOutgoingNodeAction.ConvertsToUpdatingIfNodeAlreadyExists+")";
		}
	}
}
