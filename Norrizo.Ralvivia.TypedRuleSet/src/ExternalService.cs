using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using ExternalServiceTreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// This ExternalService class contains all information about ExternalService.
    /// An ExternalService is associated with a TreeNode from the WritableNodeSet.
    /// </summary>
    public abstract class ExternalService : ExternalServiceBase
    {
        // Slave Constructor
        /// <summary>
        /// The constructor which creates a ExternalService instance associated with a TreeNode from the externalService WritableNode set.
        /// Connect the fields of the ExternalService.
        /// </summary>
        /// <param name="typedRuleSet">
        /// The TypedRuleSet in which the ExternalService is defined.
        /// </param>
        /// <param name="externalServiceTreeNode">
        /// The TreeNode in the externalService WritableNode set.
        /// </param>
        protected ExternalService(TypedRuleSet typedRuleSet, ExternalServiceTreeNode externalServiceTreeNode)
            : base(typedRuleSet, externalServiceTreeNode)
        {
        }

        // Slave NotifyNew
        internal static new ExternalService New(TypedRuleSet typedRuleSet, ExternalServiceTreeNode externalServiceTreeNode)
        {
            // Null passes through as null, matching the other factories.
            if (externalServiceTreeNode == null) return null;
            // SqlService is the only concrete kind handled; a node of any other kind throws.
            if (externalServiceTreeNode.Is(typedRuleSet.Structure.SqlService))
                return SqlService.New(typedRuleSet, externalServiceTreeNode);
            throw new System.ArgumentException("Unexpected type of TreeNode.");
        }
        // Slave Our Properties
        // Slave Playing Role
        // Slave Playing Oneormany

        // Explicit

        // Playing to Many (Explicit DefinePlayingOneormany)
        /// <summary>
        /// Returns the ExternalFunction which plays the 'function' role in the function collection of the ExternalService PlayingOneormany relation.
        /// </summary>
        public ExternalFunction ExternalFunction(string name)
        {
            // Functions are found by name, not by rank, within the function collection.
            ExternalServiceTreeNode _externalFunction = Node.Child(typedRuleSet.Structure.Function, name);
            // A function child of another kind returns null, as does a missing name.
            if (_externalFunction != null && _externalFunction.Is(typedRuleSet.Structure.ExternalFunction))
            {
                return Norrizo.Ralvivia.TypedRuleSet.ExternalFunction.New(typedRuleSet, _externalFunction);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns an enumeration of ExternalFunctions which is sorted in the implicit collection order.
        /// </summary>
        public ExternalFunctions ExternalFunctions
        {
            get
            {
                var _externalFunctions = new List<ExternalFunction>();
                // Function children of other kinds are skipped; the list is rebuilt on each read.
                foreach (ExternalServiceTreeNode _function in Node.Children(typedRuleSet.Structure.Function))
                {   if (_function.Is(typedRuleSet.Structure.ExternalFunction))
                    { _externalFunctions.Add(Norrizo.Ralvivia.TypedRuleSet.ExternalFunction.New(typedRuleSet, _function)); }
                }
                return new ExternalFunctions(typedRuleSet, _externalFunctions);
            }
        }
        // Playing in a exactlyOne relation
        // Playing in a Partition
        // Playing in a ExactlyOneSubset
        // Slave Extra Methods
        // Extra
        // Slave Role Players
        // Slave Is-A
        // Forest ExternalService Inheritance
        // No compartment for this kind
        // TreeNode Kind
        // TransientObject Role
        // ExplicitNonTransientPlayingOneormany Role
        // StatelessObjectBase Role
        // Function Role
        // Slave Detach / Delete
    }
}
