/*
 * Builds TriggerColumn wrappers around link nodes through a checked factory, and the constructor
 * is protected so that New is the entry point.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using head = Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public partial class TriggerColumn : PropertyColumn
    {
        protected TriggerColumn(head::TypedRuleSet typedRuleSet, LinkNode triggerColumnLinkNode): base(typedRuleSet, triggerColumnLinkNode){}

    internal static TriggerColumn New(head::TypedRuleSet typedRuleSet, LinkNode triggerColumnLinkNode)
              {
                // Null gives null, a link node not typed TriggerColumn throws ArgumentException,
                // and only a matching node is wrapped.
                if (triggerColumnLinkNode == null) return null;
                else if (triggerColumnLinkNode.Is(typedRuleSet.Structure.TriggerColumn))
                  return new TriggerColumn(typedRuleSet, triggerColumnLinkNode);
                else throw new ArgumentException("Unexpected type of LinkNode.");
              }
    }
}
