using System;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer;

namespace Norrizo.Ralvivia.RuleSetProcessor.VtvWayExplorer
{
    /// <summary>
    /// Edge of the auto generated search way
    /// <para>ex : State1 -kind1-> State2 -kind2-> State3 -kind3-> State4</para>
    /// <para>with previousVertex = (State1 -kind1-> State2)</para>
    /// <para>with nextVertex = (State3 -kind3-> State4)</para>
    /// </summary>
    public class VtvEdge
    {
        /// <summary>
        /// previousVertex of the edge
        /// </summary>
        readonly VtvVertex previousVertex;
        /// <summary>
        /// Kind of the previous vertex (same no matter of the relation direction)
        /// </summary>
        readonly Data.Kind previousKindByRelation;
        /// <summary>
        /// nextVertex of the edge
        /// </summary>
        readonly VtvVertex nextVertex;
        /// <summary>
        /// Kind of the next vertex (opposite of the relation direction)
        /// </summary>
        readonly Data.Kind nextKindByRelation;
        /// <summary>
        /// Edge of the RuleSet (same way as in the ruleSet)
        /// </summary>
        readonly Edge rsEdge;
        /// <summary>
        /// Version of the RuleSet
        /// </summary>
        readonly string version;
        /// <summary>
        /// Filtered Dseta relation of the edge
        /// </summary>
        readonly FilteredRelation filteredRelation;
        /// <summary>
        /// AllowInsert attribute of the RuleSet edge
        /// </summary>
        readonly bool allowInsert;
        /// <summary>
        /// AllowDelete attribute of the RuleSet edge
        /// </summary>
        readonly bool allowDelete;

        /// <summary>
        /// previousVertex of the edge
        /// </summary>
        public VtvVertex PreviousVertex
        {
            get { return previousVertex; }
        }

        /// <summary>
        /// Kind of the previous vertex (same no matter of the relation direction)
        /// </summary>
        public Data.Kind PreviousKindByRelation
        {
            get { return previousKindByRelation; }
        }

        /// <summary>
        /// nextVertex of the edge
        /// </summary>
        public VtvVertex NextVertex
        {
            get { return nextVertex; }
        }

        /// <summary>
        /// Kind of the next vertex (opposite of the relation direction)
        /// </summary>
        public Data.Kind NextKindByRelation
        {
            get { return nextKindByRelation; }
        }

        /// <summary>
        /// Edge of the RuleSet (same way as in the ruleSet)
        /// </summary>
        public Edge RsEdge
        {
            get { return rsEdge; }
        }

        /// <summary>
        /// Version of the RuleSet
        /// </summary>
        public string Version
        {
            get { return version; }
        }

        /// <summary>
        /// Filtered Dseta relation of the edge
        /// </summary>
        public FilteredRelation FilteredRelation
        {
            get { return filteredRelation; }
        }

        /// <summary>
        /// AllowInsert attribute of the RuleSet edge
        /// </summary>
        public bool AllowInsert
        {
            get { return allowInsert; }
        }

        /// <summary>
        /// AllowDelete attribute of the RuleSet edge
        /// </summary>
        public bool AllowDelete
        {
            get { return allowDelete; }
        }

        /// <summary>
        /// true if it's a backward edge
        /// </summary>
        public bool IsBackward
        {
            get { return this.FilteredRelation.IsBackward; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public VtvEdge(VtvVertex previousVertex, VtvVertex nextVertex, Edge rsEdge, FilteredRelation filteredRelation,
            BaseTransaction transaction)
        {
            this.previousVertex = previousVertex;
            this.nextVertex = nextVertex;
            this.rsEdge = rsEdge;
            // A null rule set version is stored as an empty string, so Version never returns null
            // for edges built with this constructor.
            this.version = this.rsEdge.Version ?? "";
            this.filteredRelation = filteredRelation;

            // Which end is the parent depends on the direction. On a backward edge the walk goes
            // from the relation's own kind to its parent kind, so the previous side takes
            // Relation.Kind. On a forward edge the previous side is the parent.
            if (this.IsBackward)
            {
                this.previousKindByRelation = filteredRelation.Relation.Kind;
                // The parent kind is resolved inside the given transaction, so both kinds are read
                // against the same state.
                this.nextKindByRelation = filteredRelation.Relation.GetParentKind(transaction);
            }
            else
            {
                this.previousKindByRelation = filteredRelation.Relation.GetParentKind(transaction);
                this.nextKindByRelation = filteredRelation.Relation.Kind;
            }

            // Insert and delete rights are read once here. Later changes to the rule set edge do
            // not reach this instance.
            allowInsert = BroadcastEdge.CanInsert(this.rsEdge);
            allowDelete = BroadcastEdge.CanDelete(this.rsEdge);
        }

        /// <summary>
        /// Constructor for the first edge
        /// </summary>
        public VtvEdge(VtvVertex startVertex)
        {
            this.nextVertex = startVertex;
            this.allowInsert = false;
            this.allowDelete = false;
        }




        /// <summary>
        /// overloaded ToString method
        /// </summary>
        public override string ToString()
        {
            // The previous vertex is null on a start edge, so this gives " -> " followed by the
            // next vertex.
            return this.PreviousVertex + " -> " + this.NextVertex;
        }
    }
}
