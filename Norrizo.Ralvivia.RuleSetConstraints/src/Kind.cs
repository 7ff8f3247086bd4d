/*
 * Models one kind of a rule set as a node in a constraints graph and works out which parent kinds
 * its instances may have. UpdateCoreMode links each kind to its core kinds and mode kinds.
 * UpdateRelations then builds parent and child relations from the rule-set tree and records
 * inheritance data: layers for base kinds and a contributor node per layer for modes.
 * UpdateConstraints or UpdateConstraintsLocally fill, per parent relation, the allowed parent
 * kinds by matching that data, and for link kinds the allowed key-kind combination. Query members
 * such as AllowedKinds, AllowedChildrenModes and BestAllowedChildMode read these results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Threading;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetConstraints
{
	public class Kind 
	{
		/// <summary>
		/// Shared graph, used to resolve kind names through FindKind and to reach the rule set.
		/// </summary>
		internal ConstraintsGraph graph;
		private TreeNode kindNode;
		/// <summary>
		/// Taken from the constructor's computeConstraints argument. It decides whether
		/// UpdateConstraintsLocally recomputes everything, and other kinds read it in
		/// getRelationsToUpdate to pick relations whose parent is flagged.
		/// </summary>
		private bool toUpdate;

		internal Kind(TreeNode kindNode, ConstraintsGraph graph, bool computeConstraints)
		{
			this.graph = graph;
			this.kindNode = kindNode;
			this.toUpdate = computeConstraints;
		}

		public TreeNode RuleSetNode
		{
			get
			{
				return this.kindNode;
			}
		}

		/// <summary>
		/// True for kinds that are themselves inheritance-layer nodes; UpdateCoreMode and
		/// UpdateRelations give such kinds no cores, itoks or states.
		/// </summary>
		public bool IsItokKind
		{
			get
			{
                return this.kindNode.Is(this.graph.RuleSet.InheritanceLayer);
			}
		}
		public string Name
		{
			get
			{
                return this.kindNode.StringKey;
			}
		}
		/// <summary>
		/// Inheritance-layer nodes count as base kinds, alongside nodes of the rule set's base
		/// kind.
		/// </summary>
		public bool IsBaseKind
		{
			get
			{
                return this.RuleSetNode.Is(this.graph.RuleSet.InheritanceLayer) || this.RuleSetNode.Is(this.graph.RuleSet.BaseKind);
			}
		}

        /// <summary>
        /// Set at the end of updateItoks, so each kind's inheritance data is built once even when
        /// other kinds trigger it recursively.
        /// </summary>
        private bool itokInitialized = false;
        /// <summary>
        /// For each parent relation, the parent kinds currently allowed; filled by
        /// UpdateConstraints and updateChildrenConstraints and read by AllowedKinds.
        /// </summary>
        private Dictionary<Relation,List<Kind>> allowedSimpleParents = new Dictionary<Relation,List<Kind>>();
        /// <summary>
        /// Result of computeLinkModeIsImplementable, exposed as IsAllowedLinkMode and used by
        /// Instanciable for link kinds.
        /// </summary>
        private bool modeLinkKind_IsImplementable = false;
		/// <summary>
		/// Allowed parent kind per key-kind relation, built by computeAllowedKeyKindCombinations
		/// for link kinds only.
		/// </summary>
		internal AllowedCombination modeLinkKind_Parents;
				
		/// <summary>
		/// For base kinds, maps an inheritance-layer code to its layer node. updateItoks fills it
		/// only for base mono-parent kinds and for base link kinds that have modes. Other kinds
		/// read it through BaseKind, as ItokKinds.
		/// </summary>
		private Dictionary<string, TreeNode> inheritanceLayers = new Dictionary<string,TreeNode>();
        /// <summary>
        /// For mode kinds, maps an inheritance-layer code to the contributor node chosen for that
        /// layer; filled by updateItoks and fillItokNodes.
        /// </summary>
        private Dictionary<string, TreeNode> itokNodes = new Dictionary<string,TreeNode>();

        /// <summary>
        /// Cache for BaseKind. A null result is not cached, so the lookup repeats until a base kind
        /// is found.
        /// </summary>
        private Kind baseKind = null;
		public Kind BaseKind
		{
			get
			{
                if (this.baseKind == null)
				{
                    // A non-base kind takes its base kind from its core kinds, which recurse down
                    // until a base kind returns itself.
                    foreach (Kind k in this.CoreKinds)
						this.baseKind = k.BaseKind;

                    // Checked after the loop, so a base kind resolves to itself even if it has
                    // cores.
                    if (this.IsBaseKind)
                        this.baseKind = this;
				}
				return this.baseKind;
					
			}
		}

		/// <summary>
		/// Both dictionaries are keyed by the relation's ToString text. Each relation is stored on
		/// its child kind in parentRelations and on its parent kind in childRelations.
		/// </summary>
		private Dictionary<string, Relation> parentRelations = new Dictionary<string, Relation>();
		private Dictionary<string, Relation> childRelations = new Dictionary<string, Relation>();

		public List<Relation> ParentRelations
		{
			get
			{
				// Returns a new list, so callers can change it without touching the dictionary.
				return new List<Relation>(this.parentRelations.Values);
			}
		}

		/// <summary>
		/// Collects this kind's own parent relations plus, recursively, those of every core kind,
		/// so a mode also sees relations declared on its base. Each relation appears once.
		/// </summary>
		public List<Relation> GetAllParentRelations()
		{
			List<Relation> rels = new List<Relation>(this.ParentRelations) ;
			foreach(Kind k in this.CoreKinds)
			{
				foreach (Relation r in  k.GetAllParentRelations())
				{
					if(!rels.Contains(r))
						rels.Add(r);
				}
			}
			return rels;
		}

		/// <summary>
		/// Skips state relations and returns the first other relation whose parent is exactly
		/// parentKind, or null.
		/// </summary>
		public Relation GetPrimaryParentRelation(Kind parentKind)
		{
			foreach (Relation r in this.parentRelations.Values)
			{
				if (!(r is StateRelation) && r.ParentKind.Equals(parentKind))
					return r;
			}
			return null;
		}

		public List<Relation> ChildRelations
		{
			get
			{
				return new List<Relation>(this.childRelations.Values);
			}
		}

		/// <summary>
		/// Same walk as GetAllParentRelations, but over relations where this kind or one of its
		/// cores is the parent.
		/// </summary>
		public List<Relation> GetAllChildRelations()
		{
			List<Relation> rels = new List<Relation>(this.ChildRelations) ;
			foreach(Kind k in this.CoreKinds)
			{
				foreach (Relation r in  k.GetAllChildRelations())
				{
					if(!rels.Contains(r))
						rels.Add(r);
				}
			}
			return rels;
		}

		/// <summary>
		/// Fills coreKinds and modeKinds. UpdateRelations reads BaseKind and ModeKinds, which
		/// depend on the links made here.
		/// </summary>
		internal void UpdateCoreMode()
		{
			WritableRuleSet ruleSet = this.graph.RuleSet;
			if (!this.IsItokKind)
			{
				this.updateCores(ruleSet);
            }
		}
		/// <summary>
		/// Builds inheritance data and parent relations for this kind. The parenthood type is
		/// chosen from the base-kind family, checked in the order heap, tree, only, link. Relations
		/// are registered with Dictionary.Add, so a second call for the same kind throws on the
		/// duplicate keys.
		/// </summary>
		internal void UpdateRelations()
		{
			WritableRuleSet ruleSet = this.graph.RuleSet;

			if(!this.IsItokKind)
			{
				this.updateItoks(ruleSet) ;
				this.updateStates(ruleSet) ;
			}
            if (this.kindNode.Is(ruleSet.BaseKind))
			{
                if (this.kindNode.Is(ruleSet.HeapKind))
                	this.updateContributors(ruleSet) ;
				else
				{
                    if (this.kindNode.Is(ruleSet.TreeKind))
                        this.updateTreeParenthoodKinds(ruleSet) ;
                    else
						if (this.kindNode.Is(ruleSet.OnlyKind))
						{
                            this.updateOnlyParenthoodKinds(ruleSet) ;
						}
						else
						{
							if (this.kindNode.Is(ruleSet.LinkKind))
                                this.updateKeyKinds(ruleSet);
						}
				}
			}
            // Runs for every link kind, base or mode, while key kinds are read only for base link
            // kinds.
            if (this.kindNode.Is(ruleSet.LinkKind))
			{
                modeLinkKind_IsImplementable = this.computeLinkModeIsImplementable();
			}
		}

		/// <summary>
		/// Each key-kind child of a base link kind gives one KeyKindRelation. It points to the kind
		/// named in the child's parent state and carries the child's version field.
		/// </summary>
		private void updateKeyKinds(WritableRuleSet ruleSet)
		{
			if(this.kindNode.Is(ruleSet.BaseLinkKind))
			{
					
				foreach(TreeNode n in this.kindNode.Children(ruleSet.KeyKind))
				{


					string parentKindDesc = n[ruleSet.KeyKind.KeyParentKind_State].StringKey;
					string version = n[ruleSet.KeyKind.Version_Field];

					Kind parentKind = this.graph.FindKind(parentKindDesc);

                    if (parentKind == null)
                        return;

					KeyKindRelation r = new KeyKindRelation(this,parentKind,version) ;

					this.parentRelations.Add(r.ToString(),r);
					parentKind.childRelations.Add(r.ToString(),r);
				}
			}
		}

		/// <summary>
		/// Handles a mono-parent kind whose parent state names one parent kind; an empty state
		/// registers nothing. The relation is also kept in monoParentKindParenthoodRelation for
		/// MonoParentRelation.
		/// </summary>
		private void updateOnlyParenthoodKinds(WritableRuleSet ruleSet)
		{
			if(this.kindNode.Is(ruleSet.MonoParentKind))
			{
				TreeNode tn = this.kindNode[ruleSet.MonoParentKind.ParentKind_State];
				if(tn == null)
				{
					return ;
				}
				string parentKindDesc = tn.StringKey;

				Kind parentKind = this.graph.FindKind(parentKindDesc);
                if (parentKind == null)
                    return;
  
				OnlyParenthoodRelation r = new OnlyParenthoodRelation(this,parentKind) ;

				this.monoParentKindParenthoodRelation = r;

				this.parentRelations.Add(r.ToString(),r);
				parentKind.childRelations.Add(r.ToString(),r);
			}
		}

		/// <summary>
		/// Same steps as updateOnlyParenthoodKinds, but creates a TreeParenthoodRelation.
		/// </summary>
		private void updateTreeParenthoodKinds(WritableRuleSet ruleSet)
		{
			if(this.kindNode.Is(ruleSet.MonoParentKind))
			{
				TreeNode tn = this.kindNode[ruleSet.MonoParentKind.ParentKind_State];
				if(tn == null)
				{
					return ;
				}
				string parentKindDesc = tn.StringKey ;

				Kind parentKind = this.graph.FindKind(parentKindDesc) ;
                if (parentKind == null)
                    return;

                TreeParenthoodRelation r = new TreeParenthoodRelation(this, parentKind);

				this.monoParentKindParenthoodRelation = r;

				this.parentRelations.Add(r.ToString(),r);
				parentKind.childRelations.Add(r.ToString(),r);
			}
		}


        /// <summary>
        /// Set by the only and tree parenthood updates; MonoParentRelation reads it from the base
        /// kind.
        /// </summary>
        private Relation monoParentKindParenthoodRelation;

		/// <summary>
		/// For a heap kind, each contribution link names a contributor kind, which becomes the
		/// parent side of a ContributorRelation.
		/// </summary>
		private void updateContributors(WritableRuleSet ruleSet)
		{
			foreach(LinkNode n1 in this.kindNode.Children(ruleSet.ContributionLink.ContributionLink_BaseHeapKind))
			{
				TreeNode tn = (TreeNode)n1.KeyNode(ruleSet.ContributionLink.ContributionLink_ContributorDsetaClass).Contributor;
				string contributorKindDesc = tn.StringKey ;

				Kind contributorKind = this.graph.FindKind(contributorKindDesc) ;
                if (contributorKind == null)
                    return;
               
				ContributorRelation r = new ContributorRelation(this,contributorKind) ;

				this.parentRelations.Add(r.ToString(),r);
				contributorKind.childRelations.Add(r.ToString(),r);
			}
				
		}

		/// <summary>
		/// States are properties of the kind's property group under the root Config node. Each
		/// state gives a StateRelation to the kind named by its parent state, carrying its version
		/// and constrained-by-inheritance flag. A kind with no property group gets no state
		/// relations.
		/// </summary>
		private void updateStates(WritableRuleSet ruleSet)
		{
			WritableRuleSet.PropertyGroup_Kind_ propertyGroup = ruleSet.PropertyGroup;
			LinkNode propertyGroupNode = propertyGroup.GetNode(this.kindNode, this.GetRootConfig(ruleSet));
			if(propertyGroupNode == null)
			{
				return ;
			}

			foreach(TreeNode n in propertyGroupNode.Children(ruleSet.Property))
			{
				if(n.Is(ruleSet.State))
				{
					TreeNode stateNode = n;


					string stateVersion = stateNode[ruleSet.State.Version_Field];
					TreeNode parentKindNode = stateNode[ruleSet.State.StateParentKind_State];

					string parentKindDesc = parentKindNode.StringKey;
					bool constrainedByInheritance = stateNode[ruleSet.State.ConstrainedByInheritance_Field];

					Kind parentKind = this.graph.FindKind(parentKindDesc);

                    if (parentKind == null)
                        return;

					StateRelation r = new StateRelation(this,parentKind,stateVersion,constrainedByInheritance) ;

					this.parentRelations.Add(r.ToString(),r);
					parentKind.childRelations.Add(r.ToString(),r);
				}
			}

		}

		/// <summary>
		/// Links a mode kind only when its Implemented flag is set: the mode is added to this
		/// kind's modes and this kind to the mode's cores. Mode kinds missing from the graph are
		/// ignored.
		/// </summary>
		private void updateCores(WritableRuleSet ruleSet)
		{
            foreach (LinkNode n in this.kindNode.Children(ruleSet.LinkBetweenModeAndCore.LinkBetweenModeAndCore_CoreKind))
			{

				TreeNode modeKindNode = n.KeyNode(ruleSet.LinkBetweenModeAndCore.LinkBetweenModeAndCore_ModeKind);
				if(modeKindNode[graph.RuleSet.ModeKind.Implemented_Field])
				{
					string modeKindDesc = modeKindNode.StringKey ;
					Kind modeKind = this.graph.FindKind(modeKindDesc) ;
                        
                    if (modeKind != null)
					{
						this.modeKinds.Add(modeKind) ;
						modeKind.coreKinds.Add(this) ;	
					}
				}

			}

		}

		/// <summary>
		/// Base kinds fill inheritanceLayers and mode kinds fill itokNodes. Kinds this one depends
		/// on (key parents, the base kind) are initialised first through recursive calls.
		/// </summary>
		private void updateItoks(WritableRuleSet ruleSet)
		{
			if(this.itokInitialized)
			{
				return ;
			}

			if(this.IsBaseKind)
			{
                if (this.kindNode.Is(ruleSet.BaseMonoParentKind))
				{

                    this.inheritanceLayers = this.getBaseMonoParentKindInheritanceLayers(this.kindNode, ruleSet);
				}
                else
				{
                    // A base link kind with no modes keeps an empty layer map.
                    if (this.kindNode.Is(ruleSet.BaseLinkKind) && (this.ModeKinds.Count > 0))
					{
                        // A layer is kept only when it appears in exactly one key kind's base
                        // layers. Example: key kinds with layers {L1, L2} and {L2, L3} give {L1,
                        // L3}. A third key kind with L2 leaves L2 out, because removedLayers
                        // remembers it.
                        inheritanceLayers = new Dictionary<string, TreeNode>();
                        List<string> removedLayers = new List<string>();
                        foreach (TreeNode keyKindNode in this.kindNode.Children(ruleSet.KeyKind))
                        {
                            string keyKindChild_KeyCode = keyKindNode[ruleSet.KeyKind.KeyParentKind_State].StringKey;

                            Kind keyKindChild_Key = this.graph.FindKind(keyKindChild_KeyCode);

                            if (keyKindChild_Key == null)
                                return;

                            if (!(keyKindChild_Key.itokInitialized))
                            {
                                keyKindChild_Key.updateItoks(ruleSet);
                            }

                            // Read from the key parent's base kind, since only base kinds hold
                            // inheritanceLayers.
                            Dictionary<string, TreeNode> KeyKindItokKinds = keyKindChild_Key.BaseKind.inheritanceLayers;
                            foreach (string itokKindName in KeyKindItokKinds.Keys)
                            {
                                if (inheritanceLayers.Remove(itokKindName))
                                {
                                    removedLayers.Add(itokKindName);
                                }
                                else if (!removedLayers.Contains(itokKindName))
                                {
                                    inheritanceLayers.Add(itokKindName, KeyKindItokKinds[itokKindName]);
                                }
                            }
                        }
                    }
				}
            }
            else
            {
                this.itokNodes = new Dictionary<string, TreeNode>();
                if (this.kindNode.Is(ruleSet.ModeMonoParentKind))
                {

                    TreeTreeState inheritanceLayerParentState = ruleSet.InheritanceLayer.ParentInheritanceLayer_State;

                    // Each mode genesis names an inheritance layer, through its applying of
                    // inheritance, and a mode prefix heap whose contributor is the itok node for
                    // that layer. fillItokNodes then also records the parent layers.
                    foreach (LinkNode modeGenesis in this.kindNode.Children(ruleSet.ModeGenesis.ModeGenesis_ModeMonoParentKind))
                    {
                        LinkNode applyingOfInheritance = modeGenesis.KeyNode(ruleSet.ModeGenesis.ModeGenesis_ApplyingOfInheritance);

                        TreeNode inheritanceLayer = applyingOfInheritance.KeyNode(ruleSet.ApplyingOfInheritance.ApplyingOfInheritance_InheritanceLayer);

                        #region This whole block fills the "itokNodes" dictionary by seeking in tho direction of root node  

                        HeapNode modePrefix = modeGenesis[ruleSet.ModeGenesis.ModePrefix_State];

                        if (modePrefix == null)
                        {
                            // Thrown when the mode prefix state is empty.
                            throw new ApplicationException("The inheritance dimension '"+modeGenesis.ToString()+"' does not have any itokHeap while this state does not admit null values.");
                        }

                        fillItokNodes(inheritanceLayer, inheritanceLayerParentState, (TreeNode)modePrefix.Contributor);
                        #endregion
                    }
                }
                else
                {
                    // A mode link kind takes itok nodes from the key parents named by its key-kind
                    // constraints, keeping only layers of its base kind. When two constraints give
                    // the same layer, the first one wins.
                    if (this.kindNode.Is(ruleSet.ModeLinkKind))
                    {
                        // Without a base kind the method leaves itokInitialized false, so a later
                        // call tries again.
                        if (this.BaseKind == null)
                        {
                            return;
                        }

                        this.itokNodes.Clear();

                        if (!(this.BaseKind.itokInitialized))
                        {
                            this.BaseKind.updateItoks(ruleSet);
                        }

                        List<String> baseKind_inheritanceLayers_Keys = new List<String>(this.BaseKind.inheritanceLayers.Keys);

                        foreach (LinkNode KeyKindConstraint in this.kindNode.Children(ruleSet.KeyKindConstraint.KeyKindConstraint_ModeLinkKind))
                        {
                            TreeNode KeyKindConstraint_KeyKindParent = KeyKindConstraint[ruleSet.KeyKindConstraint.KeyParentKind_State];

                            Kind KeyKindConstraint_KeyKindParent_Kind = this.graph.FindKind(KeyKindConstraint_KeyKindParent.StringKey);


                            if (KeyKindConstraint_KeyKindParent_Kind == null)
                                return;

                            if (!(KeyKindConstraint_KeyKindParent_Kind.itokInitialized))
                            {
                                KeyKindConstraint_KeyKindParent_Kind.updateItoks(ruleSet);
                            }

                            foreach (String itokNodeKey in KeyKindConstraint_KeyKindParent_Kind.itokNodes.Keys)
                            {
                                if (baseKind_inheritanceLayers_Keys.Contains(itokNodeKey))
                                {
                                    if (!itokNodes.ContainsKey(itokNodeKey))
                                    {
                                        itokNodes.Add(itokNodeKey, KeyKindConstraint_KeyKindParent_Kind.itokNodes[itokNodeKey]);
                                    }

                                }
                            }
                        }
                    }
                }
            }
			// Reached only when the method runs to the end; the early returns leave the flag
			// false.
			this.itokInitialized = true ;
		}

		/// <summary>
		/// Records itokContributor for the layer, then climbs both at once: to the parent layer and
		/// to the contributor's parent node, stopping when the contributor's parent is an OnlyNode.
		/// Example: layer C with contributor x, whose parent y has an OnlyNode parent, gives C→x
		/// and parent(C)→y. A layer already mapped to the same contributor ends the climb; a
		/// different contributor throws.
		/// </summary>
		private void fillItokNodes(TreeNode inheritanceLayer, TreeTreeState inheritanceLayerParentState, TreeNode itokContributor)
		{
            if (this.itokNodes.ContainsKey(inheritanceLayer.StringKey))
			{
                if (!(this.itokNodes[inheritanceLayer.StringKey].Equals(itokContributor)))
				{
					throw new ArgumentException("Incoherent itok definition in " + this.Name);
				}
			}
			else
			{
                this.itokNodes.Add(inheritanceLayer.StringKey, itokContributor);
				if(!(itokContributor.Parent is OnlyNode))
				{
					this.fillItokNodes(inheritanceLayer[inheritanceLayerParentState], inheritanceLayerParentState, (TreeNode)itokContributor.Parent);
				}
			
			}
		}
		
		/// <summary>
		/// Each applying-of-inheritance link on the base mono-parent kind adds its layer, keyed by
		/// code; Dictionary.Add throws if the same layer is applied twice.
		/// </summary>
		private Dictionary<string, TreeNode> getBaseMonoParentKindInheritanceLayers(TreeNode kindNode_, WritableRuleSet ruleSet)
		{
			Dictionary<string, TreeNode> returned = new Dictionary<string, TreeNode>();
				
			foreach(LinkNode bmpkExtension in kindNode_.Children(ruleSet.ApplyingOfInheritance.ApplyingOfInheritance_BaseMonoParentKind))
			{
				TreeNode inheritanceLayer = bmpkExtension.KeyNode(ruleSet.ApplyingOfInheritance.ApplyingOfInheritance_InheritanceLayer);
				returned.Add(inheritanceLayer.StringKey, inheritanceLayer);
	
			}
			return returned;
		}

		public override string ToString()
		{
			return "Kind '"+this.Name+"'";
		}

        /// <summary>
        /// Recomputes the allowed parents for every parent relation, own and inherited from cores,
        /// and passes each allowed parent to updateChildrenConstraints. Unimplemented kinds are
        /// left untouched. The mandatory-only consistency check may throw before anything changes.
        /// </summary>
        internal void UpdateConstraints(BaseTransaction transaction)
		{
			if(this.IsImplemented)
			{
				this.checkOnlyMandatoryKindInheritanceConsistency() ;
				foreach(Relation r in this.GetAllParentRelations())
				{
					List<Kind> allowedParents = this.ComputeAllAllowedParentKinds(r,transaction) ;
                    // An existing list object is cleared and refilled, so lists already returned
                    // by AllowedKinds show the new contents.
                    if (!(allowedSimpleParents.ContainsKey(r)))
						this.allowedSimpleParents.Add(r,new List<Kind>());
					else
                        this.allowedSimpleParents[r].Clear();

					foreach(Kind p in allowedParents)
					{
                        this.allowedSimpleParents[r].Add(p);
						updateChildrenConstraints(p,r) ;
					}
				}
                if (this.kindNode.Is(this.graph.RuleSet.LinkKind))
				{
					modeLinkKind_Parents = this.computeAllowedKeyKindCombinations() ;
				}
			}
		}

        /// <summary>
        /// With toUpdate set, does a full UpdateConstraints. Otherwise only relations whose parent
        /// kind is flagged toUpdate are recomputed. For key-kind relations, the combination is
        /// rebuilt only when the graph has no KindToUpdate.
        /// </summary>
        internal void UpdateConstraintsLocally(BaseTransaction transaction)
        {
            if (this.toUpdate)
            {
                this.checkOnlyMandatoryKindInheritanceConsistency();
                this.UpdateConstraints(transaction);
            }
            else
            {
                List<Relation> r = this.getRelationsToUpdate();
                if (r.Count == 0)
                    return;
                foreach (Relation relation in r)
                {
                    if (relation is KeyKindRelation)
                    {
                        if( !toUpdate && graph.KindToUpdate == null )
                            this.modeLinkKind_Parents = this.computeAllowedKeyKindCombinations();
                    }
                    else
                    {
                        List<Kind> allowedParents = this.ComputeAllAllowedParentKinds(relation, transaction);
                        if (!(allowedSimpleParents.ContainsKey(relation)))
                            this.allowedSimpleParents.Add(relation, new List<Kind>());
                        else
                            this.allowedSimpleParents[relation].Clear();

                        foreach (Kind p in allowedParents)
                        {
                            this.allowedSimpleParents[relation].Add(p);
                            updateChildrenConstraints(p, relation);
                        }
                    }
                }
            }
            
            
        }

        /// <summary>
        /// Applies only to base mandatory-only kinds. The only-parent is looked up among the kind's
        /// own parent relations, and finding none throws. A base parent must hold every inheritance
        /// layer this kind has; a non-base parent allows none.
        /// </summary>
        private void checkOnlyMandatoryKindInheritanceConsistency()
        {
            if (this.RuleSetNode.Is(this.graph.RuleSet.BaseMandatoryOnlyKind))
            {
                Kind p = null;
                foreach (Relation r in this.ParentRelations)
                {
                    if (r is OnlyParenthoodRelation)
                    {
                        p = r.ParentKind ;
                        break;
                    }
                }

                if (p == null)
                {
                    throw new ApplicationException("Unconsistent model: no way to find the parent kind of '" + this.Name + "'");
                }

                if (p.IsBaseKind)
                {
                    foreach (string itokNode_Key in this.inheritanceLayers.Keys)
                    {
                        if (!p.inheritanceLayers.ContainsKey(itokNode_Key))
                            throw new Norrizo.Ralvivia.Data.ApplicationErrorException("MandatoryOnlyKindItokDifferentFromParent",this.RuleSetNode.Node_, itokNode_Key);
                    }
                }
                else
                {
                    if (this.inheritanceLayers.Count > 0)
                        throw new Norrizo.Ralvivia.Data.ApplicationErrorException("MandatoryOnlyKindInheritsWhileParentBaseKind", this.RuleSetNode.Node_);
                }
            }
            
        }

        /// <summary>
        /// Keeps the relations, own and from cores, whose parent kind carries the toUpdate flag.
        /// </summary>
        private List<Relation> getRelationsToUpdate()
        {
            List<Relation> r = new List<Relation>() ;
            foreach (Relation relation in this.GetAllParentRelations())
            {
                if (relation.ParentKind.toUpdate)
                {
                    r.Add(relation);
                }
            }
            return r;
        }

        /// <summary>
        /// Adds this kind to the parent's allowed list for r. With no entry yet, the list is
        /// created holding this kind. For a constrained relation, at the first listed kind k that
        /// does not derive from this kind, this kind is appended and k is removed if this kind
        /// derives from k; then the method stops. If every listed kind derives from this kind,
        /// nothing is added. Unconstrained relations with an entry are left unchanged.
        /// </summary>
        private void updateChildrenConstraints(Kind parent, Relation r)
        {
            if (!(parent.allowedSimpleParents.ContainsKey(r)))
            {
                parent.allowedSimpleParents.Add(r, new List<Kind>());
                parent.allowedSimpleParents[r].Add(this);
            }
            else if (r.IsConstrained)
            {
                foreach (Kind k in new List<Kind>(parent.allowedSimpleParents[r]))
                {
                    if (!k.Is(this))
                    {
                        parent.allowedSimpleParents[r].Add(this);
                        if (this.Is(k))
                        {
                            parent.allowedSimpleParents[r].Remove(k);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Maps each key-kind relation of the base link kind to the single parent kind allowed for
        /// this kind. A base kind uses each key kind's declared parent.
        /// </summary>
        private AllowedCombination computeAllowedKeyKindCombinations()
        {
			WritableRuleSet ruleSet = this.graph.RuleSet  ;

			Dictionary<KeyKindRelation,Kind> kindAllowedParents = new Dictionary<KeyKindRelation,Kind>() ; 

            if(kindNode.Is(ruleSet.BaseKind))
            {
                foreach(TreeNode n in kindNode.Children(ruleSet.KeyKind))
				{
					
					TreeNode parentKindMetaNode = n[ruleSet.KeyKind.KeyParentKind_State] ;
					string parentKindDesc = parentKindMetaNode.StringKey;

                    string version = n[ruleSet.KeyKind.Version_Field];


					Kind key_kind = this.graph.FindKind(parentKindDesc) ;

					KeyKindRelation r = KeyKindRelation.Find(this,key_kind,version) ;

                    kindAllowedParents.Add(r, key_kind);

				}

			}
			else // C'est un link mode.
			{
                // Looked up by name in the node-set structure, to test constraint targets.
                Norrizo.Ralvivia.WritableNodeSet.Kind linkModeKind = graph.WritableNodeSet.Structure.Kind("ModeKind");
				BoolField linkModeImplemented = linkModeKind.BoolField("Implemented");


				foreach(TreeNode n in BaseKind.kindNode.Children(ruleSet.KeyKind))
				{
                    // The constraint child linking this key kind to this mode, or null if there is
                    // none.
                    LinkNode kindConstraint = n.Child(ruleSet.KeyKindConstraint.KeyKindConstraint_KeyKind, this.kindNode);
					TreeNode parentKindMetaNode = n[ruleSet.KeyKind.KeyParentKind_State] ;
					string parentKindDesc = parentKindMetaNode.StringKey ;

                    string version = n[ruleSet.KeyKind.Version_Field];


					// The relation is looked up on the base kind, because key kinds are declared
					// there.
					KeyKindRelation key_kind = KeyKindRelation.Find(this.BaseKind,this.graph.FindKind(parentKindDesc),version);

					TreeNode retainedRootKindNode;						
					// With no constraint, the declared parent is kept. A constraint pointing at an
					// unimplemented mode kind also falls back to the declared parent.
					if(kindConstraint == null)
					{
						retainedRootKindNode = parentKindMetaNode;
					}
					else
					{
                        retainedRootKindNode = kindConstraint[ruleSet.KeyKindConstraint.KeyParentKind_State];
                        if (retainedRootKindNode.Is(linkModeKind) && (!retainedRootKindNode[linkModeImplemented]))
						{
							retainedRootKindNode = parentKindMetaNode;
						}
					}
					
					
					Kind retainedRootKind = this.graph.FindKind(retainedRootKindNode.StringKey);

					kindAllowedParents.Add(key_kind,retainedRootKind) ;
				}
			}

			return new AllowedCombination(this,kindAllowedParents);
		}

		/// <summary>
		/// A base link kind without modes is always implementable. So is a kind that does not break
		/// on successful combination checking, and so is an unimplemented mode. Any other kind is
		/// implementable only when at least one of its cores is an allowed link mode, computed here
		/// since the graph may hold a core after its mode (a node set read from a database).
		/// </summary>
		private bool computeLinkModeIsImplementable()
		{
			if(this.IsBaseKind && (this.modeKinds.Count == 0))
			{
				return true ;
			}
			else
			{
                if ((!this.kindNode[graph.RuleSet.LinkKind.BreaksOnSuccessfulCombinationChecking_Field]) || (!this.IsBaseKind && !(this.kindNode[graph.RuleSet.ModeKind.Implemented_Field])))
				{
					return true ;
				}
				else
				{
                    // Each core is checked with its own flags and cores, so implementability may
                    // come from any depth.
                    foreach (Kind k in this.CoreKinds)
					{
						if(k.computeLinkModeIsImplementable())
						{
							return true ;
						}
					}
					return false ;
				}
			}
			
		}

		public bool IsAllowedLinkMode
		{
			get
			{
				return modeLinkKind_IsImplementable ;
			}
		}

		/// <summary>
		/// Link kinds use the link-mode result. Other kinds are instanciable when implemented and
		/// none of their direct mode kinds is implemented.
		/// </summary>
		public  bool Instanciable
		{
			get
			{
                if (this.kindNode.Is(this.graph.RuleSet.LinkKind))
				{
					return this.modeLinkKind_IsImplementable ;					
				}
				else
				{
                    if (!this.IsImplemented)
					{
						return false ;
					}
					else
					{
                        foreach (Kind k in this.ModeKinds)
                        {
                            if (k.IsImplemented)
							{
								return false ;
							}
						}
						return true ;
					}
				}
			}
		}

		/// <summary>
		/// True when the kind is not a mode kind or its Implemented flag is set, and a base kind
		/// can be found.
		/// </summary>
		public bool IsImplemented
		{
			get
			{
                return ((!this.kindNode.Is(this.graph.RuleSet.ModeKind)) || (this.kindNode[this.graph.RuleSet.ModeKind.Implemented_Field])) && (this.BaseKind != null);
			}
		}

		/// <summary>
		/// Unconstrained relations allow just the declared parent. Constrained ones first work out
		/// the itoks the parent must carry, then search the parent and its modes for a kind
		/// matching them exactly. A match that is not implemented is dropped, which leaves the list
		/// empty.
		/// </summary>
		internal List<Kind>  ComputeAllAllowedParentKinds(Relation simpleRelation, BaseTransaction transaction)
		{            
			// Yields the rest of the current thread's time slice before computing.
			Thread.Sleep(0);
			List<Kind> retained = new List<Kind>() ;            

			if(!simpleRelation.IsConstrained)
			{
				retained.Add(simpleRelation.ParentKind) ;
			}
			else
			{
                Dictionary<string, string> allowedParentItoks = this.getAllowedParentItoks(simpleRelation, transaction);

                Kind k = this.computeAllowedParentKind(simpleRelation, allowedParentItoks, transaction);
                if ((k != null) && (k.IsImplemented))
				{
					retained.Add(k) ;
				}
			}		
			return retained;
		}

        private Kind computeAllowedParentKind(Relation simpleRelation, Dictionary<string, string> allowedParentItoks, BaseTransaction transaction)
		{
			if(!simpleRelation.IsConstrained)
			{
				return simpleRelation.ParentKind;
			}
            
			return this.computeAllowedParentKind(simpleRelation.ParentKind, allowedParentItoks, transaction);
		}

        /// <summary>
        /// Compares p's compliant itoks with the required ones by count. Fewer: p's mode kinds
        /// other than p are searched depth-first and the first match wins. Equal: p matches only if
        /// every key maps to the same value. More: no match. Example: required {A:x, B:y} and p has
        /// {A:x}, so its modes are tried; a mode with {A:x, B:y} is returned, one with {A:x, B:z}
        /// is not.
        /// </summary>
        private Kind computeAllowedParentKind(Kind p, Dictionary<string, string> allowedParentItoks, BaseTransaction transaction)
		{			
			Dictionary<string,string> ki = p.getItokNodesCompliant(transaction);
			if(ki.Count < allowedParentItoks.Count)
			{
				foreach(Kind k in p.ModeKinds)
				{
                    if (!(k.Equals(p)))
					{
						Kind ak = this.computeAllowedParentKind(k, allowedParentItoks, transaction);
						if(ak != null)
						{
							return ak;
						}
					}
				}
				return null;
			}
			else if(ki.Count == allowedParentItoks.Count)
			{
				foreach(string key in allowedParentItoks.Keys)
				{
					if(!ki.ContainsKey(key) || (ki[key] != allowedParentItoks[key]))
					{
						return null;
					}
				}				
				return p;

			}
			else // ki.Count > allowedParentItoks.Count
			{
				return null;
				
			}
		}
        
		/// <summary>
		/// True when every given layer name has a contributor directly on this kind; an empty input
		/// gives true.
		/// </summary>
		private bool inheritsDirectlyFromItokClasses(IEnumerable<string> itokClassesNames)
		{
			List<string> keys = new List<string>(this.itokNodes.Keys);
			foreach(string itokName in itokClassesNames)
			{
                if (!(keys.Contains(itokName)))
					return false;
			}

			return true;
		}

		private bool inheritsFromItokClasses(IEnumerable<string> itokClassesNames)
		{
			foreach(string itokName in itokClassesNames)
			{
                if (!(this.inheritsFromItokClass(itokName)))
					return false;
			}

			return true;
		}
		
		/// <summary>
		/// Looks in this kind's own itok nodes, then recursively in its mode kinds.
		/// </summary>
		private bool inheritsFromItokClass(string itokClassName)
		{
			List<string> keys = new List<string>(this.itokNodes.Keys);

             
			if(keys.Contains(itokClassName))
			{
				return true;
			}
			else
			{
                foreach (Kind k in this.ModeKinds)
				{
					if(k.inheritsFromItokClass(itokClassName))
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Starts from the parent kind's own compliant itoks. Layers already set on the relation's
		/// child kind are removed from this kind's itoks, and parent layer chains starting with
		/// such a layer are dropped. For each remaining chain, this kind's values for the chain's
		/// layers are added wherever the parent has none.
		/// </summary>
		private Dictionary<string, string>  getAllowedParentItoks(Relation r, BaseTransaction transaction)
		{
			Dictionary<string,string> returned = r.ParentKind.getItokNodesCompliant(transaction);

			Dictionary<string,string> childCompliantItokClasses = this.getItokNodesCompliant(transaction);

			// One list per layer of the parent's base kind, running from that layer up through its
			// parent layers.
			List<List<string>> parentItokCompliantKinds = r.ParentKind.getCompliantItokKinds;

			foreach(string key in r.ChildKind.getItokNodesCompliant(transaction).Keys)
			{
				childCompliantItokClasses.Remove(key);
				// Iterates a copy, because matching chains are removed from the list.
				foreach(List<string> l in new List<List<string>>(parentItokCompliantKinds))
				{
                    if (l[0] == key)
					{
						parentItokCompliantKinds.Remove(l);
                    }
				}
			}


			foreach(List<string> pickc in parentItokCompliantKinds)
			{
				getAllowedParentItoksAux(returned, childCompliantItokClasses, pickc);
			}

			return returned;
		}

		private void getAllowedParentItoksAux(Dictionary<string,string> returned, Dictionary<string,string> childCompliantItokNodes, List<string> itokCompliantKinds)
		{
			foreach(string s in itokCompliantKinds)
			{
                if (childCompliantItokNodes.ContainsKey(s) && (!returned.ContainsKey(s)) && (childCompliantItokNodes[s] != ""))
					returned.Add(s,childCompliantItokNodes[s]);
			}
		}

		/// <summary>
		/// Builds one layer chain per inheritance layer of the base kind.
		/// </summary>
		private List<List<string>> getCompliantItokKinds
		{
			get
			{
				List<List<string>> returned =  new List<List<string>>() ;
                foreach (TreeNode itokKind in this.ItokKinds.Values)
                {
                    returned.Add(this.getCompliantItokKindsAux(itokKind));
                }
                return returned;
			}
		}

        /// <summary>
        /// Walks the parent-layer state upwards, collecting layer codes. It stops at a null node, a
        /// node without a string key, or the rule set's iRoot code, which is not included. Example:
        /// layer C with parent B, whose parent is the root, gives [C, B].
        /// </summary>
        private List<String> getCompliantItokKindsAux(TreeNode itokKind)
		{
			List<string> returned = new List<string>() ;

            if(itokKind != null && itokKind.Key is String && itokKind.StringKey != graph.RuleSet.iRoot.Code)
			{
                returned.Add(itokKind.StringKey);
                returned.AddRange(getCompliantItokKindsAux(itokKind[graph.RuleSet.InheritanceLayer.ParentInheritanceLayer_State]));
			}
			return returned ;
		}

		/// <summary>
		/// For each contributor node and its tree ancestors, maps the node's tree kind code to its
		/// key. When two nodes share a tree kind code, the later one overwrites.
		/// </summary>
		private Dictionary<string, string> getItokNodesCompliant(BaseTransaction transaction)
		{
			Dictionary<string,string>  returned= new Dictionary<string, string>();
            
                
            foreach(TreeNode tn in this.itokNodes.Values)
			{
				foreach(TreeNode itk in getItokCompliantNodesAux(tn,transaction))
				{
                    returned[itk.TreeKind.Code] = itk.StringKey;
				}
			}
			return returned;		
		}

        /// <summary>
        /// Returns the node followed by its ancestors, climbing while the node's tree kind has a
        /// parent kind that is itself a TreeKind in the given transaction.
        /// </summary>
        private List<TreeNode> getItokCompliantNodesAux(TreeNode itokNode, BaseTransaction transaction)
		{
			List<TreeNode> returned = new List<TreeNode>();

            returned.Add(itokNode);
            if (((Norrizo.Ralvivia.Data.TreeKind)itokNode.TreeKind.Kind_).GetParentKind(transaction) is Norrizo.Ralvivia.Data.TreeKind)
			{
                TreeNode upKind = itokNode.ParentTreeNode;
				returned.AddRange(getItokCompliantNodesAux(upKind, transaction));

			}
			return returned;
        }

		/// <summary>
		/// Returns the stored list itself, not a copy; unknown or null relations give a new empty
		/// list. For a kind that does not derive from the relation's child kind, an empty list is
		/// returned when any of its transitive modes has allowed kinds.
		/// </summary>
		public List<Kind>AllowedKinds(Relation relation)
		{
            if((relation is KeyKindRelation))
				throw new ArgumentException("This function cannot be applied on a keyKind relation, use AllowedKeyKindsCombination instead.");

            if (relation != null && allowedSimpleParents.ContainsKey(relation))
            {
                
				if(!Is(relation.ChildKind))
				{
					foreach(Kind k in this.GetAllModeKinds())
					{
						if(k != this)
						{
							if(k.AllowedKinds(relation).Count > 0)
								return new List<Kind>() ;
						}
					}
				}
                return  this.allowedSimpleParents[relation];
            }
            else
                return new List<Kind>();
		}


        public List<Kind> GetAllModeKinds()
        {
            List<Kind> l = new List<Kind>();
            this.fillAllModeKinds(l);
            return l;
        }
        /// <summary>
        /// Depth-first, with this kind first. The Contains check skips kinds already visited, so
        /// shared or cyclic mode links are listed once.
        /// </summary>
        private void fillAllModeKinds(List<Kind> returned)
        {
		    if(returned.Contains(this))
		    {
                return;
            }

		    returned.Add(this);

            foreach (Kind mk in this.ModeKinds)
            {
                mk.fillAllModeKinds(returned);
            }
        }
    


        public List<Kind> ModeKinds
        {
            get
            {
                return this.modeKinds;
            }
        }

      

		/// <summary>
		/// Returns the child's modes, the child itself included through GetAllModeKinds, whose
		/// allowed parent for this relation has this kind's name. For key-kind relations, the
		/// allowed link-mode combinations are read instead of AllowedKinds.
		/// </summary>
		public List<Kind>AllowedChildrenModes(Relation relation)
		{
			List<Kind> childrenModes = new List<Kind>() ;

            if ((relation is KeyKindRelation))
            {

				foreach(Kind l in relation.ChildKind.GetAllModeKinds() )
				{
					if(l.IsAllowedLinkMode && (l.modeLinkKind_Parents != null))
					{
                        if (l.modeLinkKind_Parents.AllowedParentKinds[(KeyKindRelation)relation].Name == Name && !(childrenModes.Contains(l)))
						{
							childrenModes.Add(l) ;
						}
					}
				}

			}
			else
			{
				foreach(Kind k in relation.ChildKind.GetAllModeKinds())
				{

					foreach(Kind grk in k.AllowedKinds(relation))
					{
						if(grk.Name == Name) 
						{
							childrenModes.Add(k);
							break;
						}
							
					}
				}

			}

			return childrenModes;
		}

        /// <summary>
        /// With several allowed child modes, any mode having a different core that is also allowed
        /// is dropped; a single survivor is returned, otherwise null. Example: allowed [M, M1],
        /// where M is a core of M1, gives M. With none, the cores of this kind are asked: their
        /// answers must lie on one Is chain and the most derived is kept, else null. A single
        /// allowed mode is returned as is.
        /// </summary>
        public Kind BestAllowedChildMode(Relation relation)
		{
			List<Kind> allowedChildrenModes = this.AllowedChildrenModes(relation);
			if(allowedChildrenModes.Count > 1)
			{
				List<Kind> allowedBaseChildrenModes = new List<Kind>() ;
				foreach(Kind k in allowedChildrenModes)
				{
					bool isBase = false;

                    foreach (Kind c in k.GetAllCoreKinds())
				    {
                        if (!(c == k) && allowedChildrenModes.Contains(c))
					    {
						    isBase = true;
						    break;
					    }
                    }
					if(!isBase)
					{
						allowedBaseChildrenModes.Add(k) ;
					}
				}
				if(allowedBaseChildrenModes.Count == 1)
				{
					return allowedBaseChildrenModes[0] ;
				}
				else
				{
					return null ;
				}				
			}
			else
			{
				Kind retained = null ;					
				if(allowedChildrenModes.Count == 0)
				{
                    foreach (Kind c in this.coreKinds)
					{
                        Kind nextRetained = c.BestAllowedChildMode(relation);
						if(nextRetained == null)
						{
							continue;
						}
						else if(retained == null || nextRetained.Is(retained))
						{
							retained = nextRetained;
						}
						else if(!retained.Is(nextRetained))
						{
							return null;
						}
					}
				}
				else
				{
					retained = allowedChildrenModes[0];
				}

				return retained;
			}
		}

        public List<Kind> CoreKinds
        {
            get
            {
                return this.coreKinds;
            }
        }

        /// <summary>
        /// Lists this kind first, then every core reached transitively, each once.
        /// </summary>
        public  List<Kind> GetAllCoreKinds()
        {
			List<Kind> l = new List<Kind>() ;
			l.Add(this) ;
            foreach (Kind c in this.CoreKinds)
			{
                foreach (Kind mk in c.GetAllCoreKinds())
				{
					if(!(l.Contains(mk)))
						l.Add(mk) ;
				}
			}
			return l ;
        }

        public AllowedCombination AllowedKeyKindsCombination
        {
            get
            {
                return this.modeLinkKind_Parents;
            }
        }

        /// <summary>
        /// True when the relation has a first allowed parent and it differs from the first allowed
        /// parent of every core kind.
        /// </summary>
        public bool HasOriginalParent(Relation relation)
		{
			List<Kind> allowed = this.AllowedKinds(relation);
			Kind k = allowed.Count > 0 ? allowed[0] : null;
			if(k == null)
			{
				return false;
			}
			else
			{
                foreach (Kind r in this.coreKinds)
				{
					List<Kind> coreAllowed = r.AllowedKinds(relation);
					if(object.Equals(k, coreAllowed.Count > 0 ? coreAllowed[0] : null))
					{
						return false;
					}

				}
				return true;

			}
		}


       
        private List<Kind> coreKinds = new List<Kind>();

		private List<Kind> modeKinds = new List<Kind>();



        public Relation MonoParentRelation
        {
            get
            {
                return this.BaseKind.monoParentKindParenthoodRelation;
            }
        }

		private HeapNode GetRootConfig(WritableRuleSet ruleSet)
		{
			return this.kindNode.WritableNodeSet.Root.Child(ruleSet.Config);
		}

		/// <summary>
		/// Maps each layer code to the key of its contributor node, in a new dictionary on each
		/// call.
		/// </summary>
		public Dictionary<string, string> ItokNodes
		{
			get
			{
				Dictionary<string, string> returned = new Dictionary<string, string>();
				string itokkn;
				foreach(string itokClassName in itokNodes.Keys)
				{
					itokkn = this.itokNodes[itokClassName].StringKey;

					returned.Add(itokClassName,itokkn);					
				}

				return returned;
			}
		}


        /// <summary>
        /// Returns the base kind's dictionary itself, so any change to it is seen by every kind
        /// sharing that base.
        /// </summary>
        public Dictionary<string, TreeNode> ItokKinds
        {
            get
            {
                return this.BaseKind.inheritanceLayers;
            }
        }

		/// <summary>
		/// Reflexive and transitive over core kinds: a mode Is each of its cores and their cores.
		/// </summary>
		public bool Is(Kind anyKind)
		{
			if(this == anyKind)
			{
				return true;
			}
            foreach (Kind c in this.CoreKinds)
            {
                if (c.Is(anyKind))
				    return true;
            }

			return false;
		}

		/// <summary>
		/// True when effectiveParent is, or derives from, one of the allowed kinds for r.
		/// </summary>
		public  bool IsInheritanceCompliant(Relation r, Kind effectiveParent)
		{
			if(this.AllowedKinds(r) == null)
			{
				return false;
			}

            foreach(Kind k in this.AllowedKinds(r))
			{
                if(effectiveParent.Is(k))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Compares free inheritance layers as sets: this kind's against the parent's, after
		/// dropping parent layers unknown to this kind's base. Example: this {L1} and parent {L1,
		/// L9}, with L9 unknown here, gives true.
		/// </summary>
		public bool SharesInheritanceWith(Kind parentKind)
		{
			List<string> ffreeInheritanceLayers = this.getFreeInheritanceLayers();

            List<string> pfreeInheritanceLayers = parentKind.getFreeInheritanceLayers();

			Dictionary<string, TreeNode> pitok = this.ItokKinds;
				foreach(string keyItok in new List<string>(pfreeInheritanceLayers))
				{
					if(!pitok.ContainsKey(keyItok))
					{
						pfreeInheritanceLayers.Remove(keyItok) ;
					}
				}

			if(ffreeInheritanceLayers.Count != pfreeInheritanceLayers.Count)
			{
				return false;
			}
			else
			{
				foreach(string s in ffreeInheritanceLayers)
				{
                    if (!(pfreeInheritanceLayers.Contains(s)))
						return false;
				}
			}

			return true;
		}


		/// <summary>
		/// A layer of the base kind is free when this kind has no contributor for it but one of its
		/// transitive mode kinds has.
		/// </summary>
		private List<string> getFreeInheritanceLayers()
		{
			List<string> returned = new List<string>() ;

			Dictionary<string, TreeNode> itokdic = this.ItokKinds;
			foreach(string itok in itokdic.Keys)
			{
				if(!(this.ItokNodes.ContainsKey(itok)))
				{
					bool free = false ;
					foreach (Kind l in this.GetAllModeKinds())
                    {
						if (l.itokNodes.ContainsKey(itok))
						{
							free = true ;
							break;
						}
					}

					if(free)
					{
						returned.Add(itok);
					}
				}
			}
			return returned;	
        }


		/// <summary>
		/// Searches only this kind's own parent relations, by their text key, and returns null when
		/// none matches.
		/// </summary>
		internal Relation FindRelation(string relationDesc)
		{
            if (!this.parentRelations.ContainsKey(relationDesc))
				return null ;

            return this.parentRelations[relationDesc];
		}
	}
}
