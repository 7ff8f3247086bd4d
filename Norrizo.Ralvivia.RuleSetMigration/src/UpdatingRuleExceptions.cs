using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetMigration
{
	/// <summary>
	/// Exception the class of all minor updating exceptions
	/// </summary>
	public abstract class MinorUpdaterException : ApplicationErrorException
	{
		/// <summary>
		/// The standard constructor
		/// </summary>
		public MinorUpdaterException() : base()
		{
		}
		
		/// <summary>
		/// The standard constructor
		/// </summary>
		/// <param name="innerException">The inner exception</param>
		public MinorUpdaterException(Exception innerException) : base(innerException)
		{
		}
	}

	/// <summary>
	/// Exception for kind
	/// </summary>
	public abstract class MinorUpdaterKindException : MinorUpdaterException
	{
		/// <summary>
		/// The kind
		/// </summary>
		public readonly Kind Kind;
		
		/// <summary>
		/// The standard constructor
		/// </summary>
		/// <param name="kind">A kind</param>
		public MinorUpdaterKindException(Kind kind)
		{
			Kind = kind;
		}
		
		/// <summary>
		/// Gets the exception message
		/// </summary>
		public override string Message
		{
			get
			{
				// The message is built on each read inside its own read transaction on the kind's
				// nodeset, so reading it touches the model.
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(Kind.NodeSet))
				{
					return string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationKindCantBeImportedException, Kind.ToString(transaction));
				}
			}
		}
	}
	
	/// <summary>
	/// Exception for node
	/// </summary>
	public abstract class MinorUpdaterNodeException : MinorUpdaterException
	{
		/// <summary>
		/// The node
		/// </summary>
		public readonly Node Node;
		
		/// <summary>
		/// The standard constructor
		/// </summary>
		/// <param name="node">A node</param>
		public MinorUpdaterNodeException(Node node)
		{
			Node = node;
		}
		
		/// <summary>
		/// The standard constructor
		/// </summary>
		/// <param name="node">A node</param>
		/// <param name="innerException">The inner exception</param>
		public MinorUpdaterNodeException(Node node, Exception innerException) : base(innerException)
		{
			Node = node;
		}
		
		/// <summary>
		/// Gets the exception message
		/// </summary>
		public override string Message
		{
			get
			{
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(Node.NodeSet))
				{
					// The base text names the node. Subclasses append a reason in parentheses
					// after it.
					return string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationNodeCantBeImportedException, Node==null?"null":Node.ToString(transaction));
				}
			}
		}
	}
	
	/// <summary>
	/// Reports a source node that was not imported because an equivalent node already exists in the
	/// target.
	/// </summary>
	public class AlreadyPresentNodeException : MinorUpdaterNodeException
	{
		public AlreadyPresentNodeException(Node node) : base(node)
		{
		}
		
		public override string Message
		{
			get
			{
				return base.Message + " (" + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationNodeAlreadyInTargetNodeSetException + ")";
			}
		}
	}
	
	/// <summary>
	/// Reports a node whose state could not be set. A null state is shown as "&lt;null&gt;".
	/// </summary>
	public class UnableToSetStateNodeException : MinorUpdaterNodeException
	{
		State state;
		
		public UnableToSetStateNodeException(Node node, State state) : base(node)
		{
			this.state = state;
		}
		
		public override string Message
		{
			get
			{
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(Node.NodeSet))
				{
					return base.Message + " (" + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationStateCantBeSetException, state==null?"<null>":state.ToString(transaction)) + ")";
				}
			}
		}
	}
	
	/// <summary>
	/// Reports a field value rejected by a constraint. The constraint's own message is embedded in
	/// the text, so the inner exception must not be null.
	/// </summary>
	public class UnableToSetFieldValueException : MinorUpdaterNodeException
	{
		Field field;
		
		ConstraintException inner;
		
		public UnableToSetFieldValueException(Node node, Field field, ConstraintException inner) : base(node)
		{
			this.field = field;
			this.inner = inner;
		}
		
		public override string Message
		{
			get
			{
				using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(Node.NodeSet))
				{
					return base.Message + " (" + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationFieldCantBeSetException, field==null?"<null>":field.ToString(transaction), inner.Message) + ")";
				}
			}
		}
	}
}
