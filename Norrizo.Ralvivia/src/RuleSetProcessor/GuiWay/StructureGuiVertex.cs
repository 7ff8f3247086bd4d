/*
 * Shows a structure kind as a vertex in a GuiWay explorer. Construction gives the vertex a fresh
 * Guid and looks up the typed rule-set kind by the data kind's code. If that kind is found, the
 * vertex parses the kind's node tooltip and adds a structure view; optional only kinds also get
 * insert and delete labels. If it is not found, the view is built from the inheritance layer with
 * that code instead. Finally the path is computed and the vertex registered. EndInit exposes the
 * base endInit step to callers.
 */
using System;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.WritableNodeSet;
using rs = Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Internationalization;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
    public class StructureGuiVertex : GuiVertex
    {
        internal const string keyPrefix="StructureGuiVertex(";

            // used for quick access to GetPath(transaction) by the GuiIdentifier
            // should be evaluated at class instantiation
        private string vertexPath;
        public override string VertexPath
        {
            get { return vertexPath; }
        }

            // an GuiIdentifier: to avoid a lookup in the node store, must be a property of the WritableNode object
        private Guid guid;
        /// <summary>
        /// Key includes the Guid, so every instance is distinct even for the same kind. VertexId
        /// omits it, so vertices of one kind share an id. Example: for code "X", Key is
        /// "StructureGuiVertex(X,&lt;guid&gt;)" and VertexId is "StructureGuiVertex(X)".
        /// </summary>
        public override string Key
        {
            get
            {
                return keyPrefix + Kind.GetCommittedCode() + "," + guid + ")";
            }
        }

        public override string VertexId
        {

            get
            {
                return keyPrefix + Kind.GetCommittedCode() + ")";
            }
        }
        public override string GetAlternativeName(Norrizo.Ralvivia.Data.Kind sourceKind, BaseTransaction transaction)
        {
            return null;
        }
        public override string GetAlternativeHeader(Norrizo.Ralvivia.Data.Kind sourceKind, BaseTransaction transaction)
        {
            return null;
        }

        /// <summary>
        /// Takes the text between the prefix and the first comma. For "StructureGuiVertex(X,g)" it
        /// returns "X". A string without a comma, such as a VertexId, gives null. The key is
        /// expected to start with the prefix.
        /// </summary>
        internal static string getKindCodeFromKey(string vertexKey)
        {
            int codeStartPosition = keyPrefix.Length;
            int codeEndPosition = vertexKey.IndexOf(",");
            if (codeEndPosition == -1) return null; // structure vertex
            return vertexKey.Substring(codeStartPosition, codeEndPosition-codeStartPosition);
        }



        public override bool IsStartVertex
        {
            get { return false; }
        }

        /// <summary>
        /// Both labels stay null unless the kind is an OptionalOnlyKind.
        /// </summary>
        private string insertButtonLabel=null;
        public override string InsertButtonLabel
        {
            get
            {
                return insertButtonLabel;
            }
        }
        private string deleteButtonLabel=null;
        public override string DeleteButtonLabel
        {
            get
            {
                return deleteButtonLabel;
            }
        }
        public override bool UseLabelInTreeView
        {
            get { return false; }
        }
        public override bool UseIconInTreeView
        {
            get { return false; }
        }

        public StructureGuiVertex(GuiWayExplorer explorer, Norrizo.Ralvivia.Data.Kind dKind, bool showDebugColumns, BaseTransaction transaction)
            : base(explorer)
        {
            // define a guid to be used as a key in Key
            guid = Guid.NewGuid();

            // definition of the main fields
            this.dKind = dKind;
            rs.Kind kind=explorer.RuleSet.Root.Config.Kind(dKind.GetCode(transaction));
            // When the code names no rule-set kind, it is treated as an inheritance layer. That
            // path takes the node Guid from the layer and parses no tooltip.
            if (kind != null)
            {
                dKindNodeGuid = kind.Node.NodeGuid;
                parseNodeToolTips(kind);
                AddGuiView(this.dKind, new StructureGuiView(this.explorer, kind, showDebugColumns));

                if (kind is rs.OptionalOnlyKind)
                {
                    insertButtonLabel = ((rs.OptionalOnlyKind)kind).NodeInsertingDescription;
                    deleteButtonLabel = ((rs.OptionalOnlyKind)kind).NodeDeletingDescription;
                }
            }
            else
            {
                rs.InheritanceLayer inheritanceLayer=explorer.RuleSet.Root.Config.InheritanceLayer(dKind.GetCode(transaction));
                dKindNodeGuid = inheritanceLayer.Node.NodeGuid;
                AddGuiView(this.dKind, new StructureGuiView(this.explorer, inheritanceLayer, showDebugColumns));
            }


            vertexPath = BuiltPath(transaction);

            register();
        }

        /// <summary>
        /// Stores a parsed tooltip expression for the kind, evaluated from a Role node and a node
        /// of that kind. Kinds with an empty tooltip get no entry.
        /// </summary>
        private void parseNodeToolTips(rs.Kind rsKind)
        {
            Norrizo.Ralvivia.WritableNodeSet.Kind roleKind = explorer.WritableNodeSet.FindKind("Role");
            Norrizo.Ralvivia.WritableNodeSet.Kind sourceKind = explorer.WritableNodeSet.FindKind(rsKind.Code);

            // Parse the node tooltip expression and store it in the dictionary (if any)
            if (!string.IsNullOrEmpty(rsKind.NodeTooltip))
            {
                try
                {
                    // Indexer assignment replaces any earlier expression stored for the same
                    // source kind.
                    nodeToolTipByKind[sourceKind] = new StringRoleSourceExpression(explorer.Parser, rsKind.NodeTooltip, roleKind, sourceKind);
                }
                catch (ParsingException e)
                {
                    // A parse failure is only logged as a warning, and any other exception is
                    // logged as a code error. Neither stops construction; the kind just has no
                    // tooltip.
                    Log.Warning(string.Format(Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage, rsKind.Node.Node_.LogLink, "NodeTooltip"), e.Message);
                }
                catch (Exception e)
                {
                    Log.CodeError(e);
                }
            }
        }

        /// <summary>
        /// Public entry to the base endInit step, for callers that create the vertex and its edges
        /// from outside.
        /// </summary>
        public void EndInit(BaseTransaction transaction)
        {
            endInit(transaction);
        }

        public override string GetViewAlternativeDescription(Norrizo.Ralvivia.Data.Kind sourceNodeKind, BaseTransaction transaction)
        {
            return null;
        }
    }
}
