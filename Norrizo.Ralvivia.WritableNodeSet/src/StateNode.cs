using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <summary>
	/// StateNode
	/// This class is used to represent a State (Field or Relational State) and a Node.
	/// </summary>
	public class StateNode : PropertyObject
	{
		/// <summary>
		/// The state
		/// </summary>
		public State State { get { return (State)property; } }

		/// <summary>
		/// The node
		/// </summary>
		public Node Node { get { return (Node)obj; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="StateNode"/> class.
		/// </summary>
		/// <param name="state">The state.</param>
		/// <param name="node">The node.</param>
		public StateNode(State state, Node node) : base(state, node)
		{
			// These repeat what the base constructor already set and leave the state unchanged.
			property = state;
			obj = node;
		}
	}
}
