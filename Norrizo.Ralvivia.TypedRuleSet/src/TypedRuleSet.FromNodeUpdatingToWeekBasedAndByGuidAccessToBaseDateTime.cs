/*
 * Turns raw nodes of the writable node set into typed rule-set wrappers, one accessor per node
 * kind. The node-taking accessors in the Actions region return null for a null node and throw
 * ArgumentException when the node fails the kind test against the descriptor held in Structure.
 * Otherwise they cast the node to the shape the wrapper is built from and create the wrapper,
 * through the type's static New or through _InterfaceManager. The guid-taking accessors in the
 * later regions ask WritableNodeSet.FindNodes for nodes of one kind name and pass each node found
 * to the node-taking overload of the same name. Plural accessors wrap the results in a collection
 * object built with this rule set; singular ones return the first match or null.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class TypedRuleSet : IDisposable
    {
        #region Actions
        /// <summary>
        /// A null node gives a null wrapper rather than an exception. The kind test runs before the
        /// cast, so a node of the wrong kind fails with an ArgumentException that names the
        /// expected kind, not with a cast failure. Inside the body the type name is written out in
        /// full because, in an expression, the bare name UpdatingLinkNodeAction would bind to this
        /// method rather than to the type whose static New is called.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.UpdatingLinkNodeAction UpdatingLinkNodeAction(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            // Comparing against null cast to Node makes the compiler choose the == operator for
            // Node operands, so any equality operator declared on Node takes part in this null
            // test.
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                // Is is checked against the UpdatingLinkNodeAction descriptor from Structure; a
                // node of any other kind stops here, before the cast below can run.
                if (!writableNode.Is(this.Structure.UpdatingLinkNodeAction))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'UpdatingLinkNodeAction' Node as expected.");

                // The node is passed on as an OnlyNode, and the wrapper is created by the type's
                // static New with this rule set as the first argument.
                return Norrizo.Ralvivia.TypedRuleSet.UpdatingLinkNodeAction.New(this, (OnlyNode)writableNode);
            }
        }

        /// <summary>
        /// Unlike most accessors in this region, the wrapper comes from
        /// _InterfaceManager.TypedNodeActionNew rather than from a static New, and the manager's
        /// result is then narrowed to UpdatingNodeAction.
        /// </summary>
        public UpdatingNodeAction UpdatingNodeAction(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                // The test uses the UpdatingNodeAction descriptor specifically, so nodes of the
                // other Updating… action kinds handled in this region are refused here with
                // ArgumentException.
                if (!writableNode.Is(this.Structure.UpdatingNodeAction))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'UpdatingNodeAction' Node as expected.");

                // The node goes to the manager as an OnlyNode, and the cast on the result assumes
                // the manager returns an UpdatingNodeAction for a node that passed the test above;
                // any other result type makes the cast throw InvalidCastException at run time.
                return (UpdatingNodeAction)_InterfaceManager.TypedNodeActionNew(this, (OnlyNode)writableNode);
            }
        }

        /// <summary>
        /// Same three outcomes as the other accessors: null in gives null out, a node that is not
        /// an UpdatingOnlyNodeAction gives ArgumentException, and any other node is wrapped by
        /// UpdatingOnlyNodeAction.New.
        /// </summary>
        public UpdatingOnlyNodeAction UpdatingOnlyNodeAction(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                if (!writableNode.Is(this.Structure.UpdatingOnlyNodeAction))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'UpdatingOnlyNodeAction' Node as expected.");

                // The OnlyNode cast must match the parameter type of UpdatingOnlyNodeAction.New;
                // changing one without the other breaks the build or the cast.
                return Norrizo.Ralvivia.TypedRuleSet.UpdatingOnlyNodeAction.New(this, (OnlyNode)writableNode);
            }
        }

        /// <summary>
        /// This accessor expects a different node shape from its neighbours: after the kind test
        /// the node is cast to TreeNode, not OnlyNode, so a node of this kind must also be a
        /// TreeNode at run time.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.UpdatingOutgoingNodeAction UpdatingOutgoingNodeAction(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                if (!writableNode.Is(this.Structure.UpdatingOutgoingNodeAction))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'UpdatingOutgoingNodeAction' Node as expected.");

                // A node that passes the UpdatingOutgoingNodeAction test but is not a TreeNode
                // would fail this cast; the kind test alone does not guarantee the shape.
                return Norrizo.Ralvivia.TypedRuleSet.UpdatingOutgoingNodeAction.New(this, (TreeNode)writableNode);
            }
        }

        /// <summary>
        /// The node is cast to OnlyNode here, while UpdatingOutgoingNodeAction above takes a
        /// TreeNode; each accessor's cast has to agree with the parameter of the factory it calls,
        /// so go by the cast, not by the accessor name.
        /// </summary>
        public UpdatingTreeNodeAction UpdatingTreeNodeAction(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                if (!writableNode.Is(this.Structure.UpdatingTreeNodeAction))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'UpdatingTreeNodeAction' Node as expected.");

                // Built by the type's static New from the OnlyNode view of the node, with this
                // rule set passed first.
                return Norrizo.Ralvivia.TypedRuleSet.UpdatingTreeNodeAction.New(this, (OnlyNode)writableNode);
            }
        }

        /// <summary>
        /// Builds a vertex through _InterfaceManager.VertexNew from the node as a TreeNode. The
        /// manager's result is returned without a cast, so VertexNew's declared return type must be
        /// assignable to Vertex for this to compile.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.Vertex Vertex(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                // Only nodes of the Vertex kind pass; a node that is a TreeNode but of another
                // kind is still refused here.
                if (!writableNode.Is(this.Structure.Vertex))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'Vertex' Node as expected.");

                // VertexNew is also used by WayVertex below; here its result is returned as is.
                return _InterfaceManager.VertexNew(this, (TreeNode)writableNode);
            }
        }

        /// <summary>
        /// View is the only accessor in this region that casts to LinkNode, so a View node that
        /// passes the kind test is expected to be link-shaped at run time.
        /// </summary>
        public View View(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                if (!writableNode.Is(this.Structure.View))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'View' Node as expected.");

                // The LinkNode cast matches the parameter of View.New; a node of the View kind
                // with another shape would throw InvalidCastException here.
                return Norrizo.Ralvivia.TypedRuleSet.View.New(this, (LinkNode)writableNode);
            }
        }

        /// <summary>
        /// Returns null for null, throws ArgumentException for a node that is not a
        /// ViewConditionalNodeIcon, and otherwise wraps the node as a TreeNode.
        /// </summary>
        public ViewConditionalNodeIcon ViewConditionalNodeIcon(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                if (!writableNode.Is(this.Structure.ViewConditionalNodeIcon))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ViewConditionalNodeIcon' Node as expected.");

                return Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeIcon.New(this, (TreeNode)writableNode);
            }
        }

        /// <summary>
        /// Same guard-then-cast sequence as ViewConditionalNodeIcon above, with its own kind
        /// descriptor and a TreeNode cast.
        /// </summary>
        public ViewConditionalNodeLabelStyle ViewConditionalNodeLabelStyle(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                if (!writableNode.Is(this.Structure.ViewConditionalNodeLabelStyle))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ViewConditionalNodeLabelStyle' Node as expected.");

                // The wrapper is created from the TreeNode view of the node through
                // ViewConditionalNodeLabelStyle.New.
                return Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeLabelStyle.New(this, (TreeNode)writableNode);
            }
        }

        /// <summary>
        /// Wraps a node of the WarningMessage kind, viewed as a TreeNode; null passes through as
        /// null.
        /// </summary>
        public WarningMessage WarningMessage(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                if (!writableNode.Is(this.Structure.WarningMessage))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'WarningMessage' Node as expected.");

                return Norrizo.Ralvivia.TypedRuleSet.WarningMessage.New(this, (TreeNode)writableNode);
            }
        }

        /// <summary>
        /// Wraps a node of the WayBuilder kind through WayBuilder.New, passing it as an OnlyNode.
        /// </summary>
        public WayBuilder WayBuilder(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                if (!writableNode.Is(this.Structure.WayBuilder))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'WayBuilder' Node as expected.");

                return Norrizo.Ralvivia.TypedRuleSet.WayBuilder.New(this, (OnlyNode)writableNode);
            }
        }

        /// <summary>
        /// Shares _InterfaceManager.VertexNew with Vertex above, but first applies the stricter
        /// WayVertex kind test and then narrows the result.
        /// </summary>
        public WayVertex WayVertex(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                if (!writableNode.Is(this.Structure.WayVertex))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'WayVertex' Node as expected.");
                // The cast on the manager's result assumes VertexNew returns a WayVertex for a
                // node of this kind; if it returned only a Vertex, this would throw
                // InvalidCastException even though the kind test passed.
                return (WayVertex)_InterfaceManager.VertexNew(this, (TreeNode)writableNode);
            }
        }

        /// <summary>
        /// Wraps a node of the WebServer kind through WebServer.New, passing it as an OnlyNode.
        /// </summary>
        public WebServer WebServer(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                if (!writableNode.Is(this.Structure.WebServer))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'WebServer' Node as expected.");

                return Norrizo.Ralvivia.TypedRuleSet.WebServer.New(this, (OnlyNode)writableNode);
            }
        }

        /// <summary>
        /// Last accessor of the region: null in gives null out, a node of the wrong kind gives
        /// ArgumentException, and a WeekBasedIncomingEvent node is wrapped from its TreeNode view.
        /// </summary>
        public WeekBasedIncomingEvent WeekBasedIncomingEvent(Norrizo.Ralvivia.WritableNodeSet.Node writableNode)
        {
            if (writableNode == (Norrizo.Ralvivia.WritableNodeSet.Node)null)
                return null;
            else
            {
                if (!writableNode.Is(this.Structure.WeekBasedIncomingEvent))
                    throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'WeekBasedIncomingEvent' Node as expected.");

                return Norrizo.Ralvivia.TypedRuleSet.WeekBasedIncomingEvent.New(this, (TreeNode)writableNode);
            }
        }
        #endregion

        #region Accesses
        /// <summary>
        /// Collects typed Access wrappers for a list of guids. FindNodes is called once with the
        /// kind name and the whole list, and each node it returns is converted by the node-taking
        /// Access overload, so the result has one element per returned node, in the order FindNodes
        /// gives them. The method itself never returns null; when nothing matches, the collection
        /// is built from an empty list.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.Accesses Accesses(List<System.Guid> guids)
        {
            // Filled in the loop below and then handed to the Accesses constructor together with
            // this rule set.
            List<Norrizo.Ralvivia.TypedRuleSet.Access> accesses = new List<Access>();
            // The kind name is a string literal, so it has to match the name the Access kind is
            // stored under; renaming the kind means changing this literal as well.
            List<Norrizo.Ralvivia.WritableNodeSet.Node> accessNodes = this.WritableNodeSet.FindNodes("Access", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node accessNode in accessNodes)
            {
                // Conversion goes through the node-taking overload, so whatever that overload does
                // for a given node is what lands in the list.
                accesses.Add(this.Access(accessNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.Accesses(this, accesses);
        }

        /// <summary>
        /// Looks up a single guid by wrapping it in a one-element list and reusing FindNodes. Only
        /// the first node returned is converted; when FindNodes returns nothing, the result is
        /// null, so callers must test for null rather than expect an exception.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.Access Access(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> accessNodes = this.WritableNodeSet.FindNodes("Access", new List<System.Guid> { guid });
            // The Count check guards the [0] index below; without it, a guid with no Access node
            // would throw ArgumentOutOfRangeException instead of returning null.
            if (accessNodes.Count > 0)
            {
                return this.Access(accessNodes[0]);
            }
            return null;
        }
        #endregion

        #region AddOnManagers
        /// <summary>
        /// Same shape as Accesses, with the kind name "AddOnManager": one FindNodes call for all
        /// guids, one converted element per returned node, wrapped in an AddOnManagers built with
        /// this rule set.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.AddOnManagers AddOnManagers(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.AddOnManager> addOnManagers = new List<AddOnManager>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> addOnManagerNodes = this.WritableNodeSet.FindNodes("AddOnManager", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node addOnManagerNode in addOnManagerNodes)
            {
                addOnManagers.Add(this.AddOnManager(addOnManagerNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.AddOnManagers(this, addOnManagers);
        }

        /// <summary>
        /// Single-guid form: for a guid with no AddOnManager node, FindNodes returns a list whose
        /// Count is 0, the index below is skipped and null is returned.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.AddOnManager AddOnManager(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> addOnManagerNodes = this.WritableNodeSet.FindNodes("AddOnManager", new List<System.Guid> { guid });
            if (addOnManagerNodes.Count > 0)
            {
                return this.AddOnManager(addOnManagerNodes[0]);
            }
            return null;
        }
        #endregion

        #region Administrators
        /// <summary>
        /// Gathers Administrator wrappers for the given guids; for example, if FindNodes returns
        /// two nodes for the list, the collection holds two wrappers, converted in that order.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.Administrators Administrators(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.Administrator> administrators = new List<Administrator>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> administratorNodes = this.WritableNodeSet.FindNodes("Administrator", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node administratorNode in administratorNodes)
            {
                administrators.Add(this.Administrator(administratorNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.Administrators(this, administrators);
        }

        /// <summary>
        /// Returns the Administrator for one guid, or null when FindNodes yields no node; any
        /// further nodes past index 0 are ignored.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.Administrator Administrator(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> administratorNodes = this.WritableNodeSet.FindNodes("Administrator", new List<System.Guid> { guid });
            if (administratorNodes.Count > 0)
            {
                return this.Administrator(administratorNodes[0]);
            }
            return null;
        }
        #endregion

        #region AppliArchitects
        /// <summary>
        /// Same FindNodes-then-convert pattern under the kind name "AppliArchitect", wrapped in
        /// AppliArchitects.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.AppliArchitects AppliArchitects(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.AppliArchitect> appliArchitects = new List<AppliArchitect>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> appliArchitectNodes = this.WritableNodeSet.FindNodes("AppliArchitect", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node appliArchitectNode in appliArchitectNodes)
            {
                appliArchitects.Add(this.AppliArchitect(appliArchitectNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.AppliArchitects(this, appliArchitects);
        }

        /// <summary>
        /// Single-guid lookup for the "AppliArchitect" kind; null when nothing is found.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.AppliArchitect AppliArchitect(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> appliArchitectNodes = this.WritableNodeSet.FindNodes("AppliArchitect", new List<System.Guid> { guid });
            if (appliArchitectNodes.Count > 0)
            {
                return this.AppliArchitect(appliArchitectNodes[0]);
            }
            return null;
        }
        #endregion

        #region ApplyingOfInheritances
        /// <summary>
        /// Gathers ApplyingOfInheritance wrappers; the kind name "ApplyingOfInheritance" is
        /// distinct from the _MandatoryOnly, _OptionalOnly and _Tree kinds in the next regions, so
        /// nodes of those kinds are looked up by their own names.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritances ApplyingOfInheritances(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance> applyingOfInheritances = new List<ApplyingOfInheritance>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> applyingOfInheritanceNodes = this.WritableNodeSet.FindNodes("ApplyingOfInheritance", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node applyingOfInheritanceNode in applyingOfInheritanceNodes)
            {
                applyingOfInheritances.Add(this.ApplyingOfInheritance(applyingOfInheritanceNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritances(this, applyingOfInheritances);
        }

        /// <summary>
        /// Single-guid lookup for "ApplyingOfInheritance"; only the first returned node is
        /// converted, otherwise null.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance ApplyingOfInheritance(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> applyingOfInheritanceNodes = this.WritableNodeSet.FindNodes("ApplyingOfInheritance", new List<System.Guid> { guid });
            if (applyingOfInheritanceNodes.Count > 0)
            {
                return this.ApplyingOfInheritance(applyingOfInheritanceNodes[0]);
            }
            return null;
        }
        #endregion

        #region ApplyingOfInheritances_MandatoryOnly
        /// <summary>
        /// Here the plural sits before the suffix in the collection type and the local list, while
        /// FindNodes gets the singular kind name "ApplyingOfInheritance_MandatoryOnly"; keep that
        /// literal in its singular form when editing.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritances_MandatoryOnly ApplyingOfInheritances_MandatoryOnly(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_MandatoryOnly> applyingOfInheritances_MandatoryOnly = new List<ApplyingOfInheritance_MandatoryOnly>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> applyingOfInheritance_MandatoryOnlyNodes = this.WritableNodeSet.FindNodes("ApplyingOfInheritance_MandatoryOnly", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node applyingOfInheritance_MandatoryOnlyNode in applyingOfInheritance_MandatoryOnlyNodes)
            {
                applyingOfInheritances_MandatoryOnly.Add(this.ApplyingOfInheritance_MandatoryOnly(applyingOfInheritance_MandatoryOnlyNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritances_MandatoryOnly(this, applyingOfInheritances_MandatoryOnly);
        }

        /// <summary>
        /// Single-guid lookup for the MandatoryOnly kind, returning null when the list from
        /// FindNodes is empty.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_MandatoryOnly ApplyingOfInheritance_MandatoryOnly(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> applyingOfInheritance_MandatoryOnlyNodes = this.WritableNodeSet.FindNodes("ApplyingOfInheritance_MandatoryOnly", new List<System.Guid> { guid });
            if (applyingOfInheritance_MandatoryOnlyNodes.Count > 0)
            {
                return this.ApplyingOfInheritance_MandatoryOnly(applyingOfInheritance_MandatoryOnlyNodes[0]);
            }
            return null;
        }
        #endregion

        #region ApplyingOfInheritances_OptionalOnly
        /// <summary>
        /// Same naming split as MandatoryOnly: plural collection
        /// ApplyingOfInheritances_OptionalOnly, singular kind name in the FindNodes call.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritances_OptionalOnly ApplyingOfInheritances_OptionalOnly(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_OptionalOnly> applyingOfInheritances_OptionalOnly = new List<ApplyingOfInheritance_OptionalOnly>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> applyingOfInheritance_OptionalOnlyNodes = this.WritableNodeSet.FindNodes("ApplyingOfInheritance_OptionalOnly", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node applyingOfInheritance_OptionalOnlyNode in applyingOfInheritance_OptionalOnlyNodes)
            {
                applyingOfInheritances_OptionalOnly.Add(this.ApplyingOfInheritance_OptionalOnly(applyingOfInheritance_OptionalOnlyNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritances_OptionalOnly(this, applyingOfInheritances_OptionalOnly);
        }

        /// <summary>
        /// Returns the OptionalOnly wrapper for one guid, or null when FindNodes finds no node.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_OptionalOnly ApplyingOfInheritance_OptionalOnly(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> applyingOfInheritance_OptionalOnlyNodes = this.WritableNodeSet.FindNodes("ApplyingOfInheritance_OptionalOnly", new List<System.Guid> { guid });
            if (applyingOfInheritance_OptionalOnlyNodes.Count > 0)
            {
                return this.ApplyingOfInheritance_OptionalOnly(applyingOfInheritance_OptionalOnlyNodes[0]);
            }
            return null;
        }
        #endregion

        #region ApplyingOfInheritances_Tree
        /// <summary>
        /// Collects ApplyingOfInheritance_Tree wrappers under the singular kind name
        /// "ApplyingOfInheritance_Tree", wrapped in ApplyingOfInheritances_Tree.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritances_Tree ApplyingOfInheritances_Tree(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree> applyingOfInheritances_Tree = new List<ApplyingOfInheritance_Tree>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> applyingOfInheritance_TreeNodes = this.WritableNodeSet.FindNodes("ApplyingOfInheritance_Tree", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node applyingOfInheritance_TreeNode in applyingOfInheritance_TreeNodes)
            {
                applyingOfInheritances_Tree.Add(this.ApplyingOfInheritance_Tree(applyingOfInheritance_TreeNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritances_Tree(this, applyingOfInheritances_Tree);
        }

        /// <summary>
        /// Single-guid lookup for the _Tree kind; the Count check keeps a missing guid from
        /// reaching the [0] index.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree ApplyingOfInheritance_Tree(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> applyingOfInheritance_TreeNodes = this.WritableNodeSet.FindNodes("ApplyingOfInheritance_Tree", new List<System.Guid> { guid });
            if (applyingOfInheritance_TreeNodes.Count > 0)
            {
                return this.ApplyingOfInheritance_Tree(applyingOfInheritance_TreeNodes[0]);
            }
            return null;
        }
        #endregion

        #region Attributes
        /// <summary>
        /// Unlike the other regions, the element type is fully qualified in the list, since
        /// System.Attribute, brought in by using System, shares the simple name Attribute.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.Attributes Attributes(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.Attribute> attributes = new List<Norrizo.Ralvivia.TypedRuleSet.Attribute>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> attributeNodes = this.WritableNodeSet.FindNodes("Attribute", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node attributeNode in attributeNodes)
            {
                attributes.Add(this.Attribute(attributeNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.Attributes(this, attributes);
        }

        /// <summary>
        /// Returns the Attribute wrapper for one guid, or null when no node of the "Attribute" kind
        /// matches.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.Attribute Attribute(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> attributeNodes = this.WritableNodeSet.FindNodes("Attribute", new List<System.Guid> { guid });
            if (attributeNodes.Count > 0)
            {
                return this.Attribute(attributeNodes[0]);
            }
            return null;
        }
        #endregion

        #region AttributeEditors
        /// <summary>
        /// Gathers AttributeEditor wrappers for the guids through one FindNodes call under
        /// "AttributeEditor".
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.AttributeEditors AttributeEditors(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.AttributeEditor> attributeEditors = new List<AttributeEditor>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> attributeEditorNodes = this.WritableNodeSet.FindNodes("AttributeEditor", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node attributeEditorNode in attributeEditorNodes)
            {
                attributeEditors.Add(this.AttributeEditor(attributeEditorNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.AttributeEditors(this, attributeEditors);
        }

        /// <summary>
        /// Single-guid lookup for "AttributeEditor", null when nothing matches.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.AttributeEditor AttributeEditor(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> attributeEditorNodes = this.WritableNodeSet.FindNodes("AttributeEditor", new List<System.Guid> { guid });
            if (attributeEditorNodes.Count > 0)
            {
                return this.AttributeEditor(attributeEditorNodes[0]);
            }
            return null;
        }
        #endregion

        #region AutoIncrementTreeKeyPropertiesList
        /// <summary>
        /// The kind name "AutoIncrementTreeKeyProperties" already ends in a plural, so the
        /// collection type and this accessor take a List suffix instead, while FindNodes still
        /// receives the bare kind name.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKeyPropertiesList AutoIncrementTreeKeyPropertiesList(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKeyProperties> autoIncrementTreeKeyPropertiesList = new List<AutoIncrementTreeKeyProperties>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> autoIncrementTreeKeyPropertiesNodes = this.WritableNodeSet.FindNodes("AutoIncrementTreeKeyProperties", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node autoIncrementTreeKeyPropertiesNode in autoIncrementTreeKeyPropertiesNodes)
            {
                autoIncrementTreeKeyPropertiesList.Add(this.AutoIncrementTreeKeyProperties(autoIncrementTreeKeyPropertiesNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKeyPropertiesList(this, autoIncrementTreeKeyPropertiesList);
        }

        /// <summary>
        /// Single-guid form keeps the kind's own name, AutoIncrementTreeKeyProperties, with no List
        /// suffix; null when not found.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKeyProperties AutoIncrementTreeKeyProperties(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> autoIncrementTreeKeyPropertiesNodes = this.WritableNodeSet.FindNodes("AutoIncrementTreeKeyProperties", new List<System.Guid> { guid });
            if (autoIncrementTreeKeyPropertiesNodes.Count > 0)
            {
                return this.AutoIncrementTreeKeyProperties(autoIncrementTreeKeyPropertiesNodes[0]);
            }
            return null;
        }
        #endregion

        #region AutoIncrementTreeKinds
        /// <summary>
        /// Gathers AutoIncrementTreeKind wrappers; nodes of the separate BaseAutoIncrementTreeKind
        /// kind below are looked up under their own name.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKinds AutoIncrementTreeKinds(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKind> autoIncrementTreeKinds = new List<AutoIncrementTreeKind>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> autoIncrementTreeKindNodes = this.WritableNodeSet.FindNodes("AutoIncrementTreeKind", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node autoIncrementTreeKindNode in autoIncrementTreeKindNodes)
            {
                autoIncrementTreeKinds.Add(this.AutoIncrementTreeKind(autoIncrementTreeKindNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKinds(this, autoIncrementTreeKinds);
        }

        /// <summary>
        /// Returns the first AutoIncrementTreeKind node's wrapper for the guid, or null.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.AutoIncrementTreeKind AutoIncrementTreeKind(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> autoIncrementTreeKindNodes = this.WritableNodeSet.FindNodes("AutoIncrementTreeKind", new List<System.Guid> { guid });
            if (autoIncrementTreeKindNodes.Count > 0)
            {
                return this.AutoIncrementTreeKind(autoIncrementTreeKindNodes[0]);
            }
            return null;
        }
        #endregion

        #region BackwardEdges
        /// <summary>
        /// Collects BackwardEdge wrappers under the kind name "BackwardEdge"; the Heap, Link, Only,
        /// State and Tree edge variants in the following regions each use their own kind name.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BackwardEdges BackwardEdges(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.BackwardEdge> backwardEdges = new List<BackwardEdge>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> backwardEdgeNodes = this.WritableNodeSet.FindNodes("BackwardEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node backwardEdgeNode in backwardEdgeNodes)
            {
                backwardEdges.Add(this.BackwardEdge(backwardEdgeNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.BackwardEdges(this, backwardEdges);
        }

        /// <summary>
        /// Single-guid lookup for "BackwardEdge", returning null on no match.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BackwardEdge BackwardEdge(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> backwardEdgeNodes = this.WritableNodeSet.FindNodes("BackwardEdge", new List<System.Guid> { guid });
            if (backwardEdgeNodes.Count > 0)
            {
                return this.BackwardEdge(backwardEdgeNodes[0]);
            }
            return null;
        }
        #endregion

        #region BackwardHeapEdges
        /// <summary>
        /// Same pattern for the "BackwardHeapEdge" kind, wrapped in BackwardHeapEdges.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BackwardHeapEdges BackwardHeapEdges(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.BackwardHeapEdge> backwardHeapEdges = new List<BackwardHeapEdge>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> backwardHeapEdgeNodes = this.WritableNodeSet.FindNodes("BackwardHeapEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node backwardHeapEdgeNode in backwardHeapEdgeNodes)
            {
                backwardHeapEdges.Add(this.BackwardHeapEdge(backwardHeapEdgeNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.BackwardHeapEdges(this, backwardHeapEdges);
        }

        /// <summary>
        /// Returns the BackwardHeapEdge for one guid, or null.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BackwardHeapEdge BackwardHeapEdge(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> backwardHeapEdgeNodes = this.WritableNodeSet.FindNodes("BackwardHeapEdge", new List<System.Guid> { guid });
            if (backwardHeapEdgeNodes.Count > 0)
            {
                return this.BackwardHeapEdge(backwardHeapEdgeNodes[0]);
            }
            return null;
        }
        #endregion

        #region BackwardLinkEdges
        /// <summary>
        /// Same pattern for the "BackwardLinkEdge" kind, wrapped in BackwardLinkEdges.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BackwardLinkEdges BackwardLinkEdges(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.BackwardLinkEdge> backwardLinkEdges = new List<BackwardLinkEdge>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> backwardLinkEdgeNodes = this.WritableNodeSet.FindNodes("BackwardLinkEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node backwardLinkEdgeNode in backwardLinkEdgeNodes)
            {
                backwardLinkEdges.Add(this.BackwardLinkEdge(backwardLinkEdgeNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.BackwardLinkEdges(this, backwardLinkEdges);
        }

        /// <summary>
        /// Single-guid lookup for "BackwardLinkEdge"; nodes after the first are ignored.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BackwardLinkEdge BackwardLinkEdge(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> backwardLinkEdgeNodes = this.WritableNodeSet.FindNodes("BackwardLinkEdge", new List<System.Guid> { guid });
            if (backwardLinkEdgeNodes.Count > 0)
            {
                return this.BackwardLinkEdge(backwardLinkEdgeNodes[0]);
            }
            return null;
        }
        #endregion

        #region BackwardOnlyEdges
        /// <summary>
        /// Same pattern for the "BackwardOnlyEdge" kind, wrapped in BackwardOnlyEdges.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BackwardOnlyEdges BackwardOnlyEdges(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.BackwardOnlyEdge> backwardOnlyEdges = new List<BackwardOnlyEdge>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> backwardOnlyEdgeNodes = this.WritableNodeSet.FindNodes("BackwardOnlyEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node backwardOnlyEdgeNode in backwardOnlyEdgeNodes)
            {
                backwardOnlyEdges.Add(this.BackwardOnlyEdge(backwardOnlyEdgeNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.BackwardOnlyEdges(this, backwardOnlyEdges);
        }

        /// <summary>
        /// Returns the BackwardOnlyEdge for one guid, or null when FindNodes finds nothing.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BackwardOnlyEdge BackwardOnlyEdge(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> backwardOnlyEdgeNodes = this.WritableNodeSet.FindNodes("BackwardOnlyEdge", new List<System.Guid> { guid });
            if (backwardOnlyEdgeNodes.Count > 0)
            {
                return this.BackwardOnlyEdge(backwardOnlyEdgeNodes[0]);
            }
            return null;
        }
        #endregion

        #region BackwardStateEdges
        /// <summary>
        /// Same pattern for the "BackwardStateEdge" kind, wrapped in BackwardStateEdges.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BackwardStateEdges BackwardStateEdges(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.BackwardStateEdge> backwardStateEdges = new List<BackwardStateEdge>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> backwardStateEdgeNodes = this.WritableNodeSet.FindNodes("BackwardStateEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node backwardStateEdgeNode in backwardStateEdgeNodes)
            {
                backwardStateEdges.Add(this.BackwardStateEdge(backwardStateEdgeNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.BackwardStateEdges(this, backwardStateEdges);
        }

        /// <summary>
        /// Single-guid lookup for "BackwardStateEdge", null on an empty result.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BackwardStateEdge BackwardStateEdge(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> backwardStateEdgeNodes = this.WritableNodeSet.FindNodes("BackwardStateEdge", new List<System.Guid> { guid });
            if (backwardStateEdgeNodes.Count > 0)
            {
                return this.BackwardStateEdge(backwardStateEdgeNodes[0]);
            }
            return null;
        }
        #endregion

        #region BackwardTreeEdges
        /// <summary>
        /// Same pattern for the "BackwardTreeEdge" kind, wrapped in BackwardTreeEdges.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BackwardTreeEdges BackwardTreeEdges(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.BackwardTreeEdge> backwardTreeEdges = new List<BackwardTreeEdge>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> backwardTreeEdgeNodes = this.WritableNodeSet.FindNodes("BackwardTreeEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node backwardTreeEdgeNode in backwardTreeEdgeNodes)
            {
                backwardTreeEdges.Add(this.BackwardTreeEdge(backwardTreeEdgeNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.BackwardTreeEdges(this, backwardTreeEdges);
        }

        /// <summary>
        /// Returns the BackwardTreeEdge for one guid, or null.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BackwardTreeEdge BackwardTreeEdge(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> backwardTreeEdgeNodes = this.WritableNodeSet.FindNodes("BackwardTreeEdge", new List<System.Guid> { guid });
            if (backwardTreeEdgeNodes.Count > 0)
            {
                return this.BackwardTreeEdge(backwardTreeEdgeNodes[0]);
            }
            return null;
        }
        #endregion

        #region BaseAutoIncrementTreeKinds
        /// <summary>
        /// Gathers BaseAutoIncrementTreeKind wrappers under their own kind name, kept apart from
        /// the AutoIncrementTreeKind lookups above.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BaseAutoIncrementTreeKinds BaseAutoIncrementTreeKinds(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.BaseAutoIncrementTreeKind> baseAutoIncrementTreeKinds = new List<BaseAutoIncrementTreeKind>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> baseAutoIncrementTreeKindNodes = this.WritableNodeSet.FindNodes("BaseAutoIncrementTreeKind", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node baseAutoIncrementTreeKindNode in baseAutoIncrementTreeKindNodes)
            {
                baseAutoIncrementTreeKinds.Add(this.BaseAutoIncrementTreeKind(baseAutoIncrementTreeKindNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.BaseAutoIncrementTreeKinds(this, baseAutoIncrementTreeKinds);
        }

        /// <summary>
        /// Single-guid lookup for "BaseAutoIncrementTreeKind"; the Count check turns a missing guid
        /// into null.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BaseAutoIncrementTreeKind BaseAutoIncrementTreeKind(System.Guid guid)
        {
            List<Norrizo.Ralvivia.WritableNodeSet.Node> baseAutoIncrementTreeKindNodes = this.WritableNodeSet.FindNodes("BaseAutoIncrementTreeKind", new List<System.Guid> { guid });
            if (baseAutoIncrementTreeKindNodes.Count > 0)
            {
                return this.BaseAutoIncrementTreeKind(baseAutoIncrementTreeKindNodes[0]);
            }
            return null;
        }
        #endregion

        #region BaseDateTimeTreeKinds
        /// <summary>
        /// Collects BaseDateTimeTreeKind wrappers in one FindNodes call under
        /// "BaseDateTimeTreeKind"; like the other plural accessors, it returns a collection,
        /// possibly empty, and never null.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.BaseDateTimeTreeKinds BaseDateTimeTreeKinds(List<System.Guid> guids)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.BaseDateTimeTreeKind> baseDateTimeTreeKinds = new List<BaseDateTimeTreeKind>();
            List<Norrizo.Ralvivia.WritableNodeSet.Node> baseDateTimeTreeKindNodes = this.WritableNodeSet.FindNodes("BaseDateTimeTreeKind", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node baseDateTimeTreeKindNode in baseDateTimeTreeKindNodes)
            {
                baseDateTimeTreeKinds.Add(this.BaseDateTimeTreeKind(baseDateTimeTreeKindNode));
            }
            return new Norrizo.Ralvivia.TypedRuleSet.BaseDateTimeTreeKinds(this, baseDateTimeTreeKinds);
        }
        #endregion
    }
}
