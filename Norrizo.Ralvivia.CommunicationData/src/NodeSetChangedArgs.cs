/*
 * Event data holding the list of modified nodes; the constructor copies the given list, so later
 * changes to the caller's list do not show up here.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.CommunicationData
{
    public class NodeSetChangedArgs 
    {
        public readonly List<Node> ModifiedNodes;

        public NodeSetChangedArgs(object sender, List<Node> modifiedNodes)
        {
            ModifiedNodes = new List<Node>(modifiedNodes);
        }
    }
}
