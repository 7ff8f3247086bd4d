/*
 * Wraps an only-node of the GUI-way-builder kind. It reaches the vertex the node hangs under,
 * reads and sets the parameter kind, path suffix and reference vertex, and triggers the build
 * action on the node.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class GuiWayBuilder : __TypedRuleSetObject
	{
        /// <summary>
        /// Casts the stored node to OnlyNode. The factory accepts only OnlyNode, so the cast holds
        /// for every instance it creates.
        /// </summary>
        public OnlyNode OnlyNode { get { return (OnlyNode)Node; } }

        protected GuiWayBuilder(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, OnlyNode guiWayBuilderOnlyNode)
            : base(typedRuleSet, guiWayBuilderOnlyNode)
        { }

        internal new static GuiWayBuilder New(TypedRuleSet typedRuleSet, OnlyNode guiWayBuilderOnlyNode)
        {
            if (guiWayBuilderOnlyNode == null) { return null; }
            else if (guiWayBuilderOnlyNode.Is(typedRuleSet.Structure.GuiWayBuilder)) { return new GuiWayBuilder(typedRuleSet, guiWayBuilderOnlyNode); }
            else throw new ArgumentException("Unexpected type of OnlyNode.");
        }






        





        public Vertex Vertex
        {
            get
            {
                // The owning vertex is the tree node directly above this only-node, not a linked
                // node.
                TreeNode target = OnlyNode.ParentTreeNode; 
                Vertex one = _InterfaceManager.VertexNew(typedRuleSet, target);
                return one;
            }
        }





        
        





        public Kind ParameterKind
        {
            get
            {
                // Follows the parameter-kind link and hands the target to the interface manager
                // for wrapping.
                TreeNode target = OnlyNode[typedRuleSet.Structure.GuiWayBuilder__ParameterKind]; 
                return _InterfaceManager.KindNew(typedRuleSet, target);
            }
            set
            {
                if (value == null) { OnlyNode[typedRuleSet.Structure.GuiWayBuilder__ParameterKind, typedRuleSet.RoleNode] = null; }
                else { OnlyNode[typedRuleSet.Structure.GuiWayBuilder__ParameterKind, typedRuleSet.RoleNode] = value.Node; }
            }
        }





        public string NextVertexPathSuffix
        {
            get { return OnlyNode[typedRuleSet.Structure.GuiWayBuilder__NextVertexPathSuffix]; }
            set { OnlyNode[typedRuleSet.Structure.GuiWayBuilder__NextVertexPathSuffix, typedRuleSet.RoleNode] = value; }
        }





        public WayVertex ParameterReferenceWayVertex
        {
            get
            {
                TreeNode target = OnlyNode[typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex];
                // The explicit cast throws InvalidCastException if VertexNew returns a vertex that
                // is not a WayVertex.
                return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, target);
            }
            set
            {
                // A null value clears the link; otherwise the vertex's node is stored along with
                // the role node.
                if (value == null) { OnlyNode[typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex, typedRuleSet.RoleNode] = null; }
                else { OnlyNode[typedRuleSet.Structure.GuiWayBuilder__ParameterReferenceWayVertex, typedRuleSet.RoleNode] = value.Node; }
            }
        }

        public void BuildANewGuiWayClick(params string[] parameters)
        {
            // Fires the build action on the node with the given parameters and the role node.
            // Calling it with no arguments passes an empty array.
            OnlyNode.Click(typedRuleSet.Structure.GuiWayBuilder__BuildANewGuiWay, parameters, typedRuleSet.RoleNode);
        }
    }
}
