using System.Collections.Generic;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.Communication
{
    /// <summary>
    /// Information flows that will be passed through "AperçuCommand" & "EditionCommand".
    /// </summary>
    public class ActionDoneArg
    {
        //---Properties 
        public readonly List<Node> ModifiedNodes;

        /// <summary>
        /// With no arguments the list is empty; the list is a copy, so later changes to the given
        /// array do not affect it.
        /// </summary>
        public ActionDoneArg(params Node[] modifiedNodes)
        {
            ModifiedNodes = new List<Node>(modifiedNodes);
        }
    }
}
