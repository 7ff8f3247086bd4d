/*
 * Adds lookups to TypedRuleSet: by-primary-key finders for view styles, warnings, ways, the web
 * server and week-based events. It also adds GetAll enumerations over several heap-node kinds, and
 * disposal of the rule set's buffers. Each finder passes its arguments as an ordered key array to
 * the kind's FindTreeNodeByPK or FindOnlyNodeByPK and wraps the result, which is null when nothing
 * matches. Each GetAll opens a read transaction on the node set, converts every node to its typed
 * wrapper inside it, and hands the list to a collection object.
 */
using System;
using System.Collections.Generic;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class TypedRuleSet : IDisposable
    {
        public ViewConditionalNodeLabelStyle ViewConditionalNodeLabelStyle(
string configContributorToString0
, string kindCode1
, string wayVertexPath2
, string configContributorToString3
, string kindCode4
, int viewConditionalNodeLabelStyleEvaluationOrder5)
        {
            // The array order must match the kind's key order: two config, kind and path triples
            // followed by the evaluation order, six values in all.
            TreeNode _this = this.Structure.ViewConditionalNodeLabelStyle.FindTreeNodeByPK(new object[] { configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, viewConditionalNodeLabelStyleEvaluationOrder5 });
            ViewConditionalNodeLabelStyle forViewConditionalNodeLabelStyle = Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeLabelStyle.New(this, _this);
            return forViewConditionalNodeLabelStyle;
        }
        public WarningMessage WarningMessage(
string incomingEventContributorToString0
, int warningMessageEvaluationOrder1)
        {
            // Warnings are keyed by the incoming event's string form together with an evaluation
            // order, so one event can own several messages.
            TreeNode _this = this.Structure.WarningMessage.FindTreeNodeByPK(new object[] { incomingEventContributorToString0, warningMessageEvaluationOrder1 });
            WarningMessage forWarningMessage = Norrizo.Ralvivia.TypedRuleSet.WarningMessage.New(this, _this);
            return forWarningMessage;
        }
        public WayBuilder WayBuilder(
string configContributorToString0
, string kindCode1
, string wayVertexPath2)
        {
            // Way builders are only-nodes and share the three-part key (config, kind code, way
            // vertex path) with WayVertex below.
            OnlyNode _this = this.Structure.WayBuilder.FindOnlyNodeByPK(new object[] { configContributorToString0, kindCode1, wayVertexPath2 });
            WayBuilder forWayBuilder = Norrizo.Ralvivia.TypedRuleSet.WayBuilder.New(this, _this);
            return forWayBuilder;
        }
        public WayVertex WayVertex(
string configContributorToString0
, string kindCode1
, string wayVertexPath2)
        {
            TreeNode _this = this.Structure.WayVertex.FindTreeNodeByPK(new object[] { configContributorToString0, kindCode1, wayVertexPath2 });
            // VertexNew chooses the concrete vertex wrapper, and the result is cast to WayVertex.
            WayVertex forWayVertex = (WayVertex)_InterfaceManager.VertexNew(this, _this);
            return forWayVertex;
        }
        public WebServer WebServer()
        {
            // An empty key array is passed because the web server is looked up as a single node
            // without key values.
            OnlyNode _this = this.Structure.WebServer.FindOnlyNodeByPK(new object[] { });
            WebServer forWebServer = Norrizo.Ralvivia.TypedRuleSet.WebServer.New(this, _this);
            return forWebServer;
        }
        public WeekBasedIncomingEvent WeekBasedIncomingEvent(
string weekBasedIncomingEventName0)
        {
            TreeNode _this = this.Structure.WeekBasedIncomingEvent.FindTreeNodeByPK(new object[] { weekBasedIncomingEventName0 });
            WeekBasedIncomingEvent forWeekBasedIncomingEvent = Norrizo.Ralvivia.TypedRuleSet.WeekBasedIncomingEvent.New(this, _this);
            return forWeekBasedIncomingEvent;
        }
        public Columns GetAllColumns()
        {
            // The list is fully built before the using block ends, so the read transaction is
            // disposed only after every node has been wrapped.
            using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
            {
                return new Columns(this, Columns_Convert(this.Structure.Column.GetAllHeapNodes(readableTransaction)));
            }
        }
        private List<Column> Columns_Convert(IEnumerable<Node> kindNodes)
        {
            var result = new List<Column>();
            // Every node is cast to HeapNode, and Column.New throws ArgumentException for any node
            // not of the Column kind; the other converters below follow the same pattern.
            foreach (HeapNode kindNode in kindNodes)
            {
                result.Add(Norrizo.Ralvivia.TypedRuleSet.Column.New(this, kindNode));
            }
            return result;
        }
        public Configs GetAllConfigs()
        {
            using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
            {
                return new Configs(this, Configs_Convert(this.Structure.Config.GetAllHeapNodes(readableTransaction)));
            }
        }
        private List<Config> Configs_Convert(IEnumerable<Node> kindNodes)
        {
            var result = new List<Config>();
            foreach (HeapNode kindNode in kindNodes)
            {
                result.Add(Norrizo.Ralvivia.TypedRuleSet.Config.New(this, kindNode));
            }
            return result;
        }
        public DsetaClasses GetAllDsetaClasses()
        {
            using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
            {
                return new DsetaClasses(this, DsetaClasses_Convert(this.Structure.DsetaClass.GetAllHeapNodes(readableTransaction)));
            }
        }
        private List<DsetaClass> DsetaClasses_Convert(IEnumerable<Node> kindNodes)
        {
            var result = new List<DsetaClass>();
            foreach (HeapNode kindNode in kindNodes)
            {
                result.Add(Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(this, kindNode));
            }
            return result;
        }
        public IncomingEvents GetAllIncomingEvents()
        {
            using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
            {
                return new IncomingEvents(this, IncomingEvents_Convert(this.Structure.IncomingEvent.GetAllHeapNodes(readableTransaction)));
            }
        }
        private List<IncomingEvent> IncomingEvents_Convert(IEnumerable<Node> kindNodes)
        {
            var result = new List<IncomingEvent>();
            foreach (HeapNode kindNode in kindNodes)
            {
                result.Add(Norrizo.Ralvivia.TypedRuleSet.IncomingEvent.New(this, kindNode));
            }
            return result;
        }
        public ModePrefixes GetAllModePrefixes()
        {
            using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
            {
                return new ModePrefixes(this, ModePrefixes_Convert(this.Structure.ModePrefix.GetAllHeapNodes(readableTransaction)));
            }
        }
        private List<ModePrefix> ModePrefixes_Convert(IEnumerable<Node> kindNodes)
        {
            var result = new List<ModePrefix>();
            foreach (HeapNode kindNode in kindNodes)
            {
                result.Add(Norrizo.Ralvivia.TypedRuleSet.ModePrefix.New(this, kindNode));
            }
            return result;
        }
        public Roles GetAllRoles()
        {
            using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
            {
                return new Roles(this, Roles_Convert(this.Structure.Role.GetAllHeapNodes(readableTransaction)));
            }
        }
        private List<Role> Roles_Convert(IEnumerable<Node> kindNodes)
        {
            var result = new List<Role>();
            foreach (HeapNode kindNode in kindNodes)
            {
                result.Add(Norrizo.Ralvivia.TypedRuleSet.Role.New(this, kindNode));
            }
            return result;
        }
        public SqlFunctionsNonQuery GetAllSqlFunctionsNonQuery()
        {
            using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
            {
                return new SqlFunctionsNonQuery(this, SqlFunctionsNonQuery_Convert(this.Structure.SqlFunctionNonQuery.GetAllHeapNodes(readableTransaction)));
            }
        }
        private List<SqlFunctionNonQuery> SqlFunctionsNonQuery_Convert(IEnumerable<Node> kindNodes)
        {
            var result = new List<SqlFunctionNonQuery>();
            foreach (HeapNode kindNode in kindNodes)
            {
                result.Add(Norrizo.Ralvivia.TypedRuleSet.SqlFunctionNonQuery.New(this, kindNode));
            }
            return result;
        }
        public SqlFunctionsReader GetAllSqlFunctionsReader()
        {
            using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
            {
                return new SqlFunctionsReader(this, SqlFunctionsReader_Convert(this.Structure.SqlFunctionReader.GetAllHeapNodes(readableTransaction)));
            }
        }
        private List<SqlFunctionReader> SqlFunctionsReader_Convert(IEnumerable<Node> kindNodes)
        {
            var result = new List<SqlFunctionReader>();
            foreach (HeapNode kindNode in kindNodes)
            {
                result.Add(Norrizo.Ralvivia.TypedRuleSet.SqlFunctionReader.New(this, kindNode));
            }
            return result;
        }
        public SqlServiceInfos GetAllSqlServiceInfos()
        {
            using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
            {
                return new SqlServiceInfos(this, SqlServiceInfos_Convert(this.Structure.SqlServiceInfo.GetAllHeapNodes(readableTransaction)));
            }
        }
        private List<SqlServiceInfo> SqlServiceInfos_Convert(IEnumerable<Node> kindNodes)
        {
            var result = new List<SqlServiceInfo>();
            foreach (HeapNode kindNode in kindNodes)
            {
                result.Add(Norrizo.Ralvivia.TypedRuleSet.SqlServiceInfo.New(this, kindNode));
            }
            return result;
        }

        /// <summary>
        /// The finalizer passes false, so it releases no buffers and leaves isDisposed unchanged.
        /// </summary>
        ~TypedRuleSet()
        {
            this.Dispose(false);
        }
        public void Dispose()
        {
            this.Dispose(true);
            // After explicit disposal the finalizer is suppressed, since the buffers have already
            // been released.
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing once isDisposed is set.
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    // Locking buffers keeps other users of the dictionary from touching it while
                    // each buffer is disposed and the dictionary is cleared.
                    lock (this.buffers)
                    {
                        foreach (var buffer in this.buffers.Values)
                            buffer.Dispose();
                        this.buffers.Clear();
                        // The flag is set inside the lock, after clearing, so it becomes true only
                        // once every buffer has been disposed.
                        this.isDisposed = true;
                    }
                }
            }
        }

    }
}
