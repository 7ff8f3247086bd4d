/*
 * Wraps a Node in a struct so a transaction can clone the reference; the clone points at the same
 * node.
 */
using System;

namespace Norrizo.Ralvivia.Data
{
    internal struct CloneableNodeReference : ICloneable
    {
        private Node value;

        public Node Value { get { return value; } }

        public CloneableNodeReference(Node value)
        {
            this.value = value;
        }

        object ICloneable.Clone()
        {
            return new CloneableNodeReference(value);
        }
    }
}
