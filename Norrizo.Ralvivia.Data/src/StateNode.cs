/*
 * Attribute value pairing a State with a Node. Attribute exposes the state, and Value reads or
 * replaces the node, which makes it usable through the generic AttributeValue interface.
 */
using System;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
	public class StateNode : AttributeValue
	{
		private State state;
        private Node node;

        public State State
        {
			get { return state; }
		}

        public Node Node
        {
			get { return node; }
			set { node = value; }
		}
		
		/// <summary>
		/// Defaults hasBeenSetByExpander to false.
		/// </summary>
		public StateNode (State state, Node node) : this (state, node, false) {}
		public StateNode (State state, Node node, bool hasBeenSetByExpander)
		{
			this.state = state;
			this.node = node;
            this.HasBeenSetByExpander = hasBeenSetByExpander;
		}

        public override Attribute Attribute
        {
			get { return this.State; }
		}


        public override object Value
        {
			get	{ return this.Node; }
			// The setter casts, so a non-Node value throws InvalidCastException, while null is
			// accepted.
			set { node = (Node)value; }
		}
	}
}
