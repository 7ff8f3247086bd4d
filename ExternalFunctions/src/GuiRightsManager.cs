/*
 * Answers rights questions for one rule-set role over the GUI way. It resolves a writable-node-set
 * kind to its rule-set kind by searching every config, and lists that kind's vertices whose
 * StartingPointKind matches the role's Contributor, optionally across all core kinds. Insert
 * rights come from a GUI vertex's incoming edges. Update rights come from the config column that
 * matches a property, as found by GetConfigColumns.
 */
using System;
using System.Collections.Generic;

using ConfigColumn = Norrizo.Ralvivia.RuleSetProcessor.GuiWay.ConfigColumn;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;

using Role = Norrizo.Ralvivia.TypedRuleSet.Role;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using GuiVertex = Norrizo.Ralvivia.RuleSetProcessor.GuiWay.GuiVertex;
using Norrizo.Ralvivia.Multithreading;

namespace ExternalFunctions {
    public class GuiRightsManager {
        #region Fields
        protected Role rsRole;
        protected TypedRuleSet ruleSet;
        private GuiWayExplorer guiWayExplorer;
        #endregion

        #region Properties
        public TypedRuleSet RuleSet {
            get {
                return ruleSet;
            }
        }

        protected WritableNodeSet writableNodeSet {
            get {
                return ruleSet.WritableNodeSet;
            }
        }
        #endregion

        public GuiRightsManager(TypedRuleSet ruleSet, Role rsRole, GuiWayExplorer guiWayExplorer) {
            this.ruleSet = ruleSet;
            this.rsRole = rsRole;
            this.guiWayExplorer = guiWayExplorer;
        }

        public List<Vertex> GetRsVerticesRecursive(Kind kind) {
            List<Vertex> result = new List<Vertex>();
            // Results are concatenated per core kind, so a vertex reachable through several core
            // kinds can appear more than once.
            foreach (Kind coreKind in kind.GetAllCoreKinds()) {
                result.AddRange(GetRsVertices(coreKind));
            }
            return result;
        }

        public List<Vertex> GetRsVertices(Kind kind) {
            List<Vertex> result = new List<Vertex>();
            Norrizo.Ralvivia.TypedRuleSet.Kind rsKind = FindRsKind(kind);
            foreach (Vertex rsVertex in rsKind.Vertices) {
                if (rsVertex.StartingPointKind.Equals(rsRole.Contributor)) {
                    result.Add(rsVertex);
                }
            }
            return result;
        }

        public Norrizo.Ralvivia.TypedRuleSet.Kind FindRsKind(Kind kind) {
            // The first config that knows the kind code wins; later configs are not consulted.
            foreach (Config rsConfig in ruleSet.GetAllConfigs()) {
                if (rsConfig.Kind(kind.Code) != null) {
                    return rsConfig.Kind(kind.Code);
                }
            }
            // Raised instead of returning null, so GetRsVertices can use the result directly.
            throw new KeyNotFoundException("'" + kind.Code + "' not found in RuleSet.");
        }

        public bool AllowInsert(GuiVertex vertex) {
            // One insert-allowing incoming edge is enough; a vertex with no previous edges returns
            // false.
            foreach (GuiEdge guiEdge in vertex.PreviousEdges) {
                if (guiEdge.AllowInsert) {
                    return true;
                }
            }
            return false;
        }

        public bool AllowUpdate(Kind kind, GuiVertex guiVertex, Norrizo.Ralvivia.WritableNodeSet.Property property, bool isAnInsert, BaseTransaction transaction) {
            // A column matches when both its kind code and its own code equal the property's; the
            // first match decides, and columns with no KindFeature are skipped.
            foreach (ConfigColumn column in GetConfigColumns(kind, guiVertex, transaction)) {
                if (column.KindFeature != null) {
                    if (column.KindFeature.Kind.GetCode(transaction) == property.Kind.Code && column.KindFeature.GetCode(transaction) == property.Code(transaction)) {
                        // AllowUpdateOnInsert is used only for an insert on a vertex that permits
                        // inserts; every other case falls back to AllowUpdate.
                        if ((isAnInsert) && AllowInsert(guiVertex)) {
                            return column.AllowUpdateOnInsert;
                        } else {
                            return column.AllowUpdate;
                        }
                    }
                }
            }
            // Reached when no column matches, including when GetConfigColumns returns an empty
            // list.
            throw new System.MissingFieldException("The property " + property.Code(transaction) + " was not found for the vertex " + guiVertex);
        }

        public static List<ConfigColumn> GetConfigColumns(Kind kind, GuiVertex guiVertex, BaseTransaction transaction) {
            if (guiVertex == null)
                throw new ArgumentNullException();

            Dictionary<Norrizo.Ralvivia.Data.Kind, List<ConfigColumn>> allColumns = guiVertex.GetAllColumns(transaction);

            // Core kinds are tried in reverse topological order, and the first one with a column
            // list is returned whole; lists of other core kinds are never merged in.
            foreach (Norrizo.Ralvivia.Data.Kind column in kind.Kind_.GetAllCoreKindsTopologicReverse(transaction)) {
                if (allColumns.ContainsKey(column)) {
                    return allColumns[column];
                }
            }
            return new List<ConfigColumn>();
        }

        public static WayVertex GetWayVertex(Vertex vertex) {
            if (vertex is WayVertex) {
                return (WayVertex)vertex;
            } else {
                // Any other vertex is cast to the rule-set GuiVertex; a type that is neither
                // raises InvalidCastException.
                return ((Norrizo.Ralvivia.TypedRuleSet.GuiVertex)vertex).ReferencedWayVertex;
            }
        }
    }
}
