/*
 * Wraps lists of rule-set objects (incoming events, huge edges, data supervisors) and derives
 * related collections from them on demand. Each derived property walks the current items in
 * enumeration order and collects results in a fresh UniqueLinkedList. Results come either from
 * each item's Contributor, filtered by runtime type, or from each item's tree node children of one
 * structural kind, wrapped through that kind's New factory. The list is then wrapped in a new
 * typed list bound to the same typedRuleSet. Nothing is cached, so every get repeats the walk and
 * reflects the items at that moment.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Typed list of IncomingEvent. Its properties fall into two groups: filters over each event's
    /// Contributor, and collections of the child nodes of each event's Node.
    /// </summary>
    public class IncomingEvents : __TypedRuleSetObjectList<IncomingEvent>
    {
        /// <summary>
        /// Both constructors pass their arguments straight to the base list; they differ only in
        /// the kind of source collection accepted.
        /// </summary>
        internal IncomingEvents(TypedRuleSet typedRuleSet, UniqueLinkedList<IncomingEvent> enumerator) : base(typedRuleSet, enumerator) { }
        internal IncomingEvents(TypedRuleSet typedRuleSet, List<IncomingEvent> enumerator) : base(typedRuleSet, enumerator) { }
        /// <summary>
        /// Deferred iterator: nothing runs until the caller enumerates, so it reads whatever events
        /// the list holds at that point. It yields one entry per event with no type filter, so a
        /// null Contributor comes through as null.
        /// </summary>
        public IEnumerable<__TypedRuleSetObject> Contributors
        {
            get
            {
                foreach (IncomingEvent item in this)
                    yield return item.Contributor;
            }
        }

        /// <summary>
        /// Keeps only contributors whose runtime type is InsertingIncomingEvent; events whose
        /// contributor is another kind, or null, add nothing. Example: contributors [Inserting A,
        /// Property P, Inserting B] give a two-entry InsertingIncomingEvents list of A then B.
        /// Whether a contributor shared by several events collapses to one entry depends on
        /// UniqueLinkedList. An empty event list yields an empty, non-null wrapper.
        /// </summary>
        public InsertingIncomingEvents InsertingIncomingEventsContributors
        {
            get
            {
                UniqueLinkedList<InsertingIncomingEvent> set = new UniqueLinkedList<InsertingIncomingEvent>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    // The is test rejects null, so the cast on the next line cannot throw.
                    if (incomingEvent.Contributor is InsertingIncomingEvent)
                        set.Add((InsertingIncomingEvent)incomingEvent.Contributor);
                }
                return new InsertingIncomingEvents(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same filter as InsertingIncomingEventsContributors, but for DeletingIncomingEvent
        /// contributors.
        /// </summary>
        public DeletingIncomingEvents DeletingIncomingEventsContributors
        {
            get
            {
                UniqueLinkedList<DeletingIncomingEvent> set = new UniqueLinkedList<DeletingIncomingEvent>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    if (incomingEvent.Contributor is DeletingIncomingEvent)
                        set.Add((DeletingIncomingEvent)incomingEvent.Contributor);
                }
                return new DeletingIncomingEvents(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same filter, for UpdatingIncomingEvent contributors.
        /// </summary>
        public UpdatingIncomingEvents UpdatingIncomingEventsContributors
        {
            get
            {
                UniqueLinkedList<UpdatingIncomingEvent> set = new UniqueLinkedList<UpdatingIncomingEvent>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    if (incomingEvent.Contributor is UpdatingIncomingEvent)
                        set.Add((UpdatingIncomingEvent)incomingEvent.Contributor);
                }
                return new UpdatingIncomingEvents(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same filter, for Property contributors; events triggered by other kinds are dropped.
        /// </summary>
        public Properties PropertiesContributors
        {
            get
            {
                UniqueLinkedList<Property> set = new UniqueLinkedList<Property>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    if (incomingEvent.Contributor is Property)
                        set.Add((Property)incomingEvent.Contributor);
                }
                return new Properties(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same filter, for KeyUpdatingIncomingEvent contributors.
        /// </summary>
        public KeyUpdatingIncomingEvents KeyUpdatingIncomingEventsContributors
        {
            get
            {
                UniqueLinkedList<KeyUpdatingIncomingEvent> set = new UniqueLinkedList<KeyUpdatingIncomingEvent>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    if (incomingEvent.Contributor is KeyUpdatingIncomingEvent)
                        set.Add((KeyUpdatingIncomingEvent)incomingEvent.Contributor);
                }
                return new KeyUpdatingIncomingEvents(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same filter, for TimeBasedIncomingEvent contributors.
        /// </summary>
        public TimeBasedIncomingEvents TimeBasedIncomingEventsContributors
        {
            get
            {
                UniqueLinkedList<TimeBasedIncomingEvent> set = new UniqueLinkedList<TimeBasedIncomingEvent>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    if (incomingEvent.Contributor is TimeBasedIncomingEvent)
                        set.Add((TimeBasedIncomingEvent)incomingEvent.Contributor);
                }
                return new TimeBasedIncomingEvents(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same filter, for SystemIncomingEvent contributors.
        /// </summary>
        public SystemIncomingEvents SystemIncomingEventsContributors
        {
            get
            {
                UniqueLinkedList<SystemIncomingEvent> set = new UniqueLinkedList<SystemIncomingEvent>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    if (incomingEvent.Contributor is SystemIncomingEvent)
                        set.Add((SystemIncomingEvent)incomingEvent.Contributor);
                }
                return new SystemIncomingEvents(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Gathers, across all events, the children of each event's Node that are of the
        /// OutgoingAction structural kind. Order is event order, then child order within an event.
        /// Example: event 1 with two such children and event 2 with one gives three wrappers.
        /// Events with no matching child contribute nothing.
        /// </summary>
        public OutgoingActions OutgoingActions
        {
            get
            {
                UniqueLinkedList<OutgoingAction> set = new UniqueLinkedList<OutgoingAction>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    // The child kind comes from typedRuleSet.Structure, so only nodes of that kind
                    // are visited. OutgoingAction.New builds a fresh wrapper around each tree node
                    // on every get.
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.OutgoingAction))
                        set.Add(OutgoingAction.New(typedRuleSet, treeNode));
                }
                return new OutgoingActions(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk as OutgoingActions, for nodes of the OutgoingNodeAction kind.
        /// </summary>
        public OutgoingNodeActions OutgoingNodeActions
        {
            get
            {
                UniqueLinkedList<OutgoingNodeAction> set = new UniqueLinkedList<OutgoingNodeAction>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.OutgoingNodeAction))
                        set.Add(OutgoingNodeAction.New(typedRuleSet, treeNode));
                }
                return new OutgoingNodeActions(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for DeletingOutgoingNodeAction nodes. Only direct children of each
        /// event node are read, not deeper descendants.
        /// </summary>
        public DeletingOutgoingNodeActions DeletingOutgoingNodeActions
        {
            get
            {
                UniqueLinkedList<DeletingOutgoingNodeAction> set = new UniqueLinkedList<DeletingOutgoingNodeAction>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.DeletingOutgoingNodeAction))
                        set.Add(DeletingOutgoingNodeAction.New(typedRuleSet, treeNode));
                }
                return new DeletingOutgoingNodeActions(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for InsertingUpdatingOutgoingNodeAction nodes. This is a separate
        /// structural kind from the inserting-only and updating-only kinds below, so each property
        /// returns only its own kind.
        /// </summary>
        public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
        {
            get
            {
                UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> set = new UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.InsertingUpdatingOutgoingNodeAction))
                        set.Add(InsertingUpdatingOutgoingNodeAction.New(typedRuleSet, treeNode));
                }
                return new InsertingUpdatingOutgoingNodeActions(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for InsertingOutgoingNodeAction nodes.
        /// </summary>
        public InsertingOutgoingNodeActions InsertingOutgoingNodeActions
        {
            get
            {
                UniqueLinkedList<InsertingOutgoingNodeAction> set = new UniqueLinkedList<InsertingOutgoingNodeAction>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.InsertingOutgoingNodeAction))
                        set.Add(InsertingOutgoingNodeAction.New(typedRuleSet, treeNode));
                }
                return new InsertingOutgoingNodeActions(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for UpdatingOutgoingNodeAction nodes.
        /// </summary>
        public UpdatingOutgoingNodeActions UpdatingOutgoingNodeActions
        {
            get
            {
                UniqueLinkedList<UpdatingOutgoingNodeAction> set = new UniqueLinkedList<UpdatingOutgoingNodeAction>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.UpdatingOutgoingNodeAction))
                        set.Add(UpdatingOutgoingNodeAction.New(typedRuleSet, treeNode));
                }
                return new UpdatingOutgoingNodeActions(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for Message nodes. ErrorMessage, WarningMessage and InfoMessage
        /// children are read through their own structural kinds in the properties below.
        /// </summary>
        public Messages Messages
        {
            get
            {
                UniqueLinkedList<Message> set = new UniqueLinkedList<Message>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.Message))
                        set.Add(Message.New(typedRuleSet, treeNode));
                }
                return new Messages(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for ErrorMessage nodes.
        /// </summary>
        public ErrorMessages ErrorMessages
        {
            get
            {
                UniqueLinkedList<ErrorMessage> set = new UniqueLinkedList<ErrorMessage>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.ErrorMessage))
                        set.Add(ErrorMessage.New(typedRuleSet, treeNode));
                }
                return new ErrorMessages(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for WarningMessage nodes.
        /// </summary>
        public WarningMessages WarningMessages
        {
            get
            {
                UniqueLinkedList<WarningMessage> set = new UniqueLinkedList<WarningMessage>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.WarningMessage))
                        set.Add(WarningMessage.New(typedRuleSet, treeNode));
                }
                return new WarningMessages(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for InfoMessage nodes.
        /// </summary>
        public InfoMessages InfoMessages
        {
            get
            {
                UniqueLinkedList<InfoMessage> set = new UniqueLinkedList<InfoMessage>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.InfoMessage))
                        set.Add(InfoMessage.New(typedRuleSet, treeNode));
                }
                return new InfoMessages(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for ExternalCall nodes.
        /// </summary>
        public ExternalCalls ExternalCalls
        {
            get
            {
                UniqueLinkedList<ExternalCall> set = new UniqueLinkedList<ExternalCall>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.ExternalCall))
                        set.Add(ExternalCall.New(typedRuleSet, treeNode));
                }
                return new ExternalCalls(typedRuleSet, set);
            }
        }



        /// <summary>
        /// Same child walk, for SqlCall nodes. Each Sql property below selects one structural kind
        /// and does not include the others.
        /// </summary>
        public SqlCalls SqlCalls
        {
            get
            {
                UniqueLinkedList<SqlCall> set = new UniqueLinkedList<SqlCall>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.SqlCall))
                        set.Add(SqlCall.New(typedRuleSet, treeNode));
                }
                return new SqlCalls(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for SqlCallScript nodes; the result wrapper is SqlCallsScript.
        /// </summary>
        public SqlCallsScript SqlCallsScript
        {
            get
            {
                UniqueLinkedList<SqlCallScript> set = new UniqueLinkedList<SqlCallScript>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.SqlCallScript))
                        set.Add(SqlCallScript.New(typedRuleSet, treeNode));
                }
                return new SqlCallsScript(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for SqlCallScriptReader nodes.
        /// </summary>
        public SqlCallsScriptReader SqlCallsScriptReader
        {
            get
            {
                UniqueLinkedList<SqlCallScriptReader> set = new UniqueLinkedList<SqlCallScriptReader>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.SqlCallScriptReader))
                        set.Add(SqlCallScriptReader.New(typedRuleSet, treeNode));
                }
                return new SqlCallsScriptReader(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for SqlCallScriptNonQuery nodes.
        /// </summary>
        public SqlCallsScriptNonQuery SqlCallsScriptNonQuery
        {
            get
            {
                UniqueLinkedList<SqlCallScriptNonQuery> set = new UniqueLinkedList<SqlCallScriptNonQuery>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.SqlCallScriptNonQuery))
                        set.Add(SqlCallScriptNonQuery.New(typedRuleSet, treeNode));
                }
                return new SqlCallsScriptNonQuery(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for SqlCallProcedure nodes.
        /// </summary>
        public SqlCallsProcedure SqlCallsProcedure
        {
            get
            {
                UniqueLinkedList<SqlCallProcedure> set = new UniqueLinkedList<SqlCallProcedure>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.SqlCallProcedure))
                        set.Add(SqlCallProcedure.New(typedRuleSet, treeNode));
                }
                return new SqlCallsProcedure(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for SqlCallProcedureNonQuery nodes.
        /// </summary>
        public SqlCallsProcedureNonQuery SqlCallsProcedureNonQuery
        {
            get
            {
                UniqueLinkedList<SqlCallProcedureNonQuery> set = new UniqueLinkedList<SqlCallProcedureNonQuery>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.SqlCallProcedureNonQuery))
                        set.Add(SqlCallProcedureNonQuery.New(typedRuleSet, treeNode));
                }
                return new SqlCallsProcedureNonQuery(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same child walk, for SqlCallProcedureReader nodes.
        /// </summary>
        public SqlCallsProcedureReader SqlCallsProcedureReader
        {
            get
            {
                UniqueLinkedList<SqlCallProcedureReader> set = new UniqueLinkedList<SqlCallProcedureReader>();
                foreach (IncomingEvent incomingEvent in this)
                {
                    foreach (TreeNode treeNode in incomingEvent.Node.Children(typedRuleSet.Structure.SqlCallProcedureReader))
                        set.Add(SqlCallProcedureReader.New(typedRuleSet, treeNode));
                }
                return new SqlCallsProcedureReader(typedRuleSet, set);
            }

        }

    }
    /// <summary>
    /// Typed list of HugeEdge whose only derived view is the underlying edges.
    /// </summary>
    public class HugeEdges : __TypedRuleSetObjectList<HugeEdge>
    {
        internal HugeEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<HugeEdge> enumerator) : base(typedRuleSet, enumerator) { }
        internal HugeEdges(TypedRuleSet typedRuleSet, List<HugeEdge> enumerator) : base(typedRuleSet, enumerator) { }

        /// <summary>
        /// Maps each HugeEdge to its Edge one for one, with no type filter, so the result follows
        /// the order of this list. An empty list gives an empty Edges wrapper.
        /// </summary>
        public Edges Edges
        {
            get
            {
                UniqueLinkedList<Edge> edges = new UniqueLinkedList<Edge>();
                foreach (HugeEdge hugeEdge in this)
                    edges.Add(hugeEdge.Edge);
                return new Edges(typedRuleSet, edges);
            }

        }

    }
    /// <summary>
    /// Typed list of DataSupervisor with name helpers and lookups of each supervisor's single
    /// Config and Role child.
    /// </summary>
    public class DataSupervisors : __TypedRuleSetObjectList<DataSupervisor>
    {
        internal DataSupervisors(TypedRuleSet typedRuleSet, UniqueLinkedList<DataSupervisor> enumerator) : base(typedRuleSet, enumerator) { }
        internal DataSupervisors(TypedRuleSet typedRuleSet, List<DataSupervisor> enumerator) : base(typedRuleSet, enumerator) { }

        /// <summary>
        /// Read straight from the owning rule set rather than from the items, so it returns the
        /// same Root even when the list is empty.
        /// </summary>
        public Root Root
        {
            get { return typedRuleSet.Root; }
        }

        /// <summary>
        /// Builds a new List on each call, one name per supervisor in enumeration order. Duplicate
        /// and null names are kept. Changing the returned list does not affect the supervisors.
        /// </summary>
        public System.Collections.Generic.List<string> Names
        {
            get
            {
                System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
                foreach (DataSupervisor dataSupervisor in this)
                    result.Add(dataSupervisor.Name);
                return result;
            }
        }

        /// <summary>
        /// Delegates to the base Sort with a name comparison and casts the result back, so the cast
        /// needs Sort to return a DataSupervisors instance. String.Compare here is
        /// culture-sensitive, and a null name orders before any non-null name. Example: names
        /// "beta", "Alpha" come out as "Alpha", "beta".
        /// </summary>
        public DataSupervisors SortByName()
        {
            return (DataSupervisors)Sort(delegate(DataSupervisor dataSupervisor1, DataSupervisor dataSupervisor2)
            {
                return String.Compare(dataSupervisor1.Name, dataSupervisor2.Name);
            });
        }
        /// <summary>
        /// Looks for at most one Config child per supervisor. Supervisors without one are skipped,
        /// so the result can be shorter than this list. Example: three supervisors, one lacking a
        /// Config node, give a Configs list of two.
        /// </summary>
        public Configs Configs
        {
            get
            {
                UniqueLinkedList<Config> set = new UniqueLinkedList<Config>();
                foreach (DataSupervisor item in this)
                {
                    // Child returns a single node or null; the null check below is what separates
                    // supervisors with a Config from those without.
                    Norrizo.Ralvivia.WritableNodeSet.HeapNode node = item.Node.Child(typedRuleSet.Structure.Config);
                    if (node != null)
                        set.Add(Config.New(typedRuleSet, node));
                }
                return new Configs(typedRuleSet, set);
            }
        }

        /// <summary>
        /// Same single-child lookup as Configs, using the Role structural kind; supervisors with no
        /// Role node add nothing.
        /// </summary>
        public Roles Roles
        {
            get
            {
                UniqueLinkedList<Role> set = new UniqueLinkedList<Role>();
                foreach (DataSupervisor item in this)
                {
                    Norrizo.Ralvivia.WritableNodeSet.HeapNode node = item.Node.Child(typedRuleSet.Structure.Role);
                    if (node != null)
                        set.Add(Role.New(typedRuleSet, node));
                }
                return new Roles(typedRuleSet, set);
            }
        }

    }
}
