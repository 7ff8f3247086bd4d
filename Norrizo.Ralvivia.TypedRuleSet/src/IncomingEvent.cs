/*
 * Wraps an incoming-event heap node of a typed rule set in a typed object that exposes its
 * contributor and its outgoing actions. Instances come from the static New factory, which checks
 * the node's type against the rule set's Structure before wrapping it. The contributor is resolved
 * by testing the heap node's Contributor against a fixed sequence of structure types. Outgoing
 * actions are the node's OutgoingAction children, fetched one at a time by evaluation order or
 * collected by filtering all children by subtype. Insert methods add a new child of a given
 * subtype together with its state-node and field values, then wrap it; SourceKind alone opens a
 * read transaction to evaluate an expression.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
namespace Norrizo.Ralvivia.TypedRuleSet
{    
    /// <summary>
    /// Typed view over one incoming-event node; every lookup below reaches the rule set's Structure
    /// through the typedRuleSet field and reads or changes the wrapped node through Node.
    /// </summary>
    public class IncomingEvent: __TypedRuleSetObject
    {   
        /// <summary>
        /// Reads the base Node back as a HeapNode; the only constructor takes a HeapNode and hands
        /// it to the base, so this is the node the instance was built on.
        /// </summary>
        public HeapNode HeapNode 
        {
            get { return (HeapNode)this.Node; }
        }
    
        /// <summary>
        /// Protected so outside code must go through New, which performs the type check; derived
        /// classes can still call it directly and skip that check.
        /// </summary>
        protected IncomingEvent(TypedRuleSet typedRuleSet, HeapNode incomingEventHeapNode) :
            base(typedRuleSet, incomingEventHeapNode)
        {
        }
    
        /// <summary>
        /// Always throws, whatever the node's state; an incoming event is removed by deleting its
        /// contributor, which Contributor or the typed contributor properties below return.
        /// </summary>
        public void Delete()
        {
            throw new System.Exception("A HeapNode cannot be directly deleted. You should delete its contributor instead.");
        }
    
        /// <summary>
        /// Three outcomes: null for a null node, a wrapper for a node whose Is test accepts the
        /// IncomingEvent structure type, and ArgumentException for any other node, so callers
        /// receive either null or a wrapper over a checked node.
        /// </summary>
        internal static IncomingEvent New(TypedRuleSet typedRuleSet, HeapNode incomingEventHeapNode)
        {
            if (incomingEventHeapNode == null)
            {
                // null is considered to be valid here
                return null;
            }
            else if (incomingEventHeapNode.Is(typedRuleSet.Structure.IncomingEvent))
            {
                // Reached only after the Is check, so every wrapper built by this factory sits on
                // a node of the IncomingEvent type.
                return new IncomingEvent(typedRuleSet, incomingEventHeapNode);
            }
            else
                throw new System.ArgumentException("Unexpected type of HeapNode.");
        }    
        
        /// <summary>
        /// Returns the contributor of this incoming event.
        /// </summary>
        public __TypedRuleSetObject Contributor
        {
            // Tests the contributor against seven structure types in a fixed order and returns it
            // through the first matching type's New factory; because the first passing test wins,
            // a node passing more than one test gets the wrapper of the earlier branch. A node
            // matching none falls through to a plain __TypedRuleSetObject, so a recognised or
            // unrecognised contributor both yield an object.
            get
            {
                // Read fresh from the heap node on every access; nothing is cached in this class,
                // so a changed contributor shows up on the next read.
                Node node = this.HeapNode.Contributor;
                if (node.Is(typedRuleSet.Structure.InsertingIncomingEvent))
                {
                    // The casts differ by branch: InsertingIncomingEvent, DeletingIncomingEvent,
                    // UpdatingIncomingEvent and KeyUpdatingIncomingEvent contributors are cast to
                    // OnlyNode, while Property, TimeBasedIncomingEvent and SystemIncomingEvent
                    // contributors are cast to TreeNode; a node that passes a test but is not of
                    // that node class throws InvalidCastException.
                    return InsertingIncomingEvent.New(typedRuleSet, (OnlyNode)node);
                }
                else if (node.Is(typedRuleSet.Structure.DeletingIncomingEvent))
                {
                    return DeletingIncomingEvent.New(typedRuleSet, (OnlyNode)node);
                }
                else if (node.Is(typedRuleSet.Structure.UpdatingIncomingEvent))
                {
                    return UpdatingIncomingEvent.New(typedRuleSet, (OnlyNode)node);
                }
                else if (node.Is(typedRuleSet.Structure.Property))
                {
                    return Property.New(typedRuleSet, (TreeNode)node);
                }
                else if (node.Is(typedRuleSet.Structure.KeyUpdatingIncomingEvent))
                {
                    return KeyUpdatingIncomingEvent.New(typedRuleSet, (OnlyNode)node);
                }
                else if (node.Is(typedRuleSet.Structure.TimeBasedIncomingEvent))
                {
                    return TimeBasedIncomingEvent.New(typedRuleSet, (TreeNode)node);
                }
                else if (node.Is(typedRuleSet.Structure.SystemIncomingEvent))
                {
                    return SystemIncomingEvent.New(typedRuleSet, (TreeNode)node);
                }
                else
                    return new __TypedRuleSetObject(typedRuleSet, node);
            }
        }
        
        /// <summary>
        /// Returns the contributor of this incoming event as InsertingIncomingEvent if it is one of that type,
        /// otherwise null is returned.
        /// </summary>
        public InsertingIncomingEvent InsertingIncomingEventContributor
        {
            // Uses the same test and cast as the matching branch of Contributor, but returns null
            // instead of a fallback wrapper when the contributor is of another type; for a
            // Property contributor this returns null while PropertyContributor returns the
            // Property.
            get
            {
                Node node = this.HeapNode.Contributor;
                if (node.Is(typedRuleSet.Structure.InsertingIncomingEvent))
                {
                    return InsertingIncomingEvent.New(typedRuleSet, (OnlyNode)node);
                }
                else
                    return null;
            }
        }
        
        /// <summary>
        /// Returns the contributor of this incoming event as DeletingIncomingEvent if it is one of that type,
        /// otherwise null is returned.
        /// </summary>
        public DeletingIncomingEvent DeletingIncomingEventContributor
        {
            // Null unless the contributor passes the DeletingIncomingEvent test; since each typed
            // property re-reads the contributor, callers can probe them in turn and act on
            // whichever one is non-null.
            get
            {
                Node node = this.HeapNode.Contributor;
                if (node.Is(typedRuleSet.Structure.DeletingIncomingEvent))
                {
                    return DeletingIncomingEvent.New(typedRuleSet, (OnlyNode)node);
                }
                else
                    return null;
            }
        }
        
        /// <summary>
        /// Returns the contributor of this incoming event as UpdatingIncomingEvent if it is one of that type,
        /// otherwise null is returned.
        /// </summary>
        public UpdatingIncomingEvent UpdatingIncomingEventContributor
        {
            // Cast to OnlyNode, as in the corresponding Contributor branch, so both paths build
            // the same wrapper type for the same node.
            get
            {
                Node node = this.HeapNode.Contributor;
                if (node.Is(typedRuleSet.Structure.UpdatingIncomingEvent))
                {
                    return UpdatingIncomingEvent.New(typedRuleSet, (OnlyNode)node);
                }
                else
                    return null;
            }
        }
        
        /// <summary>
        /// Returns the contributor of this incoming event as Property if it is one of that type,
        /// otherwise null is returned.
        /// </summary>
        public Property PropertyContributor
        {
            // Property is the one contributor type here not named as an incoming event; its node
            // is read as a TreeNode, and the result is null for any other contributor.
            get
            {
                Node node = this.HeapNode.Contributor;
                if (node.Is(typedRuleSet.Structure.Property))
                {
                    return Property.New(typedRuleSet, (TreeNode)node);
                }
                else
                    return null;
            }
        }
        
        /// <summary>
        /// Returns the contributor of this incoming event as KeyUpdatingIncomingEvent if it is one of that type,
        /// otherwise null is returned.
        /// </summary>
        public KeyUpdatingIncomingEvent KeyUpdatingIncomingEventContributor
        {
            // Here the test stands alone, while Contributor tests UpdatingIncomingEvent and
            // Property first; a node passing both the UpdatingIncomingEvent and
            // KeyUpdatingIncomingEvent tests would come back from Contributor as
            // UpdatingIncomingEvent but from this property as KeyUpdatingIncomingEvent.
            get
            {
                Node node = this.HeapNode.Contributor;
                if (node.Is(typedRuleSet.Structure.KeyUpdatingIncomingEvent))
                {
                    return KeyUpdatingIncomingEvent.New(typedRuleSet, (OnlyNode)node);
                }
                else
                    return null;
            }
        }
        
        /// <summary>
        /// Returns the contributor of this incoming event as TimeBasedIncomingEvent if it is one of that type,
        /// otherwise null is returned.
        /// </summary>
        public TimeBasedIncomingEvent TimeBasedIncomingEventContributor
        {
            // Cast to TreeNode like the Contributor branch; returns null whenever the contributor
            // fails the TimeBasedIncomingEvent test.
            get
            {
                Node node = this.HeapNode.Contributor;
                if (node.Is(typedRuleSet.Structure.TimeBasedIncomingEvent))
                {
                    return TimeBasedIncomingEvent.New(typedRuleSet, (TreeNode)node);
                }
                else
                    return null;
            }
        }
        
        /// <summary>
        /// Returns the contributor of this incoming event as SystemIncomingEvent if it is one of that type,
        /// otherwise null is returned.
        /// </summary>
        public SystemIncomingEvent SystemIncomingEventContributor
        {
            // Matches the last typed branch of Contributor before its fallback; null for any
            // contributor that fails the SystemIncomingEvent test.
            get
            {
                Node node = this.HeapNode.Contributor;
                if (node.Is(typedRuleSet.Structure.SystemIncomingEvent))
                {
                    return SystemIncomingEvent.New(typedRuleSet, (TreeNode)node);
                }
                else
                    return null;
            }
        }
    
        /// <summary>
        /// Computed on every read rather than stored: evaluates the rule set's global
        /// SourceKindExpression against this node, then wraps the resulting TreeNode as a Kind
        /// through _InterfaceManager.KindNew.
        /// </summary>
        public Kind SourceKind
        {
            get
            {
                TreeNode __childNode;
                // The transaction covers only the evaluation and is disposed when the using block
                // ends, even if Evaluate throws; only the evaluated node leaves the block, and
                // KindNew runs after the transaction is closed.
                using (ReadableUsableTransaction __transaction = new ReadableUsableTransaction(this.TypedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The result of Evaluate is cast to TreeNode, so a result of another node
                    // class throws InvalidCastException here, before the transaction is disposed.
                    __childNode = (TreeNode)this.TypedRuleSet.Global.IncomingEvent.SourceKindExpression.Evaluate(Node, __transaction);
                }
                return _InterfaceManager.KindNew(this.TypedRuleSet, __childNode);
            }        
        }      
        
        /// <summary>
        /// Fetches the OutgoingAction child at the given evaluation order with no subtype test, so
        /// it returns the action at that order whatever its kind; whatever Node.Child returns, null
        /// included, goes straight to OutgoingAction.New.
        /// </summary>
        public OutgoingAction OutgoingAction(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            // Fully qualified because inside this class the simple name OutgoingAction also
            // resolves to this method, so the bare name could not reach the type's New factory.
            return Norrizo.Ralvivia.TypedRuleSet.OutgoingAction.New(typedRuleSet, node);
        }   
        
        /// <summary>
        /// Builds a fresh list on each read from every OutgoingAction child in the order Children
        /// yields them, with no subtype filter; the list is filled once, so later inserts do not
        /// appear in a collection already returned, and no children gives an empty collection
        /// rather than null.
        /// </summary>
        public OutgoingActions OutgoingActions
        {
            get
            {
                List<OutgoingAction> resultList = new List<OutgoingAction>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    resultList.Add(Norrizo.Ralvivia.TypedRuleSet.OutgoingAction.New(typedRuleSet, node));
                }
                return new OutgoingActions(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Same lookup as OutgoingAction(int) plus a subtype test: null when no child has that
        /// order, and null when the child at that order fails the OutgoingNodeAction test, while
        /// OutgoingAction(int) would still return that child.
        /// </summary>
        public OutgoingNodeAction OutgoingNodeAction(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            // The null check comes first so a missing evaluation order returns null instead of
            // calling Is on a null node.
            if (node != null && node.Is(typedRuleSet.Structure.OutgoingNodeAction))
            {
                return Norrizo.Ralvivia.TypedRuleSet.OutgoingNodeAction.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Walks the same children as OutgoingActions and keeps only those passing the
        /// OutgoingNodeAction test, so the result keeps their relative order: children yielded as
        /// A, B, C where only A and C pass give a two-item collection holding A then C.
        /// </summary>
        public OutgoingNodeActions OutgoingNodeActions
        {
            get
            {
                List<OutgoingNodeAction> resultList = new List<OutgoingNodeAction>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.OutgoingNodeAction))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.OutgoingNodeAction.New(typedRuleSet, node));
                    }
                }
                return new OutgoingNodeActions(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Returns null both for an empty evaluation order and for an order held by an action that
        /// fails the DeletingOutgoingNodeAction test.
        /// </summary>
        public DeletingOutgoingNodeAction DeletingOutgoingNodeAction(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.DeletingOutgoingNodeAction))
            {
                return Norrizo.Ralvivia.TypedRuleSet.DeletingOutgoingNodeAction.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Filters the OutgoingAction children by the DeletingOutgoingNodeAction test into a new
        /// list built on each read.
        /// </summary>
        public DeletingOutgoingNodeActions DeletingOutgoingNodeActions
        {
            get
            {
                List<DeletingOutgoingNodeAction> resultList = new List<DeletingOutgoingNodeAction>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.DeletingOutgoingNodeAction))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.DeletingOutgoingNodeAction.New(typedRuleSet, node));
                    }
                }
                return new DeletingOutgoingNodeActions(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Inserts a new DeletingOutgoingNodeAction.
        /// </summary>
        /// <param name="targetKind">Mandatory.</param>
        /// <param name="deletedNodes">Optional.</param>
        public DeletingOutgoingNodeAction InsertDeletingOutgoingNodeAction(Kind targetKind, string deletedNodes)
        {
            // Adds the child through InsertChild with the DeletingOutgoingNodeAction structure
            // type, a null second argument, a StateNode binding the OutgoingNodeAction__TargetKind
            // field to the kind's node, and a FieldValue for DeletedNodes; a null targetKind is
            // passed on as a null node rather than dereferenced, and no evaluation order is
            // supplied by this method.
            TreeNode node = Node.InsertChild(typedRuleSet.Structure.DeletingOutgoingNodeAction, null, new StateNode(typedRuleSet.Structure.OutgoingNodeAction__TargetKind, (targetKind == null ? null : targetKind.Node)), new FieldValue(typedRuleSet.Structure.DeletingOutgoingNodeAction__DeletedNodes, deletedNodes));
            // Wraps the inserted node with the factory of the type just inserted, so the returned
            // object matches what DeletingOutgoingNodeAction(int) would return for it.
            return Norrizo.Ralvivia.TypedRuleSet.DeletingOutgoingNodeAction.New(typedRuleSet, node);
        }      
        
        /// <summary>
        /// Null unless the child at that order passes the InsertingUpdatingOutgoingNodeAction test.
        /// </summary>
        public InsertingUpdatingOutgoingNodeAction InsertingUpdatingOutgoingNodeAction(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction))
            {
                return Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// New list per read, keeping OutgoingAction children that pass the
        /// InsertingUpdatingOutgoingNodeAction test in enumeration order.
        /// </summary>
        public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
        {
            get
            {
                List<InsertingUpdatingOutgoingNodeAction> resultList = new List<InsertingUpdatingOutgoingNodeAction>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.InsertingUpdatingOutgoingNodeAction.New(typedRuleSet, node));
                    }
                }
                return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Null for a missing order or for a child at that order that fails the
        /// InsertingOutgoingNodeAction test.
        /// </summary>
        public InsertingOutgoingNodeAction InsertingOutgoingNodeAction(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.InsertingOutgoingNodeAction))
            {
                return Norrizo.Ralvivia.TypedRuleSet.InsertingOutgoingNodeAction.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Filters the same OutgoingAction children by the InsertingOutgoingNodeAction test; empty
        /// collection when none pass.
        /// </summary>
        public InsertingOutgoingNodeActions InsertingOutgoingNodeActions
        {
            get
            {
                List<InsertingOutgoingNodeAction> resultList = new List<InsertingOutgoingNodeAction>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.InsertingOutgoingNodeAction))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.InsertingOutgoingNodeAction.New(typedRuleSet, node));
                    }
                }
                return new InsertingOutgoingNodeActions(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Inserts a new InsertingOutgoingNodeAction.
        /// </summary>
        /// <param name="targetKind">Mandatory.</param>
        public InsertingOutgoingNodeAction InsertInsertingOutgoingNodeAction(Kind targetKind)
        {
            // Same insert pattern as InsertDeletingOutgoingNodeAction, but the new child carries
            // only the target-kind StateNode and no field values.
            TreeNode node = Node.InsertChild(typedRuleSet.Structure.InsertingOutgoingNodeAction, null, new StateNode(typedRuleSet.Structure.OutgoingNodeAction__TargetKind, (targetKind == null ? null : targetKind.Node)));
            return Norrizo.Ralvivia.TypedRuleSet.InsertingOutgoingNodeAction.New(typedRuleSet, node);
        }      
        
        /// <summary>
        /// Null unless the child at that order passes the UpdatingOutgoingNodeAction test.
        /// </summary>
        public UpdatingOutgoingNodeAction UpdatingOutgoingNodeAction(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.UpdatingOutgoingNodeAction))
            {
                return Norrizo.Ralvivia.TypedRuleSet.UpdatingOutgoingNodeAction.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Collects OutgoingAction children passing the UpdatingOutgoingNodeAction test into a list
        /// built fresh on each read.
        /// </summary>
        public UpdatingOutgoingNodeActions UpdatingOutgoingNodeActions
        {
            get
            {
                List<UpdatingOutgoingNodeAction> resultList = new List<UpdatingOutgoingNodeAction>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.UpdatingOutgoingNodeAction))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.UpdatingOutgoingNodeAction.New(typedRuleSet, node));
                    }
                }
                return new UpdatingOutgoingNodeActions(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Inserts a new UpdatingOutgoingNodeAction.
        /// </summary>
        /// <param name="targetKind">Mandatory.</param>
        /// <param name="updatedNodes">Optional.</param>
        public UpdatingOutgoingNodeAction InsertUpdatingOutgoingNodeAction(Kind targetKind, string updatedNodes)
        {
            // Target kind goes into the same OutgoingNodeAction__TargetKind field used by the
            // deleting and inserting variants, so all three node actions store it the same way;
            // updatedNodes goes into UpdatingOutgoingNodeAction__UpdatedNodes.
            TreeNode node = Node.InsertChild(typedRuleSet.Structure.UpdatingOutgoingNodeAction, null, new StateNode(typedRuleSet.Structure.OutgoingNodeAction__TargetKind, (targetKind == null ? null : targetKind.Node)), new FieldValue(typedRuleSet.Structure.UpdatingOutgoingNodeAction__UpdatedNodes, updatedNodes));
            return Norrizo.Ralvivia.TypedRuleSet.UpdatingOutgoingNodeAction.New(typedRuleSet, node);
        }      
        
        /// <summary>
        /// Typed lookup for the Message subtype; null for a missing order or a child that fails the
        /// Message test.
        /// </summary>
        public Message Message(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.Message))
            {
                return Norrizo.Ralvivia.TypedRuleSet.Message.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Keeps each OutgoingAction child passing the Message test; whether the error, warning and
        /// info actions below also pass it depends on that test, not on this loop.
        /// </summary>
        public Messages Messages
        {
            get
            {
                List<Message> resultList = new List<Message>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.Message))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.Message.New(typedRuleSet, node));
                    }
                }
                return new Messages(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Null unless the child at the given order passes the ErrorMessage test.
        /// </summary>
        public ErrorMessage ErrorMessage(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.ErrorMessage))
            {
                return Norrizo.Ralvivia.TypedRuleSet.ErrorMessage.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Fresh list of OutgoingAction children passing the ErrorMessage test, in enumeration
        /// order.
        /// </summary>
        public ErrorMessages ErrorMessages
        {
            get
            {
                List<ErrorMessage> resultList = new List<ErrorMessage>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.ErrorMessage))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ErrorMessage.New(typedRuleSet, node));
                    }
                }
                return new ErrorMessages(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Inserts a new ErrorMessage.
        /// </summary>
        /// <param name="messageText">Optional.</param>
        /// <param name="messageBoxTitle">Optional.</param>
        /// <param name="addressees">Optional.</param>
        public ErrorMessage InsertErrorMessage(string messageText, string messageBoxTitle, string addressees)
        {
            // Writes text, box title and addressees into the shared Message__ fields; the error,
            // warning and info inserts differ only in the structure type passed first, and each of
            // the three values may be null.
            TreeNode node = Node.InsertChild(typedRuleSet.Structure.ErrorMessage, null, new FieldValue(typedRuleSet.Structure.Message__MessageText, messageText), new FieldValue(typedRuleSet.Structure.Message__MessageBoxTitle, messageBoxTitle), new FieldValue(typedRuleSet.Structure.Message__Addressees, addressees));
            return Norrizo.Ralvivia.TypedRuleSet.ErrorMessage.New(typedRuleSet, node);
        }      
        
        /// <summary>
        /// Null for a missing order or a child that fails the WarningMessage test.
        /// </summary>
        public WarningMessage WarningMessage(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.WarningMessage))
            {
                return Norrizo.Ralvivia.TypedRuleSet.WarningMessage.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Filters OutgoingAction children by the WarningMessage test into a new list.
        /// </summary>
        public WarningMessages WarningMessages
        {
            get
            {
                List<WarningMessage> resultList = new List<WarningMessage>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.WarningMessage))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.WarningMessage.New(typedRuleSet, node));
                    }
                }
                return new WarningMessages(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Inserts a new WarningMessage.
        /// </summary>
        /// <param name="messageText">Optional.</param>
        /// <param name="messageBoxTitle">Optional.</param>
        /// <param name="addressees">Optional.</param>
        public WarningMessage InsertWarningMessage(string messageText, string messageBoxTitle, string addressees)
        {
            // Same three Message__ fields as InsertErrorMessage, under the WarningMessage
            // structure type.
            TreeNode node = Node.InsertChild(typedRuleSet.Structure.WarningMessage, null, new FieldValue(typedRuleSet.Structure.Message__MessageText, messageText), new FieldValue(typedRuleSet.Structure.Message__MessageBoxTitle, messageBoxTitle), new FieldValue(typedRuleSet.Structure.Message__Addressees, addressees));
            return Norrizo.Ralvivia.TypedRuleSet.WarningMessage.New(typedRuleSet, node);
        }      
        
        /// <summary>
        /// Null unless the child at that order passes the InfoMessage test.
        /// </summary>
        public InfoMessage InfoMessage(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.InfoMessage))
            {
                return Norrizo.Ralvivia.TypedRuleSet.InfoMessage.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Collects OutgoingAction children passing the InfoMessage test, in the order Children
        /// yields them.
        /// </summary>
        public InfoMessages InfoMessages
        {
            get
            {
                List<InfoMessage> resultList = new List<InfoMessage>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.InfoMessage))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.InfoMessage.New(typedRuleSet, node));
                    }
                }
                return new InfoMessages(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Inserts a new InfoMessage.
        /// </summary>
        /// <param name="messageText">Optional.</param>
        /// <param name="messageBoxTitle">Optional.</param>
        /// <param name="addressees">Optional.</param>
        public InfoMessage InsertInfoMessage(string messageText, string messageBoxTitle, string addressees)
        {
            // Same three Message__ fields as the other message inserts, under the InfoMessage
            // structure type.
            TreeNode node = Node.InsertChild(typedRuleSet.Structure.InfoMessage, null, new FieldValue(typedRuleSet.Structure.Message__MessageText, messageText), new FieldValue(typedRuleSet.Structure.Message__MessageBoxTitle, messageBoxTitle), new FieldValue(typedRuleSet.Structure.Message__Addressees, addressees));
            return Norrizo.Ralvivia.TypedRuleSet.InfoMessage.New(typedRuleSet, node);
        }      
        
        /// <summary>
        /// Null for a missing order or a child that fails the ExternalCall test.
        /// </summary>
        public ExternalCall ExternalCall(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.ExternalCall))
            {
                return Norrizo.Ralvivia.TypedRuleSet.ExternalCall.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Keeps OutgoingAction children passing the ExternalCall test; the SQL-call collections
        /// below each filter the same children by their own structure type.
        /// </summary>
        public ExternalCalls ExternalCalls
        {
            get
            {
                List<ExternalCall> resultList = new List<ExternalCall>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.ExternalCall))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ExternalCall.New(typedRuleSet, node));
                    }
                }
                return new ExternalCalls(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Null unless the child at that order passes the SqlCall test.
        /// </summary>
        public SqlCall SqlCall(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.SqlCall))
            {
                return Norrizo.Ralvivia.TypedRuleSet.SqlCall.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// New list per read of OutgoingAction children passing the SqlCall test.
        /// </summary>
        public SqlCalls SqlCalls
        {
            get
            {
                List<SqlCall> resultList = new List<SqlCall>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.SqlCall))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlCall.New(typedRuleSet, node));
                    }
                }
                return new SqlCalls(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Null for a missing order or a child that fails the SqlCallScript test.
        /// </summary>
        public SqlCallScript SqlCallScript(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.SqlCallScript))
            {
                return Norrizo.Ralvivia.TypedRuleSet.SqlCallScript.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Filters OutgoingAction children by the SqlCallScript test into a SqlCallsScript
        /// collection.
        /// </summary>
        public SqlCallsScript SqlCallsScript
        {
            get
            {
                List<SqlCallScript> resultList = new List<SqlCallScript>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.SqlCallScript))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlCallScript.New(typedRuleSet, node));
                    }
                }
                return new SqlCallsScript(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Null unless the child at that order passes the SqlCallScriptReader test.
        /// </summary>
        public SqlCallScriptReader SqlCallScriptReader(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.SqlCallScriptReader))
            {
                return Norrizo.Ralvivia.TypedRuleSet.SqlCallScriptReader.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Collects OutgoingAction children passing the SqlCallScriptReader test, in enumeration
        /// order.
        /// </summary>
        public SqlCallsScriptReader SqlCallsScriptReader
        {
            get
            {
                List<SqlCallScriptReader> resultList = new List<SqlCallScriptReader>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.SqlCallScriptReader))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlCallScriptReader.New(typedRuleSet, node));
                    }
                }
                return new SqlCallsScriptReader(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Inserts a new SqlCallScriptReader.
        /// </summary>
        /// <param name="externalFunction">Mandatory.</param>
        /// <param name="sqlServiceInfo">Optional.</param>
        public SqlCallScriptReader InsertSqlCallScriptReader(ExternalFunction externalFunction, string sqlServiceInfo)
        {
            // Binds the external function through the ExternalCall__ExternalFunction state field
            // and stores sqlServiceInfo in SqlCall__SqlServiceInfo; the four SQL insert methods
            // differ only in the structure type passed first, and a null externalFunction becomes
            // a null node.
            TreeNode node = Node.InsertChild(typedRuleSet.Structure.SqlCallScriptReader, null, new StateNode(typedRuleSet.Structure.ExternalCall__ExternalFunction, (externalFunction == null ? null : externalFunction.Node)), new FieldValue(typedRuleSet.Structure.SqlCall__SqlServiceInfo, sqlServiceInfo));
            return Norrizo.Ralvivia.TypedRuleSet.SqlCallScriptReader.New(typedRuleSet, node);
        }      
        
        /// <summary>
        /// Null for a missing order or a child that fails the SqlCallScriptNonQuery test.
        /// </summary>
        public SqlCallScriptNonQuery SqlCallScriptNonQuery(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.SqlCallScriptNonQuery))
            {
                return Norrizo.Ralvivia.TypedRuleSet.SqlCallScriptNonQuery.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Fresh list of OutgoingAction children passing the SqlCallScriptNonQuery test.
        /// </summary>
        public SqlCallsScriptNonQuery SqlCallsScriptNonQuery
        {
            get
            {
                List<SqlCallScriptNonQuery> resultList = new List<SqlCallScriptNonQuery>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.SqlCallScriptNonQuery))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlCallScriptNonQuery.New(typedRuleSet, node));
                    }
                }
                return new SqlCallsScriptNonQuery(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Inserts a new SqlCallScriptNonQuery.
        /// </summary>
        /// <param name="externalFunction">Mandatory.</param>
        /// <param name="sqlServiceInfo">Optional.</param>
        public SqlCallScriptNonQuery InsertSqlCallScriptNonQuery(ExternalFunction externalFunction, string sqlServiceInfo)
        {
            // Same two values as InsertSqlCallScriptReader, under the SqlCallScriptNonQuery
            // structure type.
            TreeNode node = Node.InsertChild(typedRuleSet.Structure.SqlCallScriptNonQuery, null, new StateNode(typedRuleSet.Structure.ExternalCall__ExternalFunction, (externalFunction == null ? null : externalFunction.Node)), new FieldValue(typedRuleSet.Structure.SqlCall__SqlServiceInfo, sqlServiceInfo));
            return Norrizo.Ralvivia.TypedRuleSet.SqlCallScriptNonQuery.New(typedRuleSet, node);
        }      
        
        /// <summary>
        /// Null unless the child at that order passes the SqlCallProcedure test.
        /// </summary>
        public SqlCallProcedure SqlCallProcedure(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.SqlCallProcedure))
            {
                return Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedure.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Keeps OutgoingAction children passing the SqlCallProcedure test, in the order Children
        /// yields them.
        /// </summary>
        public SqlCallsProcedure SqlCallsProcedure
        {
            get
            {
                List<SqlCallProcedure> resultList = new List<SqlCallProcedure>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.SqlCallProcedure))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedure.New(typedRuleSet, node));
                    }
                }
                return new SqlCallsProcedure(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Null for a missing order or a child that fails the SqlCallProcedureNonQuery test.
        /// </summary>
        public SqlCallProcedureNonQuery SqlCallProcedureNonQuery(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.SqlCallProcedureNonQuery))
            {
                return Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedureNonQuery.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Filters OutgoingAction children by the SqlCallProcedureNonQuery test into a new list.
        /// </summary>
        public SqlCallsProcedureNonQuery SqlCallsProcedureNonQuery
        {
            get
            {
                List<SqlCallProcedureNonQuery> resultList = new List<SqlCallProcedureNonQuery>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.SqlCallProcedureNonQuery))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedureNonQuery.New(typedRuleSet, node));
                    }
                }
                return new SqlCallsProcedureNonQuery(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Inserts a new SqlCallProcedureNonQuery.
        /// </summary>
        /// <param name="externalFunction">Mandatory.</param>
        /// <param name="sqlServiceInfo">Optional.</param>
        public SqlCallProcedureNonQuery InsertSqlCallProcedureNonQuery(ExternalFunction externalFunction, string sqlServiceInfo)
        {
            // Same external-function and service-info values as the other SQL inserts, under the
            // SqlCallProcedureNonQuery structure type.
            TreeNode node = Node.InsertChild(typedRuleSet.Structure.SqlCallProcedureNonQuery, null, new StateNode(typedRuleSet.Structure.ExternalCall__ExternalFunction, (externalFunction == null ? null : externalFunction.Node)), new FieldValue(typedRuleSet.Structure.SqlCall__SqlServiceInfo, sqlServiceInfo));
            return Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedureNonQuery.New(typedRuleSet, node);
        }      
        
        /// <summary>
        /// Null unless the child at that order passes the SqlCallProcedureReader test.
        /// </summary>
        public SqlCallProcedureReader SqlCallProcedureReader(int evaluationOrder)
        {
            TreeNode node = Node.Child(typedRuleSet.Structure.OutgoingAction, evaluationOrder);
            if (node != null && node.Is(typedRuleSet.Structure.SqlCallProcedureReader))
            {
                return Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedureReader.New(typedRuleSet, node);
            }
            else
                return null;
        }   
        
        /// <summary>
        /// Collects OutgoingAction children passing the SqlCallProcedureReader test into a list
        /// built on each read.
        /// </summary>
        public SqlCallsProcedureReader SqlCallsProcedureReader
        {
            get
            {
                List<SqlCallProcedureReader> resultList = new List<SqlCallProcedureReader>();
                foreach (TreeNode node in this.Node.Children(typedRuleSet.Structure.OutgoingAction))
                {
                    if (node.Is(typedRuleSet.Structure.SqlCallProcedureReader))
                    {
                        resultList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedureReader.New(typedRuleSet, node));
                    }
                }
                return new SqlCallsProcedureReader(typedRuleSet, resultList);
            }
        }
        
        /// <summary>
        /// Inserts a new SqlCallProcedureReader.
        /// </summary>
        /// <param name="externalFunction">Mandatory.</param>
        /// <param name="sqlServiceInfo">Optional.</param>
        public SqlCallProcedureReader InsertSqlCallProcedureReader(ExternalFunction externalFunction, string sqlServiceInfo)
        {
            // Same insert pattern as the other SQL inserts, under the SqlCallProcedureReader
            // structure type, then wrapped with that type's factory.
            TreeNode node = Node.InsertChild(typedRuleSet.Structure.SqlCallProcedureReader, null, new StateNode(typedRuleSet.Structure.ExternalCall__ExternalFunction, (externalFunction == null ? null : externalFunction.Node)), new FieldValue(typedRuleSet.Structure.SqlCall__SqlServiceInfo, sqlServiceInfo));
            return Norrizo.Ralvivia.TypedRuleSet.SqlCallProcedureReader.New(typedRuleSet, node);
        }
    }    
}
